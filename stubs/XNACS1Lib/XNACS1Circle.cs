// Stand-in for the XNACS1Lib game library, written from this game's calls, over MonoGame.

#region Using Statements
using Microsoft.Xna.Framework;
#endregion

namespace XNACS1Lib
{
    /// <summary>
    /// A circle that joins the auto draw set when made; its width and height are its diameter.
    /// </summary>
    public class XNACS1Circle : XNACS1Primitive
    {
        public XNACS1Circle()
            : base(Vector2.Zero, 2, 2)
        {
        }

        public float Radius
        {
            get { return Width / 2; }
            set { Width = Height = 2 * value; }
        }
    }
}
