using System;
using System.Linq;
using XNACS1Lib;
using Microsoft.Xna.Framework;

namespace HiccupsLatest
{
    public class CreatureHero : TemplateCreature
    {
        public enum WalkingState
        {
            Left,
            Right,
            Resting
        };
        public enum PositionState
        {
            Grounded,
            JumpingUp,
            Falling
        };

        public enum RelativePosition
        {
            UnknownStatus,
            BelowLeft,
            Below,
            BelowRight,
            Left,
            Inside,
            Right,
            AboveLeft,
            Above,
            AboveRight
        };

        //Constants for determining x speed while walking vs ducking
        private const float WALKSLOW = 0.9f;
        private const float WALKFAST = 1.7f;

        //Exposed to outside classes
        public TemplateObject CurrentCollidedObject;

        public CreatureHero.RelativePosition RelativeHeroPosition;

        private float SideLeft, SideRight, SideTop, SideBottom; //Used for determining the exact shape of the hero

        public WalkingState walkingMode;
        private int walkingCounter;

        private string[] TexturesLeft, TexturesRight;
        
        private Vector2 displacement;
        private float walkingSpeed;
        public bool ducking;
        private Vector2 LeftVector; //Used for determining vector (i.e. movement) of platforms to which the hero collides on the left
        private Vector2 RightVector; //Used for determining vector (i.e. movement) of platforms to which the hero collides on the right
        public PositionState positionState;
        public float jumpingCoefficient;

        //These two fields are used to calculate the current height of the jump / fall
        public float xScale;
        public float yScale;

        public AmmoHandler ammoHandler;
        private bool triggerClick;
        public int Lives;
        public int MaxHitPoints;

        //These two fields are used for determining whether the hero will temporarily flash as if hit
        private bool IsHit;
        private int HitCounter;
        private string LastTexture;

        public CreatureHero(Vector2 initCenter) {
            RemoveFromAutoDrawSet();
            Width = 5.0f;
            Height = 7.5f;
            Center = initCenter;
            Texture = "Hero/ClownMiddleR";

            positionState = PositionState.Falling;
            walkingMode = WalkingState.Resting;

            xScale = 2.5f;
            yScale = 20.0f;

            walkingCounter = 0;

            FacingRight = true;

            TexturesLeft = new string[] { "Hero/ClownLeftA", "Hero/ClownMiddleL", "Hero/ClownLeftB", "Hero/ClownMiddleL" };
            TexturesRight = new string[] { "Hero/ClownRightA", "Hero/ClownMiddleR", "Hero/ClownRightB", "Hero/ClownMiddleR" };
         
            walkingSpeed = WALKFAST;

            ducking = false;

            jumpingCoefficient = 1.0f;
            
            HitPoints = 0;
            PieCount = 0;

            ammoHandler = new AmmoHandler(this);

            MaxHitPoints = 10;
            Lives = 3;

            triggerClick = false;

            RelativeHeroPosition = RelativePosition.UnknownStatus;

            CalculateSides();
        }

        //This update method will focus especially on the hero's status of position and will adjust him accordingly in every frame
        //i.e. will determine whether he is falling, jumping, etc. and adjust his (x,y) coordinates accordingly
        public void Update() {
            //All movement is based on the XBOX360 analog stock values
            displacement = XNACS1Base.GamePad.ThumbSticks.Right;

            #region Ducking
            // Ducking shrinks the hero about his old bottom edge so his feet stay on the ground.
            // Going from Height 7.5 to 3.5 lowers the center by 2. Standing back up reverses this.
            if (displacement.Y < 0.0f && !ducking) {
                float oldBottom = (CenterY - (Height / 2.0f));
                Height = 3.5f;
                CenterY = oldBottom + (Height / 2.0f);
                ducking = true;
                walkingSpeed = WALKSLOW;

            } else if (displacement.Y > 0.0f && ducking) {
                float oldBottom = (CenterY - (Height / 2.0f));
                Height = 7.5f;
                CenterY = oldBottom + (Height / 2.0f);
                ducking = false;
                walkingSpeed = WALKFAST;
            }
            #endregion

            #region Y-Axis movement
            //There are four main cases already established by the CheckCollision and Reflect methods
            //When hero is grounded, he will either stay still, moving left/right, or start jumping if
            //the X button is hit
            //When he is jumping up, he will simulate a launch going up, and will slow down as a function of y = -3(x-2.5)^2 + 20, and shift his center up (XNA coordinates start from the bottom left corner)
            //When he is falling, he will speed up back to the ground as a function of y = -3(x-2.5)^2 + 20, and shift his center down
            
            //See Reflect method (below) for some inline comments (including in Update) on Relative Positioning with Blocks (for collision with blocks)

            switch (positionState) {
                case PositionState.Grounded:

                    //X has been clicked, so we are now jumping
                    if (XNACS1Base.GamePad.ButtonXClicked()) {

                        // Resetting to 0,0 and evaluating the parabola at x = 0 gives y = -3(6.25)
                        // + 20 = 1.25. So the first frame lifts the hero by 1.25 times
                        // jumpingCoefficient.
                        xScale = 0.0f;
                        yScale = 0.0f;

                        positionState = PositionState.JumpingUp;

                        //These temp values are to calculate the (next) change in y
                        float tempY = this.yScale;
                        yScale = -3.0f * (float)Math.Pow((this.xScale - 2.5f), 2) + 20.0f;
                        float changeY = yScale - tempY;

                        //Change the center by a function of the "derivative" of y = -3(x-2.5)^2 + 20
                        CenterY += jumpingCoefficient * changeY;

                    } else {

                        CalculateSides();

                        float signOfDisplacement = 0.0f;

                        //This is used to determine the sign of the displacement (-1, 0, 1)
                        if (displacement.X != 0) {
                            // Movement on the ground is by sign only, so the stick's tilt does not
                            // change walking speed. In the air the raw stick value scales it.
                            signOfDisplacement = displacement.X / Math.Abs(displacement.X);
                        }

                        //Check for Relative Position of the Cube with respect to the Block platform and move accordingly

                        //Hero sitting comfortably on the top on a hard platform block
                        if (SideLeft < CurrentCollidedObject.Top.X && SideRight > CurrentCollidedObject.Top.X) {
                            CenterY = CurrentCollidedObject.Top.Y + Height / 2.0f;
                            Center += signOfDisplacement * Vector2.UnitX * walkingSpeed;

                        //Hero on left side of the block, free to move either left or right
                        } else if (SideRight <= CurrentCollidedObject.Top.X) {
                            Center += signOfDisplacement * LeftVector * walkingSpeed;

                        //Hero on right side of block, free to move either left or right
                        } else if (SideRight >= CurrentCollidedObject.Top.X) {
                            Center += signOfDisplacement * RightVector * walkingSpeed;
                        }


                        //Determine whether hero has launched off the platform, if so he gracefully flings back down
                        if (SideRight < CurrentCollidedObject.Left.X || SideLeft > CurrentCollidedObject.Right.X) {
                            xScale = 2.5f;
                            yScale = 20.0f;
                            positionState = PositionState.Falling;
                        }

                    }

                    break;

                case PositionState.JumpingUp:

                    //Always allow the hero to move left / right in the air
                    Center = new Vector2(Center.X + walkingSpeed * displacement.X, Center.Y);
                  
                    float tempYup = yScale;

                    yScale = -3.0f * (float)Math.Pow((xScale - 2.5f), 2) + 20.0f;
                    float changeYup = yScale - tempYup;

                    CenterY += jumpingCoefficient * changeYup;

                    // With steps of 0.15 from 0, xScale reaches 2.5 after about 17 frames. The
                    // per-frame rise shrinks from about 1.4 toward 0 at the peak.
                    xScale += 0.15f;

                    //Determines when the hero has hit his jumping peak, now he will start
                    //to fling down
                    if (xScale >= 2.5f) {
                        xScale = 2.5f;
                        yScale = 20.0f;
                        positionState = PositionState.Falling;
                    }

                    break;

                case PositionState.Falling:

                    //Always allow the hero to move left / right in the air
                    Center = new Vector2(Center.X + walkingSpeed * displacement.X, Center.Y);
                  
                    float tempYDown = yScale;

                    yScale = -3.0f * (float)Math.Pow((xScale - 2.5f), 2) + 20.0f;

                    float changeYDown = yScale - tempYDown;

                    //This is to slow hero's maximum fall velocity. If he falls from a
                    //certain height, he will still land abruptly on the surface below.

                    //This portion avoids initially falling with a change of y = -10 and
                    //ensure that he will start falling first slowly (gentatly) and
                    //gradually increase until he reaches some abruptly fast speed
                    float termVelocity = -2f;
                    // Past the peak, each frame's drop grows by about 0.15²·3·(2k+1). It is capped
                    // at -2 per frame so a long fall does not tunnel through thin platforms at
                    // high speed.
                    if (changeYDown < termVelocity) {
                        changeYDown = termVelocity;
                    }

                    // Unlike jumping, falling ignores jumpingCoefficient, so the coefficient only
                    // scales the rise.
                    CenterY += changeYDown;

                    xScale += 0.15f;

                    break;
            }
            #endregion

            #region Sprite Changes
            int numberOfSprites = TexturesLeft.Length;
            int counterConstant = 4;

            //Update hero's frame while he is on the ground
            if (positionState == PositionState.Grounded) {
                walkingCounter++;
                // The counter cycles through 0..15, and dividing by counterConstant picks each of
                // the four frames for four updates. It only advances while grounded, so the pose
                // freezes in the air.
                walkingCounter = walkingCounter % (numberOfSprites * counterConstant);
            }

            switch (walkingMode) {
                case WalkingState.Right:
                    FacingRight = true;
                    Texture = TexturesRight[walkingCounter / counterConstant];

                    if (displacement.X < 0.0f) {
                        walkingMode = WalkingState.Left;
                    } else if (displacement.X == 0.0f) {
                        walkingMode = WalkingState.Resting;
                        // Index 1 is the middle (standing) frame of each direction array.
                        Texture = TexturesRight[1];
                    }

                    break;

                case WalkingState.Left:
                    FacingRight = false;
                    Texture = TexturesLeft[walkingCounter / counterConstant];

                    if (displacement.X > 0.0f) {
                        walkingMode = WalkingState.Right;
                    } else if (displacement.X == 0.0f) {
                        walkingMode = WalkingState.Resting;
                        Texture = TexturesLeft[1];
                    }
                    break;

                case WalkingState.Resting:
                    if (displacement.X > 0.0f) {
                        walkingMode = WalkingState.Right;
                        Texture = TexturesRight[1];

                    } else if (displacement.X < 0.0f) {
                        walkingMode = WalkingState.Left;
                        Texture = TexturesLeft[1];

                    }
                    break;
            }
            #endregion

            #region Throwing Pies and Animation          
            ThrowPie();

            // The triggers act as edge-triggered buttons. Only one pie toggle happens per press,
            // and another needs both triggers fully released. Left wins when both are pressed.
            if (!triggerClick) {
                
                if (XNACS1Base.GamePad.Triggers.Left > 0.0f) {
                    ammoHandler.PieToggleLeft();
                } else if (XNACS1Base.GamePad.Triggers.Right > 0.0f) {
                    ammoHandler.PieToggleRight();
                }
                // This is set even when no trigger is pressed. It is cleared again below in the
                // same frame, so the next press is still detected.
                triggerClick = true;
            }

            if (XNACS1Base.GamePad.Triggers.Left <= 0.0f && XNACS1Base.GamePad.Triggers.Right <= 0.0f) {
                triggerClick = false;
            }
            #endregion

            //Specific to flashing animation to represent getting hurt
            if (IsHit) {
                // HitCounter starts at 40 in Hit, so frames at 40, 35, ... 5 are blank and the
                // texture is restored when the count reaches 0.
                if (HitCounter % 5 ==0 && HitCounter > 0) {
                    LastTexture = Texture;
                    Texture = "Hero\\Blank";
                } else if (HitCounter == 0) {
                    IsHit = false;
                    Texture = LastTexture;
                } else {
                    Texture = LastTexture;
                }
                
                HitCounter--;
            }


        }

        public void Reflect(TemplateObject block) {

            CurrentCollidedObject = block;

            //Calculate vectors from left->top and top->right
            LeftVector = block.Top - block.Left;
            LeftVector.Normalize();

            RightVector = block.Right - block.Top;
            RightVector.Normalize();

            RelativeHeroPosition = RelativePosition.UnknownStatus;
            Vector2 CornerDir;
            Vector2 SideDir;
            Vector2 cornerToFAO;

            // An angle that is a multiple of 90 is treated as an axis-aligned box. Any other angle
            // uses the diamond-shaped corners Top/Right/Left/Bottom, with CornerDir pointing to
            // the middle of the upper-right face.
            if (block.RotateAngle % 90 == 0) {
                CornerDir = Vector2.UnitX;
                SideDir = Vector2.UnitY;
                cornerToFAO = block.Right - block.Center;
                cornerToFAO.Normalize();
            } else {
                CornerDir = new Vector2((block.Top.X + block.Right.X) / 2f, (block.Top.Y + block.Right.Y) / 2f) - block.Center;
                CornerDir.Normalize();
                SideDir = new Vector2(-CornerDir.Y, CornerDir.X);

                cornerToFAO = block.Top - block.Center;
                cornerToFAO.Normalize();
            }

            // angle and angle2 are the angles from the block center to its reference corner.
            // angle3 and angle4 are the same angles toward the hero's center. Comparing them
            // decides which sector around the block the hero is in.
            double angle = Math.Acos(Vector2.Dot(cornerToFAO, CornerDir)) * 180.0d / Math.PI;
            double angle2 = Math.Acos(Vector2.Dot(cornerToFAO, SideDir)) * 180.0d / Math.PI;


            Vector2 cubeToFAO = Center - block.Center;
            // If the hero's center equals the block center, Normalize gives NaN. Every angle
            // comparison then fails and the position falls through to UnknownStatus, which is
            // pushed upward.
            cubeToFAO.Normalize();

            double angle3 = Math.Acos(Vector2.Dot(cubeToFAO, CornerDir)) * 180.0d / Math.PI;
            double angle4 = Math.Acos(Vector2.Dot(cubeToFAO, SideDir)) * 180.0d / Math.PI;

            //Relative Position with respect to Block Platform determining logic

            //For straight blocks
            if (block.RotateAngle % 90 == 0) {
                // Above is tested first, so a hero near a corner resolves to standing on top
                // rather than being pushed sideways.
                if (angle4 <= angle2) {
                    RelativeHeroPosition = RelativePosition.Above;
                    
                } else if (angle3 < angle) {
                    RelativeHeroPosition = RelativePosition.Right;
                    
                } else if (180 - angle3 < angle) {
                    RelativeHeroPosition = RelativePosition.Left;
                    
                } else if (180 - angle4 <= angle2) {
                    RelativeHeroPosition = RelativePosition.Below;
                } else {
                    RelativeHeroPosition = RelativePosition.UnknownStatus;
                }

            //For rotated blocks
            } else if (SideTop > block.Top.Y && SideLeft < block.Top.X && SideRight > block.Top.X && SideBottom > block.Bottom.Y) {

                RelativeHeroPosition = RelativePosition.Above;

            } else if (angle3 <= angle && angle4 >= angle2) {

                RelativeHeroPosition = RelativePosition.AboveRight;

            } else if (angle3 >= angle && angle4 <= angle2) {

                RelativeHeroPosition = RelativePosition.AboveLeft;

            } else if (SideRight - 1 < block.Left.X && SideBottom + 1 < block.Left.Y && SideTop - 1 > block.Bottom.Y) {

                RelativeHeroPosition = RelativePosition.Left;

            } else if (SideLeft + 1 > block.Right.X && SideBottom + 1 < block.Right.Y && SideTop - 1 > block.Bottom.Y) {

                RelativeHeroPosition = RelativePosition.Right;

            } else if (SideTop > block.Bottom.Y && SideLeft < block.Bottom.X && SideRight > block.Bottom.X && SideTop < block.Top.Y) {

                RelativeHeroPosition = RelativePosition.Below;

            } else if (180 - angle3 <= angle && angle4 >= angle2) {

                RelativeHeroPosition = RelativePosition.BelowLeft;

            } else if (180 - angle4 <= angle2 && angle3 >= angle) {

                RelativeHeroPosition = RelativePosition.BelowRight;

            } else {
                RelativeHeroPosition = RelativePosition.UnknownStatus;
            }

            Vector2 polarity;
            float halfSize;
            float centerToEdge;

            Vector2 hitPoint;
            float dTotal;

            switch (RelativeHeroPosition) {
                case RelativePosition.UnknownStatus:
                case RelativePosition.AboveLeft:
                case RelativePosition.Above:
                case RelativePosition.AboveRight:
                    polarity = new Vector2(0, 1.0f);
                    break;

                case RelativePosition.Left:
                    polarity = new Vector2(-1.0f, 0);
                    break;

                case RelativePosition.Right:
                    polarity = new Vector2(1.0f, 0);
                    break;

                case RelativePosition.BelowLeft:
                case RelativePosition.Below:
                case RelativePosition.BelowRight:
                    polarity = new Vector2(0.0f, -1.0f);
                    break;

                default:
                    polarity = Vector2.Zero;
                    break;
            }

            switch (RelativeHeroPosition) {
                case RelativePosition.Left:
                    halfSize = Width / 2.0f;
                    centerToEdge = block.Left.X - Center.X;
                    break;

                case RelativePosition.Right:
                    halfSize = Width / 2.0f;
                    centerToEdge = Center.X - block.Right.X;
                    break;

                case RelativePosition.Above:
                    halfSize = Height / 2.0f;
                    centerToEdge = Center.Y - block.Top.Y;
                    break;

                case RelativePosition.Below:
                    halfSize = Height / 2.0f;
                    centerToEdge = block.Bottom.Y - Center.Y;
                    break;

                case RelativePosition.AboveLeft:
                    dTotal = SideRight - block.Left.X;
                    // Walks up the left slope from block.Left by the horizontal overlap, scaled by
                    // 1/LeftVector.X, so the hit point lies on the slope directly under the hero's
                    // right edge. Example: unit vector (0.707, 0.707) and overlap 2 gives a hit
                    // point 2 right and 2 up from Left.
                    hitPoint = block.Left + LeftVector * (dTotal / LeftVector.X);
                    halfSize = Height / 2.0f;
                    centerToEdge = Center.Y - hitPoint.Y;
                    break;

                case RelativePosition.AboveRight:
                    dTotal = block.Right.X - SideLeft;
                    // The same as AboveLeft but walking back from block.Right along the right
                    // slope, under the hero's left edge.
                    hitPoint = block.Right - RightVector * (dTotal / RightVector.X);
                    halfSize = Height / 2.0f;
                    centerToEdge = Center.Y - hitPoint.Y;
                    break;

                case RelativePosition.BelowLeft:
                    dTotal = SideRight - block.Left.X;
                    hitPoint = block.Left + RightVector * (dTotal / RightVector.X);
                    halfSize = Height / 2.0f;
                    centerToEdge = hitPoint.Y - Center.Y;
                    break;

                case RelativePosition.BelowRight:
                    dTotal = block.Right.X - SideLeft;
                    hitPoint = block.Right - LeftVector * (dTotal / LeftVector.X);
                    halfSize = Height / 2.0f;
                    centerToEdge = hitPoint.Y - Center.Y;
                    break;

                default:
                    halfSize = 0.0f;
                    centerToEdge = 0.0f;
                    break;
            }

            // The hero is moved along polarity by the amount of overlap. It is half his size along
            // the push axis minus the distance from his center to the contact edge. Example: Above
            // with Height 7.5, Center.Y 12 and block.Top.Y 10 gives push 3.75 - 2 = 1.75 upward,
            // putting his bottom on 10.
            float push = halfSize - centerToEdge;

            Center += (polarity * push);
        }

        public void CheckCollision(TemplateObject block) {
            //This is used to enforce a static size throughout the game, and will have to be
            //recalculated in each update call

            CalculateSides();
            
            switch (positionState) {
                //If the hero is Grounded, just check if a collision occurs in general (i.e. collision check for hard and soft blocks)
                //Obviously some people may check collision when grounded to prevent falling into platform, but this check should
                //suffice
                case PositionState.Grounded:
                    
                    // A grounded hero is only corrected by hard blocks he actually overlaps. While
                    // airborne, Reflect runs for every hard block passed in, without an overlap
                    // test here.
                    if (Collided(block) && block.HardCollision) {
                        Reflect(block);
                        break;
                    }

                    break;

                case PositionState.JumpingUp:

                    if (block.HardCollision) {

                        Reflect(block);

                        //If the relative position from jumping state has the hero located on top of (above = 8)
                        //any hard platform block, go into falling state so he will return to the ground
                        if (RelativeHeroPosition == RelativePosition.Above || RelativeHeroPosition == RelativePosition.AboveLeft || RelativeHeroPosition == RelativePosition.AboveRight) {
                            positionState = PositionState.Falling;
                        }

                        //If the relative position has the hero located below any hard platform block,
                        //go back into falling state from the peak of the jump, so that instead
                        //of sticking to the block he flings back down
                        else if (RelativeHeroPosition == RelativePosition.Below || RelativeHeroPosition == RelativePosition.BelowLeft || RelativeHeroPosition == RelativePosition.BelowRight) {
                            // Hitting a block from below restarts the fall from the peak, so he
                            // drops away instead of continuing to rise into it.
                            xScale = 2.5f;
                            yScale = 20.0f;
                            positionState = PositionState.Falling;
                        }
                    }
                    break;

                case PositionState.Falling:

                    if (block.HardCollision) {

                        Reflect(block);

                        // Landing or touching any hard block while falling restores the normal
                        // jump height for the next jump.
                        jumpingCoefficient = 1;

                        //Determine whether the hero is on top of a platform (i.e. should "ground" now)
                        if (RelativeHeroPosition == RelativePosition.Above || RelativeHeroPosition == RelativePosition.AboveLeft || RelativeHeroPosition == RelativePosition.AboveRight)   {
                            positionState = PositionState.Grounded;
                        }
                    }
                    break;

                default:
                    break;
            }


        }

        public override void Hit(int damage) {
            
            // Damage is ignored during the 40-frame flash, which gives brief invulnerability after
            // a hit.
            if (!IsHit) {

                // play "ow" sound
                XNACS1Base.PlayACue("ow");

                HitPoints -= damage;
                // The shared UpdateScore flag tells whatever reads it that the score display
                // changed.
                TemplateCreature.UpdateScore = true;
                HitCounter = 40;
                IsHit = true;

            }
        }

        public void Reset(Vector2 position) {
            AddToAutoDrawSet();
            Center = position;
            positionState = PositionState.Falling;
            walkingMode = WalkingState.Resting;
            Texture = "Hero/ClownMiddleR";
            // Reset adds 5 to the remaining hit points rather than setting a fixed value.
            HitPoints += 5;
            ammoHandler.Reset();
            PieCount = 0;
        }

        public override void ThrowPie() {
            
            // Pies spawn 3 units ahead in the facing direction and 3 up. Ducking gives a flatter,
            // faster throw of (1.3, 0.5) instead of the lob (0.3, 0.65).
            Vector2 offset = 3f * Vector2.UnitX;
            PieDirection = new Vector2(0.3f, 0.65f);

            if (ducking) {
                PieDirection.X = 1.3f;
                PieDirection.Y = 0.5f;
            }

            if (!FacingRight) {
                offset = Vector2.Negate(offset);
                PieDirection = new Vector2(-PieDirection.X, PieDirection.Y);
            }

            offset = offset + 3f * Vector2.UnitY;

            if (XNACS1Base.GamePad.ButtonAClicked()) {
                ammoHandler.Update(offset, PieDirection);
            }

        }

        public void AddHitPoints(int hitPoints) {
            HitPoints += hitPoints;
        }

        /// <summary>
        /// The side values are cached and go stale whenever Center or Height change. Callers
        /// recompute them before tests that read them.
        /// </summary>
        public virtual void CalculateSides() {

            float HalfHeight = (Height / 2.0f);
            float HalfWidth = (Width / 2.0f);

            //For determining exact shape of Hero
            SideLeft = Center.X - HalfWidth;
            SideRight = Center.X + HalfWidth;
            SideTop = Center.Y + HalfHeight;
            SideBottom = Center.Y - HalfHeight;

           
        }
    }
}
