/*
 * Standard hero pie: launched along a lowered direction, falls under gravity, and dies when its
 * timer runs out, freeing a slot in the hero's in-flight count.
 */
using XNACS1Lib;
using Microsoft.Xna.Framework;

namespace HiccupsLatest
{
    class PieHero : TemplatePie
    {
        public static Vector2 Gravity;

        public PieHero(CreatureHero parent, Vector2 position, Vector2 offset, Vector2 direction, float gravity)
        {
            this.Timer = TIMER_LENGTH;
            Parent = parent;
            this.Center = position + offset;
            this.damage = 1;
            this.Radius = 1.5f;
            // Lowering Y by 0.5 changes the launch angle, e.g. direction (1, 1) becomes (1, 0.5).
            direction.Y -= 0.5f;
            this.VelocityDirection = direction;
            ShouldTravel = true;
            IsDead = false;
            // A zero X picks the right-facing texture.
            if (direction.X >= 0)
            {
                this.Texture = "Pies/PieStandardR";
            }
            else
            {
                this.Texture = "Pies/PieStandardL";
            }
            Gravity = new Vector2(0, gravity);
            this.Velocity *= XNACS1Base.RandomFloat(2.25f, 2.75f);
        }

        public override void Update()
        {
            // With TIMER_LENGTH 80 the pie lives 80 updates unless a hit ends it sooner.
            Timer--;
            this.Velocity += Gravity;
            if (this.Timer <= 0)
                this.Death();
        }

        public override void Death()
        {
            if (!this.IsDead)
            {
                CreatureHero parent = (CreatureHero)Parent;
                parent.ammoHandler.currentPiesOnScreen--;
            }
            this.IsDead = true;
            this.RemoveFromAutoDrawSet();
        }
    }
}
