using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace Tank_Shooter
{
    /// <summary>
    /// A tappable image. Its touch area is the texture's size at its position.
    /// </summary>
    public class cButton
    {
        Texture2D texture;
        public Vector2 position;
        Rectangle rectangle;
        public event EventHandler Click;

        public cButton(Texture2D newTexture, Vector2 newPosition)
        {
            texture = newTexture;
            position = newPosition;
            rectangle = new Rectangle((int)position.X, (int)position.Y, texture.Width, texture.Height);
        }

        /// <summary>
        /// Raises Click and returns true for a Pressed touch inside the button; else false.
        /// </summary>
        public bool ProcessTouch(TouchLocation touch)
        {
            if (touch.State == TouchLocationState.Pressed && rectangle.Contains(touch.Position))
            {
                if (Click != null)
                {
                    Click(this, EventArgs.Empty);
                }
                return true;
            }
            return false;
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, rectangle, Color.White);
        }
    }
}
