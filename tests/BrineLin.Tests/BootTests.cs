using Microsoft.Xna.Framework.Media;
using Xunit;
using YEngine;

namespace BrineLin.Tests
{
    /// <summary>
    /// The game as the program starts it: splash and logo, the start screen, then Start on the pad
    /// takes it through the storage step to the main menu, where the music plays.
    /// </summary>
    public class BootTests
    {
        [Fact]
        public void StartOnThePadReachesTheMainMenu()
        {
            using (GameDriver driver = new GameDriver())
            {
                driver.StepUntil(() => driver.State == "StartScreen");
                driver.AttachPad();
                driver.Press(GameDriver.Start);
                driver.StepUntil(() => driver.State == "Menu");
                LevelManager levelManager = (LevelManager)driver.Field("levelManager");
                Assert.Same(levelManager.MenuSystem.MenuScreens[0], levelManager.MenuSystem.ActiveScreen);
                Assert.Equal(DecisionState.Yes, LevelManager.decisionState);
                driver.Step(2);
                Assert.Equal(MediaState.Playing, MediaPlayer.State);
            }
        }
    }
}
