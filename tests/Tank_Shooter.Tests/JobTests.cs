/*
 * Drives whole-game behaviour through taps, Back presses and stepped frames, reading and writing
 * Game1's private fields by name through Play. Each Play.Run starts a new game and, unless fresh
 * is false, deletes the saved progress file first, so a second Run with fresh false sees what the
 * first one wrote. Timed rules are checked just before and just after their deadline, for example
 * 1.9 then 0.2 seconds for a two-second delay.
 */
using System.IO;
using System.Linq;
using Microsoft.Xna.Framework;
using Xunit;

namespace Tank_Shooter.Tests
{
    public class JobTests
    {
        [Fact]
        public void HelpOnTheMenuShowsTheHelpScreen()
        {
            Play.Run(play =>
            {
                // Tap sends a press and then a release, one frame each; this point is where the
                // menu's help button is expected.
                play.Tap(770, 450);
                Assert.Equal(Game1.state.help, play.State);
            });
        }

        /// <summary>
        /// Taps an exit button with level 1 completed: progress is saved and the game closes.
        /// </summary>
        static void ExitSavesAndCloses(Play play, float x, float y)
        {
            // Marking level 1 done first means the saved file's first line must read True, which
            // shows the exit path wrote progress.
            play.Set("lev1Completed", true);
            play.Tap(x, y);
            // Game1 has no _shouldExit field, so Play.Field falls back to Game and this reads
            // MonoGame's own exit flag.
            Assert.True(play.Get<bool>("_shouldExit"));
            Assert.Equal("True", Play.Progress()[0]);
        }

        [Fact]
        public void ExitOnTheMenuSavesProgressAndCloses()
        {
            Play.Run(play => ExitSavesAndCloses(play, 400, 280));
        }

        [Fact]
        public void AShellFiredAtABombScoresAndTheBombComesBackTwoSecondsLater()
        {
            Play.Run(play =>
            {
                // The tap at (430, 350) lies inside the bomb, and the shell starts on the same
                // row, Y 350, just right of x 98.
                play.State = Game1.state.level1;
                play.Set("bomb1Rectangle", new Rectangle(400, 330, 40, 40));
                play.Tap(430, 350);
                PBullet shell = play.Game.bullets.Single(b => b.isActive);
                Assert.True(shell.bulletRectangle.X > 98 && shell.bulletRectangle.Y == 350);
                for (int frame = 0; frame < 30 && !play.Get<bool>("isHit1"); frame++)
                {
                    play.Step();
                }
                Assert.True(play.Get<bool>("isHit1"));
                Assert.Equal(1, play.Game.PlayerScore);
                // RuleTests shows a pool of 15 shells; the hit takes this shell out of the list,
                // leaving 14.
                Assert.Equal(14, play.Game.bullets.Count);
                play.Wait(1.9);
                Assert.True(play.Get<bool>("isHit1"));
                play.Wait(0.2);
                Assert.False(play.Get<bool>("isHit1"));
                // The bomb respawns at X 1000 (see RuleTests) and has moved left a few frames
                // since, hence the range.
                Assert.InRange(play.Get<Rectangle>("bomb1Rectangle").X, 990, 1000);
            });
            // From level 2 on, the hit is scored once and the other shell in flight flies on.
            Play.Run(play =>
            {
                play.State = Game1.state.level2;
                play.Set("bomb1Rectangle", new Rectangle(400, 330, 40, 40));
                play.Tap(430, 350);
                // The second shell heads for an empty spot far from the bomb, so after the hit it
                // is the only one still active.
                play.Tap(700, 100);
                for (int frame = 0; frame < 30 && !play.Get<bool>("isHit1"); frame++)
                {
                    play.Step();
                }
                Assert.Equal(1, play.Game.PlayerScore);
                Assert.Single(play.Game.bullets, b => b.isActive);
            });
        }

        [Fact]
        public void ABombPastTheLeftEdgeCostsHealth()
        {
            Play.Run(play =>
            {
                play.State = Game1.state.level1;
                // Starting at X 2, one Step carries bomb 1 past the left edge; level 1 charges 20
                // for it, so health drops from 90 to 70.
                play.Set("bomb1Rectangle", new Rectangle(2, 200, 40, 40));
                play.Step();
                Assert.Equal(70, play.Get<double>("health"));
            });
        }

        [Fact]
        public void AnObstacleStopsAShellWithoutScoring()
        {
            Play.Run(play =>
            {
                // Level 4 has an obstacle; placed between the tank and the tapped point, it stops
                // the shell within half a second while the score stays 0.
                play.State = Game1.state.level4;
                play.Set("obsRectangle", new Rectangle(300, 310, 40, 80));
                play.Tap(600, 350);
                play.Wait(0.5);
                Assert.DoesNotContain(play.Game.bullets, b => b.isActive);
                Assert.Equal(0, play.Game.PlayerScore);
            });
        }

        [Fact]
        public void ReachingTheRequiredScoreCompletesTheLevelTwoSecondsLaterAndUnlocksTheNext()
        {
            Play.Run(play =>
            {
                play.State = Game1.state.Stages;
                play.Tap(90, 70);
                // A score of 200 is enough in level 1: the next Step sets fontDraw, which starts a
                // two-second wait.
                play.Game.PlayerScore = 200;
                play.Step();
                Assert.True(play.Get<bool>("fontDraw"));
                play.Wait(1.9);
                // At 1.9 seconds the level still runs; at 2.0 it is marked completed and the game
                // is back on stage select.
                Assert.Equal(Game1.state.level1, play.State);
                play.Wait(0.1);
                Assert.True(play.Get<bool>("lev1Completed"));
                Assert.Equal(Game1.state.Stages, play.State);
                // The tap at (210, 110), which does nothing while level 2 is locked (see
                // StartTests), now opens level 2.
                play.Tap(210, 110);
                Assert.Equal(Game1.state.level2, play.State);
            });
        }

        [Fact]
        public void Level10EndsTenSecondsAfterItsScoreWithTheBallsMoving()
        {
            Play.Run(play =>
            {
                // Level 10 waits ten seconds rather than two after its score is reached, and the
                // final balls keep moving during that time.
                play.State = Game1.state.level10;
                play.Game.PlayerScore = 500;
                play.Step();
                Vector2 ball = play.Get<Vector2>("finalBallPos1");
                play.Wait(9.9);
                Assert.Equal(Game1.state.level10, play.State);
                Assert.NotEqual(ball, play.Get<Vector2>("finalBallPos1"));
                play.Wait(0.1);
                Assert.True(play.Get<bool>("lev10Completed"));
                Assert.Equal(Game1.state.Stages, play.State);
            });
        }

        [Fact]
        public void GameOverReturnsToTheMenuWithHealthBackTo90()
        {
            Play.Run(play =>
            {
                play.State = Game1.state.level1;
                // health is a double field, so the value must be 0.0; a boxed int would make the
                // reflection set fail.
                play.Set("health", 0.0);
                play.Step();
                Assert.Equal(Game1.state.gameOver, play.State);
                play.Wait(0.5);
                // After half a second of game-over frames the button's Click still holds exactly
                // one handler.
                Assert.Equal(1, play.Handlers("gameOverButton"));
                play.Tap(550, 305);
                Assert.Equal(Game1.state.menu, play.State);
                // Tapping the game-over button returns to the menu and resets health to 90.
                Assert.Equal(90, play.Get<double>("health"));
            });
        }

        [Fact]
        public void BackPausesALevelUntilResumedAndThePauseExitSavesAndCloses()
        {
            Play.Run(play =>
            {
                play.State = Game1.state.level1;
                play.Step();
                play.Back();
                Assert.True(play.Get<bool>("isPaused"));
                // While paused, a second of frames leaves bomb 1 where it was; after the resume
                // tap it moves left again.
                Rectangle bomb = play.Get<Rectangle>("bomb1Rectangle");
                play.Wait(1);
                Assert.Equal(bomb, play.Get<Rectangle>("bomb1Rectangle"));
                // However many paused frames have run, each pause button holds exactly one Click
                // handler.
                Assert.Equal(1, play.Handlers("btnPlay"));
                Assert.Equal(1, play.Handlers("btnExit"));
                play.Tap(750, 70);
                Assert.False(play.Get<bool>("isPaused"));
                Assert.True(play.Get<Rectangle>("bomb1Rectangle").X < bomb.X);
                // Back pauses the level again, so the pause screen's exit button at (750, 350) can
                // be tapped.
                play.Back();
                ExitSavesAndCloses(play, 750, 350);
            });
        }

        [Fact]
        public void TheFirstStartWritesTenLevelsNotCompleted()
        {
            // With no progress file, starting the game writes ten lines, each False.
            Play.Run(play => Assert.Equal(Enumerable.Repeat("False", 10), Play.Progress()));
        }

        [Fact]
        public void LevelsCompletedBeforeExitOpenAtTheNextStart()
        {
            Play.Run(play =>
            {
                // The menu exit at (400, 280) saves lev1Completed, and the next Run keeps that
                // file because fresh is false.
                play.Set("lev1Completed", true);
                play.Tap(400, 280);
            });
            Play.Run(play =>
            {
                play.State = Game1.state.Stages;
                play.Tap(210, 110);
                Assert.Equal(Game1.state.level2, play.State);
            }, fresh: false);
        }

        [Fact]
        public void AProgressLineNeitherTrueNorFalseLeavesThatLevelAsItWas()
        {
            // The file is written by hand before the game starts; only the exact strings True and
            // False count, so the lowercase second line leaves level 2 not completed.
            using (var writer = new StreamWriter(Play.Store.CreateFile(Play.ProgressFile)))
            {
                writer.Write("True\ntrue\nTrue\n");
            }
            Play.Run(play =>
            {
                Assert.True(play.Get<bool>("lev1Completed"));
                Assert.False(play.Get<bool>("lev2Completed"));
                Assert.True(play.Get<bool>("lev3Completed"));
            }, fresh: false);
        }
    }
}
