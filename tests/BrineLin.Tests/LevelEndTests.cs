/*
 * Drives a running level to its end screen by setting the static SceneEnv and Player values that
 * the game's own end checks read. It then follows A to see where the game leads. MeetTarget sets
 * the kill count to the level's target and sets the torch flag. WinLevel also sets the level
 * counter, so the ending of a later level is reached without playing the earlier ones. PlayLevel
 * must have started a level first, because these values belong to that level's scene. The
 * end-screen text, read through driver.Field, shows which ending was chosen. The level counter,
 * score and firebomb count show what A did next.
 */
using System;
using GameTemplateUpdated;
using Xunit;
using YEngine;

namespace BrineLin.Tests
{
    /// <summary>
    /// The end of a level, from a running level: losing and retrying, winning and going on,
    /// finishing the game, and the trial's limit. The end rules run in the game's own code; the
    /// tests only set the values those rules read (health, kills, the level counter).
    /// </summary>
    public class LevelEndTests
    {
        /// <summary>Kills up to the target (and the torch for Adventure level 1): the level is won.</summary>
        internal static void MeetTarget()
        {
            // Kills are set to exactly the target, and the end check accepts that as met.
            SceneEnv.NoofAliensShot = SceneEnv.totalAlientobeShot;
            SceneEnv.GotTorchLight = true;
        }

        [Fact]
        public void DyingEndsTheLevelAndARetriesItWithTheScoreAndFirebombsOfItsStart()
        {
            using (GameDriver driver = new GameDriver())
            {
                driver.PlayLevel();
                // Score and firebombs are captured as they stand at the level's start. The retry
                // must bring them back, dropping the 700 points and 3 bombs added next.
                int score = SceneEnv.Score, bombs = SceneEnv.NoGrenadesLeft;
                SceneEnv.Score += 700;
                SceneEnv.NoGrenadesLeft += 3;
                // Health is set to 1, not 0, and the test waits for play to bring it down and end
                // the level.
                Player.Health = 1;
                driver.StepUntil(() => driver.State == "LevelEndScreen");
                Assert.Equal("You Died! Try Again?", driver.Field("levelEndScreenText"));
                driver.Press(GameDriver.A);
                driver.StepUntil(() => driver.State == "ObjectiveScreen");
                Assert.Equal(1, SceneEnv.currentLevel);
                Assert.Equal(score, SceneEnv.Score);
                Assert.Equal(bombs, SceneEnv.NoGrenadesLeft);
                driver.Press(GameDriver.A);
                driver.StepUntil(() => driver.State == "Run");
                // The retried level starts the player with more than the 1 health left before
                // dying.
                Assert.True(Player.Health > 1);
            }
        }

        [Fact]
        public void TheCivilianDyingAlsoFailsTheLevel()
        {
            using (GameDriver driver = new GameDriver())
            {
                driver.PlayLevel();
                // The check only means something on a level with a civilian, which level 1 is
                // asserted to have.
                Assert.True(SceneEnv.IsManPresentPerLevel);
                SceneEnv.Man1.Health = 1;
                driver.StepUntil(() => driver.State == "LevelEndScreen");
                Assert.Equal("Civilian Died! Try Again?", driver.Field("levelEndScreenText"));
                // The civilian's death marks the level as failed just as the player's own death
                // does, but with its own end text.
                Assert.True(SceneEnv.IsLevelFailHappened);
            }
        }

        [Fact]
        public void LevelOneIsWonWithTheKillsAndTheTorchThenAGoesOnToLevelTwo()
        {
            using (GameDriver driver = new GameDriver())
            {
                driver.PlayLevel();
                // On level 1, meeting the kill target alone does not end the level. After 120
                // frames play is still in Run until the torch flag is set.
                SceneEnv.NoofAliensShot = SceneEnv.totalAlientobeShot;
                driver.Step(120);
                Assert.Equal("Run", driver.State);
                SceneEnv.GotTorchLight = true;
                driver.StepUntil(() => driver.State == "LevelEndScreen");
                Assert.Equal("Ready for More?", driver.Field("levelEndScreenText"));
                driver.Press(GameDriver.A);
                driver.StepUntil(() => driver.State == "ObjectiveScreen");
                Assert.Equal(2, SceneEnv.currentLevel);
            }
        }

        /// <summary>From a running level: sets the level counter, meets the target and goes on with A.</summary>
        private static void WinLevel(GameDriver driver, int level)
        {
            // The counter is set to the level being won, so A moves on to the next level. For
            // example, 4 leads to level 5, while 3 in the trial goes past the trial's limit.
            SceneEnv.currentLevel = level;
            MeetTarget();
            driver.StepUntil(() => driver.State == "LevelEndScreen");
            driver.Press(GameDriver.A);
        }

        [Fact]
        public void LevelFiveIsWonOnlyOnceItsZombieHeapsAreBurnt()
        {
            GameDriver.Paid(() =>
            {
                using (GameDriver driver = new GameDriver())
                {
                    driver.PlayLevel();
                    // Winning level 4 in the paid game goes through the objective screen and into
                    // level 5.
                    WinLevel(driver, 4);
                    driver.StepUntil(() => driver.State == "ObjectiveScreen");
                    driver.Press(GameDriver.A);
                    driver.StepUntil(() => driver.State == "Run");
                    Assert.Equal(5, SceneEnv.currentLevel);
                    // Even with 1000 kills the level is still in Run after 120 frames, so kills
                    // alone do not win level 5.
                    SceneEnv.NoofAliensShot = 1000;
                    driver.Step(120);
                    Assert.Equal("Run", driver.State);
                    // Each heap that is shown gets CanBurnZombieHeap set. Heaps whose visibility
                    // is None are left unmarked.
                    foreach (ZombieHeap heap in SceneEnv.lstZombieBodies)
                        heap.CanBurnZombieHeap = heap.sceneObject.Visibility != SynapseGaming.LightingSystem.Core.ObjectVisibility.None;
                    // The zombies keep coming while the heaps sink: keep the player alive meanwhile.
                    driver.StepUntil(() => { Player.Health = 100; return driver.State == "LevelEndScreen"; }, 900);
                    // The 900-frame limit passed to StepUntil leaves time for the heaps to sink
                    // before the win.
                    Assert.Equal("Ready for More?", driver.Field("levelEndScreenText"));
                }
            });
        }

        [Fact]
        public void InTheTrialGoingPastAdventureLevelThreeReturnsToTheStartScreen()
        {
            using (GameDriver driver = new GameDriver())
            {
                driver.PlayLevel();
                // Winning level 3 in the trial goes past its last level. Instead of an objective
                // screen, the game returns to the start screen with the counter back at 0.
                WinLevel(driver, 3);
                driver.StepUntil(() => driver.State == "StartScreen");
                LevelManager levelManager = (LevelManager)driver.Field("levelManager");
                // MenuScreens[10] is the active screen here, the same one a finished paid game
                // lands on.
                Assert.Same(levelManager.MenuSystem.MenuScreens[10], levelManager.MenuSystem.ActiveScreen);
                Assert.Equal(0, SceneEnv.currentLevel);
                driver.Press(GameDriver.Start);
                driver.StepUntil(() => driver.State == "Menu");
            }
        }

        /// <summary>
        /// Each theme has its own last level, 16 without Wipeout and 25 with it. Winning either one
        /// shows the congratulations text.
        /// </summary>
        [Theory]
        [InlineData(false, 16)]
        [InlineData(true, 25)]
        public void FinishingTheLastLevelReturnsToTheTitleThenTheHallOfFame(bool wipeout, int lastLevel)
        {
            GameDriver.Paid(() =>
            {
                using (GameDriver driver = new GameDriver())
                {
                    driver.PlayLevel(wipeout);
                    SceneEnv.currentLevel = lastLevel;
                    MeetTarget();
                    driver.StepUntil(() => driver.State == "LevelEndScreen");
                    Assert.Equal("Congratulations!!!", driver.Field("levelEndScreenText"));
                    driver.Press(GameDriver.A);
                    driver.StepUntil(() => driver.State == "StartScreen");
                    LevelManager levelManager = (LevelManager)driver.Field("levelManager");
                    Assert.Same(levelManager.MenuSystem.MenuScreens[10], levelManager.MenuSystem.ActiveScreen);
                    // After the last level the score is back to 0. Start then opens
                    // MenuScreens[13], the screen the high-score test reaches through the fourth
                    // menu entry.
                    Assert.Equal(0, SceneEnv.Score);
                    driver.Press(GameDriver.Start);
                    driver.StepUntil(() => driver.State == "Menu");
                    Assert.Same(levelManager.MenuSystem.MenuScreens[13], levelManager.MenuSystem.ActiveScreen);
                }
            });
        }
    }
}
