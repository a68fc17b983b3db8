/*
 * Base for enemies: moves a creature back and forth along its waypoint list in 40-frame legs,
 * applies damage, and throws standard pies. Thrown pies go into the static Pies list that
 * creatures and the hero share. Subclasses override Update and reuse nextWaypoint, Hit and
 * ThrowPie.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using System.Linq;
using XNACS1Lib;

namespace HiccupsLatest
{
    public class TemplateCreature : XNACS1Rectangle
    {
        // public parameters
        public List<Vector2> Waypoints;
        public Vector2 WaypointTarget;
        public Vector2 WaypointDirection;
        public int WaypointStep;
        public int WaypointIndex;
        public static bool UpdateScore = true;
        /// <summary>
        /// One list for every pie in play, from enemies and the hero alike.
        /// </summary>
        public static List<TemplatePie> Pies = new List<TemplatePie>();
        public bool IsDead;
        public bool FacingRight;
        public int PieCount;
        public int PiesMax;
        public int HitPoints;
        public Vector2 PieDirection;

        public virtual void Update(CreatureHero hero)
        {
            if (Waypoints.Count > 1)
            {
                this.Center += WaypointDirection;
                WaypointStep++;
                if (WaypointStep == 40 /*FRAMES UNTIL WAYPOINT*/)
                {
                    nextWaypoint();
                    WaypointStep = 0;
                }
            }
        }

        /// <summary>
        /// Picks the next waypoint and sets WaypointDirection so that 40 steps reach it: from (0,0)
        /// to (80,0) each step is (2,0). At the end of the list the list is reversed and the index
        /// reset, so the path runs back. The first target after reversing is the point just
        /// reached, giving a zero step for that leg.
        /// </summary>
        public virtual void nextWaypoint()
        {
            WaypointIndex++;
            if (WaypointIndex == Waypoints.Count)
            {
                Waypoints.Reverse();
                WaypointIndex = 0;
            }

            WaypointTarget = this.Waypoints.ElementAt(WaypointIndex);
            WaypointDirection = WaypointTarget - this.Center;
            float temp = WaypointDirection.Length() / 40;
            // Avoids normalizing a zero vector when the target equals the center; the step then
            // stays zero.
            if (temp != 0)
                WaypointDirection.Normalize();
            WaypointDirection *= temp;
        }

        /// <summary>
        /// Plays a sound on each hit; at zero or fewer hit points the creature is hidden, marked
        /// dead, and flags a score refresh.
        /// </summary>
        public virtual void Hit(int damage)
        {
            XNACS1Base.PlayACue("splat");
            HitPoints -= damage;
            if (HitPoints <= 0)
            {
                this.RemoveFromAutoDrawSet();
                IsDead = true;
                TemplateCreature.UpdateScore = true;
            }
        }

        public virtual void ThrowPie()
        {
            // The pie spawns 3 units ahead of and 3 above the center. When facing left, the
            // throw's X is mirrored: PieDirection (1.3, 1.5) becomes (-1.3, 1.5).
            Vector2 offset = 3 * Vector2.UnitX;
            Vector2 direction = this.PieDirection;
            if (!this.FacingRight)
            {
                offset = Vector2.Negate(offset);
                direction = new Vector2(-direction.X, direction.Y);
            }
            offset += 3 * Vector2.UnitY;
            Pies.Add(new PieStandard(this, this.Center, offset, direction, -.098f));
            this.PieCount++;
        }
    }
}
