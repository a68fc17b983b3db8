/*
 * Base for all pies: holds the timer, damage and thrower, and applies damage to any creature
 * except the thrower. On its first death it gives the thrower back one throw by lowering PieCount.
 */
using Microsoft.Xna.Framework;
using XNACS1Lib;

namespace HiccupsLatest
{
    public class TemplatePie : XNACS1Circle
    {
        /// <summary>
        /// Number of updates a pie lives; subclasses copy it into Timer and count down once per
        /// Update.
        /// </summary>
        public float TIMER_LENGTH = 80;
        public float Timer;
        public int damage;
        public bool IsDead;
        public TemplateCreature Parent;

        public virtual void Update()
        {
        }

        public virtual void Damage(TemplateCreature target)
        {
            // Skips the thrower, so a pie passes through the creature that threw it without dying.
            if (target == this.Parent)
                return;
            target.Hit(damage);
            Death();
        }

        public virtual void Death()
        {
            if (!IsDead)
                Parent.PieCount--;
            IsDead = true;
            this.RemoveFromAutoDrawSet();
        }

        /// <summary>
        /// Empty here; subclasses that need Activate supply their own.
        /// </summary>
        public virtual void Activate(Vector2 center, Vector2 velocityDirection, float gravity) { }
    }
}
