// Stand-in for SunBurn's rendering types (SynapseGaming.LightingSystem.Rendering): scene objects,
// avatars, frame buffers, loaded scenes and environments, and the splash screen. This is not the
// library's code: the objects store what they are given and nothing is drawn.
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using SynapseGaming.LightingSystem.Core;

namespace SynapseGaming.LightingSystem.Rendering
{
    /// <summary>
    /// How a scene object's state is updated.
    /// </summary>
    public enum UpdateType
    {
        /// <summary>The scene keeps the object's state current by itself.</summary>
        Automatic
    }

    /// <summary>
    /// A model placed in the scene. Visibility is a plain stored value: it returns exactly what
    /// was last set, and nothing else changes it (the game reads it as its alive/present flag).
    /// </summary>
    public class SceneObject
    {
        /// <summary>
        /// Creates a scene object for a model. The model may be null (missing content).
        /// </summary>
        public SceneObject(Model model)
        {
            Model = model;
            UpdateType = UpdateType.Automatic;
            Visibility = ObjectVisibility.RenderedAndCastShadows;
            World = Matrix.Identity;
        }

        /// <summary>The model given to the constructor (may be null).</summary>
        public Model Model { get; private set; }

        /// <summary>How the object's state is updated (stored only).</summary>
        public UpdateType UpdateType { get; set; }

        /// <summary>How the object is shown; a plain stored value, RenderedAndCastShadows at first.</summary>
        public ObjectVisibility Visibility { get; set; }

        /// <summary>The object's world transform (stored only).</summary>
        public Matrix World { get; set; }
    }

    /// <summary>
    /// The render targets a frame is drawn into. The stand-in allocates nothing.
    /// </summary>
    public class FrameBuffers : IUnloadable
    {
        /// <summary>
        /// Creates the frame buffers with the given precision and size preferences.
        /// </summary>
        public FrameBuffers(IGraphicsDeviceService graphicsdevicemanager, DetailPreference precisionpreference, DetailPreference sizepreference)
        {
        }
    }

    /// <summary>
    /// A scene environment (background, fog, shadow settings), loaded from content. Empty here.
    /// </summary>
    public class SceneEnvironment
    {
        /// <summary>
        /// Creates an empty environment (the placeholder content manager uses this).
        /// </summary>
        public SceneEnvironment()
        {
        }
    }

    /// <summary>
    /// A scene loaded from content (the game's light rig). Empty here.
    /// </summary>
    public class Scene
    {
        /// <summary>
        /// Creates an empty scene (the placeholder content manager uses this).
        /// </summary>
        public Scene()
        {
        }
    }

    /// <summary>
    /// SunBurn's splash screen. Nothing is shown: DisplayComplete turns true at the component's
    /// first Update.
    /// </summary>
    public class SplashScreenGameComponent : DrawableGameComponent
    {
        /// <summary>
        /// Creates the splash screen for a game; the splash counts as not yet shown.
        /// </summary>
        public SplashScreenGameComponent(Game game, IGraphicsDeviceService graphicsdevicemanager)
            : base(game)
        {
            DisplayComplete = false;
        }

        /// <summary>
        /// True once the splash screen has finished, which is at the component's first Update.
        /// </summary>
        public static bool DisplayComplete { get; private set; }

        /// <summary>
        /// Marks the splash screen as finished.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            DisplayComplete = true;
            base.Update(gameTime);
        }
    }

    /// <summary>
    /// The high dynamic range post processor. Only used as a field type.
    /// </summary>
    public class HighDynamicRangePostProcessor
    {
    }

    /// <summary>
    /// An Xbox avatar placed in the scene. Stores its renderer, visibility, transform and the last
    /// animation applied.
    /// </summary>
    public class Avatar
    {
        /// <summary>
        /// Creates a scene avatar for a renderer and description. With no renderer given, one is
        /// made from the description, so Renderer is never null.
        /// </summary>
        public Avatar(AvatarRenderer renderer, AvatarDescription description)
        {
            Renderer = renderer ?? new AvatarRenderer(description);
            Visibility = ObjectVisibility.RenderedAndCastShadows;
            World = Matrix.Identity;
        }

        /// <summary>The avatar's renderer. Never null.</summary>
        public AvatarRenderer Renderer { get; private set; }

        /// <summary>How the avatar is shown (stored only).</summary>
        public ObjectVisibility Visibility { get; set; }

        /// <summary>The avatar's world transform (stored only).</summary>
        public Matrix World { get; set; }

        /// <summary>The animation last applied (null before the first).</summary>
        public IAvatarAnimation Animation { get; private set; }

        /// <summary>
        /// Applies an animation to the avatar (kept; nothing is posed).
        /// </summary>
        public void ApplyAnimation(IAvatarAnimation animation)
        {
            Animation = animation;
        }
    }
}
