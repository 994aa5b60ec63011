using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Tank_Shooter
{
    /// <summary>
    /// A tank shell. Game1 keeps a pool of them and fires the first inactive one.
    /// </summary>
    public class PBullet
    {
        public bool isActive;
        // Empty until the shell is first fired, so an unused shell hits nothing.
        public Rectangle bulletRectangle;
        Texture2D texture;
        Vector2 position;
        Vector2 velocity;
        // Pixels per elapsed millisecond, like the bombs' speeds.
        float speed = 0.5f;

        /// <summary>
        /// Starts the shell at center, heading for point.
        /// </summary>
        public void ActivateBullet(Vector2 point, Vector2 center, Texture2D newTexture)
        {
            texture = newTexture;
            position = center;
            velocity = Vector2.Normalize(point - center) * speed;
            bulletRectangle = new Rectangle((int)position.X, (int)position.Y, texture.Width, texture.Height);
            isActive = true;
        }

        /// <summary>
        /// Moves the shell by the elapsed time. Once it has left the screen it is killed and can
        /// hit nothing more.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            position += velocity * (float)gameTime.ElapsedGameTime.TotalMilliseconds;
            bulletRectangle.X = (int)position.X;
            bulletRectangle.Y = (int)position.Y;
            if (!bulletRectangle.Intersects(new Rectangle(0, 0, (int)Constants.SCREEN_WIDTH, (int)Constants.SCREEN_HEIGHT)))
            {
                Kill();
                bulletRectangle = Rectangle.Empty;
            }
        }

        public void Kill()
        {
            isActive = false;
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            if (isActive)
            {
                spriteBatch.Draw(texture, bulletRectangle, Color.White);
            }
        }
    }
}
