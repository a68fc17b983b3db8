#region File Description
//-----------------------------------------------------------------------------
// ObjectAmmoDisplay.cs
//
// This file contains the code for the ammo display that shows how much ammo
// one currently has and which type of pie is being used.
#endregion

#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using XNACS1Lib;
#endregion

namespace HiccupsLatest
{
    /// <summary>
    /// Shows the hero's current pie type as this object's own texture and the remaining ammo as the
    /// label of a second, separate rectangle. The owner has to call Update each frame with the hero
    /// and keep both parts in the draw set through AddDraw and RemoveDraw.
    /// </summary>
    public class ObjectAmmoDisplay : TemplateObject
    {
        #region private data members
        // ammo count label
        private XNACS1Rectangle AmmoNumberImage;
        // currently shown pie type
        private AmmoHandler.CurrentPieType pieType;
        #endregion

        #region Constructors
        public ObjectAmmoDisplay(Vector2 Init_Center)
        {
            Center = Init_Center;
            // Both colours are transparent so only the pie texture shows, and no texture is set
            // until the first Update.
            CenterColor = Color.Transparent;
            OutsideColor = Color.Transparent;

            Width = 5;
            Height = 4;

            // Holds only the ammo number label; Update moves it 2 right and 1 down from this
            // object's center each frame.
            AmmoNumberImage = new XNACS1Rectangle(Init_Center, 4, 4);
            AmmoNumberImage.CenterColor = Color.Transparent;
            AmmoNumberImage.OutsideColor = Color.Transparent;
        }
        #endregion

        #region public methods
        public override void Update(CreatureHero hero)
        {
            pieType = hero.ammoHandler.GetCurrentPieType(); // update pie type
            // A pie type with no case here keeps whatever texture was set before.
            switch(pieType)
            {
                case AmmoHandler.CurrentPieType.Standard:
                    Texture = "Pies/PieHero";
                    break;

                case AmmoHandler.CurrentPieType.Exploding:
                    Texture = "Pies/PieExplode";
                    break;

                case AmmoHandler.CurrentPieType.Rotating:
                    Texture = "Pies/PieRotate";
                    break;

                case AmmoHandler.CurrentPieType.Three:
                    Texture = "Pies/PieThree";
                    break;

                case AmmoHandler.CurrentPieType.HeatSeeking:
                    Texture = "Pies/PieHeatSeeking";
                    break;
            }

            // Standard pies show an empty label, and every other type shows its own counter from
            // GetCurrentAmmo.
            if (hero.ammoHandler.currentPie == AmmoHandler.CurrentPieType.Standard) // if on standard, no label
                AmmoNumberImage.Label = "";
            else
                AmmoNumberImage.Label = hero.ammoHandler.GetCurrentAmmo().ToString(); // update label based on the pie type's counter

            // update position
            AmmoNumberImage.Center = Center + new Vector2(2, -1);

            // The label is raised to the top after the texture change so the number is drawn over
            // the pie picture.
            AmmoNumberImage.TopOfAutoDrawSet();
        }

        // methods for draw set
        public void AddDraw()
        {
            // Both parts are added and then raised in this order, so the label ends up above the
            // picture.
            AddToAutoDrawSet();
            AmmoNumberImage.AddToAutoDrawSet();
            TopOfAutoDrawSet();
            AmmoNumberImage.TopOfAutoDrawSet();
        }
        public void RemoveDraw()
        {
            RemoveFromAutoDrawSet();
            AmmoNumberImage.RemoveFromAutoDrawSet();
        }
        public void TopOfDrawSet()
        {
            TopOfAutoDrawSet();
            AmmoNumberImage.TopOfAutoDrawSet();
        }
        #endregion
    }
}
