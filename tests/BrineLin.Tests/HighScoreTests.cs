/*
 * Tests the high-score table over two game sessions. Each test wins a level through GameDriver,
 * checks the single entry in HighScores.Data, quits through the menus and then looks for written
 * files in the storage folder. InTempStorage points the static LevelManager.StorageFolder at a
 * fresh temporary folder and puts the old value back afterwards, so file checks see only what the
 * test wrote. Quit drives the exact button sequence that ends a session. The paid test then starts
 * a second GameDriver on the same folder. There the table stays empty at the start screen and
 * holds the saved Survival entry once the menu screen at index 13 is opened.
 */
using System;
using System.IO;
using GameTemplateUpdated;
using Xunit;
using YEngine;

namespace BrineLin.Tests
{
    /// <summary>
    /// High scores: each won level is recorded; on exit a paid game writes the table to the
    /// storage folder (a temporary one here) and the next start shows it; the trial writes nothing.
    /// </summary>
    public class HighScoreTests
    {
        /// <summary>Leaves play as the player quits: pause, Back To Menu, Start, then Back and A to
        /// confirm the exit on the main menu; the game unloads at the next frame.</summary>
        private static void Quit(GameDriver driver)
        {
            // Start opens the pause menu, two DPadDown presses move down to the third entry, and A
            // selects it. Every test that calls Quit depends on that entry being Back To Menu.
            driver.Press(GameDriver.Start);
            driver.Press(GameDriver.DPadDown);
            driver.Press(GameDriver.DPadDown);
            driver.Press(GameDriver.A);
            // The next Start press is meant for the start screen, so it waits until the state has
            // actually changed.
            driver.StepUntil(() => driver.State == "StartScreen");
            driver.Press(GameDriver.Start);
            driver.StepUntil(() => driver.State == "Menu");
            // B on the main menu asks to exit and A confirms. Quit steps no further frame itself.
            driver.Press(GameDriver.B);
            driver.Press(GameDriver.A);
        }

        /// <summary>Runs a test with the game's storage in a new temporary folder, removed after.</summary>
        internal static void InTempStorage(Action<string> test)
        {
            // The previous folder is kept so the finally block can restore it even if the test
            // throws. StorageFolder is static, so without this, later tests would keep pointing at
            // the deleted folder.
            string saved = LevelManager.StorageFolder;
            // The GUID in "N" format (32 hex digits, no hyphens) gives each run its own folder
            // name.
            string folder = Path.Combine(Path.GetTempPath(), "BrineLinTest" + Guid.NewGuid().ToString("N"));
            LevelManager.StorageFolder = folder;
            try
            {
                test(folder);
            }
            finally
            {
                LevelManager.StorageFolder = saved;
                // The folder may never have been created, for example when nothing was written, so
                // it is checked before the recursive delete.
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void APaidGameSavesTheWonLevelsOnExitAndTheHallOfFameShowsThemNextStart()
        {
            InTempStorage(folder => GameDriver.Paid(() =>
            {
                using (GameDriver driver = new GameDriver())
                {
                    // wipeout: true plays the Wipeout game, whose entry is recorded with the mode
                    // "Survival" asserted below.
                    driver.PlayLevel(wipeout: true);
                    LevelEndTests.MeetTarget();
                    // The kill count is read once the target is met, before the end screen,
                    // because the recorded score is expected to equal it.
                    int kills = SceneEnv.NoofAliensShot;
                    driver.StepUntil(() => driver.State == "LevelEndScreen");
                    HighScoreEntry entry = Assert.Single(HighScores.Data.Entries);
                    Assert.Equal(("Player", 1, kills, "Survival"), (entry.PlayerName, entry.Level, entry.Score, entry.Mode));
                    driver.Press(GameDriver.A);
                    driver.StepUntil(() => driver.State == "Run");
                    // In Wipeout, A on the end screen leads straight into level 2's play with no
                    // objective screen, unlike the trial test below.
                    Assert.Equal(2, SceneEnv.currentLevel);
                    Quit(driver);
                }
                // The table is written on exit, so at least one file must exist once the first
                // session is over.
                Assert.NotEmpty(Directory.GetFiles(folder));

                using (GameDriver driver = new GameDriver())
                {
                    driver.StepUntil(() => driver.State == "StartScreen");
                    // At the start screen the new session's table is still empty. The saved entry
                    // appears only after the menu screen below is opened.
                    Assert.Empty(HighScores.Data.Entries);
                    driver.AttachPad();
                    driver.Press(GameDriver.Start);
                    driver.StepUntil(() => driver.State == "Menu");
                    // Three DPadDown presses reach the fourth main-menu entry, and A opens it. The
                    // test expects that to be MenuScreens[13].
                    for (int i = 0; i < 3; i++)
                        driver.Press(GameDriver.DPadDown);
                    driver.Press(GameDriver.A);
                    LevelManager levelManager = (LevelManager)driver.Field("levelManager");
                    Assert.Same(levelManager.MenuSystem.MenuScreens[13], levelManager.MenuSystem.ActiveScreen);
                    Assert.Equal("Survival", Assert.Single(HighScores.Data.Entries).Mode);
                }
            }));
        }

        [Fact]
        public void TheTrialRecordsTheWonLevelButWritesNothingOnExit()
        {
            InTempStorage(folder =>
            {
                using (GameDriver driver = new GameDriver())
                {
                    driver.PlayLevel();
                    LevelEndTests.MeetTarget();
                    driver.StepUntil(() => driver.State == "LevelEndScreen");
                    // The trial records the mode "Sentinel". Unlike Wipeout, it passes through an
                    // objective screen before play resumes.
                    Assert.Equal("Sentinel", Assert.Single(HighScores.Data.Entries).Mode);
                    driver.Press(GameDriver.A);
                    driver.StepUntil(() => driver.State == "ObjectiveScreen");
                    driver.Press(GameDriver.A);
                    driver.StepUntil(() => driver.State == "Run");
                    Quit(driver);
                }
                // The folder may exist after the trial, but it must hold no file.
                Assert.Empty(Directory.GetFiles(folder));
            });
        }
    }
}
