// Small working replacement of YEngine's level manager (LevelManager, Level, GameScreen), written
// from how this game calls it. It is not the engine's own code. It runs the flow between the menus
// and play: start screen, storage, new game, pause, back to menu, game end and the exit prompt.
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace YEngine
{
    /// <summary>
    /// What the level manager is doing: showing menus (ResourceContent), rendering a level
    /// (Rendering), or going back to the menus after a finished game (Load).
    /// </summary>
    public enum LevelManagerState
    {
        Load,
        ResourceContent,
        Rendering
    }

    /// <summary>
    /// The answer to the storage question. It is None until AskForStorage has taken a device.
    /// </summary>
    public enum DecisionState
    {
        None,
        Yes
    }

    /// <summary>
    /// One screen of a level. Visible is true while the level is being played.
    /// </summary>
    public class GameScreen
    {
        /// <summary>
        /// True while this screen is shown (for the play screen: while a game runs).
        /// </summary>
        public bool Visible { get; set; }

        /// <summary>
        /// Creates a hidden screen.
        /// </summary>
        public GameScreen()
        {
        }
    }

    /// <summary>
    /// A level: a set of screens reached by index. Screen 1 is the play screen.
    /// </summary>
    public class Level
    {
        private readonly Dictionary<int, GameScreen> screens = new Dictionary<int, GameScreen>();

        /// <summary>
        /// Creates a level. Name, number and position are not used by this replacement.
        /// </summary>
        public Level(string name, int number, Vector3 position)
        {
        }

        /// <summary>
        /// The screen at this index. It is created on first use and the same object is returned
        /// every time after.
        /// </summary>
        public GameScreen this[int index]
        {
            get
            {
                GameScreen screen;
                if (!screens.TryGetValue(index, out screen))
                {
                    screen = new GameScreen();
                    screens[index] = screen;
                }
                return screen;
            }
        }

        /// <summary>
        /// True when the level is ready to be started; the game clears it once it has started.
        /// </summary>
        public bool Initialized { get; set; }

        /// <summary>
        /// Set when the trial limit sent the player back to the menus.
        /// </summary>
        public bool LevelThresholdReached { get; set; }
    }

    /// <summary>
    /// Holds the level and the menu system and switches between menus and play. Engine.Update
    /// calls Update once per frame after refreshing the input devices.
    /// </summary>
    public class LevelManager
    {
        /// <summary>
        /// The game mode chosen on the mode screen.
        /// </summary>
        public enum LMGameTheme
        {
            Adventure,
            WipeOut
        }

        /// <summary>
        /// The index of the play screen in a level.
        /// </summary>
        private const int PlayScreenIndex = 1;

        /// <summary>
        /// The name of the high-score file in the storage folder.
        /// </summary>
        private const string HighScoreFileName = "HighScores.xml";

        /// <summary>
        /// True while the exit confirmation is shown.
        /// </summary>
        public static bool confirmExit;

        /// <summary>
        /// Yes once AskForStorage has taken the storage device.
        /// </summary>
        public static DecisionState decisionState;

        /// <summary>
        /// Set when "Back To Menu" is chosen on the pause screen; the game clears it.
        /// </summary>
        public static bool IsBacktoMenuCalled;

        /// <summary>
        /// When set, the start screen makes no trigger on the next update.
        /// </summary>
        public static bool LockTriggerStateOnce;

        /// <summary>
        /// The folder the high scores are kept in. By default BrineLin in the user's local data
        /// folder; may be set before AskForStorage runs.
        /// </summary>
        public static string StorageFolder { get; set; } = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "BrineLin");

        /// <summary>
        /// What the level manager is doing; ResourceContent while menus are shown.
        /// </summary>
        public LevelManagerState levelManagerState;

        /// <summary>
        /// While true the menus take no input (splash screens).
        /// </summary>
        public bool blockMenuUpdate;

        /// <summary>
        /// While true, Start (or Escape) during play opens the pause screen.
        /// </summary>
        public bool isPauseingEnabled;

        /// <summary>
        /// Set by the game when a game is finished.
        /// </summary>
        public bool levelCompletionFlag;

        /// <summary>
        /// Read and cleared by the game; this replacement never sets it.
        /// </summary>
        public bool levelCompletionHalfFlag;

        private readonly List<Level> levels = new List<Level>();
        private MenuSystem menuSystem;
        private LMGameTheme gameTheme;
        private StateOfGame stateBeforePause;
        private bool storageTaken;
        private Texture2D pixel;

        /// <summary>
        /// Creates the level manager and makes it the one Engine.Update runs. Menus are shown
        /// first, and the high-score table is registered as "HighScoreData" in GlobalVariablePool.
        /// </summary>
        public LevelManager(Game game)
        {
            Engine.levelManager = this;
            levelManagerState = LevelManagerState.ResourceContent;
            confirmExit = false;
            decisionState = DecisionState.None;
            IsBacktoMenuCalled = false;
            LockTriggerStateOnce = false;
            HighScores.Data.Entries.Clear();
            GlobalVariablePool.Add<HighScoreData>("HighScoreData", HighScores.Data);
        }

        /// <summary>
        /// The menu system; exists after AddMenuSystem.
        /// </summary>
        public MenuSystem MenuSystem
        {
            get { return menuSystem; }
        }

        /// <summary>
        /// The mode of the game last started from the menu.
        /// </summary>
        public LMGameTheme GameThemeReturn
        {
            get { return gameTheme; }
        }

        /// <summary>
        /// Adds a level. The first level added is the one played.
        /// </summary>
        public void AddLevel(Level level)
        {
            if (level != null)
            {
                levels.Add(level);
            }
        }

        /// <summary>
        /// Creates the menu system. The texture is the default menu background.
        /// </summary>
        public void AddMenuSystem(ref Texture2D backgroundTexture)
        {
            menuSystem = new MenuSystem();
            menuSystem.owner = this;
            menuSystem.backgroundTexture = backgroundTexture;
        }

        /// <summary>
        /// Takes the local disk as the storage device: the first time, loads the saved high
        /// scores from the storage folder. Then sets decisionState to Yes.
        /// </summary>
        public void AskForStorage()
        {
            if (!storageTaken)
            {
                storageTaken = true;
                try
                {
                    Directory.CreateDirectory(StorageFolder);
                    HighScores.Load(Path.Combine(StorageFolder, HighScoreFileName));
                }
                catch (IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
            decisionState = DecisionState.Yes;
        }

        /// <summary>
        /// Writes the high-score table to the storage folder. Does nothing before storage was
        /// taken, so a saved table is never replaced by an unloaded one.
        /// </summary>
        public void SaveHighScores()
        {
            if (!storageTaken)
            {
                return;
            }
            try
            {
                Directory.CreateDirectory(StorageFolder);
                HighScores.Save(Path.Combine(StorageFolder, HighScoreFileName));
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        /// <summary>
        /// Leaves play for the start screen (used when the trial ends): hides the play screen,
        /// shows the start screen and sets StateOfGame to StartScreen.
        /// </summary>
        public void BacktoMenuResetConditions()
        {
            confirmExit = false;
            ShowMenus();
            Engine.StateOfGame = StateOfGame.StartScreen;
            ShowStartScreen();
        }

        /// <summary>
        /// Draws the exit confirmation inside the game's begun SpriteBatch.
        /// </summary>
        public void Draw()
        {
            if (!confirmExit)
            {
                return;
            }
            SpriteBatch spriteBatch = Engine.SpriteBatch;
            GraphicsDevice device = Engine.GraphicsDevice;
            if (spriteBatch == null || device == null)
            {
                return;
            }
            if (pixel == null || pixel.IsDisposed)
            {
                pixel = new Texture2D(device, 1, 1);
                pixel.SetData(new[] { Color.White });
            }

            Rectangle view = device.Viewport.Bounds;
            spriteBatch.Draw(pixel, view, Color.Black * 0.6f);
            Rectangle box = new Rectangle(view.Center.X - 260, view.Center.Y - 70, 520, 140);
            spriteBatch.Draw(pixel, box, Color.DarkSlateGray * 0.9f);

            SpriteFont font = menuSystem != null ? menuSystem.DefaultFont : null;
            if (font != null)
            {
                DrawCentred(spriteBatch, font, "Exit the game?", new Vector2(box.Center.X, box.Top + 40), Color.White);
                DrawCentred(spriteBatch, font, "A / Enter: Yes     B / Esc: No", new Vector2(box.Center.X, box.Bottom - 40), Color.LightGray);
            }
        }

        #region Flow (used by the menus and Engine.Update)

        /// <summary>
        /// The play screen of the first level, or null when no level was added.
        /// </summary>
        internal GameScreen PlayScreen
        {
            get { return levels.Count > 0 ? levels[0][PlayScreenIndex] : null; }
        }

        /// <summary>
        /// Runs once per frame from Engine.Update, after the input devices were refreshed: keeps
        /// the menu/play state consistent and handles menu, pause and exit input.
        /// </summary>
        internal void Update(GameTime gameTime)
        {
            // A trigger lasts one frame: the game has read it in its own Update before this.
            if (Engine.TriggerState == TriggerStates.Start || Engine.TriggerState == TriggerStates.Back ||
                Engine.TriggerState == TriggerStates.Select)
            {
                Engine.TriggerState = TriggerStates.None;
            }

            // The game finished a game and asked for the menus again.
            if (levelManagerState == LevelManagerState.Load)
            {
                ShowMenus();
            }

            GameScreen play = PlayScreen;
            bool playing = play != null && play.Visible;
            if (!playing)
            {
                levelManagerState = LevelManagerState.ResourceContent;
            }
            bool inPlay = playing && levelManagerState != LevelManagerState.ResourceContent;

            // The level is shown once the game has started it.
            if (inPlay && Engine.StateOfGame == StateOfGame.Run && !levels[0].Initialized)
            {
                Engine.StateOfGame = StateOfGame.RegularGamePlay;
            }

            if (blockMenuUpdate || menuSystem == null)
            {
                return;
            }

            if (inPlay)
            {
                if (isPauseingEnabled && (MenuInput.Pressed(Buttons.Start) || MenuInput.Key(Keys.Escape)) &&
                    (Engine.StateOfGame == StateOfGame.RegularGamePlay || Engine.StateOfGame == StateOfGame.Run))
                {
                    Pause();
                }
                return;
            }

            if (confirmExit)
            {
                if (MenuInput.Pressed(Buttons.A) || MenuInput.Key(Keys.Enter))
                {
                    Engine.TriggerState = TriggerStates.ExitGame;
                }
                else if (MenuInput.Back())
                {
                    confirmExit = false;
                }
                return;
            }

            menuSystem.Update();
        }

        /// <summary>
        /// Starts a new game of the given mode: the level is initialized and its play screen
        /// shown, the menus are left and StateOfGame becomes Run.
        /// </summary>
        internal void StartNewGame(LMGameTheme theme)
        {
            gameTheme = theme;
            confirmExit = false;
            levelCompletionFlag = false;
            if (levels.Count > 0)
            {
                levels[0].Initialized = true;
                levels[0][PlayScreenIndex].Visible = true;
            }
            levelManagerState = LevelManagerState.Rendering;
            if (menuSystem != null && menuSystem.ActiveScreen != null)
            {
                menuSystem.ActiveScreen.windowState = WindowState.Hidden;
            }
            Engine.StateOfGame = StateOfGame.Run;
        }

        /// <summary>
        /// Opens the pause screen and sets StateOfGame to Paused.
        /// </summary>
        internal void Pause()
        {
            stateBeforePause = Engine.StateOfGame;
            Engine.StateOfGame = StateOfGame.Paused;
            levelManagerState = LevelManagerState.ResourceContent;
            if (Engine.GamePadDevice != null)
            {
                Engine.GamePadDevice.SetVibration(0, 0);
            }
            if (menuSystem != null && menuSystem.PauseScreen != null)
            {
                menuSystem.ActiveScreen = menuSystem.PauseScreen;
                menuSystem.PauseScreen.WakeUp();
            }
        }

        /// <summary>
        /// Leaves the pause screen and goes back to the state play was in.
        /// </summary>
        internal void Resume()
        {
            Engine.StateOfGame = stateBeforePause == StateOfGame.Paused ? StateOfGame.RegularGamePlay : stateBeforePause;
            levelManagerState = LevelManagerState.Rendering;
            if (menuSystem != null && menuSystem.ActiveScreen != null)
            {
                menuSystem.ActiveScreen.windowState = WindowState.Hidden;
            }
        }

        /// <summary>
        /// "Back To Menu" on the pause screen: sets IsBacktoMenuCalled and StateOfGame
        /// StartScreen, hides the play screen and shows the start screen.
        /// </summary>
        internal void BackToMenu()
        {
            IsBacktoMenuCalled = true;
            ShowMenus();
            Engine.StateOfGame = StateOfGame.StartScreen;
            ShowStartScreen();
        }

        /// <summary>
        /// Hides the play screen and switches to the menus.
        /// </summary>
        private void ShowMenus()
        {
            GameScreen play = PlayScreen;
            if (play != null)
            {
                play.Visible = false;
            }
            levelManagerState = LevelManagerState.ResourceContent;
        }

        /// <summary>
        /// Makes the start screen the active menu screen.
        /// </summary>
        private void ShowStartScreen()
        {
            if (menuSystem != null && menuSystem.StartScreen != null)
            {
                menuSystem.ActiveScreen = menuSystem.StartScreen;
                menuSystem.StartScreen.WakeUp();
            }
        }

        /// <summary>
        /// Draws a text centred on a point.
        /// </summary>
        private static void DrawCentred(SpriteBatch spriteBatch, SpriteFont font, string text, Vector2 centre, Color color)
        {
            Vector2 size = font.MeasureString(text);
            spriteBatch.DrawString(font, text, centre - size / 2f, color);
        }

        #endregion
    }
}
