/*
 * A status bar pinned to the top-left corner of the visible world, holding three number images and
 * an ammo display at fixed offsets from its center. RefreshOn puts every part into the draw set
 * and lets Update run. RefreshOff takes them out and stops Update. StatsUpdate picks each number's
 * texture from its value. LevelComplete hides the counters and the ammo display and swaps the
 * bar's texture, but it leaves shouldRefresh unchanged, so Update keeps moving the bar and
 * updating the ammo display.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using XNACS1Lib;

namespace HiccupsLatest
{
    public class ObjectScoreboard : TemplateObject
    {
        /// <summary>
        /// Update does nothing while this is false; RefreshOn and RefreshOff set it.
        /// </summary>
        public bool shouldRefresh;
        private XNACS1Rectangle recLives, recHealth, recEnemies;
        private ObjectAmmoDisplay ammoDisplay;

        // constructor
        public ObjectScoreboard(Vector2 position, float width, float height)
        {
            Center = position;
            Width = width;
            Height = height;
            CenterColor = Color.White;
            Texture = "Interface/statsBar";
            shouldRefresh = false;

            // These offsets from the bar's center (-34, -9, +21, and +35 with -1 for ammo) are
            // repeated in Update, so a change has to be made in both places.
            recLives = new XNACS1Rectangle(new Vector2(CenterX - 34f, CenterY), 4.5f, 3.0f); // create rectangle
            recHealth = new XNACS1Rectangle(new Vector2(CenterX - 9f, CenterY), 4.5f, 3.0f);
            recEnemies = new XNACS1Rectangle(new Vector2(CenterX + 21f, CenterY), 4.5f, 3.0f);
            ammoDisplay = new ObjectAmmoDisplay(new Vector2(CenterX + 35f, CenterY - 1f));

            recLives.TopOfAutoDrawSet();
            recHealth.TopOfAutoDrawSet();
            recEnemies.TopOfAutoDrawSet();
            ammoDisplay.TopOfAutoDrawSet();
        }

        public override void Update(CreatureHero hero)
        {
            // if stats not active, do nothing
            if (!shouldRefresh)
                return;

            TopOfAutoDrawSet();
            recLives.TopOfAutoDrawSet();
            recHealth.TopOfAutoDrawSet();
            recEnemies.TopOfAutoDrawSet();
            ammoDisplay.TopOfDrawSet();

            // update position with the world
            Center = new Vector2(XNACS1Base.World.WorldMin.X + Width / 2.0f, XNACS1Base.World.WorldMin.Y + XNACS1Base.World.WorldDimension.Y - Height / 2.0f);
            recLives.Center = new Vector2(CenterX - 34f, CenterY);
            recHealth.Center = new Vector2(CenterX - 9f, CenterY);
            recEnemies.Center = new Vector2(CenterX + 21f, CenterY);
            ammoDisplay.Center = new Vector2(CenterX + 35f, CenterY - 1f);
            // Called after the new center is set, so the ammo label is placed from the current
            // position.
            ammoDisplay.Update(hero);
        }

        public void RefreshOn()
        {
            shouldRefresh = true;
            AddToAutoDrawSet();
            // Sets the texture again because LevelComplete replaces it with the stage-clear image.
            Texture = "Interface/statsBar";
            recLives.AddToAutoDrawSet();
            recHealth.AddToAutoDrawSet();
            recEnemies.AddToAutoDrawSet();
            ammoDisplay.AddDraw();
        }

        public void RefreshOff()
        {
            shouldRefresh = false;
            RemoveFromAutoDrawSet();
            recLives.RemoveFromAutoDrawSet();
            recHealth.RemoveFromAutoDrawSet();
            recEnemies.RemoveFromAutoDrawSet();
            ammoDisplay.RemoveDraw();
        }

        public void StatsUpdate(int curLives, int curHealth, int curEnemies)
        {
            // The texture name is built from the value; for example 3 lives gives "Numbers/3".
            recLives.Texture = "Numbers/" + curLives;
            recHealth.Texture = "Numbers/" + curHealth;
            recEnemies.Texture = "Numbers/" + curEnemies;
        }

        public void LevelComplete()
        {
            recLives.RemoveFromAutoDrawSet();
            recHealth.RemoveFromAutoDrawSet();
            recEnemies.RemoveFromAutoDrawSet();
            ammoDisplay.RemoveDraw();
            Texture = "Interface/stageClearYellow";
        }
    }
}
