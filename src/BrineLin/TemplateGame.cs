/*
 * Sets up the graphics device, the SunBurn lighting and collision scene, and the avatar and
 * content state that the partial TemplateGame class later draws and updates. The constructor sets
 * the 800x600 back buffer and builds the scene interface, collision manager and frame buffers
 * before XNA creates the device. LoadContent then runs the engine, level and menu loaders, creates
 * the player, fills the avatar animation table held in static SceneEnv fields, loads textures,
 * audio, video and lighting, and leaves the game in the SunburnScreen state. A gamer sign-in
 * starts an asynchronous avatar fetch whose callback builds the renderer, or a random avatar if
 * the description is invalid. UnloadContent saves high scores outside trial mode and unloads the
 * SunBurn scene and manager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Xml.Serialization;
using YEngine;
using SynapseGaming.LightingSystem.Core;
using SynapseGaming.LightingSystem.Collision;
using SynapseGaming.LightingSystem.Editor;
using SynapseGaming.LightingSystem.Effects;
using SynapseGaming.LightingSystem.Lights;
using SynapseGaming.LightingSystem.Geometry;
using SynapseGaming.LightingSystem.Physics;
using SynapseGaming.LightingSystem.Rendering;
using SynapseGaming.LightingSystem.Utils;



namespace BrineLin
{
    /// <summary>
    /// This is the main type for your game.
    /// </summary>
    public partial class TemplateGame : Game
    {
        private const float worldScale = .1f;
        /// <summary>
        /// Derived from worldScale: 0.1 × 1000 gives 100, so changing worldScale changes this value
        /// in proportion.
        /// </summary>
        private const float moveScale = worldScale * 1000.0f;

        private const string userPreferencesFile = "UserPreferences.xml";

        // manages sunburn core functionality (camera, input managers, scene, effects)
        private LightingSystemManager lightingSystemManager = null;

        // used to create & manage rendering components
        private SceneInterface sceneInterface = null;
        // used to configure SB Post Effect Settings
        private LightingSystemEditor editor = null;
        // sunburn data required to render frames
        private SceneState sceneState = null;

        // sunburn buffers & sub-buffers shared between effects
        private FrameBuffers frameBuffers = null;

        // scene environment settings and current reference
        private SceneEnvironment environment = null;

        // sunburn rendering setting variables
        private LightingSystemPreferences preferences = null;

        /// <summary>
        /// Created in the constructor and added to Components, so XNA updates and draws it along
        /// with the game.
        /// </summary>
        private SplashScreenGameComponent splashScreenGameComponent = null;
        private BlendState blendSubtract;
        private SamplerState samplerState;
        HighDynamicRangePostProcessor hdr = null;

        //YEngine Kernel:
        GraphicsDeviceManager graphics;
        GraphicsDevice device;
        YEngine.Camera camera;

        // Fonts
        SpriteFont menuFont, screenFont, fpsFont,howToPlayFont,bigFont, messageFont, taskMessageFont;
        FontManager fntMgr;

        // Devices
        KeyboardDevice keyboardDevice;

        GamepadDevice gamePadDevice;
        
       
        // Level, LevelManager
        LevelManager levelManager;
        Level level1;

        
        //Loading Thread
        Thread loadingContentThread = null;
        String threadMessage = string.Empty;
        bool threadFlag = false;

        float RotationAngle=0f;

        GamepadDevice gamePadDevice1 = null;
        GamepadDevice gamePadDevice2 = null;
        GamepadDevice gamePadDevice3 = null;
        GamepadDevice gamePadDevice4 = null;
       

        //staring screens
     
        Texture2D backGroundTexture;
        Texture2D controlBackground;
        Texture2D Mapscreen;
        Texture2D HUD_backgroundTex;
        Texture2D HUD_Time_backgroundTex;
        Texture2D MinigameScreenTex;
        Texture2D CharacterblinkTex, CivilianblinkTex;
        Texture2D settingMenuTex, optionsMenuTex, creditsMenuTex, halloffameMenuTex, howtoplayMenuTex, startMenuTex, mainMenuTex,shopBackGround;
        Texture2D ammunoTex;
        Vector2 loadingTextPos;

        private Texture2D loadingTex;

        Texture2D buttonTexture_A, buttonTexture_B, buttonTexture_X, buttonTexture_Y;
        Rectangle rectangle;
        private event EventHandler VibrationChanged;

        Sound gameAudio;

        VideoPlayer videoPlayer;
        Video myLogoVideo;

        GamePlayState gameState;

        string trailModeMsg;
        string trailModeMsg1;
        GamePadState gamePadState;

        bool gameHasControl;
        bool executeOnce;
        bool trailOnce;
        bool flashScreenDisplayed;
        bool loaded;
        bool pausedForGuide;
        bool pausedForConnectionLost;
        bool Isinitialized;
        bool isfirsttime;
        bool isDrawTrasitionTexture;
        bool highestReached;
        bool isTransition;
        float fadeAlpha;
        Color bgcolor;
        Texture2D transitionTexture;
        Texture2D Objscreen;
        Texture2D transitionTexture1;

        Vector3 minPos = new Vector3(-10000, -10000, -10000); // player limiters
        /// <summary>
        /// Upper corner paired with minPos, which gives a box 20000 units wide on each axis,
        /// centred on the origin.
        /// </summary>
        Vector3 maxPos = new Vector3(10000, 10000, 10000);

        List<GameTemplateUpdated.Arrow> lstarrow = new List<GameTemplateUpdated.Arrow>();

        GameTemplateUpdated.Player player;

        GameTemplateUpdated.Base Base1 = new GameTemplateUpdated.Base();

        GameTemplateUpdated.SceneEnv scvenv = new GameTemplateUpdated.SceneEnv();

        FrameRateCounter fps;

        //Level Ended screen
        private String levelEndScreenText;
        private int levelEndScreenTextCaseNumber;


        /// <summary>
        /// HUD rectangles in screen pixels as X, Y, width, height: the health and grenade boxes
        /// share X 150 and a 50x50 size, and sit 60 pixels apart vertically.
        /// </summary>
        Rectangle healthBoxDrawRectangle = new Rectangle(150,440,50,50);
        Rectangle grenadeBoxDrawRectangle = new Rectangle(150, 500, 50, 50);
        /// <summary>
        /// Text position for the grenade count, 90 pixels right of the grenade box's left edge and
        /// level with its top.
        /// </summary>
        Vector2 grenadesDrawVec = new Vector2(240, 500);

        CollisionManager collisionManager;

        SkyBox skybox;
        Rectangle liftTexDrawRectangle = new Rectangle(400, 400, 100, 100);
        Random random = new Random();

        Scene lightRig = null;
        SceneEnvironment env = null;

        TimeSpan timer = TimeSpan.Zero;
        Texture2D introScreenTex;

        bool isMoveTex = false;

        bool isPausedForObjectives = false;
        Matrix world;

        Vector2 pricePos,tabPos,pos,armtab;
        Rectangle rect;
        Texture2D Levelendscreen;

        bool blinkEnabled;

        // Stealth box stuff
        bool stealthBlink;
        int counterStealth;
        float ManWomanHealthIncr = 0.0f;
        bool ManWomanHealthCheck = false;
        float houseHealthIncr = 0.0f;
        bool houseHealthCheck = false;
        float torchHealthIncr = 0.0f;
        bool torchHealthCheck = false;
        int bloodPatchCounter;

        Vector3 cameralookatstartpoint;
        Vector3 camerastartpoint;
        Vector3 midpoint;
        bool cameraPosZoomed = false;

        /// <summary>
        /// Twelve fixed 2D target points that the folder comments group as five, three, two and
        /// two; any index into this list must stay within 0 to 11.
        /// </summary>
        List<Vector2> lstTargetpoints = new List<Vector2>()
        {
            //Harvest target points
            #region

            // For Folder 1

            new Vector2(101.5f, 120.5f),
            new Vector2(276.5f, 164.5f),
            new Vector2(207.5f, 279.5f),
            new Vector2(418.5f, 257.5f),
            new Vector2(498.5f, 450.5f),

            // For Folder 2 and 4

            new Vector2(641.5f, 300.5f),
            new Vector2(652.5f, 440.5f),
            new Vector2(795.5f, 485.5f),

            // For Folder 3

            new Vector2(913.5f, 393.5f),
            new Vector2(1068.5f, 382.5f),

            // For folder 5

            new Vector2(1068.5f, 558.5f),
            new Vector2(1190.5f, 619.5f),


            #endregion
        };

        Vector2 PlayerMinigamePos;
      
        GameTemplateUpdated.SunburnObject cableCarLiftBase, cableCarLiftBrokenBase;
        GameTemplateUpdated.CableCarLiftObject cableCarLift;
        GameTemplateUpdated.SunburnObject sidePole;
        GameTemplateUpdated.SunburnObject rope;
        GameTemplateUpdated.SunburnObject nameBoard;

        GameTemplateUpdated.BloodPlane bloodP;
        GameTemplateUpdated.ZombieHeap zombieB;
        SpotLight streetLight;
        GameTemplateUpdated.BloodPatch bPatch;
        GameTemplateUpdated.LampPost lampPost;

        // check time components
        GameTemplateUpdated.CheckTime checkLevelEndedTime = new GameTemplateUpdated.CheckTime();

        /// <summary>
        /// constructor.
        /// </summary>
        public TemplateGame()
        {
            // XNA creates the device from this manager during Run, before Initialize, so the
            // preferences set below take effect then.
            graphics = new GraphicsDeviceManager(this);
            // Paths loaded through this Game's Content are relative to the Content folder, which
            // is why LoadContent loads the environment as "Environment/Environment" with no
            // prefix.
            Content.RootDirectory = "Content";
            // Guide and SignedInGamer features, such as the trial mode check in UnloadContent and
            // the avatar fetch, depend on this component being registered.
            Components.Add(new GamerServicesComponent(this));
           
            // setup graphics hardware, shared by SunBurn and YEngine Kernel
            graphics.PreferredBackBufferWidth = 800;
            graphics.PreferredBackBufferHeight = 600;
            graphics.PreferMultiSampling = false;
            // With vertical sync off, frames are not held to the display's refresh rate.
            graphics.SynchronizeWithVerticalRetrace = false;
            // Hooked up before the device exists, so PrepareDeviceSettings can change the
            // presentation parameters when the device is created.
            graphics.PreparingDeviceSettings += new EventHandler<PreparingDeviceSettingsEventArgs>(PrepareDeviceSettings);

            // SunBurn Splash Screen (you can disable if desired)
            splashScreenGameComponent = new SplashScreenGameComponent(this, graphics);
            Components.Add(splashScreenGameComponent);

            // setup SunBurn scene managers, user controller(s) and render components
            lightingSystemManager = new LightingSystemManager(Services, Content); // not a game component

            sceneState = new SceneState();
            samplerState = new SamplerState();
            sceneInterface = new SceneInterface(graphics);
            // Creates the scene interface's standard managers; the collision manager is added to
            // them afterwards.
            sceneInterface.CreateDefaultManagers(false);


            // setup collision components
            collisionManager = new CollisionManager(graphics, sceneInterface);
            sceneInterface.AddManager(collisionManager);

            // setup rendering buffers & stencil sub-buffer (shared between deferred & lit-translucent)
            frameBuffers = new FrameBuffers(graphics, DetailPreference.High, DetailPreference.Medium);
            // Hands the frame buffers to the scene's resource manager, which owns them from here
            // on; UnloadContent unloads the scene interface and the lighting manager, not
            // frameBuffers itself.
            sceneInterface.ResourceManager.AssignOwnership(frameBuffers);

            // optionally configure optional built in utility components
            sceneInterface.ShowStatistics = false;



        }

        /// <summary>
        /// required to support lin-translucent
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrepareDeviceSettings(object sender, PreparingDeviceSettingsEventArgs e)
        {
            // Runs each time the device manager prepares settings to create or reset the device,
            // so the back buffer always gets PlatformContents usage.
            e.GraphicsDeviceInformation.PresentationParameters.RenderTargetUsage = RenderTargetUsage.PlatformContents;
        }

        #region GamerServices

        /// <summary>
        /// This event handler is called when a gamer signs into the game.
        /// </summary>
        private void SignedInGamer_SignedIn(object sender, SignedInEventArgs e)
        {
            
            // Each sign-in passes the gamer to LoadAvatar, which starts a fetch only when there is
            // no renderer or the current one is disposed.
            LoadAvatar(e.Gamer);
        }

        /// <summary>
        /// Starts fetching the gamer's avatar in two cases: there is no renderer yet, or the
        /// renderer has been disposed. A live renderer is left alone. Both cases finish in
        /// LoadAvatarDescription.
        /// </summary>
        private void LoadAvatar(Gamer gamer)
        {
            if (Engine.avatarRenderer == null)
            {
                // Engine.avatarRenderer is null in this branch, so UnloadAvatar finds nothing to
                // dispose and makes no changes.
                UnloadAvatar();

                // Asynchronous request; LoadAvatarDescription is the callback that receives the
                // result.
                AvatarDescription.BeginGetFromGamer(gamer, LoadAvatarDescription, null);
            }

            // A disposed renderer is still non-null, so it reaches this branch and not the null
            // branch above.
            if ((Engine.avatarRenderer != null) && (Engine.avatarRenderer.IsDisposed))
            {
                // remove avatar from the avatar manager
                sceneInterface.AvatarManager.Remove(GameTemplateUpdated.SceneEnv.avatarObject);

                // The disposed renderer stays in Engine.avatarRenderer until the callback replaces
                // it.
                AvatarDescription.BeginGetFromGamer(gamer, LoadAvatarDescription, null);
            }
        }

        /// <summary>
        /// Callback for BeginGetFromGamer. EndGetFromGamer returns the description, which is stored
        /// in the shared Engine.avatarDescription.
        /// </summary>
        private void LoadAvatarDescription(IAsyncResult result)
        {
            Engine.avatarDescription = AvatarDescription.EndGetFromGamer(result);

            // If the description is not valid, a random avatar is used, so a renderer is built in
            // either case.
            if (Engine.avatarDescription.IsValid)
            {

                Engine.avatarRenderer = new AvatarRenderer(Engine.avatarDescription);
                // The projection is copied from the camera when the renderer is created, so the
                // camera field must already be set when this callback runs.
                Engine.avatarRenderer.Projection = camera.ProjectionMatrix;

                // AddAvatar is called only after the renderer and its projection are set.
                AddAvatar();
               
            }
            else
            {
               
                LoadRandomAvatar();
            }
           
        }
          
        /// <summary>
        /// Replaces any current renderer with one built from a randomly generated description;
        /// LoadAvatarDescription uses it when the gamer's description is invalid.
        /// </summary>
        private void LoadRandomAvatar()
        {
           
            // Disposes the old renderer first, so Engine.avatarRenderer holds only the new one.
            UnloadAvatar();

            Engine.avatarDescription = AvatarDescription.CreateRandom();
            Engine.avatarRenderer = new AvatarRenderer(Engine.avatarDescription);
            Engine.avatarRenderer.Projection = camera.ProjectionMatrix;
            
            AddAvatar();
          
        }

        /// <summary>
        /// Disposes and clears the shared avatar renderer if there is one; with no renderer it
        /// changes nothing, not even the description.
        /// </summary>
        private void UnloadAvatar()
        {
            if (Engine.avatarRenderer != null)
            {
                // The stored description is replaced with a random one before the renderer is
                // released.
                Engine.avatarDescription = AvatarDescription.CreateRandom();
                Engine.avatarRenderer.Dispose();
                // Clearing the reference lets LoadAvatar's null branch start a new fetch on the
                // next sign-in.
                Engine.avatarRenderer = null;
            }
           
        }

        /// <summary>
        /// Starts the gun idle clip; LoadAvatarAnimations calls it once the animation table is
        /// filled.
        /// </summary>
        private void PlayIdle()
        {
            
            PlayAnimation(AnimationType.GunIdle);
        }

        /// <summary>
        /// Switches the shared avatar animation. The enum value is used directly as an index into
        /// SceneEnv.animations, so it must lie between 0 and 15 for the 16-slot table. The table
        /// and the slot must already be filled, or reading BoneTransforms throws on null.
        /// </summary>
        private void PlayAnimation(AnimationType animation)
        {
            GameTemplateUpdated.SceneEnv.currentBoneTransforms = GameTemplateUpdated.SceneEnv.animations[(int)animation].BoneTransforms;
            // Rewinding to zero restarts the clip from its first frame, even if it was already
            // playing.
            GameTemplateUpdated.SceneEnv.animations[(int)animation].CurrentPosition = TimeSpan.Zero;
            // Records the active clip in the shared SceneEnv state.
            GameTemplateUpdated.SceneEnv.currentType = animation;
        }

        #endregion


        /// <summary>
        /// Allows the game to perform any initialization it needs to before starting to run.
        /// </summary>
        protected override void Initialize()
        {
                      
            // Only the base call runs here; it initializes the registered components and then
            // calls LoadContent.
            base.Initialize();
        }

        /// <summary>
        /// LoadContent will be called once per game and is the place to load
        /// all of your content.
        /// </summary>
        protected override void LoadContent()
        {          
            //Load the YEngine
            LoadEngine();
            // Load Level Manager
            LoadLevelManager();

            // The player is created only after LoadEngine, LoadLevelManager and LoadMenu, and
            // takes level1[1] as its argument.
            LoadMenu();

            // level1 must be non-null here, and indexing it with 1 must be valid.
            player = new GameTemplateUpdated.Player(level1[1]);
            // These offsets are replaced later in LoadContent with (0,10,35) and (0,6,0), so they
            // hold only for the steps in between, such as UpdatePlayerAvatarWorld.
            player.camOffset = new Vector3(6.0f, 4.0f, 0.0f);
            player.camLookOffset = new Vector3(0.0f, 3.0f, 0.0f);
            player.Position = new Vector3(0, 0, 0);

            if (player != null)
            {
                player.UpdatePlayerAvatarWorld();
            }

            // Must run after the player exists, because it reads player.pistol at its end.
            LoadAvatarAnimations();

            LoadAssets();

            LoadSpotLights();

            // define camera and world matrix.
            YEngine.Engine.camera = camera;
            // The player and SceneEnv get the camera from Engine.Services, not from the camera
            // field, so the camera service must be registered by this point.
            player.camera = Engine.Services.GetService<YEngine.Camera>();
            GameTemplateUpdated.SceneEnv.camera = Engine.Services.GetService<YEngine.Camera>();
            
            // Gives static scene code access to this same player instance.
            GameTemplateUpdated.SceneEnv.player = player;
            
            // setup game time to track (basic counter)
            player.gametime = new GameTime();            


            //to draw the hud
            HUD_backgroundTex = Engine.Content.Load<Texture2D>("Content/Textures/aa_score_button_v001");
            HUD_Time_backgroundTex = Engine.Content.Load<Texture2D>("Content/Textures/aa_time_button_v001");
            shopBackGround = Engine.Content.Load<Texture2D>("Content/NewSScreens/zc_bg_menu");
            Mapscreen = Engine.Content.Load<Texture2D>("Content/Textures/aa_mappath_v001 copy");
            MinigameScreenTex = Engine.Content.Load<Texture2D>("Content/Textures/aa_mappath_v004");
            CharacterblinkTex = Engine.Content.Load<Texture2D>("Content/Textures/aa_character_blink_v001");
            CivilianblinkTex = Engine.Content.Load<Texture2D>("Content/Textures/aa_character_blink_v001");
            buttonTexture_Y = Engine.Content.Load<Texture2D>("Content/Buttons/Y");
            buttonTexture_A = Engine.Content.Load<Texture2D>("Content/Buttons/A"); 

            // Load the game's audio elements
            LoadAudio();

            Objscreen = Engine.Content.Load<Texture2D>("Content/MenuScreens/zc_bg_menu");

            transitionTexture = Engine.Content.Load<Texture2D>("Content/Textures/transition1");
            transitionTexture1 = Engine.Content.Load<Texture2D>("Content/Textures/greyTransitionTex");

            // Both coordinates come from the viewport width with integer division: at 800 pixels
            // wide this gives (266, 200).
            loadingTextPos=new Vector2((YEngine.Engine.GraphicsDevice.Viewport.Width / 3),(YEngine.Engine.GraphicsDevice.Viewport.Width/4));
            loadingTex = Engine.Content.Load<Texture2D>("Content/loading8"); 


            // Covers the whole viewport from its top-left corner, for example 800x600 with the
            // preferred back buffer size.
            rectangle = new Rectangle(0, 0, YEngine.Engine.GraphicsDevice.Viewport.Width, YEngine.Engine.GraphicsDevice.Viewport.Height);
            buttonTexture_A = Engine.Content.Load<Texture2D>("Content/Buttons/A");
            buttonTexture_B = Engine.Content.Load<Texture2D>("Content/Buttons/B");
            buttonTexture_X = Engine.Content.Load<Texture2D>("Content/Buttons/X");
            buttonTexture_Y = Engine.Content.Load<Texture2D>("Content/Buttons/Y");

            // The handler is static, as the event is, so the subscription keeps no TemplateGame
            // instance alive.
            GameTemplateUpdated.SceneEnv.VibrationChanged += new EventHandler(GameTemplateUpdated.SceneEnv.Game2_VibrationChanged);
            videoPlayer = new VideoPlayer();

            myLogoVideo = Engine.Content.Load<Video>("Content/LogoVideo/Comp 2");

            // Loaded through Engine.Content, whose paths carry a "Content/" prefix, unlike the
            // Game's own Content used for the environment below.
            lightRig = Engine.Content.Load<Scene>(@"Content/lightRig");

            // set background (and shadow) color, light mask source, and global (default) environment            
            environment = Content.Load<SceneEnvironment>(@"Environment/Environment");
          

            //add it to the manager
            sceneInterface.LightManager.Submit(lightRig);
          
            // First game state once loading ends.
            gameState = GamePlayState.SunburnScreen;         
           
            // Replaces the offsets set right after the player was created; these values are the
            // ones in place when loading finishes.
            player.camOffset = new Vector3(0.0f, 10.0f, 35.0f);
            player.camLookOffset = new Vector3(0.0f, 6.0f, 0);

             // A second environment, loaded through Engine.Content into env and kept separate from
             // the environment field loaded above.
             env = Engine.Content.Load<SceneEnvironment>(@"Content/Environment/Environment");

            fps = new FrameRateCounter();
            fps.IsDisposable = false;

            // The health readout sits 100 pixels right of and 20 pixels below the top-left corner
            // of the engine's SafeArea rectangle.
            player.HealthPosition = new Vector2(YEngine.Engine.SafeArea.Left + 100, YEngine.Engine.SafeArea.Top + 20);
        }

        /// <summary>
        /// Fills SceneEnv.animations, a 16-slot table: slots 0 to 3 hold built-in presets and slots
        /// 4 to 15 hold custom clips from the content pipeline. PlayAnimation indexes this table by
        /// AnimationType, so the slot order must match that enum.
        /// </summary>
        private void LoadAvatarAnimations()
        {
            GameTemplateUpdated.SceneEnv.animations = new IAvatarAnimation[16];

            for (int i = 0; i < 4; i++)
            {
                // Casts the loop index to the preset enum, which takes its first four values.
                GameTemplateUpdated.SceneEnv.animations[i] = new AvatarAnimation((AvatarAnimationPreset)i);
            }

            // Loading the Walk from the Content Pipeline and adding it to the animations List.
            CustomAvatarAnimation.CustomAvatarAnimationData animationData = Content.Load<CustomAvatarAnimation.CustomAvatarAnimationData>("AvatarAnimations/Walk");
            // Each custom clip is rebuilt from its loaded data: name, length, bone keyframes and
            // expression keyframes.
            GameTemplateUpdated.SceneEnv.animations[4] = new CustomAvatarAnimation.CustomAvatarAnimationPlayer(animationData.Name, animationData.Length, animationData.Keyframes, animationData.ExpressionKeyframes);

            //Loading the Jump.
            animationData = Content.Load<CustomAvatarAnimation.CustomAvatarAnimationData>("AvatarAnimations/Jump");
            GameTemplateUpdated.SceneEnv.animations[5] = new CustomAvatarAnimation.CustomAvatarAnimationPlayer(animationData.Name, animationData.Length, animationData.Keyframes, animationData.ExpressionKeyframes);

            //Loading the die.
            animationData = Content.Load<CustomAvatarAnimation.CustomAvatarAnimationData>("AvatarAnimations/die");
            GameTemplateUpdated.SceneEnv.animations[6] = new CustomAvatarAnimation.CustomAvatarAnimationPlayer(animationData.Name, animationData.Length, animationData.Keyframes, animationData.ExpressionKeyframes);

            //Loading the punch.
            animationData = Content.Load<CustomAvatarAnimation.CustomAvatarAnimationData>("AvatarAnimations/Punch");
            GameTemplateUpdated.SceneEnv.animations[7] = new CustomAvatarAnimation.CustomAvatarAnimationPlayer(animationData.Name, animationData.Length, animationData.Keyframes, animationData.ExpressionKeyframes);

            //Loading the Thinking.
            animationData = Content.Load<CustomAvatarAnimation.CustomAvatarAnimationData>("AvatarAnimations/thinking");
            GameTemplateUpdated.SceneEnv.animations[8] = new CustomAvatarAnimation.CustomAvatarAnimationPlayer(animationData.Name, animationData.Length, animationData.Keyframes, animationData.ExpressionKeyframes);

            //Loading the gun_idle.
            animationData = Content.Load<CustomAvatarAnimation.CustomAvatarAnimationData>("AvatarAnimations/avatar_gun_idle_v001");
            GameTemplateUpdated.SceneEnv.animations[9] = new CustomAvatarAnimation.CustomAvatarAnimationPlayer(animationData.Name, animationData.Length, animationData.Keyframes, animationData.ExpressionKeyframes);

            //Loading the gun_run.
            animationData = Content.Load<CustomAvatarAnimation.CustomAvatarAnimationData>("AvatarAnimations/avatar_gun_run_v001");
            GameTemplateUpdated.SceneEnv.animations[10] = new CustomAvatarAnimation.CustomAvatarAnimationPlayer(animationData.Name, animationData.Length, animationData.Keyframes, animationData.ExpressionKeyframes);

            //Loading the gun_die.
            animationData = Content.Load<CustomAvatarAnimation.CustomAvatarAnimationData>("AvatarAnimations/avatar_gun_die_v001");
            GameTemplateUpdated.SceneEnv.animations[11] = new CustomAvatarAnimation.CustomAvatarAnimationPlayer(animationData.Name, animationData.Length, animationData.Keyframes, animationData.ExpressionKeyframes);

            //Loading the gun_walk.
            animationData = Content.Load<CustomAvatarAnimation.CustomAvatarAnimationData>("AvatarAnimations/avatar_gun_walk_v001");
            GameTemplateUpdated.SceneEnv.animations[12] = new CustomAvatarAnimation.CustomAvatarAnimationPlayer(animationData.Name, animationData.Length, animationData.Keyframes, animationData.ExpressionKeyframes);

            //Loading the gun_attack.
            animationData = Content.Load<CustomAvatarAnimation.CustomAvatarAnimationData>("AvatarAnimations/avatar_gun_attack_v001");
            GameTemplateUpdated.SceneEnv.animations[13] = new CustomAvatarAnimation.CustomAvatarAnimationPlayer(animationData.Name, animationData.Length, animationData.Keyframes, animationData.ExpressionKeyframes);

            //Loading the aa_missle_idle.
            animationData = Content.Load<CustomAvatarAnimation.CustomAvatarAnimationData>("AvatarAnimations/avatar_missile_idle_v001");
            GameTemplateUpdated.SceneEnv.animations[14] = new CustomAvatarAnimation.CustomAvatarAnimationPlayer(animationData.Name, animationData.Length, animationData.Keyframes, animationData.ExpressionKeyframes);

            //Loading the gun_sking.
            animationData = Content.Load<CustomAvatarAnimation.CustomAvatarAnimationData>("AvatarAnimations/aa_gun_sking_v001");
            GameTemplateUpdated.SceneEnv.animations[15] = new CustomAvatarAnimation.CustomAvatarAnimationPlayer(animationData.Name, animationData.Length, animationData.Keyframes, animationData.ExpressionKeyframes);

            // new List<Matrix>(71) only reserves capacity. The loop adds 71 identity matrices so
            // that indices 0 to 70 can be written directly.
            GameTemplateUpdated.SceneEnv.bonesWorldSpace = new List<Matrix>(71);
            for (int i = 0; i < 71; i++)
                GameTemplateUpdated.SceneEnv.bonesWorldSpace.Add(Matrix.Identity);

            // Called only after all 16 slots are filled, because PlayAnimation reads from the
            // table.
            PlayIdle();

            world = Matrix.Identity;

            // Requires player to be non-null; LoadContent creates the player before calling this
            // method.
            GameTemplateUpdated.SceneEnv.avatarProp = player.pistol;
        }
        /// <summary>
        /// UnloadContent will be called once per game.
        /// </summary>
        protected override void UnloadContent()
        {
            // save the high scores.
            
            if (!Guide.IsTrialMode)
            {
                // High scores are saved only in the full game; while Guide.IsTrialMode is true,
                // nothing is saved.
                levelManager.SaveHighScores();
            }
          


            // release resources managed by unsafe code, to prevent leaks
            sceneInterface.Unload();
            lightingSystemManager.Unload();

            environment = null;

        }
    }
}
