#region File Description
//-----------------------------------------------------------------------------
// PieParticle.cs
//
// This file contains the code for the pie particle class and its properties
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
    /// Pooled particle: created inactive off screen at (-400, -400) and only moves after Activate.
    /// </summary>
    class PieParticle : TemplatePie
    {
        // shared gravity
        public static Vector2 Gravity;

        // whether the particle is in flight
        public bool isActive;

        #region Constructors
        // constructor that creates an inactive particle off screen
        public PieParticle(CreatureHero parent)
        {
            Parent = parent;
            Center = new Vector2(-400, -400);
            isActive = false;
            IsDead = false;
        }
        #endregion

        #region public methods
        public override void Update()
        {
            // if particle is active, rotate in flight
            if (isActive)
            {
                // rotate image direction
                Vector2 carryOver = Velocity;
                // Velocity is read before the rotation and written back after it, so spinning the
                // image does not change the particle's flight path.
                RotateAngle += 3;
                Velocity = carryOver;

                // update timer and velocity
                Timer--;
                Velocity += Gravity;

                // kill if time is up
                if (Timer <= 0)
                    Death();
            }
        }

        /// <summary>
        /// activate the particle at a position with a direction
        /// </summary>
        public override void Activate(Vector2 center, Vector2 velocityDirection, float gravity)
        {
            // Lives 150 frames, i.e. 150 updates while active.
            Timer = 150;
            Center = center;
            damage = 1;
            Radius = 1.8f;
            ShouldTravel = true;
            IsDead = false;
            VelocityDirection = velocityDirection;
            Texture = "Pies/PieParticle";
            isActive = true;
            // Static gravity: each activation changes it for all particles in flight.
            Gravity = new Vector2(0, gravity);
            // Speed is randomised per activation so a burst of particles spreads out.
            Speed = XNACS1Base.RandomFloat(2f, 2.5f);
        }

        /// <summary>
        /// kill particle on death
        /// </summary>
        public override void Death()
        {
            // kill pie
            IsDead = true;
            // remove from auto draw set
            RemoveFromAutoDrawSet();
        }
        #endregion
    }
}
