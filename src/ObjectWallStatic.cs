/*
 * Fixed solid wall rectangle whose Left, Right, Top and Bottom points are computed once, after its
 * size and rotation are set.
 */
using XNACS1Lib;
using Microsoft.Xna.Framework;

namespace HiccupsLatest
{
    class ObjectWallStatic : TemplateObject
    {
        public ObjectWallStatic(Vector2 position, float width, float height, float rotation)
        {
            this.Center = position;
            this.Width = width;
            this.Height = height;
            this.RotateAngle = rotation;
            HardCollision = true;
            this.CalculateCorners();
        }
    }
}
