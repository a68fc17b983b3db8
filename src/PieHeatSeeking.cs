#region File Description
//-----------------------------------------------------------------------------
// PieHeatSeeking.cs
//
// This file contains the code for the heat seeking pie class and its properties
#endregion

#region Using Statements
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using XNACS1Lib;
#endregion

namespace HiccupsLatest
{
    /// <summary>
    /// Hero pie that turns its image toward the nearest enemy for 100 frames.
    /// </summary>
    public class PieHeatSeeking : TemplatePie
    {
        #region Private Data Members
        public static Vector2 Gravity;
        /// <summary>
        /// Holds onto its target and only picks a new one when the target dies or is null.
        /// </summary>
        public TemplateCreature nearestEnemyTC;
        private float aim;
        #endregion

        #region Constructors
        // constructor that creates a pie in the correct direction
        public PieHeatSeeking(CreatureHero parent, Vector2 position, Vector2 offset, Vector2 direction, float gravity)
        {
            Timer = 100;
            Parent = parent;
            Center = position + offset;
            damage = 1;
            Radius = 2f; // pie collision radius

            // Tilts the initial aim downward by 0.5 before use.
            direction.Y -= 0.5f;
            VelocityDirection = direction;

            ShouldTravel = true;
            IsDead = false;

            // pie direction
            if (direction.X >= 0)
                Texture = "Pies/PieHeatSeekingR";
            else
                Texture = "Pies/PieHeatSeekingL";

            // set gravity
            Gravity = new Vector2(0, gravity);

            // grab nearest enemy
            nearestEnemyTC = Game1.nearestEnemyTC;

            // bonus aim
            aim = 0.1f;

            // final tweaks with gravity and speed
            Velocity *= XNACS1Base.RandomFloat(0.5f, 0.7f);
        }
        #endregion

        #region public methods
        public override void Update()
        {
            // update timer
            Timer--;

            // cross-check to update nearestEnemyTC
            if (nearestEnemyTC == null || nearestEnemyTC.IsDead)
                nearestEnemyTC = Game1.nearestEnemyTC;

            // if there is no nearest creature (in the case where all enemies are dead),
            // set the direction to the default (0, 1) // up

            Vector2 toEnemy;
            // With no enemies left the pie aims straight up, and Normalize below never sees a zero
            // vector from this branch.
            if (nearestEnemyTC == null)
                toEnemy = Vector2.UnitY;
            else
                toEnemy = nearestEnemyTC.Center - Center; // directional vector facing the nearest enemy

            // Normalize turns toEnemy into a unit vector so the dot product below gives the cosine
            // of the angle to the target.
            toEnemy.Normalize();

            // spasm
            if (Timer <= 90 && Timer >= 80)
            {
                // During frames 90 to 80 (11 updates) the speed grows by 12% each frame, about 3.5
                // times overall.
                Velocity *= 1.12f;
                aim += 0.002f;
            }

            Vector2 forward = VelocityDirection;

            // dot product for mathmagics
            float angle = 180 / (float)Math.PI * (float)Math.Acos(Vector2.Dot(forward, toEnemy));

            // if an angle larger than zero
            if (angle > .001)
            {
                // calculate rotation direction of our previous direction
                Vector3 toEnemy3 = new Vector3(toEnemy, 0);
                Vector3 forward3 = new Vector3(forward, 0);
                // The sign of the cross product's Z says whether the target lies clockwise or
                // anticlockwise from forward.
                Vector3 cross = Vector3.Cross(forward3, toEnemy3);

                // rotate pie current angle towards new angle
                RotateAngle += Math.Sign(cross.Z) * angle * 0.1f;
            }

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
                // Decrements only on the first death, so a second call does not undercount.
                CreatureHero parent = (CreatureHero)Parent;
                parent.ammoHandler.currentPiesOnScreen--;
            }

            // kill pie
            IsDead = true;
            // remove from auto draw set
            RemoveFromAutoDrawSet();
        }
        #endregion
    }
}
