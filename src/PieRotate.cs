/*
 * Spinning hero pie that deals 10 damage, keeps a random speed set at launch and falls under
 * gravity until its timer expires.
 */
using XNACS1Lib;
using Microsoft.Xna.Framework;

namespace HiccupsLatest
{
    class PieRotate : TemplatePie
    {
        public static int MaxPies = 1;
        public static Vector2 Gravity;

        public PieRotate(CreatureHero parent, Vector2 position, Vector2 offset, Vector2 direction, float gravity)
        {
            Timer = TIMER_LENGTH;
            Parent = parent;
            this.Center = position + offset;
            this.damage = 10;
            this.Radius = 2.5f;
            this.VelocityDirection = direction;
            ShouldTravel = true;
            IsDead = false;
            this.Texture = "Pies/PieRotate";
            Gravity = new Vector2(0, gravity);
            // Speed is set directly, between 1.8 and 2.2, while VelocityDirection above gives the
            // heading.
            Speed = XNACS1Base.RandomFloat(1.8f, 2.2f);
        }

        public override void Update()
        {
            Vector2 carryOver = this.Velocity;
            this.RotateAngle += 6;
            this.Velocity = carryOver;
            Timer--;
            Velocity += Gravity;
            if (Timer <= 0)
                Death();
        }

        public override void Death()
        {
            // Only the first Death frees the hero's in-flight slot; later calls only keep it
            // hidden.
            if (!IsDead)
            {
                CreatureHero parent = (CreatureHero)Parent;
                parent.ammoHandler.currentPiesOnScreen--;
            }
            IsDead = true;
            this.RemoveFromAutoDrawSet();
        }
    }
}
