// Small working replacement of YEngine's scene classes (the game maker's own engine, which is not
// available): the camera, the static and the animated game object, and the sky box. The game
// objects are plain data holders: the game moves them itself and the engine never does. Written
// from the game's calls; this is not the engine's own code.
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SynapseGaming.LightingSystem.Rendering;

namespace YEngine
{
    /// <summary>
    /// How the bounding box of a game object was meant to be made. The box is always the one set
    /// by BoundingBoxSize.
    /// </summary>
    public enum BoundingBoxTypes
    {
        /// <summary>From the model's meshes.</summary>
        Mesh,
        /// <summary>Set by hand.</summary>
        Custom,
        /// <summary>From the model's hull.</summary>
        ComplexHull
    }

    /// <summary>
    /// A camera at a position looking at a point.
    /// </summary>
    public class Camera
    {
        #region Fields

        private const float fieldOfView = MathHelper.PiOver4;
        private const float nearPlane = 0.5f;
        private const float farPlane = 10000f;

        #endregion

        #region Constructor

        /// <summary>
        /// Makes a camera at a position looking at a point.
        /// </summary>
        /// <param name="position">Where the camera is.</param>
        /// <param name="lookAt">The point it looks at.</param>
        public Camera(Vector3 position, Vector3 lookAt)
        {
            Position = position;
            LookAt = lookAt;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Where the camera is. Returned exactly as set.
        /// </summary>
        public Vector3 Position { get; set; }

        /// <summary>
        /// The point in the world the camera looks at. Returned exactly as set.
        /// </summary>
        public Vector3 LookAt { get; set; }

        /// <summary>
        /// The view matrix from Position to LookAt, Y up.
        /// </summary>
        public Matrix ViewMatrix
        {
            get
            {
                Vector3 target = LookAt;
                if (target == Position)
                {
                    target = Position + Vector3.Forward;
                }

                return Matrix.CreateLookAt(Position, target, Vector3.Up);
            }
        }

        /// <summary>
        /// A 45-degree perspective with the aspect ratio of the viewport.
        /// </summary>
        public Matrix ProjectionMatrix
        {
            get
            {
                float aspectRatio = 4f / 3f;
                if (Engine.GraphicsDevice != null && Engine.GraphicsDevice.Viewport.Height > 0)
                {
                    aspectRatio = Engine.GraphicsDevice.Viewport.AspectRatio;
                }

                return Matrix.CreatePerspectiveFieldOfView(fieldOfView, aspectRatio, nearPlane, farPlane);
            }
        }

        #endregion
    }

    /// <summary>
    /// A static model in the world: where it is, how it is turned and scaled, and its bounding box.
    /// </summary>
    public class GameObject
    {
        #region Fields

        private readonly Model model;

        #endregion

        #region Constructor

        /// <summary>
        /// Makes a game object of a model at a position, scale one and no rotation. The model
        /// reference is kept as given (it may be null).
        /// </summary>
        /// <param name="model">The model; the caller's reference is not changed.</param>
        /// <param name="position">The first position.</param>
        /// <param name="boundingBoxType">How the box was meant to be made; the box is the one set by
        /// BoundingBoxSize.</param>
        public GameObject(ref Model model, Vector3 position, BoundingBoxTypes boundingBoxType)
        {
            this.model = model;
            Position = position;
            EulerRotation = Vector3.Zero;
            Scale = Vector3.One;
            BoundingBoxSize = Vector3.Zero;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The model given to the constructor.
        /// </summary>
        public Model Model
        {
            get { return model; }
        }

        /// <summary>
        /// Where the object is. Returned exactly as set.
        /// </summary>
        public Vector3 Position { get; set; }

        /// <summary>
        /// The rotation in radians about X (pitch), Y (yaw) and Z (roll).
        /// </summary>
        public Vector3 EulerRotation { get; set; }

        /// <summary>
        /// The scale; one by default.
        /// </summary>
        public Vector3 Scale { get; set; }

        /// <summary>
        /// The box of size BoundingBoxSize centred on the current Position.
        /// </summary>
        public BoundingBox BoundingBox
        {
            get
            {
                Vector3 half = BoundingBoxSize / 2f;
                return new BoundingBox(Position - half, Position + half);
            }
        }

        /// <summary>
        /// The size of the bounding box; zero by default.
        /// </summary>
        public Vector3 BoundingBoxSize { get; set; }

        /// <summary>
        /// Whether the engine may dispose the object; nothing is disposed here.
        /// </summary>
        public bool IsDisposable { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Names the region the object belongs in. Nothing is enforced: Position stays exactly as
        /// the game sets it.
        /// </summary>
        /// <param name="minPos">The lowest corner.</param>
        /// <param name="maxPos">The highest corner.</param>
        public void SetBoundaryPoints(Vector3 minPos, Vector3 maxPos)
        {
        }

        #endregion
    }

    /// <summary>
    /// An animated (skinned) model in the world, with its SunBurn scene object and its animation
    /// controller.
    /// </summary>
    public class AnimationGO
    {
        #region Fields

        /// <summary>
        /// Where the object is. The game moves it; the engine never does.
        /// </summary>
        public Vector3 position;

        /// <summary>
        /// The scale; one by default.
        /// </summary>
        public Vector3 scale;

        /// <summary>
        /// Plays the object's clips; its AnimationClip is never null.
        /// </summary>
        public SgMotion.Controllers.AnimationController animationController;

        #endregion

        #region Constructor

        /// <summary>
        /// Makes an animated object at the origin, scale one, with its scene object and a new
        /// animation controller.
        /// </summary>
        /// <param name="skinnedModel">The skinned model (may be null; nothing is drawn from it).</param>
        public AnimationGO(SgMotion.SkinnedModel skinnedModel)
        {
            position = Vector3.Zero;
            scale = Vector3.One;
            Rotation = Vector3.Zero;
            BoundingBoxSize = Vector3.Zero;
            AnimationSceneObject = new SceneObject((Model)null);
            animationController = new SgMotion.Controllers.AnimationController();
        }

        #endregion

        #region Properties

        /// <summary>
        /// The rotation in radians about X, Y and Z.
        /// </summary>
        public Vector3 Rotation { get; set; }

        /// <summary>
        /// The box of size BoundingBoxSize centred on the current position.
        /// </summary>
        public BoundingBox BoundingBox
        {
            get
            {
                Vector3 half = BoundingBoxSize / 2f;
                return new BoundingBox(position - half, position + half);
            }
        }

        /// <summary>
        /// The size of the bounding box; zero by default.
        /// </summary>
        public Vector3 BoundingBoxSize { get; set; }

        /// <summary>
        /// The SunBurn scene object that shows this model. Never null.
        /// </summary>
        public SceneObject AnimationSceneObject { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        /// Starts the named clip: the controller's AnimationClip becomes a clip of that name.
        /// </summary>
        /// <param name="clipName">The clip, e.g. "Walk" or "Die Down".</param>
        /// <param name="blendTime">How long to blend from the clip before.</param>
        public void PlayAnimation(string clipName, TimeSpan blendTime)
        {
            animationController.AnimationClip = new SgMotion.AnimationClip(clipName);
        }

        #endregion
    }

    /// <summary>
    /// A sky drawn as a large cube around the camera with a cube texture.
    /// </summary>
    public class SkyBox
    {
        #region Fields

        private readonly Model model;
        private readonly Effect effect;
        private readonly TextureCube texture;
        private readonly Vector3 position;

        #endregion

        #region Constructor

        /// <summary>
        /// Makes a sky box of a cube model, its effect and its cube texture.
        /// </summary>
        /// <param name="model">The cube model.</param>
        /// <param name="effect">The effect the cube is drawn with.</param>
        /// <param name="texture">The sky's cube texture.</param>
        /// <param name="position">The centre, relative to the camera.</param>
        /// <param name="screen">The screen the sky belongs to.</param>
        public SkyBox(Model model, Effect effect, TextureCube texture, Vector3 position, GameScreen screen)
        {
            this.model = model;
            this.effect = effect;
            this.texture = texture;
            this.position = position;
            Size = 1f;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The length of the cube's side.
        /// </summary>
        public float Size { get; set; }

        /// <summary>
        /// Whether the engine may dispose the sky box; nothing is disposed here.
        /// </summary>
        public bool IsDisposable { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Draws the cube's meshes around Engine.camera with the sky effect. A model without
        /// meshes draws nothing.
        /// </summary>
        public void Draw()
        {
            if (model == null || effect == null || Engine.camera == null)
            {
                return;
            }

            Matrix world = Matrix.CreateScale(Size) * Matrix.CreateTranslation(Engine.camera.Position + position);
            IEffectMatrices matrices = effect as IEffectMatrices;
            if (matrices != null)
            {
                matrices.World = world;
                matrices.View = Engine.camera.ViewMatrix;
                matrices.Projection = Engine.camera.ProjectionMatrix;
            }
            else
            {
                SetParameter("World", world);
                SetParameter("View", Engine.camera.ViewMatrix);
                SetParameter("Projection", Engine.camera.ProjectionMatrix);
                if (texture != null && effect.Parameters["SkyBoxTexture"] != null)
                {
                    effect.Parameters["SkyBoxTexture"].SetValue(texture);
                }
            }

            foreach (ModelMesh mesh in model.Meshes)
            {
                foreach (ModelMeshPart part in mesh.MeshParts)
                {
                    part.Effect = effect;
                }

                mesh.Draw();
            }
        }

        private void SetParameter(string name, Matrix value)
        {
            if (effect.Parameters[name] != null)
            {
                effect.Parameters[name].SetValue(value);
            }
        }

        #endregion
    }
}
