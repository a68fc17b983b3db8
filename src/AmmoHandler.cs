/*
 * Tracks which pie type the hero throws, how much ammo each special type has left, and how many of
 * the hero's pies are in flight. Each call to Update is one throw. It refuses to fire when the
 * current type's in-flight cap is reached and spends one ammo for non-standard types. It then adds
 * the new pies to the shared TemplateCreature.Pies list and drops back to Standard once that ammo
 * runs out. The hero pie classes lower currentPiesOnScreen in their Death methods, so this count
 * is shared between the handler and every pie it spawns.
 */
using Microsoft.Xna.Framework;

namespace HiccupsLatest
{
    public class AmmoHandler
    {
        /// <summary>
        /// The order of these members is used as the index into currentPieAmmo and maxPiesOnScreen,
        /// so adding or reordering one means changing both arrays.
        /// </summary>
        public enum CurrentPieType
        {
            Standard,
            Three,
            Rotating,
            Exploding,
            HeatSeeking,
        }
        private CreatureHero Parent;
        public CurrentPieType currentPie;
        /// <summary>
        /// Raised here for each pie spawned and lowered by each hero pie's Death.
        /// </summary>
        public int currentPiesOnScreen;
        public int[] currentPieAmmo;
        public int[] maxPiesOnScreen;

        public AmmoHandler(CreatureHero parent)
        {
            this.Parent = parent;
            this.currentPie = CurrentPieType.Standard;
            currentPiesOnScreen = 0;
            this.currentPieAmmo = new int[5];
            for (int i = 0; i < currentPieAmmo.Length; i++)
            {
                currentPieAmmo[i] = 0;
            }
            // Only Standard starts with ammo, and Update never spends Standard ammo, which is what
            // lets the toggles and the empty-ammo fallback land on Standard.
            currentPieAmmo[0] = 10000;

            // Caps per type in enum order: Standard 3, Three 6, Rotating 2, Exploding 1,
            // HeatSeeking 4.
            maxPiesOnScreen = new int[5];
            maxPiesOnScreen[0] = 3;
            maxPiesOnScreen[1] = 6;
            maxPiesOnScreen[2] = 2;
            maxPiesOnScreen[3] = 1;
            maxPiesOnScreen[4] = 4;
        }


        /// <summary>
        /// Fires one volley of the current type, spawning at the hero's center plus Offset along
        /// PieDirection. The cap check uses the count before the volley, so a Three volley adds
        /// three pies once it passes.
        /// </summary>
        public void Update(Vector2 Offset, Vector2 PieDirection)
        {
            // exception:
            if (this.currentPiesOnScreen >= maxPiesOnScreen[(int)this.currentPie])
                return;

            // Special types spend one ammo per volley; a count already at or below zero is clamped
            // to zero instead of going negative.
            if (this.currentPie != CurrentPieType.Standard)
            {
                if (currentPieAmmo[(int)currentPie] <= 0)
                    currentPieAmmo[(int)currentPie] = 0;
                else
                    currentPieAmmo[(int)currentPie]--;
            }

            // base:
            switch (this.currentPie)
            {
                case CurrentPieType.Standard:
                    TemplateCreature.Pies.Add(new PieHero(Parent, Parent.Center, Offset, PieDirection, -.098f));
                    currentPiesOnScreen++;
                    break;
                // Three pies stacked 0, 1.5 and 3 units above the center, all with purely
                // horizontal velocity and different speeds, so they spread apart as they fly.
                case CurrentPieType.Three:
                    PieThree pieLow = new PieThree(Parent, Parent.Center + new Vector2(0, 0), Offset, PieDirection, 0);
                    PieThree pieMiddle = new PieThree(Parent, Parent.Center + new Vector2(0, 1.5f), Offset, PieDirection, 0);
                    PieThree pieHigh = new PieThree(Parent, Parent.Center + new Vector2(0, 3.0f), Offset, PieDirection, 0);
                    pieLow.Velocity = new Vector2(PieDirection.X, 0);
                    pieMiddle.Velocity = new Vector2(PieDirection.X, 0);
                    pieHigh.Velocity = new Vector2(PieDirection.X, 0);
                    pieLow.Speed = 1.1f;
                    pieMiddle.Speed = 1.4f;
                    pieHigh.Speed = 1.7f;
                    TemplateCreature.Pies.Add(pieLow);
                    TemplateCreature.Pies.Add(pieMiddle);
                    TemplateCreature.Pies.Add(pieHigh);
                    this.currentPiesOnScreen += 3;
                    break;
                case CurrentPieType.Rotating:
                    TemplateCreature.Pies.Add(new PieRotate(Parent, Parent.Center, Offset, PieDirection, -.098f));
                    currentPiesOnScreen++;
                    break;
                case CurrentPieType.Exploding:
                    TemplateCreature.Pies.Add(new PieExplode(Parent, Parent.Center, Offset, PieDirection, -.098f));
                    currentPiesOnScreen++;
                    break;
                case CurrentPieType.HeatSeeking:
                    TemplateCreature.Pies.Add(new PieHeatSeeking(Parent, Parent.Center, Offset, PieDirection, -.098f));
                    currentPiesOnScreen++;
                    break;
            }

            // Falls back after the last ammo is spent: Rotating with 1 ammo drops to 0, still
            // fires, and the next call throws Standard.
            if ((this.currentPie != CurrentPieType.Standard) && currentPieAmmo[(int)currentPie] <= 0)
                this.currentPie = CurrentPieType.Standard;
        }


        public void SetCurrentPieType(CurrentPieType pieType)
        {
            this.currentPie = pieType;
        }

        public CurrentPieType GetCurrentPieType()
        {
            return this.currentPie;
        }

        public int GetCurrentAmmo()
        {
            return this.currentPieAmmo[(int)currentPie];
        }

        /// <summary>
        /// The amount is added as given, with no cap or clamp.
        /// </summary>
        public void AddAmmo(CurrentPieType pieType, int ammo)
        {
            this.currentPieAmmo[(int)pieType] += ammo;
        }

        /// <summary>
        /// Steps backward through types, wrapping from Standard to the last type, and stops on the
        /// first with ammo above zero. From Standard with ammo only in Three, it visits
        /// HeatSeeking, Exploding and Rotating, then stops at Three. From a special type, the walk
        /// reaches Standard, whose ammo is positive, if no type in between has any.
        /// </summary>
        public void PieToggleLeft()
        {
            if (currentPie == CurrentPieType.Standard)
            {
                do
                {
                    // Decrementing Standard gives -1, which the next line wraps to the last index.
                    currentPie--;
                    if (currentPie < 0)
                        currentPie = (CurrentPieType)(currentPieAmmo.Length - 1);
                    if (currentPieAmmo[(int)currentPie] > 0)
                        return;
                } while (currentPie != CurrentPieType.Standard);
            }
            else
            {
                int tmp = (int)currentPie;
                do
                {
                    currentPie--;
                    if (currentPie < 0)
                        currentPie = (CurrentPieType)(currentPieAmmo.Length - 1);
                    if (currentPieAmmo[(int)currentPie] > 0)
                        return;
                } while ((int)currentPie != tmp);

                // Reached only when the walk came back to the starting type without finding ammo
                // anywhere, Standard included.
                currentPie = CurrentPieType.Standard;
            }
        }

        /// <summary>
        /// Mirror of PieToggleLeft, stepping forward and wrapping from the last type to Standard.
        /// </summary>
        public void PieToggleRight()
        {
            if (currentPie == CurrentPieType.Standard)
            {
                do
                {
                    currentPie++;
                    if ((int)currentPie > currentPieAmmo.Length - 1)
                        currentPie = CurrentPieType.Standard;
                    if (currentPieAmmo[(int)currentPie] > 0)
                        return;
                } while (currentPie != CurrentPieType.Standard);
            }
            else
            {
                int tmp = (int)currentPie;
                do
                {
                    currentPie++;
                    if ((int)currentPie > currentPieAmmo.Length - 1)
                        currentPie = CurrentPieType.Standard;
                    if (currentPieAmmo[(int)currentPie] > 0)
                        return;
                } while ((int)currentPie != tmp);

                currentPie = CurrentPieType.Standard;
            }
        }

        /// <summary>
        /// Clears the selection and the in-flight count but keeps all ammo.
        /// </summary>
        public void Reset()
        {
            this.currentPie = CurrentPieType.Standard;
            this.currentPiesOnScreen = 0;
        }
    }
}
