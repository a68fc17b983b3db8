#region File Description
//-----------------------------------------------------------------------------
// CreatureClownWeak.cs
//
// This file contains the code for the weak enemies in the game.
#endregion

#region Using Statements
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using XNACS1Lib;
#endregion

namespace HiccupsLatest
{
    /// <summary>
    /// Weak enemy: 2 hit points, patrols along its waypoints and throws a pie at most about every
    /// 41 frames while the hero is within 40 units.
    /// </summary>
    class CreatureClownWeak : TemplateCreature
    {
        // wall sides that enemy can collide with
        public enum CollidedWallSide
        {
            Top, Right, Bottom, Left,
            TopRightCorner, BottomRightCorner, BottomLeftCorner, TopLeftCorner,
            NoCollision
        };

        #region private data members

        // enemy weak keeps track of its own xMin and xMax,
        // range from its initial spawn.
        private float xMin, xMax;

        // pie burn rate to stop from firing many pies
        private int pieBurnRate;

        #endregion

        #region Constructors
        // constructor to initialize enemy
        public CreatureClownWeak(Vector2 initCenter, float setXMin, float setXMax)
        {
            // enemy size and center
            Height = 6.5f;
            // Collision is checked against this 6.5 square, not the image.
            Width = 6.5f;
            Center = initCenter;

            // enemy facing
            FacingRight = false;

            // range for local patroling
            xMin = setXMin;
            xMax = setXMax;

            // initialize health, pie stats
            HitPoints = 2;
            pieBurnRate = 0;
            PieCount = 0;
            PiesMax = 2;
            // Same pie direction vector as the strong clown; only size, health, pie limit and
            // throw rate differ.
            PieDirection = new Vector2(1.3f, 1.5f);

            // image of enemy
            Texture = "Enemies/JesterL";

            // create a waypoint list
            Waypoints = new List<Vector2>();
        }
        #endregion

        #region public methods

        /// <summary>
        /// ENEMY: update method
        /// </summary>
        /// <param name="hero"></param>
        public override void Update(CreatureHero hero)
        {
            // if the waypoint list has at least two elements, navigate and flip the enemy if need be
            if (Waypoints.Count > 1)
            {
                // move the enemy
                Center += WaypointDirection;

                // flip the enemy according to waypoint direction
                if (WaypointDirection.X > 0)
                    Texture = "Enemies/JesterR";
                else if (WaypointDirection.X < 0)
                    Texture = "Enemies/JesterL";

                // update the waypoint step
                ++WaypointStep;

                // get new waypoints if at end of current ones
                if (WaypointStep == 40)
                {
                    // A waypoint leg always lasts exactly 40 frames, so the distance covered per
                    // leg is 40 times WaypointDirection.
                    nextWaypoint();
                    WaypointStep = 0;
                }
            }

            // pie burn rate
            pieBurnRate++;
            // if hero is close enough to bad clown, throw a pie
            if (pieBurnRate > 40)
            {
                // Because the test is <, up to PiesMax pies can be out at once, here 2.
                if ((Center - hero.Center).Length() < 40 && PieCount < PiesMax)
                {
                    ThrowPie();
                    // The counter only resets after a throw, so while the hero is out of range it
                    // keeps counting and a throw happens on the first frame the hero comes back in
                    // range.
                    pieBurnRate = 0;
                }
            }
        }
        #endregion
    } // end of class CreatureClownWeak : TemplateCreature
}
