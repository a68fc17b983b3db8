/*
 * Enemy that hops in place along a parabola and throws pies at the hero when close, using
 * TemplateCreature's throwing and pie-count logic.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using XNACS1Lib;

namespace HiccupsLatest
{
    class CreatureClownJumping : TemplateCreature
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
        private float xScale;
        private float yScale;
        private bool facingRight;

        public CreatureClownJumping(Vector2 initCenter, float setXMin, float setXMax)
        {
            this.Height = 7.5f;
            this.Width = 6f;
            this.Center = initCenter;
            FacingRight = false;
            xMin = setXMin;
            xMax = setXMax;
            HitPoints = 5;
            pieBurnRate = 0;
            PieCount = 0;
            PiesMax = 2;
            PieDirection = new Vector2(1.3f, 1.0f);
            this.Texture = "Enemies/JackInTheBox";
            Waypoints = new List<Vector2>();
            xScale = -1.5f;
            yScale = 0.0f;
            facingRight = false;
        }

        public override void Update(CreatureHero hero)
        {
            // Faces toward Game1.hero based only on horizontal position.
            FacingRight = (this.Center.X - Game1.hero.Center.X) < 0;
            float tmp = yScale;
            // Hop height follows y = -4x² + 9 for x from -1.5 to 1.5: 0 at both ends and 9 at x =
            // 0. Only the change since the last frame is added to CenterY, so the creature rises 9
            // units and returns to about its start height every 30 or so frames.
            yScale = -4.0f * (xScale * xScale) + 9;
            float diff = yScale - tmp;
            this.CenterY += diff;
            xScale += 0.1f;
            if (xScale >= 1.5f)
            {
                xScale = -1.5f;
            }
            // Throws when more than 6 frames have passed, the hero is within 40 units and PieCount
            // is under PiesMax; the counter keeps growing otherwise, so it fires as soon as the
            // conditions hold.
            pieBurnRate++;
            if (pieBurnRate > 6)
            {
                if ((this.Center - hero.Center).Length() < 40 && PieCount < PiesMax)
                {
                    ThrowPie();
                    pieBurnRate = 0;
                }
            }
        }
    }
}
