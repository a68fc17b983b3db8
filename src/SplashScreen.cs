/*
 * Runs the title menu as a small state machine over selectOption, driven once per frame by
 * UpdateSplash. The right thumbstick's Y axis moves a pie cursor between three rows: start game at
 * y 32, level select at y 27 and instructions at y 22.5. On the level select row, the stick's X
 * axis cycles the level number shown. UpdateSplash returns the current level every frame so the
 * caller can start that level. X or Start opens and closes the instruction screen by swapping the
 * world background and hiding or showing the cursor and level number.
 */
using XNACS1Lib;
using Microsoft.Xna.Framework;

namespace HiccupsLatest
{
    public class SplashScreen
    {
        private int NUMBER_OF_LEVELS = 4;
        private int changePicWait;
        public XNACS1Rectangle levelNum;
        private int curLevel;
        public enum SelectOption
        {
            InSplash_LevelSelect,
            InSplash_ViewInstructions,
            InInstructions,
            InSplash_StartGame,
        }
        public SelectOption selectOption;
        private XNACS1Rectangle cursor;
        /// <summary>
        /// True once the stick's Y axis is back at exactly zero; each menu move clears it, so one
        /// push moves the cursor one row.
        /// </summary>
        private bool buttonReleased = true;

        public SplashScreen()
        {
            XNACS1Base.World.SetBackgroundTexture("Backgrounds/SplashBackground");
            levelNum = new XNACS1Rectangle(new Vector2(61.0f, 27.0f), 3.0f, 3.0f);
            levelNum.Texture = "Numbers/numberOne";
            
            changePicWait = 0;
            curLevel = 1;

            selectOption = SelectOption.InSplash_StartGame;

            cursor = new XNACS1Rectangle(new Vector2(35f, 32f), 5.0f, 3.0f);
            cursor.Texture = "Pies/PieStandard";
            // Keeps the cursor drawn above the other rectangles.
            cursor.TopOfAutoDrawSet();
        }

        public int UpdateSplash()
        {
            // reset buttonReleased every Update
            if (XNACS1Base.GamePad.ThumbSticks.Right.Y == 0)
                buttonReleased = true;

            // Stick moves need a push past 0.1 either way, with a release in between.
            switch (selectOption)
            {
                // Level select row: up goes to start game, down goes to instructions, and the
                // stick's X axis changes the level.
                case SelectOption.InSplash_LevelSelect:
                    UpdateLevelNumber();
                    // BUTTON CHECK
                    // Check for up:
                    if (buttonReleased && XNACS1Base.GamePad.ThumbSticks.Right.Y > 0.1f)
                    {
                        selectOption = SelectOption.InSplash_StartGame;
                        cursor.Center = new Vector2(35f, 32f);
                        buttonReleased = false;
                    }
                    // Check for down:
                    else if (buttonReleased && XNACS1Base.GamePad.ThumbSticks.Right.Y < -0.1f)
                    {
                        selectOption = SelectOption.InSplash_ViewInstructions;
                        cursor.Center = new Vector2(35f, 22.5f);
                        buttonReleased = false;
                    }
                    break;
                // Instructions row: up goes back to level select; X or Start enters the
                // instruction screen and hides the cursor and level number.
                case SelectOption.InSplash_ViewInstructions:
                    // Check for up:
                    if (buttonReleased && XNACS1Base.GamePad.ThumbSticks.Right.Y > 0.1f)
                    {
                        selectOption = SelectOption.InSplash_LevelSelect;
                        cursor.Center = new Vector2(35f, 27f);
                        buttonReleased = false;
                    }
                    // Check for start/A:
                    else if (XNACS1Base.GamePad.ButtonXClicked() || XNACS1Base.GamePad.ButtonStartClicked())
                    {
                        selectOption = SelectOption.InInstructions;
                        cursor.RemoveFromAutoDrawSet();
                        levelNum.RemoveFromAutoDrawSet();
                        XNACS1Base.World.SetBackgroundTexture("Backgrounds/InstructionScreen");
                    }
                    break;
                // Inside instructions, X or Start returns to the menu with the cursor on start
                // game, not on the instructions row it came from.
                case SelectOption.InInstructions:
                    if (XNACS1Base.GamePad.ButtonXClicked() || XNACS1Base.GamePad.ButtonStartClicked())
                    {
                        selectOption = SelectOption.InSplash_StartGame;
                        cursor.Center = new Vector2(35f, 32f);
                        cursor.AddToAutoDrawSet();
                        levelNum.AddToAutoDrawSet();
                        XNACS1Base.World.SetBackgroundTexture("Backgrounds/SplashBackground");
                    }
                    break;
                case SelectOption.InSplash_StartGame:
                    // Check for down (no start/A because it has default action)
                    if (buttonReleased && XNACS1Base.GamePad.ThumbSticks.Right.Y < -0.1f)
                    {
                        selectOption = SelectOption.InSplash_LevelSelect;
                        cursor.Center = new Vector2(35f, 27f);
                        buttonReleased = false;
                    }
                    break;
            }
            // Returned on every call, whatever the state.
            return curLevel;
        }

        /// <summary>
        /// Steps curLevel by one, wrapping within 1 to NUMBER_OF_LEVELS, and swaps the number
        /// texture to match. changePicWait grows on each call and a step needs it above 5, so a
        /// held stick moves at most one level every six calls. Holding right from 4 gives 1, then 2
        /// six calls later. The counter only advances while the level select row is active.
        /// </summary>
        private void UpdateLevelNumber()
        {
            changePicWait++;
            float thumbRight = XNACS1Base.GamePad.ThumbSticks.Right.X;
            if (thumbRight != 0 && changePicWait > 5)
            {
                if (changePicWait > 5)
                    changePicWait = 0;
                if (thumbRight > 0) //RIGHT
                {
                    curLevel++;
                    if (curLevel > NUMBER_OF_LEVELS)
                        curLevel = 1;
                }
                else //LEFT
                {
                    curLevel--;
                    if (curLevel < 1)
                        curLevel = NUMBER_OF_LEVELS;
                }
                switch (curLevel)
                {
                    case 0:
                    case 1:
                        levelNum.Texture = "Numbers/numberOne";
                        break;
                    case 2:
                        levelNum.Texture = "Numbers/numberTwo";
                        break;
                    case 3:
                        levelNum.Texture = "Numbers/numberThree";
                        break;
                    case 4:
                        levelNum.Texture = "Numbers/numberFour";
                        break;
                }
            }
        }
    }
}
