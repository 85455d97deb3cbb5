using GameTemplateUpdated;
using Microsoft.Xna.Framework.GamerServices;
using Xunit;

namespace BrineLin.Tests
{
    /// <summary>
    /// Play as the player does: from the main menu into a level, then the controls in the level.
    /// </summary>
    public class PlayTests
    {
        [Fact]
        public void AdventureGoesThroughTheCutSceneAndTheBriefingIntoLevelOne()
        {
            using (GameDriver driver = new GameDriver())
            {
                driver.StepUntil(() => driver.State == "StartScreen");
                driver.AttachPad();
                driver.Press(GameDriver.Start);
                driver.StepUntil(() => driver.State == "Menu");
                driver.Press(GameDriver.A);
                driver.Press(GameDriver.A);
                driver.StepUntil(() => driver.State == "Run");
                Assert.False(SceneEnv.LevelScriptSceneDone);
                driver.Press(GameDriver.A);
                Assert.Equal("ObjectiveScreen", driver.State);
                driver.Press(GameDriver.A);
                Assert.Equal("StartTransition", driver.State);
                driver.StepUntil(() => driver.State == "Run");
                Assert.Equal(GameTheme.Adventure, SceneEnv.gameTheme);
                Assert.Equal(1, SceneEnv.currentLevel);
                Assert.Equal(500, Player.lstAvailableWeapons[0].totalbullets);
            }
        }

        [Fact]
        public void WipeoutOnceBoughtStartsFromItsMenuItem()
        {
            Guide.SimulateTrialMode = false;
            try
            {
                using (GameDriver driver = new GameDriver())
                {
                    driver.PlayLevel(wipeout: true);
                    Assert.Equal(GameTheme.Wipeout, SceneEnv.gameTheme);
                    Assert.Equal(1, SceneEnv.currentLevel);
                }
            }
            finally
            {
                Guide.SimulateTrialMode = true;
            }
        }
    
        [Fact]
        public void ZombiesComeOutWalkToThePlayerAndHurtHim()
        {
            using (GameDriver driver = new GameDriver())
            {
                driver.PlayLevel();
                driver.Step(2);
                Assert.Equal(20, SceneEnv.totalAliensGenerated);
                Assert.Contains(SceneEnv.lstAliens, a => a.state == AlienState.Walk);
                driver.StepUntil(() => Player.Health < 100 || SceneEnv.IsManGettingAttacked);
                Assert.Contains(SceneEnv.lstAliens, a => a.state == AlienState.Attack);
            }
        }
    }
}
