/*
 * Draws each screen through Play.Pixel and checks one back-buffer pixel against the colour of the
 * art expected there. Only gameState is switched between screens; each level state is stepped once
 * before its pixel is read. The pause overlay, the level-completed art and the final ball are
 * reached by setting private fields and the score directly.
 */
using Microsoft.Xna.Framework;
using Xunit;

namespace Tank_Shooter.Tests
{
    public class DrawTests
    {
        // Colours of the placeholder art in src/Content.
        static readonly Color PlayButton = new Color(0x30, 0xc0, 0x30);
        static readonly Color HelpBack = new Color(0x20, 0x60, 0x60);
        static readonly Color OverButton = new Color(0xff, 0x80, 0x00);
        static readonly Color Lock = new Color(0x80, 0x80, 0x80);
        static readonly Color L33 = new Color(0x80, 0x60, 0x40);
        static readonly Color Kkk = new Color(0x60, 0x80, 0x40);
        static readonly Color Nnn = new Color(0x60, 0x60, 0x60);
        static readonly Color Sss = new Color(0x40, 0x40, 0x80);
        static readonly Color Paused = new Color(0xa0, 0xa0, 0xa0);
        static readonly Color LevelCompleted = new Color(0xe0, 0xa0, 0x00);
        static readonly Color FinalBall1 = new Color(0xff, 0x60, 0xc0);

        /// <summary>
        /// One game runs through every screen in turn, so each assertion starts from the state the
        /// previous one left behind.
        /// </summary>
        [Fact]
        public void EachScreenShowsItsOwnArt()
        {
            Play.Run(play =>
            {
                Assert.Equal(PlayButton, play.Pixel(400, 170));
                play.State = Game1.state.help;
                Assert.Equal(HelpBack, play.Pixel(400, 240));
                play.State = Game1.state.gameOver;
                Assert.Equal(OverButton, play.Pixel(550, 305));
                play.State = Game1.state.Stages;
                Assert.Equal(Lock, play.Pixel(190, 90));
                // Each level's near layer: the ground band, or the top band in levels 7 and 8.
                Color[] nearLayers = { L33, L33, Kkk, Kkk, Nnn, Nnn, Sss, Sss, L33, L33 };
                // This relies on the level states being consecutive in Game1.state: level 7 gives
                // level1 + 6.
                for (int level = 1; level <= 10; level++)
                {
                    play.State = Game1.state.level1 + level - 1;
                    play.Step();
                    Assert.Equal(nearLayers[level - 1], level == 7 || level == 8 ? play.Pixel(300, 100) : play.Pixel(300, 400));
                }
                // isPaused is set directly, so Pixel draws the paused overlay without any Back
                // press.
                play.Set("isPaused", true);
                Assert.Equal(Paused, play.Pixel(400, 240));
                play.Set("isPaused", false);
                // The loop leaves the game in level 10, so a score of 500 makes the next Step show
                // the level-completed art and the final balls.
                play.Game.PlayerScore = 500;
                play.Step();
                Assert.Equal(LevelCompleted, play.Pixel(210, 200));
                // The ball is sampled 5 pixels inside wherever finalBallPos1 currently is, so the
                // check holds however far it has moved.
                Assert.Equal(FinalBall1, play.Pixel((int)play.Get<Vector2>("finalBallPos1").X + 5, (int)play.Get<Vector2>("finalBallPos1").Y + 5));
            });
        }
    }
}
