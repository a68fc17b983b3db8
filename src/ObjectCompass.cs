/*
 * Centers a ring on the hero and points an arrow from the hero toward an enemy position; the arrow
 * starts removed from the auto draw set.
 */
using System;
using Microsoft.Xna.Framework;
using XNACS1Lib;

namespace HiccupsLatest
{
    class ObjectCompass : TemplateObject
    {
        XNACS1Rectangle arrow;

        public ObjectCompass()
        {
            this.Height = 20;
            this.Width = 20;
            this.Texture = "Interface/compassRing";
            arrow = new XNACS1Rectangle();
            arrow.Texture = "Interface/arrowCompass";
            arrow.RemoveFromAutoDrawSet();
        }

        public void Update(Vector2 heroCenter, Vector2 enemyPosition, bool showArrow)
        {
            this.Center = heroCenter;
            // Normalized, scaled to 16 and moved to the hero, so the arrow tip sits 16 units from
            // the hero in the enemy's direction.
            Vector2 arrowPointer = enemyPosition - heroCenter;
            arrowPointer.Normalize();
            arrowPointer *= 16;
            arrowPointer.X += heroCenter.X;
            arrowPointer.Y += heroCenter.Y;
            // An enemy position of exactly (5000, 5000) hides the arrow whatever showArrow says.
            if (enemyPosition == new Vector2(5000, 5000))
            {
                showArrow = false;
                arrow.RemoveFromAutoDrawSet();
            }
            if (showArrow)
            {
                arrow.SetEndPoints(heroCenter, arrowPointer, 4);
            }
        }

        public void HideCompassArrow()
        {
            arrow.RemoveFromAutoDrawSet();
        }
    }
}
