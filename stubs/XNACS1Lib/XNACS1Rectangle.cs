// Stand-in for the XNACS1Lib game library, written from this game's calls, over MonoGame.

#region Using Statements
using System;
using Microsoft.Xna.Framework;
#endregion

namespace XNACS1Lib
{
    /// <summary>
    /// A box, turned by RotateAngle, that joins the auto draw set when made.
    /// </summary>
    public class XNACS1Rectangle : XNACS1Primitive
    {
        public XNACS1Rectangle()
            : base(Vector2.Zero, 1, 1)
        {
        }

        public XNACS1Rectangle(Vector2 center, float width, float height)
            : base(center, width, height)
        {
        }

        public XNACS1Rectangle(Vector2 center, float width, float height, string texture)
            : base(center, width, height)
        {
            Texture = texture;
        }

        /// <summary>
        /// Spans the rectangle from one point to the other, width thick, and draws it.
        /// </summary>
        public void SetEndPoints(Vector2 from, Vector2 to, float width)
        {
            Vector2 span = to - from;
            Center = (from + to) / 2;
            Width = span.Length();
            Height = width;
            RotateAngle = MathHelper.ToDegrees((float)Math.Atan2(span.Y, span.X));
            AddToAutoDrawSet();
        }
    }
}
