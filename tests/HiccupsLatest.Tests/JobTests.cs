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
        [Fact]
        public void StartOpensOnTheSplashMenu()
        {
            var output = GameDriver.CaptureOutput();
            using Game1 game = GameDriver.Start();

            SplashScreen splash = game.Get<SplashScreen>("splash");
            Assert.True(game.Get<bool>("InSplashScreen"));
            Assert.Equal("Backgrounds/SplashBackground", XNACS1Base.World.BackgroundTexture);
            Assert.Equal(SplashScreen.SelectOption.InSplash_StartGame, splash.selectOption);
            Assert.Equal(1, game.Get<int>("CurrentLevel"));
            Assert.Equal("Numbers/numberOne", splash.levelNum.Texture);
            Assert.Contains("SplashScreenBackground", output.ToString());
        }

        [Fact]
        public void MenuMovesTheCursorChangesTheLevelAndShowsTheInstructions()
        {
            using Game1 game = GameDriver.Start();
            SplashScreen splash = game.Get<SplashScreen>("splash");

            game.Press(Keys.Down);
            Assert.Equal(SplashScreen.SelectOption.InSplash_LevelSelect, splash.selectOption);
            game.Frames(6);
            game.Press(Keys.Right);
            Assert.Equal(2, game.Get<int>("CurrentLevel"));
            Assert.Equal("Numbers/numberTwo", splash.levelNum.Texture);

            game.Press(Keys.Down);
            Assert.Equal(SplashScreen.SelectOption.InSplash_ViewInstructions, splash.selectOption);
            game.Press(Keys.X);
            Assert.Equal(SplashScreen.SelectOption.InInstructions, splash.selectOption);
            Assert.Equal("Backgrounds/InstructionScreen", XNACS1Base.World.BackgroundTexture);
            Assert.False(splash.levelNum.IsInAutoDrawSet());

            game.Press(Keys.Enter);
            Assert.Equal(SplashScreen.SelectOption.InSplash_StartGame, splash.selectOption);
            Assert.Equal("Backgrounds/SplashBackground", XNACS1Base.World.BackgroundTexture);
            Assert.True(splash.levelNum.IsInAutoDrawSet());
        }

        [Fact]
        public void EachLevelShowsItsIntroThenLoads()
        {
            Vector2[] heroStarts = { new Vector2(-52, 36), new Vector2(0, 0), new Vector2(8, 34), new Vector2(-94, -2) };
            string[] music = { "LevelOneBackground", "LevelTwoBackground", "SplashScreenBackground", "LevelOneBackground" };
            for (int level = 1; level <= 4; level++)
            {
                using Game1 game = GameDriver.Start();
                game.Press(Keys.Down);
                for (int i = 1; i < level; i++)
                {
                    game.Frames(6);
                    game.Press(Keys.Right);
                }
                game.Press(Keys.Up);
                game.Press(Keys.Enter);
                Assert.Equal("Backgrounds/introLevel" + level + "a", XNACS1Base.World.BackgroundTexture);
                Assert.True(game.Get<bool>("InLevelIntro"));

                var output = GameDriver.CaptureOutput();
                game.Frame(Keys.Enter);
                Assert.False(game.Get<bool>("InLevelIntro"));
                Assert.Contains(Game1.ObjectList, o => o is ObjectWallStatic);
                Assert.Contains(Game1.ObjectList, o => o is ObjectTrampoline);
                Assert.Contains(Game1.ObjectList, o => o is ObjectPowerup);
                Assert.NotEmpty(Game1.BackgroundList.SelectMany(layer => layer.Images));
                Assert.Equal(Game1.EnemyList.Count, game.Get<int>("EnemiesRemaining"));
                Assert.Equal(heroStarts[level - 1], Game1.hero.Center);
                Assert.True(Game1.hero.IsInAutoDrawSet());
                Assert.True(game.Get<ObjectScoreboard>("ScoreboardLeft").shouldRefresh);
                Assert.Contains(music[level - 1], output.ToString());
                if (level == 2)
                    Assert.Equal(16, Game1.EnemyList.Count);
            }
        }

        [Fact]
        public void HeroFallsLandsWalksDucksAndJumpsWithTheCameraFollowing()
        {
            using Game1 game = GameDriver.StartLevel(1);
            CreatureHero hero = Game1.hero;
            game.Frames(30);
            Assert.Equal(CreatureHero.PositionState.Grounded, hero.positionState);
            // The chess platform's top is at 12.5, and the hero is 7.5 tall.
            Assert.Equal(16.25f, hero.CenterY, 3);

            XNACS1Rectangle tent = Game1.BackgroundList[1].Images[0];
            float tentX = tent.CenterX;
            float cameraX = XNACS1Base.World.WorldMin.X;
            game.Frames(10, Keys.Right);
            Assert.Equal(-52 + 17f, hero.CenterX, 3);
            Assert.Equal(hero.CenterX - 50, XNACS1Base.World.WorldMin.X, 3);
            Assert.Equal(tentX + 0.7f * (XNACS1Base.World.WorldMin.X - cameraX), tent.CenterX, 3);

            game.Frame(Keys.Down);
            Assert.Equal(3.5f, hero.Height);
            Assert.Equal(12.5f + 1.75f, hero.CenterY, 3);
            game.Frame(Keys.Up);
            Assert.Equal(7.5f, hero.Height);

            game.Frame(Keys.X);
            Assert.Equal(CreatureHero.PositionState.JumpingUp, hero.positionState);
            game.Frames(10);
            Assert.True(hero.CenterY > 16.25f + 10);
            game.Frames(40);
            Assert.Equal(CreatureHero.PositionState.Grounded, hero.positionState);
            Assert.Equal(16.25f, hero.CenterY, 3);
        }

        [Fact]
        public void TrampolineBouncesShortOrHighWhileXIsHeld()
        {
            var output = GameDriver.CaptureOutput();
            using Game1 game = GameDriver.StartLevel(1);
            CreatureHero hero = Game1.hero;
            ObjectTrampoline trampoline = Game1.ObjectList.OfType<ObjectTrampoline>().First();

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

        [Fact]
        public void PiesOfEveryTypeAreThrownUpToTheirLimitAndTheTriggersCycle()
        {
            using Game1 game = GameDriver.StartLevel(1);
            CreatureHero hero = Game1.hero;
            game.Frames(30);

            game.Press(Keys.A);
            TemplatePie pie = Assert.Single(TemplateCreature.Pies, p => p.Parent == hero);
            Vector2 before = pie.Center;
            game.Frame();
            Assert.NotEqual(before, pie.Center);
            game.Press(Keys.A);
            game.Press(Keys.A);
            game.Press(Keys.A);
            Assert.Equal(3, TemplateCreature.Pies.Count(p => p.Parent == hero && !p.IsDead));

            game.Frames(100);
            hero.ammoHandler.AddAmmo(AmmoHandler.CurrentPieType.Three, 1);
            hero.ammoHandler.AddAmmo(AmmoHandler.CurrentPieType.HeatSeeking, 1);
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
            Assert.Equal(AmmoHandler.CurrentPieType.Standard, hero.ammoHandler.currentPie);
        }
    }
}
