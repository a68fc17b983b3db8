// Stand-in for the XNACS1Lib game library, written from this game's calls, over MonoGame.
// Sound is a stand-in too: there are no sound files and no audio device, so cues are printed.

#region Using Statements
using System;
using System.Collections.Generic;
using System.IO;
using FontStashSharp;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using PadButtons = Microsoft.Xna.Framework.Input.Buttons;
#endregion

namespace XNACS1Lib
{
    /// <summary>
    /// The game's base: an 800x600 window onto a world whose lower left corner is WorldMin and
    /// whose width is WorldDimension.X, Y up. The game overrides InitializeWorld and UpdateWorld.
    /// </summary>
    public abstract class XNACS1Base : Game
    {
        private const int WINDOW_WIDTH = 800;
        private const int WINDOW_HEIGHT = 600;
        private const string FONT_FILE = "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf";

        private static readonly Random random = new Random();
        // Every texture name is looked up once; a name whose image is missing is kept as null.
        private readonly Dictionary<string, Texture2D> textures = new Dictionary<string, Texture2D>();

        private SpriteBatch spriteBatch;
        private Texture2D pixel;
        private Texture2D disc;
        private SpriteFontBase font;

        public XNACS1Base()
        {
            GraphicsDeviceManager graphics = new GraphicsDeviceManager(this);
            graphics.PreferredBackBufferWidth = WINDOW_WIDTH;
            graphics.PreferredBackBufferHeight = WINDOW_HEIGHT;
        }

        protected abstract void InitializeWorld();
        protected abstract void UpdateWorld();

        #region Game overrides
        protected override void Initialize()
        {
            base.Initialize();
            World.SetWorldCoordinate(Vector2.Zero, 100);
            InitializeWorld();
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);
            pixel = new Texture2D(GraphicsDevice, 1, 1);
            pixel.SetData(new[] { Color.White });

            // A white disc stands for every circle whose image is missing.
            const int size = 64;
            Color[] data = new Color[size * size];
            for (int i = 0; i < data.Length; i++)
            {
                Vector2 offset = new Vector2(i % size + 0.5f, i / size + 0.5f) - new Vector2(size / 2f);
                data[i] = offset.Length() <= size / 2f ? Color.White : Color.Transparent;
            }
            disc = new Texture2D(GraphicsDevice, size, size);
            disc.SetData(data);

            if (File.Exists(FONT_FILE))
            {
                FontSystem fonts = new FontSystem();
                fonts.AddFont(File.ReadAllBytes(FONT_FILE));
                font = fonts.GetFont(20);
            }
        }

        protected override void Update(GameTime gameTime)
        {
            UpdateFrame(Microsoft.Xna.Framework.Input.GamePad.GetState(PlayerIndex.One), Keyboard.GetState());
            base.Update(gameTime);
        }

        /// <summary>
        /// One frame of the world: reads this frame's input, runs UpdateWorld, then moves every
        /// travelling primitive of the auto draw set by its velocity.
        /// </summary>
        public void UpdateFrame(GamePadState pad, KeyboardState keys)
        {
            GamePad.Read(pad, keys);
            UpdateWorld();
            foreach (XNACS1Primitive primitive in XNACS1Primitive.AutoDrawSet)
            {
                if (primitive.ShouldTravel)
                    primitive.Center += primitive.Velocity;
            }
        }

        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.CornflowerBlue);
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);

            Texture2D background = LoadTexture(World.BackgroundTexture);
            if (background != null)
                spriteBatch.Draw(background, new Rectangle(0, 0, WINDOW_WIDTH, WINDOW_HEIGHT), Color.White);

            float scale = WINDOW_WIDTH / World.WorldDimension.X;
            foreach (XNACS1Primitive primitive in XNACS1Primitive.AutoDrawSet)
            {
                Vector2 position = new Vector2(primitive.CenterX - World.WorldMin.X,
                    World.WorldMin.Y + World.WorldDimension.Y - primitive.CenterY) * scale;
                Vector2 size = new Vector2(primitive.Width, primitive.Height) * scale;
                float rotation = -MathHelper.ToRadians(primitive.RotateAngle);
                Texture2D image = LoadTexture(primitive.Texture);
                if (image != null)
                {
                    DrawImage(image, position, size, rotation, Color.White);
                }
                else
                {
                    // Missing art draws as a blank placeholder: the plain shape in CenterColor,
                    // edged in OutsideColor.
                    image = primitive is XNACS1Circle ? disc : pixel;
                    DrawImage(image, position, size, rotation, primitive.OutsideColor);
                    DrawImage(image, position, size - new Vector2(2), rotation, primitive.CenterColor);
                }

                if (font != null && !string.IsNullOrEmpty(primitive.Label))
                    spriteBatch.DrawString(font, primitive.Label, position - font.MeasureString(primitive.Label) / 2f, Color.Black);
            }

            spriteBatch.End();
            base.Draw(gameTime);
        }
        #endregion

        private void DrawImage(Texture2D image, Vector2 position, Vector2 size, float rotation, Color color)
        {
            Vector2 imageSize = new Vector2(image.Width, image.Height);
            spriteBatch.Draw(image, position, null, color, rotation, imageSize / 2f, size / imageSize, SpriteEffects.None, 0f);
        }

        /// <summary>
        /// Loads Content/NAME.png beside the program the first time a name is asked for; null
        /// where the name is empty or the image is missing.
        /// </summary>
        private Texture2D LoadTexture(string name)
        {
            if (string.IsNullOrEmpty(name))
                return null;
            if (!textures.TryGetValue(name, out Texture2D texture))
            {
                string file = Path.Combine(AppContext.BaseDirectory, "Content", name.Replace('\\', '/') + ".png");
                texture = File.Exists(file) ? Texture2D.FromFile(GraphicsDevice, file) : null;
                textures[name] = texture;
            }
            return texture;
        }

        #region Sound and random numbers
        public static void PlayACue(string cueName)
        {
            Console.WriteLine("cue: " + cueName);
        }

        public static void PlayBackgroundAudio(string audioName, float volume)
        {
            Console.WriteLine("background audio: " + audioName + " at volume " + volume);
        }

        public static float RandomFloat(float min, float max)
        {
            return min + (float)random.NextDouble() * (max - min);
        }
        #endregion

        /// <summary>
        /// The visible part of the world; its height keeps the window's shape.
        /// </summary>
        public static class World
        {
            public static Vector2 WorldMin { get; private set; }
            public static Vector2 WorldDimension { get; private set; } = new Vector2(100, 75);
            internal static string BackgroundTexture { get; private set; } = "";

            public static void SetWorldCoordinate(Vector2 min, float width)
            {
                WorldMin = min;
                WorldDimension = new Vector2(width, width * WINDOW_HEIGHT / WINDOW_WIDTH);
            }

            public static void SetBackgroundTexture(string texture)
            {
                BackgroundTexture = texture;
            }

            public static void RemoveAllFromDrawSet()
            {
                XNACS1Primitive.AutoDrawSet.Clear();
            }
        }

        /// <summary>
        /// The first pad, read once a frame together with the keyboard, which stands in for it:
        /// arrows = right thumbstick, A / X / Y = buttons, Enter = Start, Escape = Back,
        /// Q / E = left / right trigger.
        /// </summary>
        public static class GamePad
        {
            private static readonly PadButtons[] buttons = { PadButtons.A, PadButtons.X, PadButtons.Y, PadButtons.Start, PadButtons.Back };
            private static readonly Keys[] buttonKeys = { Keys.A, Keys.X, Keys.Y, Keys.Enter, Keys.Escape };
            private static PadButtons previous;
            private static PadButtons current;

            public static GamePadThumbSticks ThumbSticks { get; private set; }
            public static GamePadTriggers Triggers { get; private set; }
            public static GamePadButtons Buttons { get { return new GamePadButtons(current); } }

            /// <summary>
            /// Takes this frame's state; a button counts as clicked only in the frame it goes down.
            /// </summary>
            public static void Read(GamePadState pad, KeyboardState keys)
            {
                Vector2 stick = pad.ThumbSticks.Right;
                if (keys.IsKeyDown(Keys.Left) != keys.IsKeyDown(Keys.Right))
                    stick.X = keys.IsKeyDown(Keys.Right) ? 1 : -1;
                if (keys.IsKeyDown(Keys.Down) != keys.IsKeyDown(Keys.Up))
                    stick.Y = keys.IsKeyDown(Keys.Up) ? 1 : -1;
                ThumbSticks = new GamePadThumbSticks(pad.ThumbSticks.Left, stick);
                Triggers = new GamePadTriggers(keys.IsKeyDown(Keys.Q) ? 1 : pad.Triggers.Left,
                    keys.IsKeyDown(Keys.E) ? 1 : pad.Triggers.Right);

                previous = current;
                current = 0;
                for (int i = 0; i < buttons.Length; i++)
                {
                    if (pad.IsButtonDown(buttons[i]) || keys.IsKeyDown(buttonKeys[i]))
                        current |= buttons[i];
                }
            }

            private static bool Clicked(PadButtons button)
            {
                return (current & button) != 0 && (previous & button) == 0;
            }

            public static bool ButtonAClicked() { return Clicked(PadButtons.A); }
            public static bool ButtonBackClicked() { return Clicked(PadButtons.Back); }
            public static bool ButtonStartClicked() { return Clicked(PadButtons.Start); }
            public static bool ButtonXClicked() { return Clicked(PadButtons.X); }
            public static bool ButtonYClicked() { return Clicked(PadButtons.Y); }
        }
    }
}
