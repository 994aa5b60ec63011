/*
 * Calls Game1's update methods directly with a fixed one-thirtieth-second GameTime, outside the
 * game loop, and checks the numbers they produce. These are the bounce bounds of the five bombs,
 * respawn X positions and health costs when bombs pass the left edge, obstacle respawns,
 * shell-pool reuse, and which touches a button accepts. Bomb and obstacle positions are read and
 * set by field name through Play.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Xunit;

namespace Tank_Shooter.Tests
{
    public class RuleTests
    {
        /// <summary>
        /// This is one thirtieth of a second, the same as Play.Frame.
        /// </summary>
        static readonly GameTime frame = new GameTime(TimeSpan.Zero, TimeSpan.FromTicks(TimeSpan.TicksPerSecond / 30));

        static readonly string[] bombs = { "bomb1Rectangle", "bomb2Rectangle", "bomb3Rectangle", "bomb4Rectangle", "bomb5Rectangle" };

        /// <summary>
        /// The lowest and highest Y that each bomb takes over many calls, from its LoadContent place.
        /// </summary>
        static (int, int)[] Bounce(Play play, Action<GameTime> update)
        {
            // Bounds start at (int.MaxValue, int.MinValue) so the first sampled Y replaces both
            // ends.
            var bounds = new (int low, int high)[bombs.Length];
            Array.Fill(bounds, (int.MaxValue, int.MinValue));
            // 300 calls make ten seconds of frames; a bomb that never moves in Y reports equal low
            // and high values, such as (300, 300).
            for (int i = 0; i < 300; i++)
            {
                update(frame);
                for (int b = 0; b < bombs.Length; b++)
                {
                    int y = play.Get<Rectangle>(bombs[b]).Y;
                    bounds[b] = (Math.Min(bounds[b].low, y), Math.Max(bounds[b].high, y));
                }
            }
            return bounds;
        }

        [Fact]
        public void Bombs7And8BounceBetweenTheirBounds()
        {
            Play.Run(play =>
            {
                // In level 7, bombs 2, 4 and 5 keep their LoadContent Y. Level 8 also bounces
                // bombs 4 and 5, and bomb 3's low end differs, 46 against 50.
                Assert.Equal(new[] { (200, 385), (300, 300), (46, 218), (200, 200), (300, 300) }, Bounce(play, play.Game.updateBombs7));
            });
            Play.Run(play =>
            {
                Assert.Equal(new[] { (200, 385), (300, 300), (50, 218), (200, 388), (300, 428) }, Bounce(play, play.Game.updateBombs8));
            });
        }

        [Fact]
        public void BombsPastTheLeftEdgeRespawnAndCostHealthAndObstaclesRespawnFree()
        {
            // Each case puts all five bombs at X 0 and runs one update. A bomb the level uses
            // respawns at its listed X, and 0 marks a bomb the level leaves in place. Health falls
            // from 90 by each used bomb's cost; for level 1 that is 90 - 20 - 15 - 25 = 30.
            var cases = new (Action<Game1, GameTime> update, int[] respawns, double health)[]
            {
                ((game, time) => game.updateBombs1(time), new[] { 1000, 1300, 1500, 0, 0 }, 90 - 20 - 15 - 25),
                ((game, time) => game.updateBombs2(time), new[] { 1000, 1300, 1500, 1700, 0 }, 90 - 15 - 20 - 15 - 15),
                ((game, time) => game.updateBombs3(time), new[] { 1000, 1300, 1500, 1700, 2000 }, 90 - 14 - 14 - 25 - 14 - 12),
            };
            foreach (var c in cases)
            {
                Play.Run(play =>
                {
                    foreach (string bomb in bombs)
                    {
                        play.Set(bomb, new Rectangle(0, 100, 40, 40));
                    }
                    c.update(play.Game, frame);
                    Assert.Equal(c.health, play.Get<double>("health"));
                    for (int i = 0; i < bombs.Length; i++)
                    {
                        Assert.Equal(c.respawns[i], play.Get<Rectangle>(bombs[i]).X);
                    }
                });
            }
            Play.Run(play =>
            {
                // Obstacles past the left edge respawn too, at 1700 in level 4 and at 1200 and
                // 2000 in level 5, and health stays 90.
                play.Set("obsRectangle", new Rectangle(0, 250, 40, 80));
                play.Game.updateObs4(frame);
                Assert.Equal(1700, play.Get<Rectangle>("obsRectangle").X);
                play.Set("obsRectangle", new Rectangle(0, 250, 40, 80));
                play.Set("obsRectangle1", new Rectangle(0, 320, 40, 80));
                play.Game.updateObs5(frame);
                Assert.Equal(1200, play.Get<Rectangle>("obsRectangle").X);
                Assert.Equal(2000, play.Get<Rectangle>("obsRectangle1").X);
                Assert.Equal(90, play.Get<double>("health"));
            });
        }

        [Fact]
        public void FireBulletReusesAnInactiveShellAndElseAddsOneThatFires()
        {
            Play.Run(play =>
            {
                var bullets = play.Game.bullets;
                // Two fires reuse the first two inactive shells of the 15-shell pool, so the count
                // stays 15.
                play.Game.FireBullet(new Vector2(500, 350), new Vector2(98, 350));
                play.Game.FireBullet(new Vector2(500, 350), new Vector2(98, 350));
                Assert.True(bullets[0].isActive && bullets[1].isActive && !bullets[2].isActive);
                Assert.Equal(15, bullets.Count);
                // With every shell active, the next fire appends a new one at index 15; with the
                // list empty, it adds one and fires it.
                foreach (PBullet b in bullets)
                {
                    b.isActive = true;
                }
                play.Game.FireBullet(new Vector2(500, 350), new Vector2(98, 350));
                Assert.Equal(16, bullets.Count);
                Assert.True(bullets[15].isActive);
                bullets.Clear();
                play.Game.FireBullet(new Vector2(500, 350), new Vector2(98, 350));
                Assert.True(Assert.Single(bullets).isActive);
            });
        }

        [Fact]
        public void AButtonTakesOnlyAPressedTouchInsideIt()
        {
            Play.Run(play =>
            {
                int clicks = 0;
                // A 60x60 texture at (100, 100) gives a touch area from 100 through 159 on each
                // axis, because Rectangle.Contains excludes the right and bottom edges.
                var button = new cButton(new Texture2D(play.Game.GraphicsDevice, 60, 60), new Vector2(100, 100));
                button.Click += (sender, e) => clicks++;
                // Moved and Released touches inside the button are ignored, and so is a press at x
                // 170, past its right edge.
                Assert.False(button.ProcessTouch(new TouchLocation(1, TouchLocationState.Moved, new Vector2(130, 130))));
                Assert.False(button.ProcessTouch(new TouchLocation(1, TouchLocationState.Released, new Vector2(130, 130))));
                Assert.False(button.ProcessTouch(new TouchLocation(2, TouchLocationState.Pressed, new Vector2(170, 130))));
                Assert.Equal(0, clicks);
                Assert.True(button.ProcessTouch(new TouchLocation(3, TouchLocationState.Pressed, new Vector2(159, 159))));
                Assert.Equal(1, clicks);
            });
        }
    }
}
