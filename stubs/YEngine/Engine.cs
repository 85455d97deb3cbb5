// Small working replacement of YEngine's Engine (the game maker's own engine, which is not
// available): the static hub holding the graphics objects, the content manager, the services, the
// input devices, the sound and the game-wide states, plus the enums the game names. Written from
// the game's calls; this is not the engine's own code.
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using StubContent;

namespace YEngine
{
    /// <summary>
    /// The state of the whole game as the engine and the menus see it.
    /// </summary>
    public enum StateOfGame
    {
        /// <summary>Nothing started yet; also set by "Back To Menu".</summary>
        Initial,
        /// <summary>A new game was asked for: the game loads and starts a run.</summary>
        Run,
        /// <summary>The game has ended and shows the title or high-score screen.</summary>
        Title,
        /// <summary>The pause menu is shown.</summary>
        Paused,
        /// <summary>A mode was chosen in the menu and the level is being loaded.</summary>
        Loading,
        /// <summary>The start screen is shown, or play went back to it.</summary>
        StartScreen,
        /// <summary>The level is shown: the 3D scene is drawn only in this state.</summary>
        RegularGamePlay,
        /// <summary>Play in which a lost controller pauses the game: the same state as RegularGamePlay.</summary>
        Playing = RegularGamePlay
    }

    /// <summary>
    /// One-off requests the engine's menus raise for the game to act on.
    /// </summary>
    public enum TriggerStates
    {
        /// <summary>No request.</summary>
        None,
        /// <summary>The player confirmed leaving the game.</summary>
        ExitGame,
        /// <summary>Start (or Enter) was pressed on the start screen.</summary>
        Start,
        /// <summary>Back (or Escape) was pressed on the start screen.</summary>
        Back,
        /// <summary>An item was selected.</summary>
        Select
    }

    /// <summary>
    /// The engine's global objects and states. SetupEngine must run before anything else is used.
    /// </summary>
    public static class Engine
    {
        #region Fields

        /// <summary>
        /// The level manager driven by Update. Set by the LevelManager constructor.
        /// </summary>
        internal static LevelManager levelManager;

        /// <summary>
        /// Counts the calls to Update, so a device refreshed by hand in a frame is not refreshed
        /// again by Update in the same frame.
        /// </summary>
        internal static int frameNumber;

        /// <summary>
        /// Yaw in radians per frame per unit of right stick, before the game's own factor (1.25
        /// or 2): a full stick turns about 170 degrees per second at 60 frames per second.
        /// </summary>
        private const float turnSpeed = 0.025f;

        private static GraphicsDeviceManager graphicsManager;

        /// <summary>
        /// The camera the game renders and aims with. The game assigns it.
        /// </summary>
        public static Camera camera;

        /// <summary>
        /// The avatar look of the player. The game assigns it.
        /// </summary>
        public static AvatarDescription avatarDescription;

        /// <summary>
        /// The renderer of the player's avatar. The game assigns it; null means none yet.
        /// </summary>
        public static AvatarRenderer avatarRenderer;

        #endregion

        #region Properties

        /// <summary>
        /// The engine's services. GetService returns the very object added for a type.
        /// </summary>
        public static GameServiceContainer Services { get; private set; }

        /// <summary>
        /// The engine's content manager, rooted at the program's folder (asset names start with
        /// "Content/"). Missing assets come back as blank placeholders.
        /// </summary>
        public static ContentManager Content { get; private set; }

        /// <summary>
        /// The graphics device given to SetupEngine.
        /// </summary>
        public static GraphicsDevice GraphicsDevice
        {
            get { return graphicsManager != null ? graphicsManager.GraphicsDevice : null; }
        }

        /// <summary>
        /// A sprite batch on the graphics device, shared by everything that draws 2D.
        /// </summary>
        public static SpriteBatch SpriteBatch { get; private set; }

        /// <summary>
        /// The time of the last Update; a zero GameTime before the first one.
        /// </summary>
        public static GameTime GameTime { get; private set; }

        /// <summary>
        /// The title-safe area: the middle 90% of the back buffer.
        /// </summary>
        public static Rectangle SafeArea
        {
            get
            {
                GraphicsDevice device = GraphicsDevice;
                if (device == null)
                {
                    return Rectangle.Empty;
                }

                int width = device.PresentationParameters.BackBufferWidth;
                int height = device.PresentationParameters.BackBufferHeight;
                int marginX = width / 20;
                int marginY = height / 20;
                return new Rectangle(marginX, marginY, width - 2 * marginX, height - 2 * marginY);
            }
        }

        /// <summary>
        /// The screen that is always there, behind the menus and the level.
        /// </summary>
        public static GameScreen BackgroundScreen { get; private set; }

        /// <summary>
        /// The pad the game reads. Never null after SetupEngine.
        /// </summary>
        public static GamepadDevice GamePadDevice { get; set; }

        /// <summary>
        /// The keyboard the game reads. Never null after SetupEngine.
        /// </summary>
        public static KeyboardDevice KeyBoardDevice { get; set; }

        /// <summary>
        /// The game's sound object. The game assigns it.
        /// </summary>
        public static Sound GameSound { get; set; }

        /// <summary>
        /// The state of the whole game.
        /// </summary>
        public static StateOfGame StateOfGame { get; set; }

        /// <summary>
        /// The last request raised by the menus for the game.
        /// </summary>
        public static TriggerStates TriggerState { get; set; }

        /// <summary>
        /// Whether the pitch control is inverted.
        /// </summary>
        public static bool InvertY { get; set; }

        /// <summary>
        /// Whether the game is paused (set by the game when a controller is lost).
        /// </summary>
        public static bool IsPaused { get; set; }

        /// <summary>
        /// While true the game does not switch to another pad.
        /// </summary>
        public static bool LockGamePaddevice { get; set; }

        /// <summary>
        /// Yaw in radians per frame that a full right stick adds (the game scales it further).
        /// </summary>
        public static float TurnSpeed
        {
            get { return turnSpeed; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Makes the engine's objects for a graphics device: sprite batch, services, content
        /// manager, game time, background screen and the default input devices, and resets the
        /// game-wide states.
        /// </summary>
        /// <param name="graphics">The game's graphics device manager, its device created.</param>
        public static void SetupEngine(GraphicsDeviceManager graphics)
        {
            graphicsManager = graphics;
            // The game's screens and display are laid out on a 1280 by 720 picture.
            graphics.PreferredBackBufferWidth = 1280;
            graphics.PreferredBackBufferHeight = 720;
            graphics.ApplyChanges();
            GamepadDevice.created.Clear();
            frameNumber = 0;
            levelManager = null;

            Services = new GameServiceContainer();
            Services.AddService(typeof(IGraphicsDeviceService), graphics);
            Content = new PlaceholderContentManager(Services, "");
            SpriteBatch = new SpriteBatch(graphics.GraphicsDevice);
            GameTime = new GameTime();
            BackgroundScreen = new GameScreen();

            GamePadDevice = new GamepadDevice(PlayerIndex.One);
            KeyBoardDevice = new KeyboardDevice();
            GameSound = null;
            camera = null;

            StateOfGame = StateOfGame.Initial;
            TriggerState = TriggerStates.None;
            InvertY = false;
            IsPaused = false;
            LockGamePaddevice = false;
        }

        /// <summary>
        /// Runs once per frame: refreshes the input devices (so a press is seen for exactly one
        /// frame), keeps the game time and runs the level manager and its menus. It never moves
        /// game objects.
        /// </summary>
        /// <param name="gameTime">The time of this frame.</param>
        public static void Update(GameTime gameTime)
        {
            if (gameTime != null)
            {
                GameTime = gameTime;
            }

            if (KeyBoardDevice != null)
            {
                KeyBoardDevice.Refresh();
            }

            if (GamePadDevice != null)
            {
                GamePadDevice.RefreshOnce();
            }

            // The pads the game is not reading now are kept current too, so one taken over later
            // shows no stale press.
            foreach (GamepadDevice device in new List<GamepadDevice>(GamepadDevice.created))
            {
                device.RefreshOnce();
            }

            if (levelManager != null)
            {
                levelManager.Update(gameTime);
            }

            frameNumber++;
        }

        #endregion
    }
}
