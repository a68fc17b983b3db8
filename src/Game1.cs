/*
 * Runs the whole clown platform game as one loop that switches between three modes: the splash
 * menu, a full-screen intro or result card, and live play, chosen each frame by the InSplashScreen
 * and InLevelIntro flags. CurrentLevel ties the modes together: 0 is the menu, 1 to 4 have a
 * loader each that fills the shared static lists with walls, trampolines, powerups and clowns, 5
 * shows the win card, and 99 the game-over card. In play, each frame refreshes the HUD, moves
 * objects and the hero, finds the nearest living enemy, moves pies, removes dead things, then
 * moves the camera. Levels must be entered through LoadNewLevel, which empties the lists before a
 * loader refills them.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using System.Collections.Generic;
using XNACS1Lib;

namespace HiccupsLatest
{
    /// <summary>
    /// Hooks into XNACS1Base through two overrides: InitializeWorld builds the persistent objects
    /// once, and UpdateWorld does all per-frame work. Level content is held in public static fields
    /// so that other classes, such as creatures and the compass code, can read the hero, the lists
    /// and the nearest enemy without holding a reference to this game object.
    /// </summary>
    public class Game1 : XNACS1Base
    {
        //List of all the level objects
        public static CreatureHero hero;
        /// <summary>
        /// Filled by each level loader and emptied by LoadNewLevel. UpdateDimensions hands every
        /// layer in this list the same camera shift each frame, so a layer that a loader builds but
        /// does not add here never receives that shift.
        /// </summary>
        public static List<BackgroundLayer> BackgroundList;
        /// <summary>
        /// Holds every wall, trampoline and powerup of the current level. Each gameplay frame
        /// updates every entry with the hero, tests it against the hero after the hero moves, and
        /// tests it against every living pie. Nothing is removed from it during play; it is only
        /// emptied by LoadNewLevel.
        /// </summary>
        public static List<TemplateObject> ObjectList;
        /// <summary>
        /// Enemies of the current level. Dead enemies stay in this list until the end of the frame
        /// in which their IsDead flag is seen, when the Garbage pass removes them, so UpdateScore's
        /// loop has to skip entries that are marked dead but not yet removed.
        /// </summary>
        public static List<TemplateCreature> EnemyList;

        //Used in game management
        private List<object> Garbage;
        /// <summary>
        /// Besides 99, two other values are special: 0 loads the splash menu and 5 shows the win
        /// card. Values 1 to 4 pick a level loader in LoadNewLevel's switch, and any other value
        /// reaching that switch loads nothing but the hero.
        /// </summary>
        private int CurrentLevel;                //1, 2, etc., 99 if hero dies
        /// <summary>
        /// Reset to (5000, 5000) at the start of every gameplay frame before the search, so when no
        /// living enemy is nearer than that point, it stays at that far-off position.
        /// </summary>
        public static Vector2 nearestEnemy;      //used by compass arrow to track nearest enemy
        /// <summary>
        /// Set to the full enemy count by each loader and afterwards recounted only inside
        /// UpdateScore, which runs only when a creature raises TemplateCreature.UpdateScore. The
        /// level-win test reads this value, so a kill counts toward winning only once that flag has
        /// triggered a recount.
        /// </summary>
        private int EnemiesRemaining;

        //Used as flags of what is being displayed and with respect to compass arrows
        private bool InSplashScreen;
        /// <summary>
        /// Unlike nearestEnemy, this is not cleared at the start of each frame, so when no living
        /// enemy is found it keeps pointing at the last creature chosen, possibly one from an
        /// earlier frame or level.
        /// </summary>
        public static TemplateCreature nearestEnemyTC;
        /// <summary>
        /// True while a full-screen card is showing: a level intro, the game-over card or the win
        /// card. LoadLevelIntro sets it; UpdateWorld clears it when X or Start loads the level.
        /// </summary>
        private bool InLevelIntro;
        /// <summary>
        /// Passed to the compass on every gameplay frame. It becomes true only when Y brings the
        /// compass into the draw set while enemies remain, and it goes back to false on the next Y
        /// press or on any level load.
        /// </summary>
        private bool displayArrow;
        /// <summary>
        /// One-shot guard so the level-complete banner and sound fire once per level rather than on
        /// every frame after the last enemy dies; LoadNewLevel sets it back to true for the next
        /// level.
        /// </summary>
        private bool displayLevelClear;

        //Different GameObjects
        private SplashScreen splash;
        /// <summary>
        /// The HUD shown during play. It is placed at the top of the initial world area and
        /// receives lives, hit points and enemies remaining through StatsUpdate, both after each
        /// level load and whenever UpdateScore runs.
        /// </summary>
        private ObjectScoreboard ScoreboardLeft;
        private ObjectCompass compass;        //used to point towards nearest enemy!
        
        /**************************
        * InitializeWorld
        * 
        * Set up the level and other settings that are not to be done
        * in SplashScreen
        **************************/
        protected override void InitializeWorld()
        {
            //*******HERO INITIALIZER*********
            hero = new CreatureHero(Vector2.Zero);

            //*******LISTS*********
            BackgroundList = new List<BackgroundLayer>();       //all moving backgrounds
            // All shared lists are created before LoadNewLevel runs below, because LoadNewLevel
            // calls Clear on each of them and the loaders add to them.
            ObjectList = new List<TemplateObject>();            //items in game
            EnemyList = new List<TemplateCreature>();           //enemies in game
            // Dead enemies and pies are parked here during iteration and removed afterwards,
            // because removing from a List while a foreach walks it throws
            // InvalidOperationException.
            Garbage = new List<object>();

            //*******OBJECT INITIALIZERS*********
            ScoreboardLeft = new ObjectScoreboard(new Vector2(50, World.WorldDimension.Y), 100, 3f);
            // Built once here and reused across every level; the compass is never recreated, only
            // moved in and out of the auto-draw set by the Y button.
            compass = new ObjectCompass();

            //*******MISC*********
            compass.RemoveFromAutoDrawSet();
            displayArrow = false;
            compass.HideCompassArrow();
            // Armed so the first level completion in a session fires the banner and cue once.
            displayLevelClear = true;
            
            //*******LOAD LEVEL*********
            CurrentLevel = 0;
            // Level 0 is the splash menu, so the game opens on the menu with InSplashScreen set by
            // LoadSplashScreen; the hero built above already exists, so its lives and hit points
            // can be shown later.
            LoadNewLevel(CurrentLevel);
        }

        /**************************
        * UpdateWorld
        * 
        * General case update, all events are called from here
        **************************/
        protected override void UpdateWorld()
        {
            // Checked first and in every mode, so Back quits from the menu, from any card and from
            // live play alike.
            if (GamePad.ButtonBackClicked())
            {
                Exit();
            }

            // Exactly one of the three branches runs per frame. The flags are switched by this
            // method, LoadSplashScreen and LoadLevelIntro, and a change made during one frame
            // takes effect on the next.
            if (InSplashScreen)
            {
                // Only a press made on Start Game starts the game: the press that leaves the
                // instructions lands on Start Game in this same frame.
                bool onStartGame = splash.selectOption == SplashScreen.SelectOption.InSplash_StartGame;
                // UpdateSplash runs every menu frame, and its return value becomes the level that
                // the intro card and then LoadNewLevel will use when the player starts.
                CurrentLevel = splash.UpdateSplash();

                //Wait until a button has been clicked
                if (onStartGame
                    && (GamePad.ButtonXClicked() || GamePad.ButtonStartClicked()))
                {
                    // The menu's drawn items are cleared before the intro card's background is
                    // set, so none of them remain on screen behind the card.
                    World.RemoveAllFromDrawSet();
                    LoadLevelIntro(CurrentLevel);
                    // The menu flag is cleared and the intro flag set in the same step, so the
                    // next frame goes straight to the intro branch.
                    InSplashScreen = false;
                    InLevelIntro = true;
                }
            }
            else if(InLevelIntro)
            {
                // Either X or Start leaves a card. From a level intro this loads that level; from
                // the win card CurrentLevel is already 0, so this loads the splash menu.
                if (GamePad.ButtonXClicked() || GamePad.ButtonStartClicked())
                {
                    // 99 is the game-over card. Starting again goes to the menu with 3 lives. The
                    // win card sets CurrentLevel to 0 and resets the lives itself, so the reset
                    // here applies only to the 99 path.
                    if(CurrentLevel == 99) //reset game
                    {
                        CurrentLevel = 0;
                        hero.Lives = 3;
                    }
                    // Rebuilds the level from nothing, so a retry after losing a life restarts the
                    // level with every enemy back, and the hero is placed again by the loader's
                    // Reset call.
                    LoadNewLevel(CurrentLevel);
                    InLevelIntro = false;
                }
            }
            else
            {
                //UPDATE HUD
                if (TemplateCreature.UpdateScore)
                {
                    // The flag is a static on TemplateCreature, raised by creature code. It is
                    // cleared right after the call, so several hits in one frame lead to only one
                    // recount. If UpdateScore switches to an intro card, the rest of this frame's
                    // gameplay update still runs before the intro branch takes over.
                    UpdateScore();
                    TemplateCreature.UpdateScore = false;
                }

                //UPDATE OBJECTS
                foreach (TemplateObject obj in ObjectList)
                {
                    // Objects move first, then the hero, then the hero is tested against each
                    // object, so collision checks use both the objects' and the hero's positions
                    // for this frame.
                    obj.Update(hero);
                }

                //UPDATE AND CHECK POWERUPS
                hero.Update();

                // Only objects the hero actually overlaps reach CheckCollision, which handles the
                // response for walls, trampolines and powerups alike through the TemplateObject
                // reference.
                foreach(TemplateObject obj in ObjectList)
                {
                    if(hero.Collided(obj))
                    {
                        hero.CheckCollision(obj);
                    }
                }

                //UPDATE ENEMIES
                nearestEnemy = new Vector2(5000, 5000);
                // Each pass both cleans up and searches: dead enemies are queued for removal and
                // skipped, and living ones are updated and then compared against the nearest point
                // found so far.
                foreach (TemplateCreature creature in EnemyList)
                {
                    // A dead enemy is queued rather than removed here, because EnemyList is being
                    // walked by this foreach.
                    if(creature.IsDead)  //mark dead enemies for deletion
                    {
                        Garbage.Add(creature);
                    }
                    else //update living enemies
                    {
                        creature.Update(hero);
                        // The hero is compared against the best point so far, starting from (5000,
                        // 5000). Example: hero at (0, 0) and living enemies at (30, 40) then (-10,
                        // 0): the first is 50 away, nearer than the sentinel, so it is taken; the
                        // second is 10 away, nearer than 50, so it replaces the first. Ties keep
                        // the earlier enemy because the test is strictly less than.
                        if((hero.Center - creature.Center).Length() < (hero.Center - nearestEnemy).Length())
                        {
                            nearestEnemy = creature.Center;
                            nearestEnemyTC = creature;
                        }
                    }
                }

                //UPDATE COMPASS
                if(GamePad.ButtonYClicked())
                {
                    // Y toggles the compass: if it is drawn, it is removed and its arrow hidden;
                    // otherwise it is added back.
                    if(compass.IsInAutoDrawSet())
                    {
                        compass.RemoveFromAutoDrawSet();
                        compass.HideCompassArrow();
                        displayArrow = false;
                    }
                    else
                    {
                        compass.AddToAutoDrawSet();
                        // When no enemies remain, the compass is shown without an arrow. Once set,
                        // displayArrow stays true even after the count later drops to 0, until Y
                        // is pressed again or a level loads.
                        displayArrow = EnemiesRemaining > 0;
                    }
                }
                // Runs every frame whether or not the compass is drawn, with the hero's position,
                // the nearest enemy's position or the (5000, 5000) sentinel, and the arrow flag.
                compass.Update(hero.Center, nearestEnemy, displayArrow);

                //UPDATE PIES
                foreach (TemplatePie pie in TemplateCreature.Pies)
                {
                    // Pies live in a static list on TemplateCreature, so the hero's pies and the
                    // enemies' pies go through this same loop; dead pies are queued for removal
                    // for the same foreach reason as enemies.
                    if(pie.IsDead) //collect dead pies
                    {
                        Garbage.Add(pie);
                    }
                    else
                    {
                        pie.Update();
                        // A living pie is tested against the hero first, then against every entry
                        // in EnemyList, including enemies marked dead earlier in this frame, since
                        // they are not removed until the Garbage pass.
                        if(pie.Collided(hero))
                        {
                            pie.Damage(hero);
                        }
                        foreach(TemplateCreature enemy in EnemyList)
                        {
                            if(pie.Collided(enemy))
                            {
                                pie.Damage(enemy);
                            }
                        }
                        // Any object the pie overlaps calls Death on it; the pie is removed only
                        // on a later frame, when the IsDead check at the top of this loop queues
                        // it.
                        foreach(TemplateObject obj in ObjectList)
                        {
                            if(pie.Collided(obj))
                            {
                                pie.Death();
                            }
                        }
                    }
                }

                //Delete dead enemies and pies
                foreach (object death in Garbage)
                {
                    // Garbage holds two kinds of item, so each one is checked by its runtime type
                    // and removed from its own list; an item of any other type would be ignored.
                    if (death is TemplateCreature)
                    {
                        EnemyList.Remove((TemplateCreature)death);
                    }
                    else if(death is TemplatePie)
                    {
                        TemplateCreature.Pies.Remove((TemplatePie)death);
                    }
                }
                // Emptied after removal so the next frame starts with no queued items and nothing
                // is removed twice.
                Garbage.Clear();

                // The camera moves after every movement and removal in the frame, so the view and
                // the background layers follow the hero's final position for this frame.
                UpdateDimensions();

                //LEVEL WIN!
                if(EnemiesRemaining <= 0)
                {
                    if(displayLevelClear)
                    {
                        // Shown when the count first reaches 0; displayLevelClear then blocks it,
                        // and the cue, on later frames until the next level load.
                        ScoreboardLeft.LevelComplete();
                        displayLevelClear = false;
                        PlayACue("levelcomplete");
                    }
                    // Start only moves on once the level is clear; CurrentLevel 4 plus 1 gives 5,
                    // which LoadLevelIntro turns into the win card.
                    if(GamePad.ButtonStartClicked())
                    {
                        CurrentLevel += 1;
                        LoadLevelIntro(CurrentLevel);
                    }
                }
            }
        }

        /**************************
        * UpdateScore
        * 
        * Update the scoreboard object
        **************************/
        private void UpdateScore()
        {
            //LEVEL LOSS
            if(hero.HitPoints <= 0)
            {
                // One life is taken once per triggered recount while hit points are 0 or below;
                // the retry's level reload calls hero.Reset, through the loader, before play
                // resumes.
                hero.Lives -= 1;

                // With lives left, the intro card for the same level is shown again, and Start
                // then rebuilds that level through LoadNewLevel. Example: 3 lives, hit points
                // reach 0, lives become 2, and the current level's intro card appears.
                if(hero.Lives > 0)
                {
                    LoadLevelIntro(CurrentLevel); //retry the level
                }
                else
                {
                    // With 0 lives left, CurrentLevel becomes 99 and the game-over card is shown;
                    // the intro branch turns 99 back into 0 and 3 lives on Start.
                    CurrentLevel = 99;              //LOSING SCREEN
                    LoadLevelIntro(CurrentLevel);
                }
            }
            else
            {
                //Update everything else
                int remaining = 0;
                // EnemyList can still hold creatures that are marked dead but not yet removed, so
                // only those not marked dead are counted. Example: 12 entries, 3 marked dead,
                // gives 9.
                foreach (TemplateCreature creature in EnemyList)
                {
                    if (!creature.IsDead)
                        remaining += 1;
                }

                // This is the only place during play where EnemiesRemaining changes, so the win
                // test and the compass arrow both depend on this recount.
                EnemiesRemaining = remaining;
                // The death branch above skips this HUD call; the scoreboard is next refreshed by
                // LoadNewLevel when the level is rebuilt.
                ScoreboardLeft.StatsUpdate(hero.Lives, hero.HitPoints, EnemiesRemaining);
            }
        }

        /**************************
        * UpdateDimensions
        * 
        * Make sure the that world/view is following the player
        **************************/
        private void UpdateDimensions()
        {
            // Together these form the new lower-left corner of the view. Every branch sets x to 50
            // left of the hero, so the camera tracks the hero horizontally on every frame.
            float x;
            float y;

            //Follow the hero closely if hero reaches a certain height
            if (hero.CenterY > 0.6f * World.WorldDimension.Y + World.WorldMin.Y)
            {
                x = hero.Center.X - 50;
                // The view moves up by just how far the hero is above 60% of its height. Example
                // with WorldMin.Y 0 and a view 60 high: the line is 36; a hero at 40 gives y = 4,
                // and next frame the line is 0.6 × 60 + 4 = 40, the hero's height.
                y = World.WorldMin.Y + (hero.Center.Y - (0.6f * World.WorldDimension.Y + World.WorldMin.Y));
            }
            else if (hero.CenterY < 0.4f * World.WorldDimension.Y + World.WorldMin.Y)
            {
                x = hero.Center.X - 50;
                // The mirror case for the lower 40% line. Example with WorldMin.Y 0 and a view 60
                // high: the line is 24; a hero at 20 gives y = 0 - (24 - 20) = -4, so the view
                // drops by 4 and the line becomes 20, level with the hero.
                y = World.WorldMin.Y - (0.4f * World.WorldDimension.Y + World.WorldMin.Y - hero.Center.Y);
            }
            else
            {
                x = hero.Center.X - 50;
                // Between the two lines the vertical position is left as it was, so the view only
                // scrolls up or down once the hero leaves the middle band of the screen.
                y = World.WorldMin.Y;
            }

            //move all layers of background diff. based on how far away they are
            Vector2 temp = new Vector2(x, y);
            // Taken before the new corner is set, while WorldMin still holds the old corner, so
            // this is this frame's camera shift. Example: old corner (10, 0) and new (12, 4) give
            // a shift of (2, 4).
            Vector2 move = temp - World.WorldMin;
            // LoadNewLevel resets the corner to (0, 0) with the same 100, so the first shift on a
            // new level is measured from the origin.
            World.SetWorldCoordinate(temp, 100);
            // Each layer gets the same shift; how much a layer actually moves is left to that
            // layer's own Update and the two factors it was built with.
            foreach (BackgroundLayer layer in BackgroundList)
            {
                layer.Update(move.X, move.Y); //and lather, rinse, repeat!
            }

            // The scoreboard is updated with the hero after the camera has moved, so that it works
            // from this frame's final view.
            ScoreboardLeft.Update(hero);
        }

        /**************************
        * LoadLevelIntro
        *	
        * Splash screens and loading levels
        **************************/
        private void LoadLevelIntro(int level)
        {
            // Only 5 has its own card; every other value, including 99 for game over, goes to the
            // generic intro branch below.
            if (level == 5)//WIN SCREEN
            {
                // All drawn items are cleared so only the win background remains; the level's
                // lists are not emptied here but are cleared by the next LoadNewLevel.
                World.RemoveAllFromDrawSet();

                // Win music replaces the level track.
                PlayBackgroundAudio("WinMusica", 1f);

                // The card is a background texture, not a drawn object, so it survives
                // RemoveAllFromDrawSet above.
                World.SetBackgroundTexture("Backgrounds/WinScreen");

                // Uses the same intro flag as the level cards, so the intro branch of UpdateWorld
                // handles leaving the win card.
                InLevelIntro = true;
                // The next Start on this card loads level 0, the splash menu, where a new game
                // begins with 3 lives.
                CurrentLevel = 0;
                // Lives are restored here because the intro branch resets lives only when
                // CurrentLevel is 99, and it is already 0 by then.
                hero.Lives = 3;
            }
            else//LEVEL INTRO
            {
                // Clears drawn items from the previous mode before the card background is set,
                // which matters when the hero dies mid-level and this is reached from play.
                World.RemoveAllFromDrawSet();
                InLevelIntro = true;
                // The texture name is built from the CurrentLevel field rather than the level
                // parameter; every caller passes CurrentLevel, so they match. Example:
                // CurrentLevel 2 gives "Backgrounds/introLevel2a", and game over gives
                // "Backgrounds/introLevel99a".
                World.SetBackgroundTexture("Backgrounds/introLevel" + CurrentLevel + "a");
            }
        }

        /**************************
        * LoadNewLevel
        * 
        * Load all the objects according to the level number. Splash
        * screen should also be a level
        **************************/
        private void LoadNewLevel(int level)
        {
            //Clear lists
            World.SetBackgroundTexture("");
            // The intro or win card's background and every drawn object of the previous level are
            // removed before anything new is created.
            World.RemoveAllFromDrawSet();
            // Resets the camera so the new level's first UpdateDimensions measures its shift from
            // the origin and not from where the last level left the view.
            World.SetWorldCoordinate(new Vector2(0, 0), 100);
            // Every level list is emptied before a loader refills it, so levels never stack on top
            // of one another, including on a retry of the same level.
            BackgroundList.Clear();
            ObjectList.Clear();
            EnemyList.Clear();
            // Pies are held in a static list on TemplateCreature, which survives level changes, so
            // they must be cleared here or pies in flight would carry into the next level.
            TemplateCreature.Pies.Clear();

            //MISC
            displayLevelClear = true;
            // The compass arrow is switched off for the new level; the player has to press Y
            // again, and then it lights only if the new level has enemies.
            displayArrow = false;

            //level stuff is soon to be loaded
            switch (level)
            {
                // There is no default case, so a level number other than 0 to 4 creates nothing
                // but leaves the hero and the HUD to the two calls after the switch.
                case 0: //START MENU
                    LoadSplashScreen();
                    PlayBackgroundAudio("SplashScreenBackground", .25f);
                    break;
                case 1:
                    LoadLevelOne();
                    PlayBackgroundAudio("LevelOneBackground", .25f);
                    break;
                case 2:
                    LoadLevelTwo();
                    PlayBackgroundAudio("LevelTwoBackground", .25f);
                    break;
                case 3:
                    LoadLevelThree();
                    // Levels 3 and 4 reuse the menu and level one tracks, played at the same 0.25
                    // volume as the rest.
                    PlayBackgroundAudio("SplashScreenBackground", .25f);
                    break;
                case 4:
                    LoadLevelFour();
                    PlayBackgroundAudio("LevelOneBackground", .25f);
                    break;
            }

            // Runs after the loader has created all its objects, so the hero is moved to the top
            // of the draw order above the walls, items and enemies made during loading.
            hero.TopOfAutoDrawSet();
            // Shows the counts the loader just set; on the splash level EnemiesRemaining still
            // holds its value from before.
            ScoreboardLeft.StatsUpdate(hero.Lives, hero.HitPoints, EnemiesRemaining);
        }

        /**************************
        * LoadSplashScreen
        * 
        * Set up the hiccups: A Clown's Game splash screen
        **************************/
        private void LoadSplashScreen()
        {
            // This flag is what routes UpdateWorld into the menu branch on the next frame.
            InSplashScreen = true;
            // A new SplashScreen is made on each visit to the menu, so its selection state starts
            // fresh after a game-over or a win.
            splash = new SplashScreen();
            // The HUD is told to stop refreshing on the menu; each level loader turns it back on
            // with RefreshOn.
            ScoreboardLeft.RefreshOff();
        }

        /**************************
        * LoadLevelOne
        * 
        * Set up the first level
        **************************/
        private void LoadLevelOne()
        {
            //*******BACKGROUND************
            BackgroundLayer fg = new BackgroundLayer(.4f, .2f);
            // Layers are added to BackgroundList as soon as they are made, so all three receive
            // the camera shift even though the first one gets no pictures in this level.
            BackgroundList.Add(fg);
            BackgroundLayer mg = new BackgroundLayer(.7f, .7f);
            BackgroundList.Add(mg);
            BackgroundLayer bg = new BackgroundLayer(.95f, .75f);
            BackgroundList.Add(bg);
            // The one large picture goes into the third layer, and the tents and candy booths
            // below go into the second, so scenery and backdrop sit in different layers.
            XNACS1Rectangle temp = new XNACS1Rectangle(
                new Vector2(65, 40),
                145,
                100,
                "Backgrounds/GrassAndSkyBG");
            // The same temp variable is reused for each rectangle; the layer keeps each one, so
            // reassigning temp afterwards does not affect what was already added.
            bg.Add(temp);
            temp = new XNACS1Rectangle
                (new Vector2(90, 40),
                80,
                70,
                "BackgroundItems/TentDouble1");
            mg.Add(temp);
            temp = new XNACS1Rectangle(
                new Vector2(190, 40),
                80,
                70,
                "BackgroundItems/TentDouble2");
            mg.Add(temp);
            temp = new XNACS1Rectangle(
                new Vector2(270, 40),
                80, 70,
                "BackgroundItems/TentDouble3");
            mg.Add(temp);
            temp = new XNACS1Rectangle(
                new Vector2(190,10),
                20,
                15,
                "BackgroundItems/CandyBooth");
            mg.Add(temp);
            temp = new XNACS1Rectangle(
                new Vector2(130,10),
                20,
                15,
                "BackgroundItems/CandyBooth");
            mg.Add(temp);

            //*******HERO************
            hero.Reset(new Vector2(-52, 36));
            // The hero is reset here, then brought to the top of the draw order later by
            // LoadNewLevel, and the HUD starts refreshing again after the menu turned it off.
            ScoreboardLeft.RefreshOn();

            //*******Objects************
            ObjectWallStatic wall = new ObjectWallStatic(new Vector2(22, 0), 164.5f, 25f, 0);
            // The texture is set after construction and before the wall joins ObjectList; the name
            // variants "Platforms/wood1" and "Platforms/Wood1" both appear across these walls.
            wall.Texture = "Platforms/ChessPlatform";
            ObjectList.Add(wall);
            //left
            wall = new ObjectWallStatic(new Vector2(-66, 40), 104.5f, 12.25f, 90);
            // This wall's last argument is 90, like the other walls the comments above call sides
            // or posts, while the floor and ledges mostly use 0 or small values.
            wall.Texture = "Platforms/Wood1";
            ObjectList.Add(wall);
            //first Structure
            wall = new ObjectWallStatic(new Vector2(53, 29), 36.25f, 5.5f, 0);
            wall.Texture = "Platforms/wood1";
            ObjectList.Add(wall);
            wall = new ObjectWallStatic(new Vector2(110, 7), 39.25f, 12.25f, 90);
            wall.Texture = "Platforms/Wood1";
            ObjectList.Add(wall);
            //second structure
            wall = new ObjectWallStatic(new Vector2(155, 20), 80.5f, 7f, 21f);
            wall.Texture = "Platforms/wood1";
            ObjectList.Add(wall);
            wall = new ObjectWallStatic(new Vector2(204, 33), 25.75f, 7.75f, 0);
            wall.Texture = "Platforms/wood1";
            ObjectList.Add(wall);
            wall = new ObjectWallStatic(new Vector2(220, 54), 49.75f, 6.25f, 90);
            wall.Texture = "Platforms/Wood1";
            ObjectList.Add(wall);
            //second structure
            wall = new ObjectWallStatic(new Vector2(266, 78), 86.5f, 1.75f, 0);
            wall.Texture = "Platforms/Rope";
            ObjectList.Add(wall);
            wall = new ObjectWallStatic(new Vector2(311, 70), 17.5f, 4f, 90);
            wall.Texture = "Platforms/Wood1";
            ObjectList.Add(wall);
            wall = new ObjectWallStatic(new Vector2(331, 60), 43.75f, 5.5f, -10.5f);
            wall.Texture = "Platforms/wood1";
            ObjectList.Add(wall);
            wall = new ObjectWallStatic(new Vector2(354, 50), 18.25f, 7, 90);
            wall.Texture = "Platforms/Wood1";
            ObjectList.Add(wall);
            //Middle upper structutre
            wall = new ObjectWallStatic(new Vector2(392, 42), 69.25f, 1.75f, 0);
            wall.Texture = "Platforms/Rope";
            ObjectList.Add(wall);
            wall = new ObjectWallStatic(new Vector2(442, 39), 31.75f, 7, 0);
            wall.Texture = "Platforms/wood1";
            ObjectList.Add(wall);
            wall = new ObjectWallStatic(new Vector2(460, 21), 42, 4.75f, 90);
            wall.Texture = "Platforms/Wood1";
            ObjectList.Add(wall);
            wall = new ObjectWallStatic(new Vector2(496, 18), 47.5f, 10.75f, 90);
            wall.Texture = "Platforms/Wood1";
            ObjectList.Add(wall);
            wall = new ObjectWallStatic(new Vector2(474, -3), 33.25f, 5.5f, 0);
            wall.Texture = "Platforms/wood1";
            ObjectList.Add(wall);
            wall = new ObjectWallStatic(new Vector2(520, 43), 40, 7, 13.5f);
            wall.Texture = "Platforms/wood1";
            ObjectList.Add(wall);
            wall = new ObjectWallStatic(new Vector2(554, 48), 31.75f, 6.25f, 0f);
            wall.Texture = "Platforms/wood1";
            ObjectList.Add(wall);
            wall = new ObjectWallStatic(new Vector2(556, 35), 20.5f, 6.25f, 90);
            wall.Texture = "Platforms/Wood1";
            ObjectList.Add(wall);
            wall = new ObjectWallStatic(new Vector2(578, 27), 38.5f, 5.5f, 0);
            wall.Texture = "Platforms/wood1";
            ObjectList.Add(wall);
            //second final structure
            wall = new ObjectWallStatic(new Vector2(309, 164), 30, 4, 155f);
            // This wall stands at (309, 164), much higher than the walls listed around it, which
            // sit between about -12 and 110 in y.
            wall.Texture = "Platforms/wood1";
            ObjectList.Add(wall);
            wall = new ObjectWallStatic(new Vector2(598, 60), 18.25f, 16.75f, 0);
            wall.Texture = "Platforms/wood1";
            ObjectList.Add(wall);
            wall = new ObjectWallStatic(new Vector2(566, 86), 28, 5.5f, 40.5f);
            wall.Texture = "Platforms/wood1";
            ObjectList.Add(wall);
            wall = new ObjectWallStatic(new Vector2(591, 99), 34, 5.5f, 16.5f);
            wall.Texture = "Platforms/wood1";
            ObjectList.Add(wall);
            wall = new ObjectWallStatic(new Vector2(662, 85), 61.75f, 1.75f, 0);
            wall.Texture = "Platforms/Wood1";
            ObjectList.Add(wall);
            wall = new ObjectWallStatic(new Vector2(700, 77), 22, 4, -34.5f);
            wall.Texture = "Platforms/wood1";
            ObjectList.Add(wall);
            wall = new ObjectWallStatic(new Vector2(614, 104), 18.25f, 6.25f, 0);
            wall.Texture = "Platforms/wood1";
            ObjectList.Add(wall);
            wall = new ObjectWallStatic(new Vector2(643, 110), 43.75f, 5.5f, 16.5f);
            wall.Texture = "Platforms/wood1";
            ObjectList.Add(wall);
            wall = new ObjectWallStatic(new Vector2(708, 103), 96.25f, 5.5f, -16.5f);
            wall.Texture = "Platforms/wood1";
            ObjectList.Add(wall);
            //last
            wall = new ObjectWallStatic(new Vector2(710, 54), 38.5f, 4.75f, 90);
            wall.Texture = "Platforms/Wood1";
            ObjectList.Add(wall);
            wall = new ObjectWallStatic(new Vector2(723, 37), 21.25f, 4.75f, 0);
            wall.Texture = "Platforms/wood1";
            ObjectList.Add(wall);
            wall = new ObjectWallStatic(new Vector2(756, 63), 58, 7.75f, 90f);
            wall.Texture = "Platforms/Wood1";
            ObjectList.Add(wall);
            wall = new ObjectWallStatic(new Vector2(737, 16), 58, 7.75f, 42f);
            wall.Texture = "Platforms/wood1";
            ObjectList.Add(wall);
            wall = new ObjectWallStatic(new Vector2(700, 27), 43.75f, 5.5f, 27f);
            wall.Texture = "Platforms/wood1";
            ObjectList.Add(wall);
            wall = new ObjectWallStatic(new Vector2(685, -8), 66.25f, 7f, 7.5f);
            wall.Texture = "Platforms/wood1";
            ObjectList.Add(wall);
            wall = new ObjectWallStatic(new Vector2(600, 10), 49, 6.25f, 90);
            wall.Texture = "Platforms/Wood1";
            ObjectList.Add(wall);
            wall = new ObjectWallStatic(new Vector2(627, -12), 60.25f, 7, 0);
            wall.Texture = "Platforms/wood1";
            ObjectList.Add(wall);
            wall = new ObjectWallStatic(new Vector2(629, 54), 43.75f, 4.75f, 0);
            wall.Texture = "Platforms/wood1";
            ObjectList.Add(wall);
            wall = new ObjectWallStatic(new Vector2(647, 34), 35.5f, 7.75f, 90f);
            wall.Texture = "Platforms/Wood1";
            ObjectList.Add(wall);
            wall = new ObjectWallStatic(new Vector2(667, 19), 33.25f, 5.5f, 0);
            wall.Texture = "Platforms/wood1";
            ObjectList.Add(wall);

            //set up the trampolines
            TemplateObject obj = new ObjectTrampoline(new Vector2(206, 41));
            // Level one has five trampolines; each is an ObjectTrampoline held through
            // TemplateObject, so it goes through the same update and hero collision as the walls.
            ObjectList.Add(obj);
            obj = new ObjectTrampoline(new Vector2(661, 26));
            ObjectList.Add(obj);
            obj = new ObjectTrampoline(new Vector2(721, 44));
            ObjectList.Add(obj);
            obj = new ObjectTrampoline(new Vector2(611, -4));
            ObjectList.Add(obj);
            obj = new ObjectTrampoline(new Vector2(477, 4));
            ObjectList.Add(obj);

            //*********POWERUPS!**********
            obj = new ObjectPowerup(new Vector2(334, 72), ObjectPowerup.PowerupType.PieExplodeAmmo);
            // Three powerups: exploding pie ammo, heat-seeking pie ammo and a health drink. They
            // share ObjectList with the walls, and the hero's CheckCollision handles them when
            // touched.
            ObjectList.Add(obj);
            obj = new ObjectPowerup(new Vector2(479, 18), ObjectPowerup.PowerupType.PieHeatSeekingAmmo);
            ObjectList.Add(obj);
            obj = new ObjectPowerup(new Vector2(563, 38.5f), ObjectPowerup.PowerupType.HealthDrink);
            ObjectList.Add(obj);

            //*********ENEMIES!**********
            TemplateCreature creature = new CreatureClownWeak(new Vector2(22, 16), 0, 5);
            // The second waypoint repeats the spawn point, so the route listed for this clown ends
            // back where it started; most patrolling clowns here follow that pattern.
            creature.Waypoints.Add(new Vector2(52, 16));
            creature.Waypoints.Add(new Vector2(22, 16));
            EnemyList.Add(creature);

            creature = new CreatureClownWeak(new Vector2(36, 35), 0, 5);
            creature.Waypoints.Add(new Vector2(70, 35));
            creature.Waypoints.Add(new Vector2(36, 35));
            EnemyList.Add(creature);

            creature = new CreatureClownWeak(new Vector2(186, 40), 0, 5);
            creature.Waypoints.Add(new Vector2(162, 31));
            creature.Waypoints.Add(new Vector2(186, 40));
            EnemyList.Add(creature);

            // Some clowns get no waypoints at all; how those move is left to their own class.
            creature = new CreatureClownNormal(new Vector2(223, 83), 0, 5);
            EnemyList.Add(creature);

            creature = new CreatureClownWeak(new Vector2(294, 82), 0, 5);
            creature.Waypoints.Add(new Vector2(282, 82));
            creature.Waypoints.Add(new Vector2(294, 82));
            EnemyList.Add(creature);

            creature = new CreatureClownStrong(new Vector2(413, 47), 0, 5);
            creature.Waypoints.Add(new Vector2(392, 47));
            creature.Waypoints.Add(new Vector2(413, 47));
            EnemyList.Add(creature);

            creature = new CreatureClownWeak(new Vector2(532, 53), 0, 5);
            creature.Waypoints.Add(new Vector2(514, 49.5f));
            creature.Waypoints.Add(new Vector2(532, 53));
            EnemyList.Add(creature);

            creature = new CreatureClownNormal(new Vector2(569, 33.5f), 0, 5);
            EnemyList.Add(creature);

            creature = new CreatureClownWeak(new Vector2(667.5f, -2.5f), 0, 5);
            creature.Waypoints.Add(new Vector2(703, 2));
            creature.Waypoints.Add(new Vector2(667.5f, -2.5f));
            EnemyList.Add(creature);


            creature = new CreatureClownStrong(new Vector2(683, 26.5f), 0, 5);
            creature.Waypoints.Add(new Vector2(701, 35.6f));
            creature.Waypoints.Add(new Vector2(683, 26.5f));
            EnemyList.Add(creature);

            creature = new CreatureClownNormal(new Vector2(639, 89.6f), 0, 5);
            creature.Waypoints.Add(new Vector2(681, 89.6f));
            creature.Waypoints.Add(new Vector2(639, 89.6f));
            EnemyList.Add(creature);

            // The last of twelve clowns in this level: six weak, three normal, two strong and one
            // jumping.
            creature = new CreatureClownJumping(new Vector2(642, 58), 0, 5);
            EnemyList.Add(creature);

            // Sets the count to 12 for this level, which the HUD shows through StatsUpdate right
            // after this loader returns and which UpdateScore later replaces with a recount.
            EnemiesRemaining = EnemyList.Count;
        }

        /**************************
        * LoadLevelFour
        * 
        * Set up the fourth level
        **************************/
        private void LoadLevelFour()
        {
            //*******BACKGROUND************
            BackgroundLayer fg = new BackgroundLayer(.2f, 0f);
            // As in level one, every layer is added as soon as it is built, and the first layer is
            // given no pictures.
            BackgroundList.Add(fg);
            BackgroundLayer mg = new BackgroundLayer(.7f, .2f);
            BackgroundList.Add(mg);
            BackgroundLayer bg = new BackgroundLayer(.95f, .9f);
            BackgroundList.Add(bg);
            // The mountain backdrop, sun and clouds go into the third layer, and the hot-air
            // balloons below go into the second.
            XNACS1Rectangle temp = new XNACS1Rectangle(
                new Vector2(60, 40),
                160,
                135,
                "Backgrounds/MountainBG");
            bg.Add(temp);
            temp = new XNACS1Rectangle(
                new Vector2(98, 73),
                30,
                30,
                "BackgroundItems/Sun");
            bg.Add(temp);
            temp = new XNACS1Rectangle(
                new Vector2(68, 62),
                50,
                30,
                "BackgroundItems/Cloud");
            bg.Add(temp);
            temp = new XNACS1Rectangle(
                new Vector2(55, 50),
                45, 
                30,
                "BackgroundItems/Cloud");
            bg.Add(temp);
            temp = new XNACS1Rectangle(
                new Vector2(130, 78),
                50,
                30,
                "BackgroundItems/Cloud");
            bg.Add(temp);
            temp = new XNACS1Rectangle(
                new Vector2(5, 95),
                20,
                25,
                "BackgroundItems/HotAirBalloon1");
            mg.Add(temp);
            temp = new XNACS1Rectangle(
                new Vector2(145, 135),
                15,
                20,
                "BackgroundItems/HotAirBalloon1");
            mg.Add(temp);
            temp = new XNACS1Rectangle(
                new Vector2(50, 110),
                25,
                30,
                "BackgroundItems/HotAirBalloon2");
            mg.Add(temp);

            //*******HERO************
            hero.Reset(new Vector2(-94, -2));
            // The hero starts at (-94, -2), next to the short walls at (-88, -10), (-92, 6) and
            // (-102, -2) listed just below.
            ScoreboardLeft.RefreshOn();

            //*******Objects************
            ObjectWallStatic wall = new ObjectWallStatic(new Vector2(0, 0), 60, 60, 45);
            // The first wall in this level is a 60 by 60 piece with 45 as its last argument and a
            // chess-square texture, placed at the origin.
            wall.Texture = "Platforms/ChessSquare2";
            ObjectList.Add(wall);

            //left tall structure
            wall = new ObjectWallStatic(new Vector2(-88, -10), 32, 4, 0);
            wall.Texture = "Platforms/Wood1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(-92, 6), 24, 4, 0);
            wall.Texture = "Platforms/Wood1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(-102, -2), 12, 4, 90);
            wall.Texture = "Platforms/Wood1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(-74, -60), 100, 4, 90);
            wall.Texture = "Platforms/Wood1";
            ObjectList.Add(wall);

            // Several walls with 90 as their last argument and long first sizes, such as this one
            // and the one at (74, -52), run the height of the map.
            wall = new ObjectWallStatic(new Vector2(74, -25), 259.75f, 4, 90);
            wall.Texture = "Platforms/Wood1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(-60, -24), 32, 4, 0);
            wall.Texture = "Platforms/Wood1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(-60, -40), 24, 4, 0);
            wall.Texture = "Platforms/Wood1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(-66, 30), 32, 4, 0);
            wall.Texture = "Platforms/Wood1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(-68, 46), 24, 4, 0);
            wall.Texture = "Platforms/WOOD1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(-66, -56), 16, 4, 0);
            wall.Texture = "Platforms/WOOD1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(74, -52), 220, 4, 90);
            wall.Texture = "Platforms/Wood1";
            ObjectList.Add(wall);

            // The wide chess platform at y = -169 is the lowest wall in this level.
            wall = new ObjectWallStatic(new Vector2(-25, -169), 201.75f, 30, 0);
            wall.Texture = "Platforms/ChessPlatform";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(-31, -128), 24, 24, 45);
            wall.Texture = "Platforms/ChessSquare";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(31, -128), 24, 24, 45);
            wall.Texture = "Platforms/ChessSquare3";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(-116, -115), 86, 4, 10);
            wall.Texture = "Platforms/WOOD1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(-142, 148), 40, 4, -24);
            wall.Texture = "Platforms/WOOD1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(-162, -131), 21.25f, 9.25f, 90);
            wall.Texture = "Platforms/WOOD1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(-106, -154), 25, 25, 45);
            wall.Texture = "Platforms/ChessSquare3";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(0, -99), 24.25f, 2, 0);
            wall.Texture = "Platforms/WOOD1";
            // When a wall's texture is assigned twice in a row, as here, only the second
            // assignment stays on the wall.
            wall.Texture = "Platforms/Wood1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(38, -67), 43, 4, 30f);
            wall.Texture = "Platforms/WOOD1";
            wall.Texture = "Platforms/WOOD1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(-29, -74), 25, 25, 0);
            wall.Texture = "Platforms/WOOD1";
            // The wall at (-29, -74) first gets a wood texture and then the chess-square one; the
            // chess texture is what it keeps.
            wall.Texture = "Platforms/ChessSquare3";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(64, -40), 16, 4, 0);
            wall.Texture = "Platforms/WOOD1";
            wall.Texture = "Platforms/WOOD1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(63, -101), 22, 4, 21);
            wall.Texture = "Platforms/WOOD1";
            wall.Texture = "Platforms/WOOD1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(39, 90), 164.5f, 11.5f, 16.5f);
            wall.Texture = "Platforms/WOOD1";
            wall.Texture = "Platforms/Wood1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(1, 122), 172, 7, 12);
            wall.Texture = "Platforms/WOOD1";
            wall.Texture = "Platforms/WOOD1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(52, 50), 41.5f, 6.25f, 0);
            wall.Texture = "Platforms/WOOD1";
            wall.Texture = "Platforms/WOOD1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(118, 144), 72, 8.5f, 90);
            wall.Texture = "Platforms/WOOD1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(57, 160), 121.75f, 6.25f, 16.5f);
            wall.Texture = "Platforms/WOOD1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(109, 130), 10, 7, 0);
            wall.Texture = "Platforms/WOOD1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(-35, 158), 81, 6.25f, 90);
            wall.Texture = "Platforms/WOOD1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(52, 201), 206.5f, 11.5f, 0);
            wall.Texture = "Platforms/WOOD1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(140, 140), 36.25f, 6.25f, 0);
            wall.Texture = "Platforms/WOOD1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(152, 178), 40.75f, 10, 96);
            wall.Texture = "Platforms/WOOD1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(201, 146), 94.75f, 7, -21);
            wall.Texture = "Platforms/WOOD1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(206, 121), 106, 7, -21);
            wall.Texture = "Platforms/WOOD1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(285, 129), 83.5f, 6.25f, 0);
            wall.Texture = "Platforms/WOOD1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(290, 102), 73, 7, 0);
            wall.Texture = "Platforms/WOOD1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(327, 89), 19.75f, 15.25f, 90);
            wall.Texture = "Platforms/WOOD1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(407, 77), 145, 20.5f, 0);
            wall.Texture = "Platforms/ChessPlatform";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(487, 115), 96.25f, 15.25f, 90);
            wall.Texture = "Platforms/WOOD1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(317, 183), 102.25f, 19, 90);
            wall.Texture = "Platforms/WOOD1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(403, 195), 193.75f, 11.5f, -22.5f);
            wall.Texture = "Platforms/WOOD1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(336, 189), 19, 5.5f, 0);
            wall.Texture = "Platforms/WOOD1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(372, 173), 24.25f, 6.25f, 22.5f);
            wall.Texture = "Platforms/WOOD1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(338, 150), 25.75f, 4, -15);
            wall.Texture = "Platforms/WOOD1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(393, 115), 40, 7, 0);
            wall.Texture = "Platforms/WOOD1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(462, 121), 39.25f, 7, 16.5f);
            wall.Texture = "Platforms/WOOD1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(432, 152), 17.5f, 2.5f, -22.5f);
            wall.Texture = "Platforms/WOOD1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(345, 129), 38.5f, 10, -6);
            wall.Texture = "Platforms/WOOD1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(-142, -152), 37, 8.5f, -19.5f);
            wall.Texture = "Platforms/WOOD1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(-82, 58), 100, 4, 90);
            wall.Texture = "Platforms/WOOD1";
            ObjectList.Add(wall);

            //Set up tramplines, powerups, and enemies
            TemplateObject obj = new ObjectTrampoline(new Vector2(0, -152));
            // Five trampolines, from the bottom platform at y = -152 up to (130, 146).
            ObjectList.Add(obj);
            obj = new ObjectTrampoline(new Vector2(64, -34));
            ObjectList.Add(obj);
            obj = new ObjectTrampoline(new Vector2(-69, 51));
            ObjectList.Add(obj);
            obj = new ObjectTrampoline(new Vector2(429, 91));
            ObjectList.Add(obj);
            obj = new ObjectTrampoline(new Vector2(130, 146));
            ObjectList.Add(obj);

            //*********POWERUPS!**********
            obj = new ObjectPowerup(new Vector2(63, 72), ObjectPowerup.PowerupType.PieThreeAmmo);
            // Seven powerups: two three-pie ammo, two heat-seeking, two exploding and an extra
            // life at (319, 115) near the right end.
            ObjectList.Add(obj);
            obj = new ObjectPowerup(new Vector2(49, 65), ObjectPowerup.PowerupType.PieHeatSeekingAmmo);
            ObjectList.Add(obj);
            obj = new ObjectPowerup(new Vector2(184, 139), ObjectPowerup.PowerupType.PieExplodeAmmo);
            ObjectList.Add(obj);
            obj = new ObjectPowerup(new Vector2(214, 128), ObjectPowerup.PowerupType.PieThreeAmmo);
            ObjectList.Add(obj);
            obj = new ObjectPowerup(new Vector2(270, 110), ObjectPowerup.PowerupType.PieHeatSeekingAmmo);
            ObjectList.Add(obj);
            obj = new ObjectPowerup(new Vector2(306, 111), ObjectPowerup.PowerupType.PieExplodeAmmo);
            ObjectList.Add(obj);
            obj = new ObjectPowerup(new Vector2(319, 115), ObjectPowerup.PowerupType.ExtraLife);
            ObjectList.Add(obj);

            //*********ENEMIES!**********
            TemplateCreature creature = new CreatureClownNormal(new Vector2(0, 46), 0, 5);
            creature.Waypoints.Add(new Vector2(-41, 7));
            creature.Waypoints.Add(new Vector2(0, 46));
            EnemyList.Add(creature);


            creature = new CreatureClownNormal(new Vector2(42, 5), 0, 5);
            creature.Waypoints.Add(new Vector2(25, 22));
            creature.Waypoints.Add(new Vector2(42, 5));
            EnemyList.Add(creature);

            creature = new CreatureClownStrong(new Vector2(-154, -138), 0, 5);
            // This strong clown's first waypoint equals its spawn point, and its route has three
            // points, unlike the two-point back-and-forth routes elsewhere.
            creature.Waypoints.Add(new Vector2(-154, -138));
            creature.Waypoints.Add(new Vector2(-124.5f, -148));
            creature.Waypoints.Add(new Vector2(-106.5f, -132.5f));
            EnemyList.Add(creature);

            creature = new CreatureClownWeak(new Vector2(-102.3f, -135), 0, 5);
            creature.Waypoints.Add(new Vector2(-87, -150));
            creature.Waypoints.Add(new Vector2(-102.3f, -135));
            EnemyList.Add(creature);

            creature = new CreatureClownJumping(new Vector2(67.8f, -150), 0, 5);
            EnemyList.Add(creature);

            creature = new CreatureClownWeak(new Vector2(-69.5f, -50), 0, 5);
            creature.Waypoints.Add(new Vector2(-59, -50));
            creature.Waypoints.Add(new Vector2(-69.5f, -50));
            EnemyList.Add(creature);

            creature = new CreatureClownNormal(new Vector2(-69, -34), 0, 5);
            creature.Waypoints.Add(new Vector2(-49, -34));
            creature.Waypoints.Add(new Vector2(-69, -34));
            EnemyList.Add(creature);

            creature = new CreatureClownNormal(new Vector2(53, -97), 0, 5);
            creature.Waypoints.Add(new Vector2(68, -92));
            creature.Waypoints.Add(new Vector2(53, -97));
            EnemyList.Add(creature);

            creature = new CreatureClownWeak(new Vector2(14, -124), 0, 5);
            // Another three-point route that starts at the spawn point, (14, -124), and goes
            // through (31, -110) to (47, -124).
            creature.Waypoints.Add(new Vector2(14, -124));
            creature.Waypoints.Add(new Vector2(31, -110));
            creature.Waypoints.Add(new Vector2(47, -124));
            EnemyList.Add(creature);

            creature = new CreatureClownNormal(new Vector2(54, -53), 0, 5);
            creature.Waypoints.Add(new Vector2(18, -73));
            creature.Waypoints.Add(new Vector2(54, -53));
            EnemyList.Add(creature);

            creature = new CreatureClownStrong(new Vector2(-77, 36), 0, 5);
            creature.Waypoints.Add(new Vector2(-54, 36));
            creature.Waypoints.Add(new Vector2(-77, 36));
            EnemyList.Add(creature);

            // The three strong clowns here and some others in this level have no waypoints.
            creature = new CreatureClownStrong(new Vector2(11, 93), 0, 5);
            EnemyList.Add(creature);

            creature = new CreatureClownStrong(new Vector2(76, 112), 0, 5);
            EnemyList.Add(creature);

            creature = new CreatureClownStrong(new Vector2(35, 100), 0, 5);
            EnemyList.Add(creature);

            creature = new CreatureClownWeak(new Vector2(109, 136), 0, 5);
            EnemyList.Add(creature);

            creature = new CreatureClownNormal(new Vector2(79, 146), 0, 5);
            creature.Waypoints.Add(new Vector2(33, 136));
            creature.Waypoints.Add(new Vector2(79, 146));
            EnemyList.Add(creature);

            creature = new CreatureClownNormal(new Vector2(53, 140), 0, 5);
            creature.Waypoints.Add(new Vector2(-16, 126));
            creature.Waypoints.Add(new Vector2(53, 140));
            EnemyList.Add(creature);

            creature = new CreatureClownJumping(new Vector2(1, 152), 0, 5);
            EnemyList.Add(creature);

            creature = new CreatureClownNormal(new Vector2(42, 163), 0, 5);
            creature.Waypoints.Add(new Vector2(78, 173));
            creature.Waypoints.Add(new Vector2(42, 163));
            EnemyList.Add(creature);

            creature = new CreatureClownNormal(new Vector2(52, 166), 0, 5);
            creature.Waypoints.Add(new Vector2(111, 183));
            creature.Waypoints.Add(new Vector2(52, 166));
            EnemyList.Add(creature);

            creature = new CreatureClownStrong(new Vector2(343, 92), 0, 5);
            creature.Waypoints.Add(new Vector2(407, 92));
            creature.Waypoints.Add(new Vector2(343, 92));
            EnemyList.Add(creature);

            creature = new CreatureClownStrong(new Vector2(380, 92), 0, 5);
            EnemyList.Add(creature);

            creature = new CreatureClownStrong(new Vector2(467, 92), 0, 5);
            creature.Waypoints.Add(new Vector2(444, 92));
            creature.Waypoints.Add(new Vector2(467, 92));
            EnemyList.Add(creature);

            creature = new CreatureClownStrong(new Vector2(445.5f, 125), 0, 5);
            creature.Waypoints.Add(new Vector2(472, 133));
            creature.Waypoints.Add(new Vector2(445.5f, 125));
            EnemyList.Add(creature);

            creature = new CreatureClownStrong(new Vector2(409, 123), 0, 5);
            creature.Waypoints.Add(new Vector2(379, 123));
            creature.Waypoints.Add(new Vector2(409, 123));
            EnemyList.Add(creature);

            creature = new CreatureClownStrong(new Vector2(347, 154), 0, 5);
            creature.Waypoints.Add(new Vector2(332, 159));
            creature.Waypoints.Add(new Vector2(347, 154));
            EnemyList.Add(creature);

            creature = new CreatureClownWeak(new Vector2(342, 194), 0, 5);
            EnemyList.Add(creature);

            creature = new CreatureClownStrong(new Vector2(433, 157), 0, 5);
            EnemyList.Add(creature);


            // The count is 28 for this level: nine normal, twelve strong, five weak and two
            // jumping clowns.
            EnemiesRemaining = EnemyList.Count;
        }

        /**************************
        * LoadLevelThree
        * 
        * Set up the third level
        **************************/
        private void LoadLevelThree()
        {
            //*******BACKGROUND************
            BackgroundLayer mg = new BackgroundLayer(.9f, .85f);
            // Level three has a single background layer, holding only the city picture, so it is
            // the only layer that receives the camera shift.
            BackgroundList.Add(mg);
            XNACS1Rectangle temp = new XNACS1Rectangle(
                new Vector2(70, 35),
                150,
                105,
                "Backgrounds/City");
            mg.Add(temp);

            // Set up map objects
            //Left tall structure
            ObjectWallStatic wall = new ObjectWallStatic(new Vector2(8, 43), 16, 4, 0);
            // Every wall in this level uses the "Platforms/Pavement2" texture.
            wall.Texture = "Platforms/Pavement2";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(2, 22.5f), 37, 4, 90);
            wall.Texture = "Platforms/Pavement2";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(40, 2), 80, 4, 0);
            wall.Texture = "Platforms/Pavement2";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(14, 30), 22, 4, 90);
            wall.Texture = "Platforms/Pavement2";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(17, 17), 9.85f, 4, 0);
            wall.Texture = "Platforms/Pavement2";
            ObjectList.Add(wall);

            //Middle low structure

            wall = new ObjectWallStatic(new Vector2(108, -11), 22, 4, 90);
            wall.Texture = "Platforms/Pavement2";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(95, 7), 30, 14, 0);
            wall.Texture = "Platforms/Pavement2";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(150, -20), 80, 4, 0);
            wall.Texture = "Platforms/Pavement2";
            ObjectList.Add(wall);

            //2nd level platform scale structure
            wall = new ObjectWallStatic(new Vector2(192, 74.5f), 193, 4, 90);
            wall.Texture = "Platforms/Pavement2";
            ObjectList.Add(wall);

            //front steps

            wall = new ObjectWallStatic(new Vector2(184, 0), 20, 4, 30);
            wall.Texture = "Platforms/Pavement2";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(162, 8), 10, 4, 0);
            wall.Texture = "Platforms/Pavement2";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(136, 54), 8, 4, 20);
            wall.Texture = "Platforms/Pavement2";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(185, 20), 10, 4, 0);
            wall.Texture = "Platforms/Pavement2";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(170, 58), 20, 4, 30);
            wall.Texture = "Platforms/Pavement2";
            ObjectList.Add(wall);

            //third level steps
            wall = new ObjectWallStatic(new Vector2(115, 100), 100, 4, 155);
            wall.Texture = "Platforms/Pavement2";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(98, 82), 30, 4, 0);
            wall.Texture = "Platforms/Pavement2";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(45, 90), 30, 4, 135);
            wall.Texture = "Platforms/Pavement2";
            ObjectList.Add(wall);

            //1
            wall = new ObjectWallStatic(new Vector2(140, 150.75f), 108, 4, 20);
            wall.Texture = "Platforms/Pavement2";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(244, 130), 100, 4, 0);
            wall.Texture = "Platforms/Pavement2";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(230, 170), 10, 4, 0);
            wall.Texture = "Platforms/Pavement2";
            ObjectList.Add(wall);

            //2
            wall = new ObjectWallStatic(new Vector2(275, 178), 10, 4, 25);
            wall.Texture = "Platforms/Pavement2";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(296, 150), 44, 4, 90);
            wall.Texture = "Platforms/Pavement2";
            ObjectList.Add(wall);

            //3
            wall = new ObjectWallStatic(new Vector2(308.75f, 164.75f), 29.25f, 3.75f, 155);
            wall.Texture = "Platforms/Pavement2";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(321, 152), 16, 4, 90);
            wall.Texture = "Platforms/Pavement2";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(312, 200), 6, 4, 20);
            wall.Texture = "Platforms/Pavement2";
            ObjectList.Add(wall);

            //4
            wall = new ObjectWallStatic(new Vector2(331, 144), 24, 4, 0);
            wall.Texture = "Platforms/Pavement2";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(345, 138), 16, 4, 90);
            wall.Texture = "Platforms/Pavement2";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(355, 128), 24, 4, 0);
            wall.Texture = "Platforms/Pavement2";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(369, 122), 16, 4, 90);
            wall.Texture = "Platforms/Pavement2";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(379, 112), 24, 4, 0);
            wall.Texture = "Platforms/Pavement2";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(393, 106), 16, 4, 90);
            // Pieces "4" alternate between 24-wide flat walls and 16-high walls with 90 as their
            // last argument, each pair about 24 to the right and 16 lower than the one before,
            // forming a staircase down from (331, 144) to (441, 74).
            wall.Texture = "Platforms/Pavement2";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(403, 96), 24, 4, 0);
            wall.Texture = "Platforms/Pavement2";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(417, 90), 16, 4, 90);
            wall.Texture = "Platforms/Pavement2";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(427, 80), 24, 4, 0);
            wall.Texture = "Platforms/Pavement2";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(441, 74), 16, 4, 90);
            wall.Texture = "Platforms/Pavement2";
            ObjectList.Add(wall);

            //5
            wall = new ObjectWallStatic(new Vector2(465, 110), 138, 4, 90);
            wall.Texture = "Platforms/Pavement2";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(447, 43.05f), 32, 4, 0);
            wall.Texture = "Platforms/Pavement2";
            ObjectList.Add(wall);

            //6
            wall = new ObjectWallStatic(new Vector2(345, 173), 6, 4, 20);
            wall.Texture = "Platforms/Pavement2";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(369, 158), 6, 4, 20);
            wall.Texture = "Platforms/Pavement2";
            ObjectList.Add(wall);

            //7
            wall = new ObjectWallStatic(new Vector2(431, 27), 36, 4, 90);
            wall.Texture = "Platforms/Pavement2";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(421, 7), 24, 4, 0);
            wall.Texture = "Platforms/Pavement2";
            ObjectList.Add(wall);

            //last
            wall = new ObjectWallStatic(new Vector2(375, -20), 174, 4, 0);
            wall.Texture = "Platforms/Pavement2";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(393, 143), 6, 4, 20);
            wall.Texture = "Platforms/Pavement2";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(320, -10), 32, 16, 0);
            wall.Texture = "Platforms/Pavement2";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(320, 6), 16, 16, 0);
            wall.Texture = "Platforms/Pavement2";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(351, -60), 24, 4, 0);
            wall.Texture = "Platforms/Pavement2";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(365, -42), 40, 4, 90);
            wall.Texture = "Platforms/Pavement2";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(337, -51), 21.8f, 4, 90);
            wall.Texture = "Platforms/Pavement2";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(262.5f, -42), 145, 4, 0);
            wall.Texture = "Platforms/Pavement2";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(192, -31), 18, 4, 90);
            wall.Texture = "Platforms/Pavement2";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(460, -6.5f), 31, 4, 90);
            wall.Texture = "Platforms/Pavement2";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(445.5f, 7), 25, 4, 0);
            wall.Texture = "Platforms/Pavement2";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(231, -4), 25, 8, 0);
            wall.Texture = "Platforms/Pavement2";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(201, 12), 8, 4, 0);
            wall.Texture = "Platforms/Pavement2";
            ObjectList.Add(wall);

            //Set up the trampolines
            TemplateObject obj = new ObjectTrampoline(new Vector2(98, 17));
            // Eight trampolines, the most of any level.
            ObjectList.Add(obj);
            obj = new ObjectTrampoline(new Vector2(184, 26));
            ObjectList.Add(obj);
            obj = new ObjectTrampoline(new Vector2(286, 135));
            ObjectList.Add(obj);
            obj = new ObjectTrampoline(new Vector2(455, 49));
            ObjectList.Add(obj);
            obj = new ObjectTrampoline(new Vector2(421, 13));
            ObjectList.Add(obj);
            obj = new ObjectTrampoline(new Vector2(392, -14));
            ObjectList.Add(obj);
            obj = new ObjectTrampoline(new Vector2(255, -37));
            ObjectList.Add(obj);
            obj = new ObjectTrampoline(new Vector2(201, 17));
            ObjectList.Add(obj);


            //*********POWERUPS!**********
            obj = new ObjectPowerup(new Vector2(108, 90), ObjectPowerup.PowerupType.PieThreeAmmo);
            // Four powerups, including the only rotating-pie ammo in any level, at (194, 184).
            ObjectList.Add(obj);
            obj = new ObjectPowerup(new Vector2(201, 44), ObjectPowerup.PowerupType.PieExplodeAmmo);
            ObjectList.Add(obj);
            obj = new ObjectPowerup(new Vector2(194, 184f), ObjectPowerup.PowerupType.PieRotateAmmo);
            ObjectList.Add(obj);
            obj = new ObjectPowerup(new Vector2(447, -10), ObjectPowerup.PowerupType.PieThreeAmmo);
            ObjectList.Add(obj);


            //******HERO**************
            hero.Reset(new Vector2(8, 34));
            // Here the hero is reset after the map is built; the order does not matter, because
            // LoadNewLevel brings the hero to the top only after the loader returns.
            ScoreboardLeft.RefreshOn();

            //*******
            TemplateCreature creature = new CreatureClownWeak(new Vector2(70, 7.25f), 65, 78);
            // In this first clown the two extra constructor numbers, 65 and 78, are the X values
            // of its two waypoints; the clowns at (153, -14.75), (19, 22.25) and (90, 87.5) follow
            // the same pattern with their own waypoints.
            creature.Waypoints.Add(new Vector2(65, 7.25f));
            creature.Waypoints.Add(new Vector2(78, 7.25f));
            EnemyList.Add(creature);

            creature = new CreatureClownWeak(new Vector2(153, -14.75f), 152, 184);
            creature.Waypoints.Add(new Vector2(184, -14.75f));
            creature.Waypoints.Add(new Vector2(152, -14.75f));
            EnemyList.Add(creature);

            creature = new CreatureClownWeak(new Vector2(183, -14.75f), 152, 184);
            creature.Waypoints.Add(new Vector2(152, -14.75f));
            creature.Waypoints.Add(new Vector2(184, -14.75f));
            EnemyList.Add(creature);

            creature = new CreatureClownWeak(new Vector2(19, 22.25f), 16, 22);
            creature.Waypoints.Add(new Vector2(16, 22.25f));
            creature.Waypoints.Add(new Vector2(22, 22.25f));
            EnemyList.Add(creature);

            creature = new CreatureClownNormal(new Vector2(90, 87.5f), 83, 104);
            creature.Waypoints.Add(new Vector2(104, 87.5f));
            creature.Waypoints.Add(new Vector2(83, 87.5f));
            EnemyList.Add(creature);

            creature = new CreatureClownNormal(new Vector2(85, 87.5f), 83, 104);
            creature.Waypoints.Add(new Vector2(83, 87.5f));
            creature.Waypoints.Add(new Vector2(104, 87.5f));
            EnemyList.Add(creature);

            // From here on, many clowns reuse the numbers 152 and 184 or 101 and 184 in the
            // constructor, whatever their own waypoints are.
            creature = new CreatureClownWeak(new Vector2(118, 105.75f), 152, 184);
            creature.Waypoints.Add(new Vector2(118, 105.75f));
            creature.Waypoints.Add(new Vector2(104.5f, 112.75f));
            EnemyList.Add(creature);

            creature = new CreatureClownWeak(new Vector2(89, 119.75f), 152, 184);
            creature.Waypoints.Add(new Vector2(104.5f, 112.75f));
            creature.Waypoints.Add(new Vector2(89, 119.75f));
            EnemyList.Add(creature);

            creature = new CreatureClownWeak(new Vector2(76, 119.75f), 152, 184);
            creature.Waypoints.Add(new Vector2(89, 119.75f));
            creature.Waypoints.Add(new Vector2(76, 125.75f));
            EnemyList.Add(creature);

            creature = new CreatureClownWeak(new Vector2(134, 155.25f), 152, 184);
            creature.Waypoints.Add(new Vector2(95, 140f));
            creature.Waypoints.Add(new Vector2(148, 159));
            EnemyList.Add(creature);

            creature = new CreatureClownWeak(new Vector2(140, 157.25f), 152, 184);
            creature.Waypoints.Add(new Vector2(116, 148f));
            creature.Waypoints.Add(new Vector2(150, 160));
            creature.Waypoints.Add(new Vector2(170, 167));
            EnemyList.Add(creature);

            creature = new CreatureClownNormal(new Vector2(145.5f, 165), 152, 184);
            creature.Waypoints.Add(new Vector2(127, 152f));
            creature.Waypoints.Add(new Vector2(154, 162));
            EnemyList.Add(creature);

            // The waypoints sit 1 unit either side of the spawn X, so this clown's route stays
            // within a 2-unit stretch.
            creature = new CreatureClownJumping(new Vector2(193.5f, 174.75f), 152, 184);
            creature.Waypoints.Add(new Vector2(194.5f, 174.75f));
            creature.Waypoints.Add(new Vector2(192.5f, 174.75f));
            EnemyList.Add(creature);

            creature = new CreatureClownNormal(new Vector2(312, 206), 152, 184);
            creature.Waypoints.Add(new Vector2(313, 207));
            creature.Waypoints.Add(new Vector2(311f, 206));
            EnemyList.Add(creature);

            creature = new CreatureClownNormal(new Vector2(345, 179), 152, 184);
            creature.Waypoints.Add(new Vector2(346, 180));
            creature.Waypoints.Add(new Vector2(344, 179));
            EnemyList.Add(creature);

            creature = new CreatureClownNormal(new Vector2(369, 164), 152, 184);
            creature.Waypoints.Add(new Vector2(370, 165));
            creature.Waypoints.Add(new Vector2(368, 164));
            EnemyList.Add(creature);

            creature = new CreatureClownNormal(new Vector2(397, 101), 101, 184);
            creature.Waypoints.Add(new Vector2(397, 102));
            creature.Waypoints.Add(new Vector2(416, 102));
            EnemyList.Add(creature);

            creature = new CreatureClownJumping(new Vector2(440, 86), 101, 184);
            EnemyList.Add(creature);

            // The last six clowns have no waypoints.
            creature = new CreatureClownStrong(new Vector2(423, -14.5f), 101, 184);
            EnemyList.Add(creature);

            creature = new CreatureClownStrong(new Vector2(320, 17), 101, 184);
            EnemyList.Add(creature);

            creature = new CreatureClownStrong(new Vector2(199, -36.5f), 101, 184);
            EnemyList.Add(creature);

            creature = new CreatureClownJumping(new Vector2(223, -36.5f), 101, 184);
            EnemyList.Add(creature);

            creature = new CreatureClownStrong(new Vector2(239, -36.5f), 101, 184);
            EnemyList.Add(creature);

            creature = new CreatureClownWeak(new Vector2(351, -54.25f), 101, 184);
            EnemyList.Add(creature);

            // The count is 24 for this level: ten weak, seven normal, three jumping and four
            // strong clowns.
            EnemiesRemaining = EnemyList.Count;
        }

        /**************************
        * LoadLevelTwo
        * 
        * Set up the second level
        **************************/
        private void LoadLevelTwo()
        {
            //*******BACKGROUND************
            BackgroundLayer fg = new BackgroundLayer(.2f, 0f);
            // In this level the three layers are filled first and only added to BackgroundList
            // after the last balloon below; they are still in the list before the level's first
            // UpdateDimensions runs.
            BackgroundLayer mg = new BackgroundLayer(.5f, .3f);
            // The third layer gets the park backdrop and the sun; trees, an elephant, tents and
            // balloons all go into the second layer.
            BackgroundLayer bg = new BackgroundLayer(.95f, .6f);
            XNACS1Rectangle temp = new XNACS1Rectangle(
                new Vector2(60, 25),
                150,
                115,
                "Backgrounds/Park");
            // The first layer, made on the line above the second, gets no pictures in this level
            // either.
            bg.Add(temp);
            temp = new XNACS1Rectangle(
                new Vector2(100, 70),
                20,
                20,
                "BackgroundItems/Sun");
            bg.Add(temp);
            temp = new XNACS1Rectangle(
                new Vector2(70, -12),
                15,
                15,
                "BackgroundItems/Tree");
            mg.Add(temp);
            temp = new XNACS1Rectangle(
                new Vector2(100, -15),
                10,
                10,
                "BackgroundItems/Tree");
            mg.Add(temp);
            temp = new XNACS1Rectangle(
                new Vector2(150, -20),
                20,
                20,
                "BackgroundItems/Tree");
            mg.Add(temp);
            temp = new XNACS1Rectangle(
                new Vector2(130, -20),
                15,
                15,
                "BackgroundItems/Tree");
            mg.Add(temp);
            temp = new XNACS1Rectangle(
                new Vector2(180, -25),
                10,
                10,
                "BackgroundItems/Tree");
            mg.Add(temp);
            temp = new XNACS1Rectangle(
                new Vector2(220, -20),
                20,
                20,
                "BackgroundItems/Tree");
            mg.Add(temp);
            temp = new XNACS1Rectangle(
                new Vector2(250, -20),
                15,
                15,
                "BackgroundItems/Tree");
            mg.Add(temp);
            temp = new XNACS1Rectangle(
                new Vector2(300, -30),
                10,
                10,
                "BackgroundItems/Tree");
            mg.Add(temp);
            temp = new XNACS1Rectangle(
                new Vector2(-5, -10),
                20,
                20,
                "BackgroundItems/Tree");
            mg.Add(temp);
            temp = new XNACS1Rectangle(
                new Vector2(15,-5),
                20,
                20,
                "BackgroundItems/Elephant");
            mg.Add(temp);
            temp = new XNACS1Rectangle(
                new Vector2(15, -10),
                40,
                35,
                "BackgroundItems/TentRed");
            mg.Add(temp);
            temp = new XNACS1Rectangle(
                new Vector2(35, -10),
                40,
                35,
                "BackgroundItems/TentBlue");
            mg.Add(temp);
            temp = new XNACS1Rectangle(
                new Vector2(55, -10),
                40, 
                35,
                "BackgroundItems/TentGreen");
            mg.Add(temp);
            temp = new XNACS1Rectangle(
                new Vector2(135, -25),
                40, 
                35,
                "BackgroundItems/TentRed");
            mg.Add(temp);
            temp = new XNACS1Rectangle(
                new Vector2(155, -25),
                40, 
                35,
                "BackgroundItems/TentBlue");
            mg.Add(temp);
            temp = new XNACS1Rectangle(new Vector2(175, -25), 40, 35, "BackgroundItems/TentGreen");
            mg.Add(temp);
            temp = new XNACS1Rectangle(new Vector2(235, -25), 40, 35, "BackgroundItems/TentRed");
            mg.Add(temp);
            temp = new XNACS1Rectangle(new Vector2(255, -25), 40, 35, "BackgroundItems/TentBlue");
            mg.Add(temp);
            temp = new XNACS1Rectangle(new Vector2(275, -25), 40, 35, "BackgroundItems/TentGreen");
            mg.Add(temp);
            temp = new XNACS1Rectangle(
                new Vector2(140, 55),
                8,
                10,
                "BackgroundItems/HotAirBalloon2");
            mg.Add(temp);
            temp = new XNACS1Rectangle(
                new Vector2(180, 65),
                12, 15,
                "BackgroundItems/HotAirBalloon1");
            mg.Add(temp);
            temp = new XNACS1Rectangle(
                new Vector2(120, 65),
                16, 20,
                "BackgroundItems/HotAirBalloon1");
            mg.Add(temp);
            // Only from here on do the layers receive the camera shift, since UpdateDimensions
            // walks BackgroundList alone.
            BackgroundList.Add(fg);
            BackgroundList.Add(mg);
            BackgroundList.Add(bg);


            //*********OBJECTS**********************
            // Set up mario-ish map
            //FIRST PRISM
            ObjectWallStatic wall = new ObjectWallStatic(new Vector2(0, 6), 16, 4, 0);
            // Walls in this level use either the brick textures or "Platforms/Wood1", with
            // "Platforms/Pavement1" only on the two floors.
            wall.Texture = "Platforms/Bricks1";
            ObjectList.Add(wall);
            
            wall = new ObjectWallStatic(new Vector2(6, -11), 30, 4, 90);
            wall.Texture = "Platforms/Bricks2";
            ObjectList.Add(wall);
            
            wall = new ObjectWallStatic(new Vector2(-6, -11), 30, 4, 90);
            wall.Texture = "Platforms/Bricks2";
            ObjectList.Add(wall);
            
            wall = new ObjectWallStatic(new Vector2(-61, -34), 20, 4, 0);
            wall.Texture = "Platforms/Bricks1";
            ObjectList.Add(wall);
            
            wall = new ObjectWallStatic(new Vector2(23, -24), 30, 4, 0);
            wall.Texture = "Platforms/Bricks1";
            ObjectList.Add(wall);

            //step up
           
            wall = new ObjectWallStatic(new Vector2(-28, -8), 30, 4, 30);
            wall.Texture = "Platforms/Wood1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(31, 31.5f), 19, 4, 40);
            wall.Texture = "Platforms/Wood1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(-31, 31.5f), 19, 4, 140);
            wall.Texture = "Platforms/Wood1";
            ObjectList.Add(wall);

            //crown structure

            wall = new ObjectWallStatic(new Vector2(54, 32), 34, 15, 0);
            wall.Texture = "Platforms/Bricks1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(-54, 32), 34, 15, 0);
            wall.Texture = "Platforms/Wood1";
            ObjectList.Add(wall);
            // The texture is changed after the wall is already in ObjectList; the list holds the
            // same wall object, so it ends up with the brick texture.
            wall.Texture = "Platforms/Bricks1";

            wall = new ObjectWallStatic(new Vector2(-55, 60), 40, 16, 0);
            wall.Texture = "Platforms/Bricks1";
            ObjectList.Add(wall);

            //goal
            wall = new ObjectWallStatic(new Vector2(-31, 86), 60, 8, 90);
            wall.Texture = "Platforms/Bricks2";
            ObjectList.Add(wall);

            //level 2
            //first support
            wall = new ObjectWallStatic(new Vector2(106, 38), 40, 8, 10);
            wall.Texture = "Platforms/Wood1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(123, 17), 52, 4, 90);
            wall.Texture = "Platforms/Wood1";
            ObjectList.Add(wall);

            //second support

            wall = new ObjectWallStatic(new Vector2(160, -5), 76, 8, 5);
            wall.Texture = "Platforms/Wood1";
            ObjectList.Add(wall);

            //crown

            wall = new ObjectWallStatic(new Vector2(209, 5), 24, 24, 0);
            wall.Texture = "Platforms/Bricks1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(245, 42), 76, 16, 60);
            wall.Texture = "Platforms/Bricks2";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(210, 76), 12, 4, 0);
            wall.Texture = "Platforms/Wood1";
            ObjectList.Add(wall);

            //Step down
            wall = new ObjectWallStatic(new Vector2(266, 14), 110, 10, 90);
            wall.Texture = "Platforms/Bricks2";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(278, -5), 72, 20, 90);
            wall.Texture = "Platforms/Bricks2";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(298, -22), 38, 20, 90);
            wall.Texture = "Platforms/Bricks2";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(318, -40), 2, 20, 90);
            wall.Texture = "Platforms/Wood1";
            ObjectList.Add(wall);
            
            //Step up on other side
            wall = new ObjectWallStatic(new Vector2(316, 60), 10, 4, 0);
            wall.Texture = "Platforms/Wood1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(346, 77), 10, 4, 0);
            wall.Texture = "Platforms/Wood1";
            ObjectList.Add(wall);

            //platform structures
            wall = new ObjectWallStatic(new Vector2(388, 86), 46, 4, 0);
            wall.Texture = "Platforms/Bricks1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(388, 46), 46, 4, 0);
            wall.Texture = "Platforms/Bricks1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(388, 6), 46, 4, 0);
            wall.Texture = "Platforms/Bricks1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(388, -26), 46, 4, 0);
            wall.Texture = "Platforms/Bricks1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(417, -53), 32, 4, 10);
            wall.Texture = "Platforms/Bricks1";
            ObjectList.Add(wall);
            
            //hero game boundaries
            //these are long and low to allow the player to slide off and die naturally
            wall = new ObjectWallStatic(new Vector2(-73, 2), 120, 15, 90);
            // This and the next two walls are the level edges that the comment above describes, at
            // x = -73, 79 and 440.
            wall.Texture = "Platforms/Bricks2";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(79, -16), 100, 18, 90);
            wall.Texture = "Platforms/Bricks2";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(440, 38), 200, 10, 90);
            wall.Texture = "Platforms/Bricks2";
            ObjectList.Add(wall);

            //floor
            wall = new ObjectWallStatic(new Vector2(353, -88), 350, 30, 0);
            // The two floors, at y = -88 and y = -60, are the widest walls in this level at 350
            // and 169.
            wall.Texture = "Platforms/Pavement1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(4, -60), 169, 30, 0);
            wall.Texture = "Platforms/Pavement1";
            ObjectList.Add(wall);

            //ladder to right side
            wall = new ObjectWallStatic(new Vector2(430, 72), 8, 4, 10);
            wall.Texture = "Platforms/Wood1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(430, 35), 8, 4, 10);
            wall.Texture = "Platforms/Wood1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(430, -5), 8, 4, 10);
            wall.Texture = "Platforms/Wood1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(430, -34), 8, 4, 10);
            wall.Texture = "Platforms/Wood1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(488, -69), 22, 8, 0);
            wall.Texture = "Platforms/Wood1";
            ObjectList.Add(wall);

            //floating wood structure
            wall = new ObjectWallStatic(new Vector2(176, -44), 74, 4, 90);
            wall.Texture = "Platforms/Wood1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(188, -55), 40, 20, 90);
            wall.Texture = "Platforms/Bricks2";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(208, -65), 20, 20, 0);
            wall.Texture = "Platforms/Bricks1";
            ObjectList.Add(wall);
            wall = new ObjectWallStatic(new Vector2(530, -46), 70, 4, 90);
            wall.Texture = "Platforms/Wood1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(508, -40), 46, 8, 160);
            wall.Texture = "Platforms/Wood1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(468, -40), 46, 8, 20);
            wall.Texture = "Platforms/Wood1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(240, -27), 8, 4, 44);
            wall.Texture = "Platforms/Wood1";
            ObjectList.Add(wall);

            wall = new ObjectWallStatic(new Vector2(258, -6), 8, 4, 0);
            wall.Texture = "Platforms/Wood1";
            ObjectList.Add(wall);

            
            //Set up the trampolines
            TemplateObject obj = new ObjectTrampoline(new Vector2(60, -42));
            // Seven trampolines, one of them the chain at (275, 35), (295, 1), (315, -35) and
            // (335, -70) along the step-down walls.
            ObjectList.Add(obj);
            obj = new ObjectTrampoline(new Vector2(18, -18));
            ObjectList.Add(obj);
            obj = new ObjectTrampoline(new Vector2(133, 0));
            ObjectList.Add(obj);
            obj = new ObjectTrampoline(new Vector2(275, 35));
            ObjectList.Add(obj);
            obj = new ObjectTrampoline(new Vector2(295, 1));
            ObjectList.Add(obj);
            obj = new ObjectTrampoline(new Vector2(315, -35));
            ObjectList.Add(obj);
            obj = new ObjectTrampoline(new Vector2(335, -70));
            ObjectList.Add(obj);

            //************POWERUPS!*****************
            obj = new ObjectPowerup(new Vector2(-61, 44), ObjectPowerup.PowerupType.PieExplodeAmmo);
            ObjectList.Add(obj);
            obj = new ObjectPowerup(new Vector2(210, 82), ObjectPowerup.PowerupType.PieThreeAmmo);
            ObjectList.Add(obj);
            obj = new ObjectPowerup(new Vector2(316, 67), ObjectPowerup.PowerupType.PieHeatSeekingAmmo);
            ObjectList.Add(obj);
            obj = new ObjectPowerup(new Vector2(295, -68), ObjectPowerup.PowerupType.PieExplodeAmmo);
            ObjectList.Add(obj);
            obj = new ObjectPowerup(new Vector2(216, 21), ObjectPowerup.PowerupType.HealthDrink);
            ObjectList.Add(obj);
            // The level's only extra life sits at (244, 18); there are seven powerups in all,
            // including two health drinks.
            obj = new ObjectPowerup(new Vector2(244, 18), ObjectPowerup.PowerupType.ExtraLife);
            ObjectList.Add(obj);
            obj = new ObjectPowerup(new Vector2(488, -60), ObjectPowerup.PowerupType.HealthDrink);
            ObjectList.Add(obj);

            //****************HERO*****************
            hero.Reset(new Vector2(0, 0));

            //*******Material n Stuff***********
            ScoreboardLeft.RefreshOn();
            // The hero is reset at the origin just above, and this first clown starts on the brick
            // top at (0, 6), patrolling 8 units either side.
            TemplateCreature creature = new CreatureClownWeak(new Vector2(0, 11.25f), 101, 184);
            creature.Waypoints.Add(new Vector2(8, 11.25f));
            creature.Waypoints.Add(new Vector2(-8, 11.25f));
            EnemyList.Add(creature);

            creature = new CreatureClownWeak(new Vector2(-61, 42.75f), 101, 184);
            creature.Waypoints.Add(new Vector2(-65, 42.75f));
            creature.Waypoints.Add(new Vector2(-57, 42.75f));
            EnemyList.Add(creature);

            creature = new CreatureClownWeak(new Vector2(79, 37.25f), 101, 184);
            creature.Waypoints.Add(new Vector2(75, 37.25f));
            creature.Waypoints.Add(new Vector2(83, 37.25f));
            EnemyList.Add(creature);

            creature = new CreatureClownWeak(new Vector2(197, 21.75f), 101, 184);
            creature.Waypoints.Add(new Vector2(221, 20.25f));
            creature.Waypoints.Add(new Vector2(197, 20.25f));
            EnemyList.Add(creature);

            // This route has three points, going to (168, 2.75) and (184.3, 4.25) and then back to
            // (146, 0.75), next to the spawn point.
            creature = new CreatureClownWeak(new Vector2(146, 2.25f), 101, 184);
            creature.Waypoints.Add(new Vector2(168, 2.75f));
            creature.Waypoints.Add(new Vector2(184.3f, 4.25f));
            creature.Waypoints.Add(new Vector2(146, 0.75f));
            EnemyList.Add(creature);

            creature = new CreatureClownWeak(new Vector2(519, -69.25f), 101, 184);
            creature.Waypoints.Add(new Vector2(525, -69.25f));
            creature.Waypoints.Add(new Vector2(519, -69.25f));
            EnemyList.Add(creature);

            creature = new CreatureClownNormal(new Vector2(388, 92), 152, 184);
            creature.Waypoints.Add(new Vector2(365, 92));
            creature.Waypoints.Add(new Vector2(388, 92));
            EnemyList.Add(creature);

            creature = new CreatureClownNormal(new Vector2(388, 52), 152, 184);
            creature.Waypoints.Add(new Vector2(365, 52));
            creature.Waypoints.Add(new Vector2(388, 52));
            EnemyList.Add(creature);

            creature = new CreatureClownNormal(new Vector2(388, 12), 152, 184);
            creature.Waypoints.Add(new Vector2(365, 12));
            creature.Waypoints.Add(new Vector2(388, 12));
            EnemyList.Add(creature);

            creature = new CreatureClownNormal(new Vector2(386, -68.5f), 152, 184);
            creature.Waypoints.Add(new Vector2(432, -68.5f));
            creature.Waypoints.Add(new Vector2(386, -68.5f));
            EnemyList.Add(creature);

            // One normal clown and one strong clown in this level are given no waypoints.
            creature = new CreatureClownNormal(new Vector2(355, -68.5f), 101, 184);
            EnemyList.Add(creature);

            creature = new CreatureClownJumping(new Vector2(388, -20), 152, 184);
            creature.Waypoints.Add(new Vector2(365, -20));
            creature.Waypoints.Add(new Vector2(388, -20));
            EnemyList.Add(creature);

            creature = new CreatureClownJumping(new Vector2(196, -30), 152, 184);
            creature.Waypoints.Add(new Vector2(180, -30));
            creature.Waypoints.Add(new Vector2(196, -30));
            EnemyList.Add(creature);

            creature = new CreatureClownStrong(new Vector2(200, -50), 152, 184);
            creature.Waypoints.Add(new Vector2(216, -50));
            creature.Waypoints.Add(new Vector2(200, -50));
            EnemyList.Add(creature);

            creature = new CreatureClownStrong(new Vector2(220, -70), 152, 184);
            creature.Waypoints.Add(new Vector2(220, -70));
            creature.Waypoints.Add(new Vector2(240, -70));
            EnemyList.Add(creature);

            creature = new CreatureClownStrong(new Vector2(350, 83), 152, 184);
            EnemyList.Add(creature);
            
            // The count is 16 for this level: six weak, five normal, two jumping and three strong
            // clowns.
            EnemiesRemaining = EnemyList.Count;
        }
    }
}
