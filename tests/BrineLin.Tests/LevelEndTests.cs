using System;
using GameTemplateUpdated;
using Microsoft.Xna.Framework.GamerServices;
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
            SceneEnv.NoofAliensShot = SceneEnv.totalAlientobeShot;
            SceneEnv.GotTorchLight = true;
        }

        /// <summary>Runs a paid game (Guide.SimulateTrialMode false) and restores the trial after.</summary>
        internal static void Paid(Action test)
        {
            Guide.SimulateTrialMode = false;
            try
            {
                test();
            }
            finally
            {
                Guide.SimulateTrialMode = true;
            }
        }

        [Fact]
        public void DyingEndsTheLevelAndARetriesItWithTheScoreAndFirebombsOfItsStart()
        {
            using (GameDriver driver = new GameDriver())
            {
                driver.StartLevel();
                int score = SceneEnv.Score, bombs = SceneEnv.NoGrenadesLeft;
                SceneEnv.Score += 700;
                SceneEnv.NoGrenadesLeft += 3;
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
                Assert.True(Player.Health > 1);
            }
        }

        [Fact]
        public void TheCivilianDyingAlsoFailsTheLevel()
        {
            using (GameDriver driver = new GameDriver())
            {
                driver.StartLevel();
                Assert.True(SceneEnv.IsManPresentPerLevel);
                SceneEnv.Man1.Health = 1;
                driver.StepUntil(() => driver.State == "LevelEndScreen");
                Assert.Equal("Civilian Died! Try Again?", driver.Field("levelEndScreenText"));
                Assert.True(SceneEnv.IsLevelFailHappened);
            }
        }

        [Fact]
        public void LevelOneIsWonWithTheKillsAndTheTorchThenAGoesOnToLevelTwo()
        {
            using (GameDriver driver = new GameDriver())
            {
                driver.StartLevel();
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
    }
}
