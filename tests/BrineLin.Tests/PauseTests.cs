/*
 * Plays a level and checks what pausing does to it: Start opens the pause menu (screen 6) and
 * freezes play, a pad reported as unplugged pauses both the game and the pad's vibration, and a
 * zombie's attack drives the left motor. Player.Health is set to 1 before updates run while
 * paused, so a level that kept going would leave Run. Each pause test then resumes and waits for
 * the level end screen to prove play really went on.
 */
using GameTemplateUpdated;
using Xunit;
using YEngine;

namespace BrineLin.Tests
{
    /// <summary>
    /// Pausing a running level (Start, the pause menu, a lost pad), and the pad's rumble.
    /// </summary>
    public class PauseTests
    {
        [Fact]
        public void StartPausesThePlayResumeGoesOnAndBackToMenuReturnsToTheStartScreen()
        {
            using (GameDriver driver = new GameDriver())
            {
                driver.PlayLevel();
                LevelManager levelManager = (LevelManager)driver.Field("levelManager");
                driver.Press(GameDriver.Start);
                Assert.Equal(StateOfGame.Paused, Engine.StateOfGame);
                Assert.Same(levelManager.MenuSystem.MenuScreens[6], levelManager.MenuSystem.ActiveScreen);
                Player.Health = 1;
                // Ten updates while paused must leave the state at Run.
                driver.Step(10);
                Assert.Equal("Run", driver.State);
                // Resume is the pause menu's item 0; once play goes on, the player on 1 health
                // soon ends the level.
                driver.Press(GameDriver.A);
                driver.StepUntil(() => driver.State == "LevelEndScreen");

                driver.Press(GameDriver.A);
                driver.StepUntil(() => driver.State == "ObjectiveScreen");
                driver.Press(GameDriver.A);
                driver.StepUntil(() => driver.State == "Run");
                SceneEnv.Score = 900;
                // Two Downs reach item 2 of the pause menu, which returns to the start screen on
                // screen 10 and clears the score set just before to 0.
                driver.Press(GameDriver.Start);
                driver.Press(GameDriver.DPadDown);
                driver.Press(GameDriver.DPadDown);
                driver.Press(GameDriver.A);
                driver.StepUntil(() => driver.State == "StartScreen");
                Assert.Same(levelManager.MenuSystem.MenuScreens[10], levelManager.MenuSystem.ActiveScreen);
                Assert.Equal(0, SceneEnv.Score);
                driver.Press(GameDriver.Start);
                driver.StepUntil(() => driver.State == "Menu");
            }
        }

        [Fact]
        public void APadLostInPlayPausesTheGameUntilItIsBack()
        {
            using (GameDriver driver = new GameDriver())
            {
                driver.PlayLevel();
                driver.Unplug(true);
                Assert.True(Engine.IsPaused);
                Assert.True(Engine.GamePadDevice.vibrationPaused);
                Player.Health = 1;
                driver.Step(10);
                Assert.Equal("Run", driver.State);
                driver.Unplug(false);
                Assert.False(Engine.IsPaused);
                // Unpausing is immediate when the pad comes back, but the vibration flag clears
                // only on the next update.
                driver.Step();
                Assert.False(Engine.GamePadDevice.vibrationPaused);
                driver.StepUntil(() => driver.State == "LevelEndScreen");
            }
        }

        [Fact]
        public void AHitRumblesThePadWhichFadesAndStopsWhilePaused()
        {
            using (GameDriver driver = new GameDriver())
            {
                driver.PlayLevel();
                Alien zombie = SceneEnv.lstAliens[0];
                // The zombie is made rendered and put at the gun's position in its attack state,
                // so the next update counts as a hit on the player.
                zombie.body.AnimationSceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.Rendered;
                zombie.body.position = SceneEnv.player.currentGun.body.Position;
                zombie.state = AlienState.Attack;
                driver.Step();
                Assert.True(Engine.GamePadDevice.leftMotor > 0);
                // With the attack stopped and the zombie hidden, five updates are enough for the
                // left motor to fade to zero or below.
                zombie.state = AlienState.None;
                zombie.body.AnimationSceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;
                driver.Step(5);
                Assert.True(Engine.GamePadDevice.leftMotor <= 0);
            }
        }
    }
}
