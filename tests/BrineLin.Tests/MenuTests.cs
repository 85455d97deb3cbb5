/*
 * Drives the game's menus from the start screen through a GameDriver, pressing pad buttons and
 * keys and then checking which entry of MenuSystem.MenuScreens is active, compared by reference.
 * The helpers read the menu system out of the level manager on every call, so each check sees the
 * state left by the last input. Screens are known only by index: from the main menu (0), item 0
 * opens 12 (the play modes), item 1 opens 2 (with How to Play 4, Controls 5 and Settings 7 below
 * it), item 2 opens 3 and item 3 opens 13 (Hall of Fame). Settings, trial mode and the high score
 * file are global, so the tests that touch them reset or isolate them.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using GameTemplateUpdated;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Xunit;
using YEngine;

namespace BrineLin.Tests
{
    /// <summary>
    /// The menu jobs as a player does them from the start screen, with the pad and the keyboard.
    /// </summary>
    public class MenuTests
    {
        private static MenuSystem Menus(GameDriver driver)
        {
            // The level manager is read from the game by its field name, and the menu system is
            // taken from it fresh each time rather than cached.
            return ((LevelManager)driver.Field("levelManager")).MenuSystem;
        }

        private static MenuScreen Active(GameDriver driver)
        {
            return Menus(driver).ActiveScreen;
        }

        /// <summary>
        /// The tests tell screens apart only by these positions, so reordering MenuScreens in the
        /// game changes what every index-based assertion refers to.
        /// </summary>
        private static MenuScreen Screen(GameDriver driver, int index)
        {
            return Menus(driver).MenuScreens[index];
        }

        /// <summary>Boots the game and takes it to the main menu with Start on the pad.</summary>
        private static GameDriver AtMainMenu()
        {
            GameDriver driver = new GameDriver();
            driver.ToMainMenu();
            // Every test that starts here relies on booting ending on screen 0; without this check
            // the later index-based checks could pass or fail for the wrong reason.
            Assert.Same(Screen(driver, 0), Active(driver));
            return driver;
        }

        [Fact]
        public void EscapeOnTheStartScreenReachesTheMainMenu()
        {
            using (GameDriver driver = new GameDriver())
            {
                // Escape is sent only once the start screen is up, so that screen handles it
                // rather than the boot sequence.
                driver.StepUntil(() => driver.State == "StartScreen");
                driver.Key(Keys.Escape);
                driver.StepUntil(() => driver.State == "Menu");
                Assert.Same(Screen(driver, 0), Active(driver));
                // Escape on the start screen must not raise the exit prompt that the same key
                // raises on the main menu; the flag is static, so a wrong value would also carry
                // into later tests.
                Assert.False(LevelManager.confirmExit);
            }
        }

        [Fact]
        public void UpAndDownMoveTheSelectionChoosingOpensItsScreenAndBackReturns()
        {
            using (GameDriver driver = AtMainMenu())
            {
                // Pad and keyboard do the same jobs here: DPadDown and Down move, A and Enter
                // choose, and B and Escape go back.
                driver.Press(GameDriver.DPadDown);
                Assert.Equal(1, Screen(driver, 0).selectedItem);
                driver.Press(GameDriver.A);
                Assert.Same(Screen(driver, 2), Active(driver));
                driver.Key(Keys.Escape);
                Assert.Same(Screen(driver, 0), Active(driver));
                // Up returns the selection to item 0, so Enter then opens item 0's screen, 12.
                driver.Key(Keys.Up);
                Assert.Equal(0, Screen(driver, 0).selectedItem);
                driver.Key(Keys.Enter);
                Assert.Same(Screen(driver, 12), Active(driver));
                driver.Press(GameDriver.B);
                Assert.Same(Screen(driver, 0), Active(driver));
            }
        }

        [Fact]
        public void SettingsChangeTheMusicTheEffectsAndInvertY()
        {
            try
            {
                using (GameDriver driver = AtMainMenu())
                {
                    driver.Press(GameDriver.DPadDown);
                    driver.Press(GameDriver.A);
                    driver.Press(GameDriver.DPadDown);
                    driver.Press(GameDriver.DPadDown);
                    driver.Press(GameDriver.A);
                    // Main item 1 opens screen 2, two Downs reach its item 2, and A opens
                    // Settings, screen 7.
                    Assert.Same(Screen(driver, 7), Active(driver));

                    // Item 0 toggles the music mute: A mutes it and Enter unmutes it.
                    driver.Press(GameDriver.A);
                    Assert.True(MediaPlayer.IsMuted);
                    driver.Key(Keys.Enter);
                    Assert.False(MediaPlayer.IsMuted);

                    driver.Press(GameDriver.DPadDown);
                    // Music volume moves in steps of 0.1: Left from full gives 0.9 and Right
                    // brings it back to 1; the third argument compares to 3 decimal places.
                    driver.Press(GameDriver.DPadLeft);
                    Assert.Equal(0.9f, MediaPlayer.Volume, 3);
                    driver.Press(GameDriver.DPadRight);
                    Assert.Equal(1f, MediaPlayer.Volume, 3);

                    driver.Key(Keys.Down);
                    // Item 2 turns the sound effects off, which sets the master volume to 0.
                    driver.Press(GameDriver.A);
                    Assert.Equal(0f, SoundEffect.MasterVolume);

                    driver.Press(GameDriver.DPadDown);
                    // While effects are off, Left on item 3 keeps the master volume at 0 but still
                    // lowers the stored level, since turning effects back on restores 0.9 rather
                    // than 1.
                    driver.Key(Keys.Left);
                    Assert.Equal(0f, SoundEffect.MasterVolume);
                    driver.Press(GameDriver.DPadUp);
                    driver.Press(GameDriver.A);
                    Assert.Equal(0.9f, SoundEffect.MasterVolume, 3);
                    driver.Press(GameDriver.DPadDown);
                    driver.Press(GameDriver.DPadRight);
                    Assert.Equal(1f, SoundEffect.MasterVolume, 3);

                    // Item 4 toggles invert Y; Right flips it back just as A set it.
                    driver.Press(GameDriver.DPadDown);
                    driver.Press(GameDriver.A);
                    Assert.True(Engine.InvertY);
                    driver.Key(Keys.Right);
                    Assert.False(Engine.InvertY);

                    // B leaves Settings for its parent, screen 2, not the main menu.
                    driver.Press(GameDriver.B);
                    Assert.Same(Screen(driver, 2), Active(driver));
                }
            }
            finally
            {
                // These are process-wide statics, so they are reset even when an assertion fails,
                // leaving later tests with full volume, sound on and normal Y.
                MediaPlayer.IsMuted = false;
                MediaPlayer.Volume = 1f;
                SoundEffect.MasterVolume = 1f;
                Engine.InvertY = false;
            }
        }

        [Fact]
        public void HowToPlayNextOpensPageTwoAndBackReturnsToPageOne()
        {
            using (GameDriver driver = AtMainMenu())
            {
                // Main item 1 and then item 0 (A twice) reach How to Play page one, screen 4;
                // Enter goes on to page two, screen 9, and B or Escape goes back one level at a
                // time.
                driver.Press(GameDriver.DPadDown);
                driver.Press(GameDriver.A);
                driver.Press(GameDriver.A);
                Assert.Same(Screen(driver, 4), Active(driver));
                driver.Key(Keys.Enter);
                Assert.Same(Screen(driver, 9), Active(driver));
                driver.Press(GameDriver.B);
                Assert.Same(Screen(driver, 4), Active(driver));
                driver.Key(Keys.Escape);
                Assert.Same(Screen(driver, 2), Active(driver));
            }
        }

        [Fact]
        public void ControlsAndCreditsOpenAndReturn()
        {
            using (GameDriver driver = AtMainMenu())
            {
                driver.Press(GameDriver.DPadDown);
                driver.Press(GameDriver.A);
                driver.Press(GameDriver.DPadDown);
                driver.Press(GameDriver.A);
                Assert.Same(Screen(driver, 5), Active(driver));
                driver.Press(GameDriver.B);
                Assert.Same(Screen(driver, 2), Active(driver));
                // Back on the pad returns from screen 2 to the main menu just as B does.
                driver.Press(GameDriver.Back);
                Assert.Same(Screen(driver, 0), Active(driver));

                // The main menu still has item 1 selected on return, so one Down reaches item 2,
                // which opens screen 3; Enter there goes straight back to the main menu.
                driver.Press(GameDriver.DPadDown);
                driver.Press(GameDriver.A);
                Assert.Same(Screen(driver, 3), Active(driver));
                driver.Key(Keys.Enter);
                Assert.Same(Screen(driver, 0), Active(driver));
            }
        }

        [Fact]
        public void HallOfFameShowsTheSavedTableBestFirst()
        {
            // Uses the temporary folder from HighScoreTests.InTempStorage; the file written into
            // it is what the Hall of Fame is expected to load.
            HighScoreTests.InTempStorage(folder =>
            {
                Directory.CreateDirectory(folder);
                HighScoreData saved = new HighScoreData();
                // The entries are saved lowest score first, so the order checked below can only
                // come from the game sorting them: 90 ahead of 30.
                saved.Entries.Add(new HighScoreEntry { PlayerName = "Low", Level = 2, Score = 30, Mode = "Sentinel" });
                saved.Entries.Add(new HighScoreEntry { PlayerName = "High", Level = 5, Score = 90, Mode = "Survival" });
                using (FileStream stream = File.Create(Path.Combine(folder, "HighScores.xml")))
                {
                    // Written with XmlSerializer as HighScores.xml, the form the game must read
                    // for the table to appear.
                    new XmlSerializer(typeof(HighScoreData)).Serialize(stream, saved);
                }

                using (GameDriver driver = AtMainMenu())
                {
                    driver.Key(Keys.Down);
                    driver.Key(Keys.Down);
                    driver.Key(Keys.Down);
                    // Three Downs reach main item 3, which opens the Hall of Fame, screen 13.
                    driver.Key(Keys.Enter);
                    Assert.Same(Screen(driver, 13), Active(driver));
                    // The loaded table is taken from GlobalVariablePool under the key
                    // HighScoreData rather than from what the screen draws.
                    HighScoreData shown = (HighScoreData)GlobalVariablePool.GetValue("HighScoreData");
                    Assert.Equal(new[] { "High", "Low" }, shown.Entries.ConvertAll(e => e.PlayerName));
                    driver.Press(GameDriver.B);
                    Assert.Same(Screen(driver, 0), Active(driver));
                }
            });
        }

        [Fact]
        public void InTheTrialWipeoutIsLockedAndAdventureStartsAtLevelOne()
        {
            using (GameDriver driver = AtMainMenu())
            {
                // In the trial, item 1 of screen 12 is locked, so choosing it leaves screen 12
                // active and the state at Menu.
                driver.Press(GameDriver.A);
                Assert.Same(Screen(driver, 12), Active(driver));
                driver.Press(GameDriver.DPadDown);
                driver.Press(GameDriver.A);
                Assert.Same(Screen(driver, 12), Active(driver));
                Assert.Equal("Menu", driver.State);

                driver.Press(GameDriver.DPadUp);
                driver.Press(GameDriver.A);
                // Choosing item 0 starts Adventure, and the script scene transition follows the
                // menu with level 1 already set.
                driver.StepUntil(() => driver.State == "ScriptSceneTransition");
                Assert.Equal(GameTheme.Adventure, SceneEnv.gameTheme);
                Assert.Equal(1, SceneEnv.currentLevel);
            }
        }

        [Fact]
        public void BoughtGameHasNoUnlockItemAndWipeoutStartsAtLevelOne()
        {
            // GameDriver.Paid runs the body as the bought game, whose main menu has only the four
            // items that come before Unlock FullGame.
            GameDriver.Paid(() =>
            {
                using (GameDriver driver = AtMainMenu())
                {
                    Assert.Equal(4, Screen(driver, 0).itemList.Count);
                    driver.Key(Keys.Enter);
                    driver.Key(Keys.Down);
                    driver.Key(Keys.Enter);
                    // Waits until the game has left the menu with level 1 set; Wipeout can start
                    // here because the game is not a trial.
                    driver.StepUntil(() => SceneEnv.currentLevel == 1 && driver.State != "Menu");
                    Assert.Equal(GameTheme.Wipeout, SceneEnv.gameTheme);
                }
            });
        }

        [Fact]
        public void UnlockFullGameIsShownAndChoosingItLeavesTheTrial()
        {
            using (GameDriver driver = AtMainMenu())
            {
                // In the trial the unlock entry is the fifth item, index 4, reached by four Downs.
                Assert.Equal("Unlock FullGame", Screen(driver, 0).itemList[4].text);
                for (int i = 0; i < 4; i++)
                    driver.Press(GameDriver.DPadDown);
                driver.Press(GameDriver.A);
                Assert.True(Guide.IsTrialMode);
                Assert.Same(Screen(driver, 0), Active(driver));
                Assert.True(Screen(driver, 12).itemList[1].isLocked);
            }
        }

        [Fact]
        public void ExitAsksToConfirmNoReturnsYesQuits()
        {
            using (GameDriver driver = AtMainMenu())
            {
                // Escape on the main menu raises the exit prompt; B answers no and returns to
                // screen 0 without exiting.
                driver.Key(Keys.Escape);
                Assert.True(LevelManager.confirmExit);
                driver.Press(GameDriver.B);
                Assert.False(LevelManager.confirmExit);
                Assert.Same(Screen(driver, 0), Active(driver));
                Assert.False(driver.Exiting);

                // Back on the pad raises the same prompt, and Enter answers yes, which starts the
                // game exiting.
                driver.Press(GameDriver.Back);
                Assert.True(LevelManager.confirmExit);
                driver.Key(Keys.Enter);
                Assert.True(driver.Exiting);
            }
        }
    }
}
