#region File Description
//-----------------------------------------------------------------------------
// PieThree.cs
//
// This file contains the code for the three pie class and its properties
#endregion

#region Using Statements
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using XNACS1Lib;
#endregion

namespace HiccupsLatest
{
    /// <summary>
    /// Hero pie whose Death gives its slot back to the hero's ammo handler.
    /// </summary>
    class PieThree : TemplatePie
    {
        // shared gravity
        public static Vector2 Gravity;

        #region Constructors
        // constructor that creates a pie in the correct direction
        public PieThree(CreatureHero parent, Vector2 position, Vector2 offset, Vector2 direction, float gravity)
        {
            Timer = TIMER_LENGTH;
            Parent = parent;
            Center = position + offset;
            damage = 1;
            Radius = 1.2f; // pie collision radius
            VelocityDirection = direction;
            ShouldTravel = true;
            IsDead = false;

            if (direction.X >= 0)
                Texture = "Pies/PieStandardR";
            else
                Texture = "Pies/PieStandardL";

            // Gravity is static, so each new pie resets it for every PieThree already in flight.
            Gravity = new Vector2(0, gravity);
        }
        #endregion

        #region public methods
        public override void Update()
        {
            // update timer and velocity
            Timer--;
            // Gravity is added every frame, so the path bends into an arc.
            Velocity += Gravity;

            // kill if time is up
            if (Timer <= 0)
                Death();
        }

        /// <summary>
        /// update hero pie count on death
        /// </summary>
        public override void Death()
        {
            // dereference pie count from hero if pie not already dead
            if (!IsDead)
            {
                // The IsDead check makes repeated Death calls decrement currentPiesOnScreen only
                // once.
                CreatureHero parent = (CreatureHero)Parent;
                parent.ammoHandler.currentPiesOnScreen--;
            }

            // kill pie
            IsDead = true;
            // remove from auto draw set
            RemoveFromAutoDrawSet();
        }
        #endregion

        // static property
        public static int MaxPies = 6;
    }
}
