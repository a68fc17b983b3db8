/*
 * Enemy that patrols its waypoints like the base TemplateCreature and throws pies at a nearby
 * hero, at a slower rate than the jumping clown.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using XNACS1Lib;

namespace HiccupsLatest
{
    class CreatureClownNormal : TemplateCreature
    {
        public enum CollidedWallSide
        {
            Top,
            Right,
            Bottom,
            Left,
            TopRightCorner,
            BottomRightCorner,
            BottomLeftCorner,
            TopLeftCorner,
            NoCollision,
        }

        // New for Movement!
        private float xMin;
        private float xMax;
        private int pieBurnRate;

        public CreatureClownNormal(Vector2 initCenter, float setXMin, float setXMax)
        {
            this.Height = 9f;
            this.Width = 8f;
            this.Center = initCenter;
            FacingRight = false;
            xMin = setXMin;
            xMax = setXMax;
            HitPoints = 3;
            pieBurnRate = 0;
            PieCount = 0;
            PiesMax = 4;
            PieDirection = new Vector2(1.3f, 1.5f);
            this.Texture = "Enemies/MonkeyOnUnicycle";
            Waypoints = new List<Vector2>();
        }

        public override void Update(CreatureHero hero)
        {
            // Same stepping as TemplateCreature.Update: move by WaypointDirection each frame and
            // start the next leg after 40 frames; with zero or one waypoint it stays still.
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
            // At least 21 frames pass between throws. The counter resets only when a pie is
            // actually thrown, so after a long wait it fires at once when the hero comes within 40
            // units.
            pieBurnRate++;
            if (pieBurnRate > 20)
            {
                // The < comparison lets PieCount reach PiesMax before throwing stops.
                if ((this.Center - hero.Center).Length() < 40 && PieCount < PiesMax)
                {
                    ThrowPie();
                    pieBurnRate = 0;
                }
            }
        }

    }
}
