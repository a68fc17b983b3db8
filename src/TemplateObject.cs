/*
 * Base for level objects. Its main work is CalculateCorners, which finds the extreme points of a
 * possibly rotated rectangle and stores them in Left, Right, Top and Bottom.
 */
using XNACS1Lib;
using Microsoft.Xna.Framework;

namespace HiccupsLatest
{
    public class TemplateObject : XNACS1Rectangle
    {
        public bool HardCollision;
        public Vector2 Left;
        public Vector2 Right;
        public Vector2 Top;
        public Vector2 Bottom;

        public virtual void Update(CreatureHero hero)
        {
        }

        /// <summary>
        /// Builds the four corners from Center, using half the Width along VelocityDirection and
        /// half the Height along its perpendicular, then picks the extremes. For width 10, height
        /// 4, direction (1,0) and center (0,0), the corners are (-5,2), (5,2), (-5,-2) and
        /// (-5,-2)... (5,-2). That gives Left (-5,2), Right (5,2), Top (0,2) and Bottom (0,-2).
        /// </summary>
        public virtual void CalculateCorners()
        {
            // we always assume that the width corresponds to the unit x length
            float yLength = this.Height / 2;
            float xLength = this.Width / 2;

            Vector2[] worldSpaceCoordinates = new Vector2[4];
            // Taken as the unit axis for Width; a longer vector would scale the corners out by its
            // length.
            Vector2 forwardDirection = this.VelocityDirection;
            Vector2 perpendicularDirection = new Vector2(-forwardDirection.Y, forwardDirection.X);
            worldSpaceCoordinates[0] = this.Center + (-forwardDirection * xLength) + (perpendicularDirection * yLength);
            worldSpaceCoordinates[1] = this.Center + (forwardDirection * xLength) + (perpendicularDirection * yLength);
            worldSpaceCoordinates[2] = this.Center + (-forwardDirection * xLength) + (-perpendicularDirection * yLength);
            worldSpaceCoordinates[3] = this.Center + (forwardDirection * xLength) + (-perpendicularDirection * yLength);
            
            // find left
            Vector2 curTemp = this.Center;
            foreach (Vector2 corr in worldSpaceCoordinates)
            {
                if (corr.X <= curTemp.X)
                {
                    if (corr.X == curTemp.X)
                    {
                        if (corr.Y >= curTemp.Y)
                            curTemp = corr;
                    }
                    else
                        curTemp = corr;
                }
            }
            this.Left = curTemp;

            // find right
            curTemp = this.Center;
            foreach (Vector2 corr in worldSpaceCoordinates)
            {
                if (corr.X >= curTemp.X)
                {
                    if (corr.X == curTemp.X)
                    {
                        if (corr.Y >= curTemp.Y)
                            curTemp = corr;
                    }
                    else
                        curTemp = corr;
                }
            }
            this.Right = curTemp;

            // find top
            curTemp = this.Center;
            foreach (Vector2 corr in worldSpaceCoordinates)
            {
                if (corr.Y >= curTemp.Y)
                {
                    // When the rotation is a multiple of 90, only Y is copied, so Top keeps the
                    // center's X at the middle of the edge; otherwise the whole corner is taken.
                    if (this.RotateAngle % 90 == 0)
                    {
                        curTemp.Y = corr.Y;
                    }
                    else
                        curTemp = corr;
                }
            }
            this.Top = curTemp;

            // find bottom
            curTemp = this.Center;
            foreach (Vector2 corr in worldSpaceCoordinates)
            {
                if (corr.Y <= curTemp.Y)
                {
                    if (this.RotateAngle % 90 == 0)
                    {
                        curTemp.Y = corr.Y;
                    }
                    else
                        curTemp = corr;
                }
            }
            this.Bottom = curTemp;
        }
    }
}
