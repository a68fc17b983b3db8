using System;
using System.IO;
using System.Reflection;
using Microsoft.Xna.Framework.Input;
using Xunit;

// Each game opens an SDL window, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HiccupsLatest.Tests
{
    /// <summary>
    /// Runs Game1 as the program does: the first frame through MonoGame (Initialize, then one
    /// Update and Draw), the later ones through the base's per-frame update with the keys given.
    /// </summary>
    public static class GameDriver
    {
        public static Game1 Start()
        {
            Game1 game = new Game1();
            game.RunOneFrame();
            return game;
        }

        public static void Frame(this Game1 game, params Keys[] keys)
        {
            game.UpdateFrame(new GamePadState(), new KeyboardState(keys));
        }

        public static void Frames(this Game1 game, int count, params Keys[] keys)
        {
            for (int i = 0; i < count; i++)
                game.Frame(keys);
        }

        /// <summary>
        /// A press: one frame with the keys down, then one with them up.
        /// </summary>
        public static void Press(this Game1 game, params Keys[] keys)
        {
            game.Frame(keys);
            game.Frame();
        }

        /// <summary>
        /// From the menu: picks the level on Level Select and shows its intro card.
        /// </summary>
        public static void ShowIntro(this Game1 game, int level)
        {
            game.Press(Keys.Down);
            for (int i = 1; i < level; i++)
            {
                game.Frames(6);
                game.Press(Keys.Right);
            }
            game.Press(Keys.Up);
            game.Press(Keys.Enter);
        }

        /// <summary>
        /// Shows the level's intro and builds the level; the last frame is the one that loads it.
        /// </summary>
        public static void EnterLevel(this Game1 game, int level)
        {
            game.ShowIntro(level);
            game.Frame(Keys.Enter);
        }

        public static Game1 StartLevel(int level)
        {
            Game1 game = Start();
            game.EnterLevel(level);
            return game;
        }

        /// <summary>
        /// Reads a field that nothing public shows.
        /// </summary>
        public static T Get<T>(this object target, string name)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (field != null)
                    return (T)field.GetValue(target);
            }
            throw new MissingFieldException(name);
        }

        public static StringWriter CaptureOutput()
        {
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            return output;
        }
    }
}
