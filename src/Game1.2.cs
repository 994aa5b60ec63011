/*
 * Moves bomb and obstacle rectangles right to left in proportion to frame time, gives loading and
 * touch handlers for the game state, and routes scaled touches to the game-over button. Each
 * update method shifts its rectangles each frame; any rectangle that passes the left edge is put
 * back at a fixed X, and a bomb's return also lowers the shared health field. The level button
 * starts looping music and switches gameState.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace Tank_Shooter
{
    public partial class Game1 : Game
    {
        public void updateBombs3(GameTime gametime)
        {

            //bombs move from right to left

            bomb1Rectangle.X -= (int)(0.1 * gametime.ElapsedGameTime.TotalMilliseconds);
            // Speed is 0.1 pixel per millisecond, cast to int every frame. At about 16.7 ms per
            // frame that is 1.67, so each bomb moves 1 pixel and the fraction is lost.
            bomb2Rectangle.X -= (int)(0.1 * gametime.ElapsedGameTime.TotalMilliseconds);
            bomb3Rectangle.X -= (int)(0.1 * gametime.ElapsedGameTime.TotalMilliseconds);
            bomb4Rectangle.X -= (int)(0.1 * gametime.ElapsedGameTime.TotalMilliseconds);
            bomb5Rectangle.X -= (int)(0.1 * gametime.ElapsedGameTime.TotalMilliseconds);

            //events assigned to bombs hit
            if (bomb1Rectangle.X < 0)
            {
                // A bomb passing X 0 counts as a hit. It goes back to its own fixed X and costs
                // health. The different reset X values space out when the bombs come back.
                bomb1Rectangle.X = 1000;
                health -= 14;

            }

            if (bomb2Rectangle.X < 0)
            {
                bomb2Rectangle.X = 1300;
                health -= 14;
            }

            if (bomb3Rectangle.X < 0)
            {
                bomb3Rectangle.X = 1500;
                health -= 25;
            }

            if (bomb4Rectangle.X < 0)
            {
                bomb4Rectangle.X = 1700;
                health -= 14;

            }

            if (bomb5Rectangle.X < 0)
            {
                bomb5Rectangle.X = 2000;
                health -= 12;

            }
        }

        /// <summary>
        /// Same scheme with three bombs and its own health costs per bomb.
        /// </summary>
        public void updateBombs1(GameTime gametime)
        {
            bomb1Rectangle.X -= (int)(0.1 * gametime.ElapsedGameTime.TotalMilliseconds);
            bomb2Rectangle.X -= (int)(0.1 * gametime.ElapsedGameTime.TotalMilliseconds);
            bomb3Rectangle.X -= (int)(0.1 * gametime.ElapsedGameTime.TotalMilliseconds);

            if (bomb1Rectangle.X < 0)
            {
                bomb1Rectangle.X = 1000;
                health -= 20;
            }

            if (bomb2Rectangle.X < 0)
            {
                bomb2Rectangle.X = 1300;
                health -= 15;
            }

            if (bomb3Rectangle.X < 0)
            {
                bomb3Rectangle.X = 1500;
                health -= 25;
            }
        }
        public void updateObs4(GameTime gametime)
        {
            // At 0.15 px/ms a 16.7 ms frame gives 2.5, which truncates to 2 pixels. The obstacle
            // only wraps and never changes health.
            obsRectangle.X -= (int)(0.15 * gametime.ElapsedGameTime.TotalMilliseconds);

            if (obsRectangle.X < 0)
            {
                obsRectangle.X = 1700;
            }
        }

       

        private void lev1Button_Click(object sender, System.EventArgs e)
        {
            MediaPlayer.Play(backGrounSound);
            // Repeating keeps the background track looping for the whole level.
            MediaPlayer.IsRepeating = true;
            gameState = state.level1;
        }

        private void bPlay_Click(object sender, System.EventArgs e)
        {

            MisHit = true;
        }
        protected override void UnloadContent()
        {
            
        }

        private void touchGameOvr()
        {
            TouchCollection touchCollection = TouchPanel.GetState();

            foreach (TouchLocation touchLocation in touchCollection)
            {
                // The scale maps window pixels to the base resolution. A 1600-wide window on an
                // 800 base gives scaleX 2, so a touch at X 400 becomes 200 after the inverse
                // transform.
                float scaleX = (float)Window.ClientBounds.Width / baseScreenSize.X;
                float scaleY = (float)Window.ClientBounds.Height / baseScreenSize.Y;
                Matrix scaleTouch = Matrix.CreateScale(scaleX, scaleY, 1.0f);
                var tl = Vector2.Transform(new Vector2((int)touchLocation.Position.X, (int)touchLocation.Position.Y), Matrix.Invert(scaleTouch));
                var newTouchLocation = new TouchLocation(touchLocation.Id, touchLocation.State, tl);
                bool gameOvrClick = false;


                if (gameOverButton.ProcessTouch(newTouchLocation))
                {
                    gameOvrClick = true;
                    
                    // Stops at the first touch the game-over button accepts, so later touches in
                    // the same frame are ignored.
                    return;
                }
            }
        }
    }
}
