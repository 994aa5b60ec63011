/*
 * Checks the menu and stage-select flow from a fresh start: the starting state, the Play button's
 * two-second delay, Back from stage select, and which stage taps start a level.
 */
using Xunit;

namespace Tank_Shooter.Tests
{
    public class StartTests
    {
        [Fact]
        public void TheGameStartsOnTheMenu()
        {
            Play.Run(play => Assert.Equal(Game1.state.menu, play.State));
        }

        [Fact]
        public void PlayLeadsToStageSelectOnceTheExplosionsTwoSecondsAreUp()
        {
            Play.Run(play =>
            {
                // Play waits for its explosion: the game is still on the menu at 1.8 seconds and
                // on stage select once 2.0 have passed.
                play.Tap(400, 170);
                play.Step(1.8);
                Assert.Equal(Game1.state.menu, play.State);
                play.Step(0.2);
                Assert.Equal(Game1.state.Stages, play.State);
            });
        }

        [Fact]
        public void BackOnStageSelectReturnsToTheMenu()
        {
            Play.Run(play =>
            {
                play.State = Game1.state.Stages;
                play.Back();
                Assert.Equal(Game1.state.menu, play.State);
            });
        }

        [Fact]
        public void Level1StartsAndALockedLevelDoesNothing()
        {
            Play.Run(play =>
            {
                play.State = Game1.state.Stages;
                // On a fresh start, (210, 110) is the locked level 2, while (90, 70) opens level
                // 1.
                play.Tap(210, 110);
                Assert.Equal(Game1.state.Stages, play.State);
                play.Tap(90, 70);
                Assert.Equal(Game1.state.level1, play.State);
            });
        }
    }
}
