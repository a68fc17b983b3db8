/*
 * Drives a fresh Game1 through the shared GameDriver in each test and checks the game's visible
 * results: background texture names, fields read by reflection, the static object, enemy and pie
 * lists, and the audio cue names that the base prints to the console. Keys go in as whole frames,
 * and Press gives a key one frame down and then one frame up, because buttons count as clicked
 * only in the frame they go down. Tests that check sounds redirect Console before the frames that
 * should play them.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using XNACS1Lib;
using Xunit;

namespace HiccupsLatest.Tests
{
    /// <summary>
    /// One test for each job in shared/JOBS.md, through the running game.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Starting needs no input: the one MonoGame frame already shows the menu with Start Game
        /// selected and level one.
        /// </summary>
        [Fact]
        public void StartOpensOnTheSplashMenu()
        {
            // Output is captured before Start, so the menu music printed during the first frame
            // lands in the writer.
            var output = GameDriver.CaptureOutput();
            using Game1 game = GameDriver.Start();

            // splash and InSplashScreen are read by reflection, because nothing public exposes
            // them.
            SplashScreen splash = game.Get<SplashScreen>("splash");
            Assert.True(game.Get<bool>("InSplashScreen"));
            Assert.Equal("Backgrounds/SplashBackground", XNACS1Base.World.BackgroundTexture);
            Assert.Equal(SplashScreen.SelectOption.InSplash_StartGame, splash.selectOption);
            Assert.Equal(1, game.Get<int>("CurrentLevel"));
            // The level number on the menu is a texture per level, so its name shows which level
            // is chosen.
            Assert.Equal("Numbers/numberOne", splash.levelNum.Texture);
            Assert.Contains("SplashScreenBackground", output.ToString());
        }

        /// <summary>
        /// Down moves the cursor from Start Game to Level Select and then to View Instructions,
        /// Right raises the level, X opens the instructions and Enter closes them.
        /// </summary>
        [Fact]
        public void MenuMovesTheCursorChangesTheLevelAndShowsTheInstructions()
        {
            using Game1 game = GameDriver.Start();
            SplashScreen splash = game.Get<SplashScreen>("splash");

            game.Press(Keys.Down);
            Assert.Equal(SplashScreen.SelectOption.InSplash_LevelSelect, splash.selectOption);
            // The six idle frames before Right match what ShowIntro does before each Right press.
            game.Frames(6);
            game.Press(Keys.Right);
            Assert.Equal(2, game.Get<int>("CurrentLevel"));
            Assert.Equal("Numbers/numberTwo", splash.levelNum.Texture);

            game.Press(Keys.Down);
            Assert.Equal(SplashScreen.SelectOption.InSplash_ViewInstructions, splash.selectOption);
            game.Press(Keys.X);
            Assert.Equal(SplashScreen.SelectOption.InInstructions, splash.selectOption);
            Assert.Equal("Backgrounds/InstructionScreen", XNACS1Base.World.BackgroundTexture);
            // The level number is taken out of the draw set on the instruction screen and put back
            // on return.
            Assert.False(splash.levelNum.IsInAutoDrawSet());

            game.Press(Keys.Enter);
            Assert.Equal(SplashScreen.SelectOption.InSplash_StartGame, splash.selectOption);
            Assert.Equal("Backgrounds/SplashBackground", XNACS1Base.World.BackgroundTexture);
            Assert.True(splash.levelNum.IsInAutoDrawSet());
        }

        [Fact]
        public void EachLevelShowsItsIntroThenLoads()
        {
            // Asserted per level in order: hero start points, then the music cue each level prints
            // when it loads.
            Vector2[] heroStarts = { new Vector2(-52, 36), new Vector2(0, 0), new Vector2(8, 34), new Vector2(-94, -2) };
            string[] music = { "LevelOneBackground", "LevelTwoBackground", "SplashScreenBackground", "LevelOneBackground" };
            for (int level = 1; level <= 4; level++)
            {
                using Game1 game = GameDriver.Start();
                // ShowIntro leaves the game on the level's intro card, which is card a of that
                // level.
                game.ShowIntro(level);
                Assert.Equal("Backgrounds/introLevel" + level + "a", XNACS1Base.World.BackgroundTexture);
                Assert.True(game.Get<bool>("InLevelIntro"));

                // Capturing here keeps only the loading frame's output, so the music check sees
                // that level's cue and no menu sound.
                var output = GameDriver.CaptureOutput();
                game.Frame(Keys.Enter);
                Assert.False(game.Get<bool>("InLevelIntro"));
                Assert.Contains(Game1.ObjectList, o => o is ObjectWallStatic);
                Assert.Contains(Game1.ObjectList, o => o is ObjectTrampoline);
                Assert.Contains(Game1.ObjectList, o => o is ObjectPowerup);
                Assert.NotEmpty(Game1.BackgroundList.SelectMany(layer => layer.Images));
                // Right after loading, the enemy count equals EnemiesRemaining.
                Assert.Equal(Game1.EnemyList.Count, game.Get<int>("EnemiesRemaining"));
                Assert.Equal(heroStarts[level - 1], Game1.hero.Center);
                Assert.True(Game1.hero.IsInAutoDrawSet());
                Assert.True(game.Get<ObjectScoreboard>("ScoreboardLeft").shouldRefresh);
                Assert.Contains(music[level - 1], output.ToString());
                if (level == 2)
                    Assert.Equal(16, Game1.EnemyList.Count);
            }
        }

        /// <summary>
        /// Starts level one and lets the hero drop onto the ground before steering him.
        /// </summary>
        [Fact]
        public void HeroFallsLandsWalksDucksAndJumpsWithTheCameraFollowing()
        {
            using Game1 game = GameDriver.StartLevel(1);
            CreatureHero hero = Game1.hero;
            // Thirty frames are enough for the hero to land from his level-one start at (-52, 36).
            game.Frames(30);
            Assert.Equal(CreatureHero.PositionState.Grounded, hero.positionState);
            // The chess platform's top is at 12.5, and the hero is 7.5 tall.
            Assert.Equal(16.25f, hero.CenterY, 3);

            XNACS1Rectangle tent = Game1.BackgroundList[1].Images[0];
            float tentX = tent.CenterX;
            float cameraX = XNACS1Base.World.WorldMin.X;
            // Ten frames of Right move him 17 units in this check.
            game.Frames(10, Keys.Right);
            Assert.Equal(-52 + 17f, hero.CenterX, 3);
            // The camera keeps the hero in the middle of the 100-wide view: WorldMin.X trails his
            // centre by 50.
            Assert.Equal(hero.CenterX - 50, XNACS1Base.World.WorldMin.X, 3);
            // The tent layer moves 0.7 times as far as the camera, so it scrolls slower than the
            // foreground.
            Assert.Equal(tentX + 0.7f * (XNACS1Base.World.WorldMin.X - cameraX), tent.CenterX, 3);

            game.Frame(Keys.Down);
            // Ducking shrinks him from 7.5 to 3.5 tall and lowers his centre, so his feet stay at
            // 12.5: 12.5 + 3.5 / 2 = 14.25.
            Assert.Equal(3.5f, hero.Height);
            Assert.Equal(12.5f + 1.75f, hero.CenterY, 3);
            game.Frame(Keys.Up);
            Assert.Equal(7.5f, hero.Height);

            // X starts a jump; ten frames later he is over 10 units up, and fifty frames after the
            // jump he is back at 16.25.
            game.Frame(Keys.X);
            Assert.Equal(CreatureHero.PositionState.JumpingUp, hero.positionState);
            game.Frames(10);
            Assert.True(hero.CenterY > 16.25f + 10);
            game.Frames(40);
            Assert.Equal(CreatureHero.PositionState.Grounded, hero.positionState);
            Assert.Equal(16.25f, hero.CenterY, 3);
        }

        /// <summary>
        /// Output is captured before the level loads, so the bounce cues are in the writer.
        /// </summary>
        [Fact]
        public void TrampolineBouncesShortOrHighWhileXIsHeld()
        {
            var output = GameDriver.CaptureOutput();
            using Game1 game = GameDriver.StartLevel(1);
            CreatureHero hero = Game1.hero;
            ObjectTrampoline trampoline = Game1.ObjectList.OfType<ObjectTrampoline>().First();

            // Dropped 10 units above the trampoline, the hero lands on it within twelve frames and
            // bounces with coefficient 0.5.
            hero.Center = trampoline.Center + new Vector2(0, 10);
            game.Frames(12);
            Assert.Equal(CreatureHero.PositionState.JumpingUp, hero.positionState);
            Assert.Equal(0.5f, hero.jumpingCoefficient);
            Assert.Contains("boingShort", output.ToString());

            // Holding X from here on, the landing after this short bounce gives a high one.
            for (int i = 0; i < 60 && hero.jumpingCoefficient != 1.8f; i++)
                game.Frame(Keys.X);
            Assert.Equal(CreatureHero.PositionState.JumpingUp, hero.positionState);
            Assert.Equal(1.8f, hero.jumpingCoefficient);
            Assert.Contains("boingLong", output.ToString());
        }

        /// <summary>
        /// Checks the throw limit first, then the trigger cycling, then one throw of each special
        /// pie.
        /// </summary>
        [Fact]
        public void PiesOfEveryTypeAreThrownUpToTheirLimitAndTheTriggersCycle()
        {
            using Game1 game = GameDriver.StartLevel(1);
            CreatureHero hero = Game1.hero;
            game.Frames(30);

            // Each A press is one click, so one pie per press.
            game.Press(Keys.A);
            TemplatePie pie = Assert.Single(TemplateCreature.Pies, p => p.Parent == hero);
            Vector2 before = pie.Center;
            game.Frame();
            Assert.NotEqual(before, pie.Center);
            game.Press(Keys.A);
            game.Press(Keys.A);
            game.Press(Keys.A);
            // Four presses leave three live hero pies, so the fourth throw adds none.
            Assert.Equal(3, TemplateCreature.Pies.Count(p => p.Parent == hero && !p.IsDead));

            // A hundred idle frames let those pies end before the ammo is changed.
            game.Frames(100);
            hero.ammoHandler.AddAmmo(AmmoHandler.CurrentPieType.Three, 1);
            hero.ammoHandler.AddAmmo(AmmoHandler.CurrentPieType.HeatSeeking, 1);
            // E, the right trigger, moves forward through the pie types that have ammo, and Q, the
            // left trigger, moves back.
            game.Press(Keys.E);
            Assert.Equal(AmmoHandler.CurrentPieType.Three, hero.ammoHandler.currentPie);
            game.Press(Keys.E);
            Assert.Equal(AmmoHandler.CurrentPieType.HeatSeeking, hero.ammoHandler.currentPie);
            game.Press(Keys.Q);
            Assert.Equal(AmmoHandler.CurrentPieType.Three, hero.ammoHandler.currentPie);

            hero.ammoHandler.AddAmmo(AmmoHandler.CurrentPieType.Rotating, 1);
            hero.ammoHandler.AddAmmo(AmmoHandler.CurrentPieType.Exploding, 1);
            System.Type[] types = { typeof(PieHeatSeeking), typeof(PieThree), typeof(PieRotate), typeof(PieExplode) };
            AmmoHandler.CurrentPieType[] selections = { AmmoHandler.CurrentPieType.HeatSeeking, AmmoHandler.CurrentPieType.Three,
                AmmoHandler.CurrentPieType.Rotating, AmmoHandler.CurrentPieType.Exploding };
            // For each type: select it, throw it, see it move next frame, then after 150 frames
            // see it dead and the screen count back at zero.
            for (int i = 0; i < types.Length; i++)
            {
                hero.ammoHandler.SetCurrentPieType(selections[i]);
                game.Press(Keys.A);
                TemplatePie thrown = TemplateCreature.Pies.Last(p => p.GetType() == types[i]);
                before = thrown.Center;
                game.Frame();
                Assert.NotEqual(before, thrown.Center);
                game.Frames(150);
                Assert.True(thrown.IsDead);
                Assert.Equal(0, hero.ammoHandler.currentPiesOnScreen);
            }
            // With the single pie of each type spent, the selection falls back to Standard.
            Assert.Equal(AmmoHandler.CurrentPieType.Standard, hero.ammoHandler.currentPie);
        }

        [Fact]
        public void PowerupGivesItsAmmoAndSelectsItsPieOnce()
        {
            var output = GameDriver.CaptureOutput();
            using Game1 game = GameDriver.StartLevel(1);
            CreatureHero hero = Game1.hero;

            // Level one's first power-up gives 5 exploding pies.
            hero.Center = new Vector2(334, 72);
            game.Frame();
            Assert.Equal(5, hero.ammoHandler.currentPieAmmo[(int)AmmoHandler.CurrentPieType.Exploding]);
            Assert.Equal(AmmoHandler.CurrentPieType.Exploding, hero.ammoHandler.currentPie);
            Assert.Contains("laughslow", output.ToString());
            // A second visit to the same spot adds nothing, so the power-up gives only once.
            hero.Center = new Vector2(334, 72);
            game.Frame();
            Assert.Equal(5, hero.ammoHandler.currentPieAmmo[(int)AmmoHandler.CurrentPieType.Exploding]);
        }

        [Fact]
        public void EnemiesPatrolHopThrowAndArePiedToDeath()
        {
            using Game1 game = GameDriver.StartLevel(1);
            CreatureHero hero = Game1.hero;
            TemplateCreature clown = Game1.EnemyList[0];
            TemplateCreature jumper = Game1.EnemyList.OfType<CreatureClownJumping>().First();
            Vector2 clownStart = clown.Center;
            float jumperY = jumper.CenterY;

            // The hero lands 74 units from the clown, which sets off on its patrol after three
            // 40-frame legs (the first two end where it stands), then he walks to within 40 of it.
            game.Frames(130);
            Assert.DoesNotContain(TemplateCreature.Pies, p => p.Parent == clown);
            Assert.NotEqual(clownStart, clown.Center);
            Assert.NotEqual(jumperY, jumper.CenterY);
            // Walks right for up to 50 frames, stopping as soon as the clown has thrown.
            for (int i = 0; i < 50 && !TemplateCreature.Pies.Any(p => p.Parent == clown); i++)
                game.Frame(Keys.Right);
            Assert.Contains(TemplateCreature.Pies, p => p.Parent == clown);
            // The clown threw from between 35 and 40 units away.
            Assert.InRange((clown.Center - hero.Center).Length(), 35, 40);

            // Ducked, the hero's pies fly level into the clown.
            for (int i = 0; i < 300 && !clown.IsDead; i++)
                game.Frame(i % 10 == 0 ? new[] { Keys.Down, Keys.A } : new[] { Keys.Down });
            Assert.True(clown.IsDead);
            // One more frame takes the dead clown off EnemyList.
            game.Frame();
            Assert.DoesNotContain(clown, Game1.EnemyList);

            // A clown's pie hurts the hero, who flashes, but not the clown that threw it.
            TemplateCreature thrower = Game1.EnemyList[0];
            // The hero stands 3 left of and 3 above the next clown, close enough for its pie to
            // hit at once.
            hero.Center = thrower.Center + new Vector2(-3, 3);
            int hitPoints = hero.HitPoints;
            int clownHitPoints = thrower.HitPoints;
            thrower.ThrowPie();
            game.Frame();
            Assert.Equal(hitPoints - 1, hero.HitPoints);
            Assert.Equal(clownHitPoints, thrower.HitPoints);
            game.Frame();
            // The frame after the hit shows the blank hero texture, which is the flash.
            Assert.Equal("Hero\\Blank", hero.Texture);
        }

        [Fact]
        public void ScoreboardFollowsTheCameraWithTheCountsAndTheCurrentPie()
        {
            using Game1 game = GameDriver.StartLevel(1);
            ObjectScoreboard scoreboard = game.Get<ObjectScoreboard>("ScoreboardLeft");
            CreatureHero hero = Game1.hero;
            game.Frames(30);
            game.Frames(20, Keys.Right);

            Vector2 min = XNACS1Base.World.WorldMin;
            // The scoreboard sits in the middle of the view's top edge, 1.5 below it in the
            // 75-tall view.
            Assert.Equal(new Vector2(min.X + 50, min.Y + 75 - 1.5f), scoreboard.Center);
            Assert.True(scoreboard.IsInAutoDrawSet());
            // Lives, health and enemy counts are shown as number textures: 3 lives, 5 health.
            Assert.Equal("Numbers/3", scoreboard.Get<XNACS1Rectangle>("recLives").Texture);
            Assert.Equal("Numbers/5", scoreboard.Get<XNACS1Rectangle>("recHealth").Texture);
            Assert.Equal("Numbers/" + Game1.EnemyList.Count, scoreboard.Get<XNACS1Rectangle>("recEnemies").Texture);

            ObjectAmmoDisplay ammo = scoreboard.Get<ObjectAmmoDisplay>("ammoDisplay");
            hero.ammoHandler.AddAmmo(AmmoHandler.CurrentPieType.Three, 10);
            game.Press(Keys.E);
            Assert.Equal("Pies/PieThree", ammo.Texture);
            // The ammo count is drawn as a label on its own rectangle, not as a texture.
            Assert.Equal("10", ammo.Get<XNACS1Rectangle>("AmmoNumberImage").Label);
        }

        [Fact]
        public void CompassTogglesWithAnArrowTowardTheNearestEnemy()
        {
            using Game1 game = GameDriver.StartLevel(1);
            ObjectCompass compass = game.Get<ObjectCompass>("compass");
            XNACS1Rectangle arrow = compass.Get<XNACS1Rectangle>("arrow");
            game.Frames(30);
            // The compass starts hidden; Y shows it and its arrow, and a second Y hides both.
            Assert.False(compass.IsInAutoDrawSet());

            game.Press(Keys.Y);
            Assert.True(compass.IsInAutoDrawSet());
            Assert.True(arrow.IsInAutoDrawSet());
            Vector2 toEnemy = Vector2.Normalize(Game1.nearestEnemy - Game1.hero.Center);
            // The arrow sits 8 units from the hero toward the nearest enemy.
            Assert.Equal(Game1.hero.Center + 8 * toEnemy, arrow.Center);
            Assert.Same(Game1.EnemyList[0], Game1.nearestEnemyTC);

            game.Press(Keys.Y);
            Assert.False(compass.IsInAutoDrawSet());
            Assert.False(arrow.IsInAutoDrawSet());
        }

        [Fact]
        public void ClearingALevelShowsTheBannerThenTheNextIntroAndAfterLevelFourTheWinCard()
        {
            var output = GameDriver.CaptureOutput();
            using Game1 game = GameDriver.StartLevel(3);
            ObjectScoreboard scoreboard = game.Get<ObjectScoreboard>("ScoreboardLeft");
            // One life is set before the win, so the restore to 3 lives at the end shows the
            // reset.
            Game1.hero.Lives = 1;
            foreach (TemplateCreature enemy in Game1.EnemyList)
                enemy.Hit(100);
            game.Frames(2);
            Assert.Equal("Interface/stageClearYellow", scoreboard.Texture);
            Assert.True(scoreboard.IsInAutoDrawSet());
            Assert.Contains("levelcomplete", output.ToString());

            // Enter goes from the banner to level four's intro, and a second Enter loads that
            // level.
            game.Press(Keys.Enter);
            Assert.Equal("Backgrounds/introLevel4a", XNACS1Base.World.BackgroundTexture);
            game.Press(Keys.Enter);
            foreach (TemplateCreature enemy in Game1.EnemyList)
                enemy.Hit(100);
            game.Frames(2);
            // After level four the same Enter shows the win card instead of a next intro.
            game.Press(Keys.Enter);
            Assert.Equal("Backgrounds/WinScreen", XNACS1Base.World.BackgroundTexture);
            Assert.Contains("WinMusica", output.ToString());

            game.Press(Keys.Enter);
            Assert.True(game.Get<bool>("InSplashScreen"));
            Assert.Equal("Backgrounds/SplashBackground", XNACS1Base.World.BackgroundTexture);
            Assert.Equal(3, Game1.hero.Lives);
        }

        [Fact]
        public void LosingALifeRetriesTheLevelAndTheLastOneEndsTheGame()
        {
            using Game1 game = GameDriver.StartLevel(2);
            CreatureHero hero = Game1.hero;
            // Zero hit points with UpdateScore set makes the next frame take a life and show the
            // level's intro again.
            hero.HitPoints = 0;
            TemplateCreature.UpdateScore = true;
            game.Frame();
            Assert.Equal(2, hero.Lives);
            Assert.Equal("Backgrounds/introLevel2a", XNACS1Base.World.BackgroundTexture);
            game.Press(Keys.Enter);
            // Retrying rebuilds the level with all 16 enemies and full health.
            Assert.Equal(16, Game1.EnemyList.Count);
            Assert.Equal(5, hero.HitPoints);

            hero.Lives = 1;
            hero.HitPoints = 0;
            TemplateCreature.UpdateScore = true;
            game.Frame();
            // Losing the last life turns the level into 99, whose intro card ends the game; Enter
            // then goes back to the menu with lives reset.
            Assert.Equal(99, game.Get<int>("CurrentLevel"));
            Assert.Equal("Backgrounds/introLevel99a", XNACS1Base.World.BackgroundTexture);
            game.Press(Keys.Enter);
            Assert.True(game.Get<bool>("InSplashScreen"));
            Assert.Equal(3, hero.Lives);
        }

        [Fact]
        public void BackQuitsTheGame()
        {
            using Game1 game = GameDriver.StartLevel(1);
            Assert.False(game.Get<bool>("_shouldExit"));
            // Escape stands for Back, which sets _shouldExit.
            game.Press(Keys.Escape);
            Assert.True(game.Get<bool>("_shouldExit"));
        }
    }
}
