/*
 * Pins down the game's rules with xUnit tests that build heroes, clowns, walls, pies and screens
 * directly, drive their Update methods frame by frame, and assert on their public state. Pies from
 * every thrower go into the static TemplateCreature.Pies list, so tests that count or index pies
 * clear it first. Game1.hero, Game1.nearestEnemyTC and the XNACS1Base.GamePad input are static
 * too; tests set them before the Update calls that use them. Keyboard input is simulated by
 * calling GamePad.Read with a built KeyboardState before each frame's Update.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using XNACS1Lib;
using Xunit;

namespace HiccupsLatest.Tests
{
    /// <summary>
    /// The rules that the jobs rest on, part by part.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// Throw origin offset and aim direction passed to every AmmoHandler.Update call in this
        /// class, so each throw starts from the same place.
        /// </summary>
        private static readonly Vector2 offset = new Vector2(3, 3);
        private static readonly Vector2 direction = new Vector2(0.3f, 0.65f);

        /// <summary>
        /// Clears the shared pie list before building the hero, so index and Skip lookups in the
        /// caller see only its own pies; the hero comes back through out for tests that need him.
        /// </summary>
        private static AmmoHandler Ammo(out CreatureHero hero)
        {
            TemplateCreature.Pies.Clear();
            hero = new CreatureHero(Vector2.Zero);
            return hero.ammoHandler;
        }

        #region AmmoHandler
        [Fact]
        public void EachPieTypeStopsAtItsOnScreenLimit()
        {
            AmmoHandler ammo = Ammo(out _);
            // Caps indexed by enum value, so type 0 stops at 3 pies on screen, type 1 at 6, and so
            // on. Ten Updates outrun every cap, so the count ends at the cap.
            int[] limits = { 3, 6, 2, 1, 4 };
            for (int type = 0; type < limits.Length; type++)
            {
                // 100 ammo is more than ten throws can use, so only the on-screen cap can stop
                // throwing.
                ammo.AddAmmo((AmmoHandler.CurrentPieType)type, 100);
                ammo.SetCurrentPieType((AmmoHandler.CurrentPieType)type);
                // No pie dies in this test, so the previous type's pies would still count against
                // this type's cap without this reset.
                ammo.currentPiesOnScreen = 0;
                for (int i = 0; i < 10; i++)
                    ammo.Update(offset, direction);
                Assert.Equal(limits[type], ammo.currentPiesOnScreen);
            }
        }

        [Fact]
        public void AThrowTakesOneAmmoAndTheLastFallsBackToStandard()
        {
            AmmoHandler ammo = Ammo(out _);
            // Two Rotating pies: the first throw leaves 1 and keeps the type; the second leaves 0
            // and the handler drops back to Standard.
            ammo.AddAmmo(AmmoHandler.CurrentPieType.Rotating, 2);
            ammo.SetCurrentPieType(AmmoHandler.CurrentPieType.Rotating);
            ammo.Update(offset, direction);
            Assert.Equal(1, ammo.GetCurrentAmmo());
            Assert.Equal(AmmoHandler.CurrentPieType.Rotating, ammo.currentPie);
            ammo.Update(offset, direction);
            Assert.Equal(0, ammo.currentPieAmmo[(int)AmmoHandler.CurrentPieType.Rotating]);
            Assert.Equal(AmmoHandler.CurrentPieType.Standard, ammo.currentPie);

            // Clears the count left by the Rotating throws so the on-screen cap cannot block the
            // Standard throw.
            ammo.currentPiesOnScreen = 0;
            ammo.Update(offset, direction);
            // 10000 is still expected after a Standard throw, so Standard ammo is not used up by
            // throwing.
            Assert.Equal(10000, ammo.GetCurrentAmmo());
        }

        [Fact]
        public void TogglesFindTheNextTypeWithAmmoEitherWay()
        {
            AmmoHandler ammo = Ammo(out _);
            // With only Standard stocked, neither toggle direction finds another type, so the
            // selection stays put.
            ammo.PieToggleLeft();
            Assert.Equal(AmmoHandler.CurrentPieType.Standard, ammo.currentPie);
            ammo.PieToggleRight();
            Assert.Equal(AmmoHandler.CurrentPieType.Standard, ammo.currentPie);

            // One pie each of Three and Exploding gives the toggles two types to cycle through
            // alongside Standard.
            ammo.AddAmmo(AmmoHandler.CurrentPieType.Three, 1);
            ammo.AddAmmo(AmmoHandler.CurrentPieType.Exploding, 1);
            ammo.PieToggleLeft();
            Assert.Equal(AmmoHandler.CurrentPieType.Exploding, ammo.currentPie);
            ammo.PieToggleLeft();
            Assert.Equal(AmmoHandler.CurrentPieType.Three, ammo.currentPie);
            ammo.PieToggleRight();
            Assert.Equal(AmmoHandler.CurrentPieType.Exploding, ammo.currentPie);
            // From a special type rightward, Standard comes round before the types after it.
            ammo.PieToggleRight();
            Assert.Equal(AmmoHandler.CurrentPieType.Standard, ammo.currentPie);
            ammo.PieToggleRight();
            Assert.Equal(AmmoHandler.CurrentPieType.Three, ammo.currentPie);
        }

        [Fact]
        public void ResetKeepsTheAmmo()
        {
            AmmoHandler ammo = Ammo(out _);
            ammo.AddAmmo(AmmoHandler.CurrentPieType.HeatSeeking, 7);
            ammo.SetCurrentPieType(AmmoHandler.CurrentPieType.HeatSeeking);
            // Reset must put the type back to Standard and clear the on-screen count, while the
            // HeatSeeking stock of 7 survives.
            ammo.currentPiesOnScreen = 2;
            ammo.Reset();
            Assert.Equal(AmmoHandler.CurrentPieType.Standard, ammo.currentPie);
            Assert.Equal(0, ammo.currentPiesOnScreen);
            Assert.Equal(7, ammo.currentPieAmmo[(int)AmmoHandler.CurrentPieType.HeatSeeking]);
        }
        #endregion

        #region TemplateObject.CalculateCorners
        /// <summary>
        /// Corners come from trigonometry, so they are compared to three decimal places rather than
        /// exactly.
        /// </summary>
        private static void AssertNear(Vector2 expected, Vector2 actual)
        {
            Assert.Equal(expected.X, actual.X, 3);
            Assert.Equal(expected.Y, actual.Y, 3);
        }

        [Fact]
        public void CornersOfAnUnrotatedBoxAreItsUpperCornersAndEdgeMidpoints()
        {
            // Center (10, 20), width 8, height 4, no rotation: the top edge is at y = 22 and the
            // half-width is 4, so Left is (6, 22), Right (14, 22), Top the top midpoint (10, 22)
            // and Bottom the bottom midpoint (10, 18).
            ObjectWallStatic wall = new ObjectWallStatic(new Vector2(10, 20), 8, 4, 0);
            AssertNear(new Vector2(6, 22), wall.Left);
            AssertNear(new Vector2(14, 22), wall.Right);
            AssertNear(new Vector2(10, 22), wall.Top);
            AssertNear(new Vector2(10, 18), wall.Bottom);
        }

        [Fact]
        public void CornersOfABoxAt90DegreesSwapItsWidthAndHeight()
        {
            // At 90 degrees the half-extents 4 and 2 trade axes: Left and Right move to x = -2 and
            // 2 at y = 4, and Bottom drops to y = -4.
            ObjectWallStatic wall = new ObjectWallStatic(Vector2.Zero, 8, 4, 90);
            AssertNear(new Vector2(-2, 4), wall.Left);
            AssertNear(new Vector2(2, 4), wall.Right);
            AssertNear(new Vector2(0, 4), wall.Top);
            AssertNear(new Vector2(0, -4), wall.Bottom);
        }

        [Fact]
        public void CornersOfABoxAt45DegreesAreItsFourTips()
        {
            ObjectWallStatic wall = new ObjectWallStatic(Vector2.Zero, 4, 2, 45);
            // At 45 degrees the corner (2, 1) rotates to ((2 - 1)/√2, (2 + 1)/√2) = (0.5√2, 1.5√2)
            // = (b, a), which is Top; the corner (2, -1) rotates to (a, b), which is Right.
            float a = 1.5f * (float)System.Math.Sqrt(2), b = 0.5f * (float)System.Math.Sqrt(2);
            AssertNear(new Vector2(-a, -b), wall.Left);
            AssertNear(new Vector2(a, b), wall.Right);
            AssertNear(new Vector2(b, a), wall.Top);
            AssertNear(new Vector2(-b, -a), wall.Bottom);
        }
        #endregion

        #region CreatureHero.Reflect and CheckCollision
        /// <summary>
        /// Sets positionState directly, so CheckCollision sees the chosen state without simulating
        /// the frames that would lead to it.
        /// </summary>
        private static CreatureHero Hero(Vector2 center, CreatureHero.PositionState state)
        {
            CreatureHero hero = new CreatureHero(center);
            hero.positionState = state;
            return hero;
        }

        [Fact]
        public void LandingOnALevelWallGroundsTheHeroWithHisFeetOnItsTop()
        {
            // A 20 by 4 wall at the origin has its top face at y = 2, and the test expects the
            // hero's center to settle 3.75 above it, at 5.75, with x unchanged.
            ObjectWallStatic wall = new ObjectWallStatic(Vector2.Zero, 20, 4, 0);
            CreatureHero hero = Hero(new Vector2(3, 5.5f), CreatureHero.PositionState.Falling);
            hero.CheckCollision(wall);
            Assert.Equal(CreatureHero.RelativePosition.Above, hero.RelativeHeroPosition);
            Assert.Equal(CreatureHero.PositionState.Grounded, hero.positionState);
            Assert.Equal(2 + 3.75f, hero.CenterY, 3);
            Assert.Equal(3, hero.CenterX);
        }

        [Fact]
        public void ASideContactPushesTheHeroOutSideways()
        {
            // The wall spans x from -10 to 10. A hero overlapping it at x = -11 is expected at
            // -12.5, 2.5 clear of the edge, and a side contact leaves him Falling rather than
            // Grounded.
            ObjectWallStatic wall = new ObjectWallStatic(Vector2.Zero, 20, 4, 0);
            CreatureHero hero = Hero(new Vector2(-11, 0), CreatureHero.PositionState.Falling);
            hero.CheckCollision(wall);
            Assert.Equal(CreatureHero.RelativePosition.Left, hero.RelativeHeroPosition);
            Assert.Equal(-12.5f, hero.CenterX, 3);
            Assert.Equal(CreatureHero.PositionState.Falling, hero.positionState);

            hero = Hero(new Vector2(11, 0), CreatureHero.PositionState.Falling);
            hero.CheckCollision(wall);
            Assert.Equal(CreatureHero.RelativePosition.Right, hero.RelativeHeroPosition);
            Assert.Equal(12.5f, hero.CenterX, 3);
        }

        [Fact]
        public void HittingAWallFromBelowEndsTheJump()
        {
            ObjectWallStatic wall = new ObjectWallStatic(Vector2.Zero, 20, 4, 0);
            // Bottom face at y = -2: the hero is pushed down to -2 - 3.75 = -5.75 and switches
            // from JumpingUp to Falling. xScale, set to 1 here, is expected back at 2.5
            // afterwards.
            CreatureHero hero = Hero(new Vector2(0, -4), CreatureHero.PositionState.JumpingUp);
            hero.xScale = 1;
            hero.CheckCollision(wall);
            Assert.Equal(CreatureHero.RelativePosition.Below, hero.RelativeHeroPosition);
            Assert.Equal(-2 - 3.75f, hero.CenterY, 3);
            Assert.Equal(CreatureHero.PositionState.Falling, hero.positionState);
            Assert.Equal(2.5f, hero.xScale);
        }

        [Fact]
        public void OnASlopedWallTheHeroStandsWithHisLowerCornerOnTheSlope()
        {
            // A 40 by 4 wall tilted 20 degrees; the hero starts just above its center, so his
            // position is classed as AboveLeft and he lands on the slope rather than a level top.
            ObjectWallStatic wall = new ObjectWallStatic(Vector2.Zero, 40, 4, 20);
            CreatureHero hero = Hero(new Vector2(0, 4.5f), CreatureHero.PositionState.Falling);
            hero.CheckCollision(wall);
            Assert.Equal(CreatureHero.RelativePosition.AboveLeft, hero.RelativeHeroPosition);
            Assert.Equal(CreatureHero.PositionState.Grounded, hero.positionState);
            // The top face runs from Left to Top; the hero's right edge is at x = 2.5.
            float slopeY = wall.Left.Y + (wall.Top.Y - wall.Left.Y) * (2.5f - wall.Left.X) / (wall.Top.X - wall.Left.X);
            Assert.Equal(slopeY + 3.75f, hero.CenterY, 3);
        }

        [Fact]
        public void AGroundedHeroWalksOffTheEdgeAndFalls()
        {
            ObjectWallStatic wall = new ObjectWallStatic(Vector2.Zero, 20, 4, 0);
            // At x = 11 the hero's center is past the wall's right end at 10, but with a
            // half-width of 2.5 his left edge at 8.5 still rests on the top at y = 2 + 3.75. The
            // first CheckCollision records that contact before the frames run.
            CreatureHero hero = Hero(new Vector2(11, 5.75f), CreatureHero.PositionState.Grounded);
            hero.CheckCollision(wall);
            // Holding Right for the Update calls below: one frame moves him 1.7 to x = 12.7, which
            // puts his left edge at 10.2, off the wall. He stays Grounded for that frame and is
            // Falling after the next.
            XNACS1Base.GamePad.Read(new GamePadState(), new KeyboardState(Keys.Right));
            hero.Update();
            Assert.Equal(12.7f, hero.CenterX, 3);
            Assert.Equal(CreatureHero.PositionState.Grounded, hero.positionState);
            hero.Update();
            Assert.Equal(CreatureHero.PositionState.Falling, hero.positionState);
        }
        #endregion

        #region TemplateCreature waypoints
        [Fact]
        public void AWaypointLegTakes40FramesAndThePathReversesAtItsEnd()
        {
            // The hero is placed far from the clown; the test expects plain waypoint movement
            // here.
            CreatureHero farHero = new CreatureHero(new Vector2(1000, 1000));
            TemplateCreature clown = new CreatureClownWeak(Vector2.Zero, 0, 0);
            clown.Waypoints.Add(Vector2.Zero);
            clown.Waypoints.Add(new Vector2(40, 20));
            // The leg from (0, 0) to (40, 20) divided over 40 frames gives a step of (1, 0.5) per
            // Update.
            clown.nextWaypoint();
            AssertNear(new Vector2(1, 0.5f), clown.WaypointDirection);

            for (int i = 0; i < 40; i++)
                clown.Update(farHero);
            AssertNear(new Vector2(40, 20), clown.Center);
            // Reversed, the path restarts at the end just reached, so the clown waits a leg there.
            Assert.Equal(new Vector2(40, 20), clown.Waypoints[0]);
            // The first leg after reversal runs from (40, 20) to (40, 20), so its step is zero. Of
            // the next 80 frames, 40 are spent waiting and 40 walking back to the origin.
            AssertNear(Vector2.Zero, clown.WaypointDirection);
            for (int i = 0; i < 80; i++)
                clown.Update(farHero);
            AssertNear(Vector2.Zero, clown.Center);
        }
        #endregion

        #region TemplatePie and TemplateCreature.Hit
        [Fact]
        public void APieSparesItsThrowerHurtsOthersAndDiesOnce()
        {
            TemplateCreature.Pies.Clear();
            // The normal clown throws both pies, so both carry it as their thrower. The weak clown
            // stands 5 units away as the other target.
            TemplateCreature thrower = new CreatureClownNormal(Vector2.Zero, 0, 0);
            TemplateCreature other = new CreatureClownWeak(new Vector2(5, 0), 0, 0);
            thrower.ThrowPie();
            thrower.ThrowPie();
            TemplatePie pie = TemplateCreature.Pies[0];

            // Hitting its own thrower does nothing: the thrower keeps 3 hit points and the pie
            // stays alive.
            pie.Damage(thrower);
            Assert.Equal(3, thrower.HitPoints);
            Assert.False(pie.IsDead);

            // Hitting another creature costs it hit points, kills the pie, removes it from drawing
            // and lowers the thrower's PieCount from 2 to 1. A second Death must not lower it
            // again.
            pie.Damage(other);
            Assert.Equal(1, other.HitPoints);
            Assert.True(pie.IsDead);
            Assert.False(pie.IsInAutoDrawSet());
            Assert.Equal(1, thrower.PieCount);
            pie.Death();
            Assert.Equal(1, thrower.PieCount);

            // The second pie takes the weak clown's last hit point, so it dies and leaves the
            // auto-draw set.
            TemplateCreature.Pies[1].Damage(other);
            Assert.True(other.IsDead);
            Assert.False(other.IsInAutoDrawSet());
        }

        [Fact]
        public void AJumpingClownThrowsTowardTheHeroOnEitherSide()
        {
            TemplateCreature.Pies.Clear();
            TemplateCreature clown = new CreatureClownJumping(Vector2.Zero, 0, 0);
            // The same clown is tested with the hero first 20 units to its right, then 20 to its
            // left. Seven frames each are enough for a throw, and the newest pie's horizontal
            // velocity must have the sign of the hero's side.
            foreach (float side in new[] { 1f, -1f })
            {
                Game1.hero = new CreatureHero(new Vector2(20 * side, 0));
                for (int i = 0; i < 7; i++)
                    clown.Update(Game1.hero);
                Assert.Equal(side, System.Math.Sign(TemplateCreature.Pies.Last().Velocity.X));
            }
        }

        [Fact]
        public void HeroPiesGiveTheirSlotBackOnce()
        {
            AmmoHandler ammo = Ammo(out _);
            for (int type = 0; type < 5; type++)
            {
                ammo.AddAmmo((AmmoHandler.CurrentPieType)type, 10);
                ammo.SetCurrentPieType((AmmoHandler.CurrentPieType)type);
                ammo.currentPiesOnScreen = 0;
                int before = TemplateCreature.Pies.Count;
                ammo.Update(offset, direction);
                // Skip(before) isolates this throw's pies. PieParticle entries are left out, and
                // only the pies that remain are killed.
                TemplatePie[] thrown = TemplateCreature.Pies.Skip(before).Where(p => !(p is PieParticle)).ToArray();
                foreach (TemplatePie pie in thrown)
                {
                    // Killing each pie twice must still bring the on-screen count back to exactly
                    // 0, so a pie returns its slot only once.
                    pie.Death();
                    pie.Death();
                }
                Assert.Equal(0, ammo.currentPiesOnScreen);
            }
        }

        [Fact]
        public void TheHeroIsHurtOnceWhileHeFlashes()
        {
            CreatureHero hero = new CreatureHero(Vector2.Zero);
            hero.HitPoints = 5;
            // The second hit lands while the hero is still flashing from the first, so only one
            // point is lost: 5 becomes 4.
            hero.Hit(1);
            hero.Hit(1);
            Assert.Equal(4, hero.HitPoints);
        }

        [Fact]
        public void AnExplodingPieBurstsIntoItsParticles()
        {
            Ammo(out CreatureHero hero).SetCurrentPieType(AmmoHandler.CurrentPieType.Exploding);
            hero.ammoHandler.AddAmmo(AmmoHandler.CurrentPieType.Exploding, 1);
            hero.ammoHandler.Update(offset, direction);
            PieExplode pie = TemplateCreature.Pies.OfType<PieExplode>().Single();
            PieParticle particle = (PieParticle)pie.PieParticles[0];
            // Before the pie bursts, an updated particle stays at (-400, -400).
            particle.Update();
            Assert.Equal(new Vector2(-400, -400), particle.Center);

            // Death must activate every particle, place each at the pie's center, and give it a
            // speed between 2 and 2.5 so it travels outward.
            pie.Death();
            Assert.All(pie.PieParticles, p => Assert.True(((PieParticle)p).isActive));
            Assert.Equal(pie.Center, particle.Center);
            Assert.True(particle.ShouldTravel);
            Assert.InRange(particle.Speed, 2f, 2.5f);
        }

        [Fact]
        public void AHeatSeekingPieTurnsTowardTheNearestEnemyAndUpWithoutOne()
        {
            Ammo(out CreatureHero hero).SetCurrentPieType(AmmoHandler.CurrentPieType.HeatSeeking);
            hero.ammoHandler.AddAmmo(AmmoHandler.CurrentPieType.HeatSeeking, 2);
            // The enemy is 30 units below when the first pie is thrown and cleared before the
            // second throw. The first pie still turns down after the clear, so it keeps the target
            // it had when thrown; the second, with no target, turns up.
            Game1.nearestEnemyTC = new CreatureClownWeak(new Vector2(3, -30), 0, 0);
            hero.ammoHandler.Update(offset, direction);
            Game1.nearestEnemyTC = null;
            hero.ammoHandler.Update(offset, direction);
            PieHeatSeeking[] pies = TemplateCreature.Pies.OfType<PieHeatSeeking>().ToArray();
            for (int i = 0; i < 50; i++)
            {
                pies[0].Update();
                pies[1].Update();
            }
            Assert.True(pies[0].RotateAngle < 0);
            Assert.True(pies[0].VelocityDirection.Y < -0.9f);
            Assert.True(pies[1].RotateAngle > 0);
            Assert.True(pies[1].VelocityDirection.Y > 0.9f);
        }
        #endregion

        #region ObjectPowerup
        [Fact]
        public void EachPowerupGrantsItsEffectOnce()
        {
            CreatureHero hero = new CreatureHero(Vector2.Zero);
            // Each powerup is updated twice at the hero's position. Getting the expected totals
            // proves the second Update grants nothing again.
            foreach (ObjectPowerup.PowerupType type in System.Enum.GetValues<ObjectPowerup.PowerupType>())
            {
                ObjectPowerup powerup = new ObjectPowerup(Vector2.Zero, type);
                powerup.Update(hero);
                powerup.Update(hero);
            }
            // Ammo totals follow enum order, with Standard at 10000. HeatSeeking ends up selected
            // after all the powerups have run.
            Assert.Equal(new[] { 10000, 10, 10, 5, 15 }, hero.ammoHandler.currentPieAmmo);
            Assert.Equal(AmmoHandler.CurrentPieType.HeatSeeking, hero.ammoHandler.currentPie);
            Assert.Equal(2, hero.HitPoints);
            Assert.Equal(4, hero.Lives);

            // A powerup 12 units above the hero does not reach him, so his lives stay at 4.
            ObjectPowerup apart = new ObjectPowerup(new Vector2(0, 12), ObjectPowerup.PowerupType.ExtraLife);
            apart.Update(hero);
            Assert.Equal(4, hero.Lives);
        }
        #endregion

        #region Game1 scoring
        [Fact]
        public void TheWinLatchFiresOnceAndHoldsUntilStart()
        {
            // Console output is captured so the test can count how many lines report level
            // completion.
            var output = GameDriver.CaptureOutput();
            using Game1 game = GameDriver.StartLevel(1);
            // A hit of 100 on every enemy clears level 1 at once. The 30 frames that follow check
            // that the completion message is printed only once, and that the game neither moves to
            // level 2 nor returns to the level intro.
            foreach (TemplateCreature enemy in Game1.EnemyList)
                enemy.Hit(100);
            game.Frames(30);
            Assert.Single(output.ToString().Split('\n'), line => line.Contains("levelcomplete"));
            Assert.False(game.Get<bool>("InLevelIntro"));
            Assert.Equal(1, game.Get<int>("CurrentLevel"));
        }
        #endregion

        #region SplashScreen
        /// <summary>
        /// Each frame reads the given key as the whole keyboard state, then runs one splash update.
        /// Keys.None frames let the stick rest between moves.
        /// </summary>
        private static void Stick(SplashScreen splash, Keys key, int frames = 1)
        {
            for (int i = 0; i < frames; i++)
            {
                XNACS1Base.GamePad.Read(new GamePadState(), new KeyboardState(key));
                splash.UpdateSplash();
            }
        }

        [Fact]
        public void TheLevelWrapsBothWaysAndARestingStickChangesNothing()
        {
            SplashScreen splash = new SplashScreen();
            // Down moves the selection onto level select. The resting frames between moves keep
            // each Left or Right press counted as a single step.
            Stick(splash, Keys.Down);
            Stick(splash, Keys.None, 6);
            // Left from level one wraps round to four, and Right from four wraps back to one.
            Stick(splash, Keys.Left);
            Assert.Equal("Numbers/numberFour", splash.levelNum.Texture);
            Stick(splash, Keys.None, 6);
            Stick(splash, Keys.Right);
            Assert.Equal("Numbers/numberOne", splash.levelNum.Texture);

            // Twenty idle frames must change neither the selected option nor the level shown.
            Stick(splash, Keys.None, 20);
            Assert.Equal(SplashScreen.SelectOption.InSplash_LevelSelect, splash.selectOption);
            Assert.Equal("Numbers/numberOne", splash.levelNum.Texture);
            // With no key held, UpdateSplash is expected to return 1, the level currently shown.
            XNACS1Base.GamePad.Read(new GamePadState(), new KeyboardState());
            Assert.Equal(1, splash.UpdateSplash());
        }
        #endregion
    }
}
