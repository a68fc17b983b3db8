/*
 * Places a collectible pickup in the level and grants its reward when the hero touches it. The
 * constructor parks the object's own center off-screen and draws a separate rectangle at the
 * requested spot. InitTexture picks that rectangle's texture and size by kind. Each Update tests
 * the rectangle against the hero; on contact it gives ammo, hit points or a life, plays a sound,
 * then moves the rectangle off-screen and stops drawing it.
 */
using XNACS1Lib;
using Microsoft.Xna.Framework;

namespace HiccupsLatest
{
    public class ObjectPowerup : TemplateObject
    {
        /// <summary>
        /// Set only in the constructor and read by both InitTexture and Update, so the picture
        /// shown and the reward given come from the same value.
        /// </summary>
        private PowerupType powerupType;
        private XNACS1Rectangle powerupImage;

        public enum PowerupType { PieThreeAmmo, PieRotateAmmo, PieExplodeAmmo, PieHeatSeekingAmmo, HealthDrink, ExtraLife }

        public ObjectPowerup(Vector2 Init_Center, PowerupType type)
        {
            // The base position is parked off-screen; only powerupImage sits at Init_Center.
            Center = new Vector2(-300, -300);
            powerupImage = new XNACS1Rectangle(Init_Center, 6, 6);
            Width = 6;
            Height = 6;
            powerupType = type;
            // Must follow the type assignment, since InitTexture switches on powerupType.
            InitTexture();
        }

        public void InitTexture()
        {
            switch (powerupType)
            {
                case PowerupType.PieThreeAmmo:
                    powerupImage.Texture = "Pies/PieThree";
                    break;
                case PowerupType.PieRotateAmmo:
                    powerupImage.Texture = "Pies/PieRotate";
                    break;
                case PowerupType.PieExplodeAmmo:
                    powerupImage.Texture = "Pies/PieExplode";
                    break;
                case PowerupType.PieHeatSeekingAmmo:
                    powerupImage.Texture = "Pies/PieHeatSeeking";
                    // Heat-seeking pies draw at 8x8 and drinks at 4x4, replacing the 6x6 size set
                    // in the constructor; the other kinds keep 6x6.
                    powerupImage.Width=8;
                    powerupImage.Height=8;
                    break;
                case PowerupType.HealthDrink:
                    powerupImage.Texture = "Powerups/Drink";
                    powerupImage.Width = 4;
                    powerupImage.Height = 4;
                    break;
                case PowerupType.ExtraLife:
                    powerupImage.Texture = "Powerups/ExtraLife";
                    break;
            }
        }

        public override void Update(CreatureHero hero)
        {
            // Collision is tested on the image, not on the object's own bounds.
            if (powerupImage.Collided(hero))
            {
                switch (powerupType)
                {
                    case PowerupType.PieThreeAmmo:
                        // Each pie pickup adds ammo and also selects that pie: 10 for three and
                        // rotating, 5 for exploding, 15 for heat-seeking.
                        hero.ammoHandler.AddAmmo(AmmoHandler.CurrentPieType.Three, 10);
                        hero.ammoHandler.SetCurrentPieType(AmmoHandler.CurrentPieType.Three);
                        XNACS1Base.PlayACue("laughslow");
                        break;
                    case PowerupType.PieRotateAmmo:
                        hero.ammoHandler.AddAmmo(AmmoHandler.CurrentPieType.Rotating, 10);
                        hero.ammoHandler.SetCurrentPieType(AmmoHandler.CurrentPieType.Rotating);
                        XNACS1Base.PlayACue("laughslow");
                        break;
                    case PowerupType.PieExplodeAmmo:
                        hero.ammoHandler.AddAmmo(AmmoHandler.CurrentPieType.Exploding, 5);
                        hero.ammoHandler.SetCurrentPieType(AmmoHandler.CurrentPieType.Exploding);
                        XNACS1Base.PlayACue("laughslow");
                        break;
                    case PowerupType.PieHeatSeekingAmmo:
                        hero.ammoHandler.AddAmmo(AmmoHandler.CurrentPieType.HeatSeeking, 15);
                        hero.ammoHandler.SetCurrentPieType(AmmoHandler.CurrentPieType.HeatSeeking);
                        XNACS1Base.PlayACue("laughslow");
                    break;
                    case PowerupType.HealthDrink:
                        hero.AddHitPoints(2);
                        // Only health and extra life pickups raise the score refresh flag.
                        TemplateCreature.UpdateScore = true;
                        XNACS1Base.PlayACue("health");
                        break;
                    case PowerupType.ExtraLife:
                        hero.Lives++;
                        TemplateCreature.UpdateScore = true;
                        XNACS1Base.PlayACue("extralife");
                        break;
                }
                // Moving the image to (-300, -300) and removing it from drawing hides the pickup
                // once its reward is given.
                powerupImage.Center = new Vector2(-300, -300);
                powerupImage.RemoveFromAutoDrawSet();
            }
        }
    }
}
