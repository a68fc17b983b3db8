/*
 * Hero pie that flies under gravity for a fixed time and then bursts into ten particles. The
 * particles are created and added to the shared pie list when this pie is built. Explode later
 * activates them at the pie's position with random directions.
 */
using XNACS1Lib;
using Microsoft.Xna.Framework;

namespace HiccupsLatest
{
    public class PieExplode : TemplatePie
    {
        public static int MaxPies = 1;
        /// <summary>
        /// Static, so each new PieExplode overwrites the gravity used by all of them.
        /// </summary>
        public static Vector2 Gravity;
        public TemplatePie[] PieParticles;

        public PieExplode(CreatureHero parent, Vector2 position, Vector2 offset, Vector2 direction, float gravity)
        {
            Timer = TIMER_LENGTH;
            Parent = parent;
            this.Center = position + offset;
            this.damage = 1;
            this.Radius = 2.5f;
            this.VelocityDirection = direction + new Vector2(0, -.25f);
            ShouldTravel = true;
            IsDead = false;
            this.Texture = "Pies/PieExplode";
            Gravity = new Vector2(0, gravity);
            Velocity *= XNACS1Base.RandomFloat(1.5f, 2.0f);

            // The particles exist from construction onward; Activate is what sets them moving.
            PieParticles = new PieParticle[10];
            for (int i = 0; i < PieParticles.Length; i++)
            {
                TemplatePie pie = new PieParticle(parent);
                PieParticles[i] = pie;
                TemplateCreature.Pies.Add(pie);
            }
        }

        public override void Update()
        {
            // Velocity is saved before changing RotateAngle and written back afterward, so the pie
            // keeps the same Velocity while it spins by 6 per frame.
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
            // The IsDead guard makes the in-flight count drop and the burst fire once, even if
            // Death is called again after a hit.
            if (!IsDead)
            {
                CreatureHero parent = (CreatureHero)Parent;
                parent.ammoHandler.currentPiesOnScreen--;
                Explode(parent);
            }
            IsDead = true;
            this.RemoveFromAutoDrawSet();
        }

        public void Explode(CreatureHero parent)
        {
            for (int i = 0; i < PieParticles.Length; i++)
            {
                // Each particle's x and y components are drawn separately from -5 to 5.
                Vector2 direction = new Vector2(XNACS1Base.RandomFloat(-5f, 5f), XNACS1Base.RandomFloat(-5f, 5f));
                PieParticles[i].Activate(this.Center, direction, -.098f);
                
            }
        }
    }
}
