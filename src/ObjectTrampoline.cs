#region File Description
//-----------------------------------------------------------------------------
// ObjectTrampoline.cs
//
// This file contains the code for a trampoline with detailed methods
// that the hero will attempt to collide with
#endregion

#region Using Statements
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using XNACS1Lib;
using Microsoft.Xna.Framework.Input;
#endregion

namespace HiccupsLatest
{
    /// <summary>
    /// An invisible 10 by 5 hard-collision box drawn through a larger 15 by 8 trampoline image;
    /// each Update checks whether the hero has landed on it from above and launches the hero
    /// upward.
    /// </summary>
    public class ObjectTrampoline : TemplateObject
    {
        #region private data members
        // image
        private XNACS1Rectangle ImageRectangle;
        #endregion

        #region constructors
        public ObjectTrampoline(Vector2 Init_Center)
        {
            Center = Init_Center;

            // within the collision bounds
            Width = 10;
            Height = 5;

            CenterColor = Color.Transparent;
            OutsideColor = Color.Transparent;

            // The image rectangle is placed once here, and this class never moves it.
            ImageRectangle = new XNACS1Rectangle(Init_Center, 15, 8, "Platforms/Trampoline");
            HardCollision = true;

            // Run after the center and size are set so the corners match the collision box.
            CalculateCorners();
        }

        #endregion // end of constructors

        #region public methods
        public override void Update(CreatureHero hero)
        {
            // if collided from above, push up
            if (Collided(hero) && hero.positionState == 0 && hero.CurrentCollidedObject == this && hero.RelativeHeroPosition == CreatureHero.RelativePosition.Above)
            {
                // Holding X gives a jumping coefficient of 1.8 and the long sound; otherwise the
                // hero gets 0.5 and the short sound.
                if (XNACS1Base.GamePad.Buttons.X == ButtonState.Pressed)
                {
                    hero.jumpingCoefficient = 1.8f;
                    XNACS1Base.PlayACue("boingLong");
                }
                else
                {
                    hero.jumpingCoefficient = 0.5f;
                    XNACS1Base.PlayACue("boingShort");
                }

                hero.positionState = CreatureHero.PositionState.JumpingUp;
                // The hero's scales are reset to zero and the hero is lifted 3 units above where
                // it landed.
                hero.xScale = 0;
                hero.yScale = 0;
                hero.CenterY += 3f;
            }
        }
        #endregion // end of public methods
    } // end of class ObjectTrampoline
} // end of namespace HiccupsLatest
