// Stand-in for the XNACS1Lib game library, written from this game's calls, over MonoGame.

#region Using Statements
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
#endregion

namespace XNACS1Lib
{
    /// <summary>
    /// What rectangles and circles share: a place and size in the world, an image and a label, a
    /// velocity that the base moves it by each frame while ShouldTravel, and its place in the one
    /// ordered auto draw set, where the last one drawn is on top.
    /// </summary>
    public abstract class XNACS1Primitive
    {
        internal static readonly List<XNACS1Primitive> AutoDrawSet = new List<XNACS1Primitive>();

        private float rotateAngle;
        private Vector2 velocityDirection = Vector2.UnitX;

        public Vector2 Center;
        public float Width;
        public float Height;
        public string Texture;
        public string Label;
        public Color CenterColor = Color.White;
        public Color OutsideColor = Color.Black;
        public float Speed = 1;
        public bool ShouldTravel;

        protected XNACS1Primitive(Vector2 center, float width, float height)
        {
            Center = center;
            Width = width;
            Height = height;
            AutoDrawSet.Add(this);
        }

        public float CenterX { get { return Center.X; } set { Center.X = value; } }
        public float CenterY { get { return Center.Y; } set { Center.Y = value; } }

        /// <summary>
        /// Degrees, counterclockwise; a change turns VelocityDirection by the same angle.
        /// </summary>
        public float RotateAngle
        {
            get { return rotateAngle; }
            set
            {
                double turn = (value - rotateAngle) * Math.PI / 180;
                velocityDirection = new Vector2(
                    (float)(velocityDirection.X * Math.Cos(turn) - velocityDirection.Y * Math.Sin(turn)),
                    (float)(velocityDirection.X * Math.Sin(turn) + velocityDirection.Y * Math.Cos(turn)));
                rotateAngle = value;
            }
        }

        /// <summary>
        /// Always a unit vector.
        /// </summary>
        public Vector2 VelocityDirection
        {
            get { return velocityDirection; }
            set
            {
                if (value != Vector2.Zero)
                    velocityDirection = Vector2.Normalize(value);
            }
        }

        public Vector2 Velocity
        {
            get { return velocityDirection * Speed; }
            set
            {
                VelocityDirection = value;
                Speed = value.Length();
            }
        }

        #region Auto draw set
        public void AddToAutoDrawSet()
        {
            if (!AutoDrawSet.Contains(this))
                AutoDrawSet.Add(this);
        }

        public void RemoveFromAutoDrawSet()
        {
            AutoDrawSet.Remove(this);
        }

        /// <summary>
        /// Raises it to the top only where it is in the set, so hidden primitives stay hidden.
        /// </summary>
        public void TopOfAutoDrawSet()
        {
            if (AutoDrawSet.Remove(this))
                AutoDrawSet.Add(this);
        }

        public bool IsInAutoDrawSet()
        {
            return AutoDrawSet.Contains(this);
        }
        #endregion

        #region Collision
        // Shapes that touch collide; the margin absorbs rounding in turned boxes.
        private const float TOUCH = 0.001f;

        /// <summary>
        /// True where the two shapes overlap or touch, whether or not either is drawn.
        /// </summary>
        public bool Collided(XNACS1Primitive other)
        {
            if (this is XNACS1Circle && other is XNACS1Circle)
                return (Center - other.Center).Length() <= Width / 2 + other.Width / 2 + TOUCH;
            if (this is XNACS1Circle)
                return other.BoxTouchesCircle(Center, Width / 2);
            if (other is XNACS1Circle)
                return BoxTouchesCircle(other.Center, other.Width / 2);
            return !SeparatedAlongAxes(other) && !other.SeparatedAlongAxes(this);
        }

        /// <summary>
        /// The box's unit width and height axes, turned by RotateAngle.
        /// </summary>
        private Vector2[] Axes()
        {
            double angle = rotateAngle * Math.PI / 180;
            Vector2 widthAxis = new Vector2((float)Math.Cos(angle), (float)Math.Sin(angle));
            return new[] { widthAxis, new Vector2(-widthAxis.Y, widthAxis.X) };
        }

        private bool BoxTouchesCircle(Vector2 circleCenter, float radius)
        {
            Vector2[] axes = Axes();
            Vector2 offset = circleCenter - Center;
            // The circle's centre in the box's own axes, clamped to the box, gives its nearest point.
            float x = MathHelper.Clamp(Vector2.Dot(offset, axes[0]), -Width / 2, Width / 2);
            float y = MathHelper.Clamp(Vector2.Dot(offset, axes[1]), -Height / 2, Height / 2);
            return (offset - axes[0] * x - axes[1] * y).Length() <= radius + TOUCH;
        }

        /// <summary>
        /// Whether a gap shows along this box's own two axes (half of the separating axis test).
        /// </summary>
        private bool SeparatedAlongAxes(XNACS1Primitive other)
        {
            Vector2[] axes = Axes();
            Vector2[] otherAxes = other.Axes();
            float[] halves = { Width / 2, Height / 2 };
            Vector2 offset = other.Center - Center;
            for (int i = 0; i < axes.Length; i++)
            {
                float reach = halves[i] + Math.Abs(Vector2.Dot(otherAxes[0], axes[i])) * other.Width / 2
                    + Math.Abs(Vector2.Dot(otherAxes[1], axes[i])) * other.Height / 2;
                if (Math.Abs(Vector2.Dot(offset, axes[i])) > reach + TOUCH)
                    return true;
            }
            return false;
        }
        #endregion
    }
}
