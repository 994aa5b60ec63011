/*
 * Bullet firing and touch input for the game class. FireBullet reuses the first idle bullet in the
 * bullets pool, or grows the pool when none is idle. The two touch methods read the touch panel,
 * map each point from window pixels back to baseScreenSize coordinates, and offer it to a group of
 * buttons. A click handler switches gameState to the menu.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using System;
using System.Linq;

namespace Tank_Shooter
{
    public partial class Game1 : Game
    {
        /// <summary>
        /// Matches the object/EventArgs event signature, so it can be subscribed to a button's
        /// click event.
        /// </summary>
        private void gameOverButton_Click(object sender, EventArgs e)
        {
            gameState = state.menu;
        }

        public void FireBullet(Vector2 point, Vector2 center)
        {
            // Pool scan: the first inactive bullet is activated with the given point, center and
            // bulletTexture.
            for (int b = 0; b < bullets.Count; b++)
            {
                if (!bullets[b].isActive)
                {
                    bullets[b].ActivateBullet(point, center, bulletTexture);
                    // Returning here means a call fires at most one bullet and never reaches the
                    // pool-growing branch.
                    return;
                }
            }
            // With no inactive bullet left (the pool is empty or every bullet is in flight), one
            // bullet is added and fires this shot.
            if ((from i in bullets where !i.isActive select i).Count<PBullet>() < 1)
            {
                for (int a = 0; a < 1; a++)
                {
                    bullets.Add(new PBullet());
                    bullets[bullets.Count - 1].ActivateBullet(point, center, bulletTexture);
                }
            }
        }


        private void touch()
        {
            TouchCollection touchCollection = TouchPanel.GetState();

            foreach (TouchLocation tl in touchCollection)
            {
                // Ratios of window size to base size. For example, a 1600-pixel-wide window with a
                // base width of 800 gives x = 2.
                float x = Window.ClientBounds.Width / baseScreenSize.X;
                float y = Window.ClientBounds.Height / baseScreenSize.Y;
                Matrix screenScalingMatrix = Matrix.CreateScale(x, y, 1.0f);
                // The position is truncated to whole pixels, then divided back by the scale. With
                // x = 2, a touch at X 1000 becomes 500 in base coordinates.
                Vector2 screenPosition = Vector2.Transform(new Vector2((int)tl.Position.X, (int)tl.Position.Y), Matrix.Invert(screenScalingMatrix));

                TouchLocation tl2 = new TouchLocation(tl.Id, tl.State, screenPosition);
                bool handled = false;

                // Because || short-circuits, the first button that reports the touch as processed
                // hides it from the buttons after it. The return then skips any remaining touches
                // this frame.
                if (bPlay.ProcessTouch(tl2)
                                     || bExit.ProcessTouch(tl2)

                                     || btnPlay.ProcessTouch(tl2)
                                     || btnExit.ProcessTouch(tl2)
                                     || helpBut.ProcessTouch(tl2)
                                     )
                {
                    handled = true;

                    return;
                }
            }
        }

        private void touch1()
        {
            TouchCollection touchCollection = TouchPanel.GetState();
            foreach (TouchLocation tl in touchCollection)
            {
                // Same window-to-base mapping as in touch.
                float x = Window.ClientBounds.Width / baseScreenSize.X;
                float y = Window.ClientBounds.Height / baseScreenSize.Y;
                Matrix screenScalingMatrix = Matrix.CreateScale(x, y, 1.0f);
                Vector2 screenPosition = Vector2.Transform(new Vector2((int)tl.Position.X, (int)tl.Position.Y), Matrix.Invert(screenScalingMatrix));
                TouchLocation tl2 = new TouchLocation(tl.Id, tl.State, screenPosition);
                bool handled = false;

                // The ten level buttons use the same first-match chain, so at most one of them
                // processes a given touch.
                if (lev1Button.ProcessTouch(tl2)
                                            || lev2Button.ProcessTouch(tl2)
                                            || lev3Button.ProcessTouch(tl2)
                                            || lev4Button.ProcessTouch(tl2)
                                            || lev5Button.ProcessTouch(tl2)
                                            || lev6Button.ProcessTouch(tl2)
                                            || lev7Button.ProcessTouch(tl2)
                                            || lev8Button.ProcessTouch(tl2)
                                            || lev9Button.ProcessTouch(tl2)
                                            || lev10Button.ProcessTouch(tl2)
                                            )
                {
                    handled = true;

                    return;
                }
            }
        }
    }
}
