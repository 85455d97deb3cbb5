// Stand-in for SunBurn's core types (SynapseGaming.LightingSystem.Core): the scene interface, the
// scene state, the lighting system manager, the service interfaces of the managers and the enums
// the game names. This is not the library's code: a plain stand-in of a renderer that stores what
// it is given and draws nothing.
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using SynapseGaming.LightingSystem.Lights;
using SynapseGaming.LightingSystem.Rendering;

namespace SynapseGaming.LightingSystem.Core
{
    /// <summary>
    /// How an object is shown. Game logic only compares a value with None ("absent, dead or free
    /// slot"); every other name means "present". The values are distinct, and none but None is 0.
    /// </summary>
    public enum ObjectVisibility
    {
        /// <summary>Not shown: the game reads this as absent, dead or a free slot.</summary>
        None = 0,
        /// <summary>Shown.</summary>
        Rendered = 1,
        /// <summary>Shown and casting shadows.</summary>
        RenderedAndCastShadows = 2,
        /// <summary>Shown everywhere.</summary>
        All = 3,
        /// <summary>Shown everywhere.</summary>
        Everything = 4,
        /// <summary>Shown to the camera, lit and casting shadows.</summary>
        CameraAndLightingAndShadow = 5,
        /// <summary>Shown and casting shadows (the spelling one caller uses).</summary>
        RenderedAndCastShadow = 6,
        /// <summary>Shown and casting shadows (the spelling the aliens use).</summary>
        RenderedAndCastsShadows = 7,
        /// <summary>Shown, no shadows.</summary>
        RenderedOnly = 8
    }

    /// <summary>
    /// A quality preference for the frame buffers. Stored only.
    /// </summary>
    public enum DetailPreference
    {
        /// <summary>Medium detail.</summary>
        Medium,
        /// <summary>High detail.</summary>
        High
    }

    /// <summary>
    /// An object the collision system could move. Only named by the game's (unsubscribed)
    /// collision handler.
    /// </summary>
    public interface IMovableObject
    {
    }

    /// <summary>
    /// A resource whose lifetime a resource manager can own.
    /// </summary>
    public interface IUnloadable
    {
    }

    /// <summary>
    /// A manager that can be added to a scene interface.
    /// </summary>
    public interface IManagerService
    {
    }

    /// <summary>
    /// Keeps the scene objects submitted to the scene.
    /// </summary>
    public interface IObjectManagerService
    {
        /// <summary>Adds an object to the scene.</summary>
        void Submit(SceneObject obj);
    }

    /// <summary>
    /// Keeps the lights and light rigs submitted to the scene.
    /// </summary>
    public interface ILightManagerService
    {
        /// <summary>Adds a light to the scene.</summary>
        void Submit(ILight light);

        /// <summary>Adds a light rig (a loaded scene) to the scene.</summary>
        void Submit(Scene scene);
    }

    /// <summary>
    /// Keeps the avatars submitted to the scene.
    /// </summary>
    public interface IAvatarManagerService
    {
        /// <summary>Adds an avatar to the scene.</summary>
        void Submit(Avatar avatar);

        /// <summary>Removes an avatar; true when it was in the scene.</summary>
        bool Remove(Avatar avatar);
    }

    /// <summary>
    /// Renders the scene.
    /// </summary>
    public interface IRenderManagerService
    {
        /// <summary>Renders the scene within the current frame.</summary>
        void Render();
    }

    /// <summary>
    /// Owns resources and releases them when the scene unloads.
    /// </summary>
    public interface IResourceManagerService
    {
        /// <summary>Takes ownership of an unloadable resource.</summary>
        void AssignOwnership(IUnloadable obj);

        /// <summary>Takes ownership of a disposable resource; it is disposed when the scene unloads.</summary>
        void AssignOwnership(IDisposable obj);
    }

    /// <summary>
    /// SunBurn's on-screen message console. The stand-in writes messages to the debug output.
    /// </summary>
    public static class SystemConsole
    {
        /// <summary>
        /// Shows a message for the given number of seconds (here: writes it to the debug output).
        /// </summary>
        public static void AddMessage(string message, float displaytime)
        {
            System.Diagnostics.Debug.WriteLine("SystemConsole: " + message);
        }
    }

    /// <summary>
    /// The lighting system's global manager. The stand-in keeps nothing and loads nothing.
    /// </summary>
    public class LightingSystemManager
    {
        /// <summary>
        /// Creates the manager for the game's services and content manager.
        /// </summary>
        public LightingSystemManager(IServiceProvider services, ContentManager content)
        {
        }

        /// <summary>
        /// Releases the lighting system's resources (none here).
        /// </summary>
        public void Unload()
        {
        }
    }

    /// <summary>
    /// The lighting system's preferences. Only used as a field type.
    /// </summary>
    public class LightingSystemPreferences
    {
    }

    /// <summary>
    /// The scene: holds the managers that keep what is submitted. Every manager exists from
    /// construction, so none of them is ever null. Nothing is drawn.
    /// </summary>
    public class SceneInterface
    {
        private readonly SceneObjectManager objectManager = new SceneObjectManager();
        private readonly SceneLightManager lightManager = new SceneLightManager();
        private readonly SceneAvatarManager avatarManager = new SceneAvatarManager();
        private readonly SceneRenderManager renderManager = new SceneRenderManager();
        private readonly SceneResourceManager resourceManager = new SceneResourceManager();
        private readonly List<IManagerService> addedManagers = new List<IManagerService>();

        /// <summary>
        /// Creates the scene for the game's graphics device manager, which it does not need: it
        /// draws nothing.
        /// </summary>
        public SceneInterface(IGraphicsDeviceService graphicsdevicemanager)
        {
        }

        /// <summary>
        /// Creates the default managers. They already exist from construction, so this does
        /// nothing.
        /// </summary>
        public void CreateDefaultManagers(bool usedeferredrendering)
        {
        }

        /// <summary>
        /// Adds a further manager (for example the collision manager) to the scene.
        /// </summary>
        public void AddManager(IManagerService manager)
        {
            if (manager != null && !addedManagers.Contains(manager))
            {
                addedManagers.Add(manager);
            }
        }

        /// <summary>The manager of the scene objects. Never null.</summary>
        public IObjectManagerService ObjectManager
        {
            get { return objectManager; }
        }

        /// <summary>The manager of the lights. Never null.</summary>
        public ILightManagerService LightManager
        {
            get { return lightManager; }
        }

        /// <summary>The manager of the avatars. Never null.</summary>
        public IAvatarManagerService AvatarManager
        {
            get { return avatarManager; }
        }

        /// <summary>The render manager. Never null; it draws nothing.</summary>
        public IRenderManagerService RenderManager
        {
            get { return renderManager; }
        }

        /// <summary>The resource manager. Never null.</summary>
        public IResourceManagerService ResourceManager
        {
            get { return resourceManager; }
        }

        /// <summary>Whether the statistics overlay is shown (stored only).</summary>
        public bool ShowStatistics { get; set; }

        /// <summary>
        /// Updates the scene. Nothing moves: the scene only keeps what it is given.
        /// </summary>
        public void Update(GameTime gameTime)
        {
        }

        /// <summary>
        /// Begins rendering a frame with the given scene state (which may be null). Nothing is
        /// drawn; the game's Draw has already cleared the frame.
        /// </summary>
        public void BeginFrameRendering(SceneState scenestate)
        {
        }

        /// <summary>
        /// Ends the frame begun by BeginFrameRendering.
        /// </summary>
        public void EndFrameRendering()
        {
        }

        /// <summary>
        /// Empties the scene and disposes the resources the resource manager owns.
        /// </summary>
        public void Unload()
        {
            objectManager.Clear();
            lightManager.Clear();
            avatarManager.Clear();
            resourceManager.Unload();
        }
    }

    /// <summary>
    /// The camera and environment of one rendered frame. Stores what it is given; any argument may
    /// be null.
    /// </summary>
    public class SceneState
    {
        /// <summary>
        /// Creates an empty scene state.
        /// </summary>
        public SceneState()
        {
            View = Matrix.Identity;
            Projection = Matrix.Identity;
        }

        /// <summary>The view matrix of the current frame.</summary>
        public Matrix View { get; private set; }

        /// <summary>The projection matrix of the current frame.</summary>
        public Matrix Projection { get; private set; }

        /// <summary>The environment of the current frame (may be null).</summary>
        public SceneEnvironment Environment { get; private set; }

        /// <summary>
        /// Begins a frame: keeps the camera matrices and the environment. Never throws on null
        /// arguments.
        /// </summary>
        public void BeginFrameRendering(Matrix view, Matrix projection, GameTime gametime, SceneEnvironment environment, FrameBuffers framebuffers, bool rendering)
        {
            View = view;
            Projection = projection;
            Environment = environment;
        }

        /// <summary>
        /// Ends the frame begun by BeginFrameRendering.
        /// </summary>
        public void EndFrameRendering()
        {
        }
    }
}
