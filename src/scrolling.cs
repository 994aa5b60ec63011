using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Tank_Shooter
{
    /// <summary>
    /// One panel of a scrolling background layer. Game1 pairs two panels and wraps each to the
    /// other's right end once it has left the screen.
    /// </summary>
    public class scrolling
    {
        public Texture2D texture;
        public Rectangle rectangle;

        public scrolling(Texture2D newTexture, Rectangle newRectangle)
        {
            texture = newTexture;
            rectangle = newRectangle;
        }

        /// <summary>
        /// The far layer drifts slowly.
        /// </summary>
        public void update()
        {
            rectangle.X -= 1;
        }

        /// <summary>
        /// The near layer moves faster.
        /// </summary>
        public void update2()
        {
            rectangle.X -= 3;
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(texture, rectangle, Color.White);
        }
    }
}
