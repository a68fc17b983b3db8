#region File Description
//-----------------------------------------------------------------------------
// CreatureClownStrong.cs
//
// This file contains the code for the strong enemies in the game.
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
    /// Strong enemy: 10 hit points and a 9 by 9 body; throws about every 11 frames, so up to
    /// PiesMax = 10 pies can be out.
    /// </summary>
    class CreatureClownStrong : TemplateCreature
    {
        // wall sides that enemy can collide with
        public enum CollidedWallSide
        {
            Top, Right, Bottom, Left,
            TopRightCorner, BottomRightCorner, BottomLeftCorner, TopLeftCorner,
            NoCollision
        };

        #region private data members

        // enemy strong keeps track of its own xMin and xMax,
        // range from its initial spawn.
        private float xMin, xMax;

        // pie burn rate to stop from firing many pies
        private int pieBurnRate;

        #endregion

        #region Constructors
        // constructor to initialize enemy
        public CreatureClownStrong(Vector2 initCenter, float setXMin, float setXMax)
        {
            // enemy size and center
            Height = 9.0f;
            // Larger than the weak clown's 6.5, so it is easier to hit.
            Width = 9.0f;
            Center = initCenter;

            // enemy facing
            FacingRight = false;

            // range for local patroling
            xMin = setXMin;
            xMax = setXMax;

            // initialize health, pie stats
            HitPoints = 10;
            pieBurnRate = 0;
            PieDirection = new Vector2(1.3f, 1.5f);
            PieCount = 0;
            PiesMax = 10;

            // image of enemy
            Texture = "Enemies/ClownEnemy1";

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
            // if the waypoint list has at least two elements, navigate the enemy
            if (Waypoints.Count > 1)
            {
                // move the enemy
                Center += WaypointDirection;

                // update the waypoint step
                ++WaypointStep;

                // get new waypoints if at end of current ones
                if (WaypointStep == 40)
                {
                    // Legs are 40 frames long; the texture is never flipped here, so the image
                    // keeps facing one way.
                    nextWaypoint();
                    WaypointStep = 0;
                }
            }

            // pie burn rate
            pieBurnRate++;
            // if hero is close enough to bad clown, throw a pie
            if (pieBurnRate > 10)
            {
                if ((Center - hero.Center).Length() < 40 && PieCount < PiesMax)
                {
                    ThrowPie();
                    // The counter resets only after a throw, so the clown throws on the first
                    // frame the hero comes within 40 units.
                    pieBurnRate = 0;
                }
            }
        }
        #endregion
    } // end of class CreatureClownStrong : TemplateCreature
}
