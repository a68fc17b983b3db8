#region File Description
//-----------------------------------------------------------------------------
// PieStandard.cs
//
// This file contains the code for the standard pie class and its properties
#endregion

#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using XNACS1Lib;
#endregion

namespace HiccupsLatest
{
    /// <summary>
    /// Default pie; its parent can be any creature, so clowns and the hero share it.
    /// </summary>
    class PieStandard : TemplatePie
    {
        // shared gravity
        public static Vector2 Gravity;

        #region Constructors
        // constructor that creates a pie in the correct direction
        public PieStandard(TemplateCreature parent, Vector2 position, Vector2 offset, Vector2 direction, float gravity)
        {
            Timer = TIMER_LENGTH;
            Parent = parent;
            Center = position + offset;
            damage = 1;
            Radius = 1.5f; // pie collision radius
            VelocityDirection = direction;
            ShouldTravel = true;
            IsDead = false;

            if (direction.X >= 0)
                Texture = "Pies/PieStandardR";
            else
                Texture = "Pies/PieStandardL";

            // Static gravity: the latest pie's value applies to every PieStandard in flight.
            Gravity = new Vector2(0, gravity);

            // final tweaks with gravity and speed
            Velocity *= XNACS1Base.RandomFloat(2.25f, 2.75f);
        }
        #endregion

        #region public methods
        public override void Update()
        {
            // update timer and velocity
            Timer--;
            Velocity += Gravity;

            // kill if time is up
            if (Timer <= 0)
                Death();
        }
        #endregion
    }
}
