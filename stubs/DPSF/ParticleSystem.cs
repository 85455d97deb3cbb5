// Stand-in for the particle-system base and emitter of DPSF (Dynamic Particle System Framework),
// a particle renderer for XNA. A system keeps its settings, its emitter and the matrices and
// camera position it is given, and draws nothing. The name DPSFParticleSystemBase is this
// stand-in's own (DPSF's systems derive from a generic base the game never names). This is not
// DPSF's code.
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace DPSF
{
    /// <summary>
    /// A 3D position, as the emitter's PositionData.
    /// </summary>
    public class Position3D
    {
        /// <summary>
        /// The position, stored as given.
        /// </summary>
        public Vector3 Position { get; set; }
    }

    /// <summary>
    /// Where and how a particle system emits its particles.
    /// </summary>
    public class ParticleEmitter
    {
        private readonly Position3D positionData = new Position3D();

        /// <summary>
        /// Creates an emitter at the origin that emits automatically.
        /// </summary>
        public ParticleEmitter()
        {
            EmitParticlesAutomatically = true;
        }

        /// <summary>
        /// How many particles to release at once on the next update. Stored as given.
        /// </summary>
        public int BurstParticles { get; set; }

        /// <summary>
        /// Whether particles are released continuously. Stored as given.
        /// </summary>
        public bool EmitParticlesAutomatically { get; set; }

        /// <summary>
        /// The emitter's position. Never null.
        /// </summary>
        public Position3D PositionData
        {
            get { return positionData; }
        }
    }

    /// <summary>
    /// The base of the game's particle systems. It keeps what it is given and draws nothing.
    /// </summary>
    public class DPSFParticleSystemBase
    {
        private readonly ParticleEmitter emitter = new ParticleEmitter();

        /// <summary>
        /// Creates a system for a game. Its emitter exists from here on.
        /// </summary>
        public DPSFParticleSystemBase(Game game)
        {
            Game = game;
            World = Matrix.Identity;
            View = Matrix.Identity;
            Projection = Matrix.Identity;
        }

        /// <summary>
        /// The game the system belongs to.
        /// </summary>
        public Game Game { get; private set; }

        /// <summary>
        /// The graphics device given to AutoInitialize; null before it.
        /// </summary>
        public GraphicsDevice GraphicsDevice { get; private set; }

        /// <summary>
        /// The content manager given to AutoInitialize, which loads the system's textures; null
        /// before it.
        /// </summary>
        public ContentManager ContentManager { get; private set; }

        /// <summary>
        /// The sprite batch given to AutoInitialize; null before it.
        /// </summary>
        public SpriteBatch SpriteBatch { get; private set; }

        /// <summary>
        /// The world matrix last given to SetWorldViewProjectionMatrices.
        /// </summary>
        public Matrix World { get; private set; }

        /// <summary>
        /// The view matrix last given to SetWorldViewProjectionMatrices.
        /// </summary>
        public Matrix View { get; private set; }

        /// <summary>
        /// The projection matrix last given to SetWorldViewProjectionMatrices.
        /// </summary>
        public Matrix Projection { get; private set; }

        /// <summary>
        /// The camera position particles would face. Stored as given.
        /// </summary>
        public Vector3 CameraPosition { get; set; }

        /// <summary>
        /// The system's emitter. Never null.
        /// </summary>
        public ParticleEmitter Emitter
        {
            get { return emitter; }
        }

        /// <summary>
        /// Keeps the graphics device, content manager and sprite batch the system works with.
        /// </summary>
        public void AutoInitialize(GraphicsDevice graphicsDevice, ContentManager contentManager, SpriteBatch spriteBatch)
        {
            GraphicsDevice = graphicsDevice;
            ContentManager = contentManager;
            SpriteBatch = spriteBatch;
        }

        /// <summary>
        /// Advances the system by the elapsed seconds. There are no particles to move.
        /// </summary>
        public void Update(float timeInSeconds)
        {
        }

        /// <summary>
        /// Draws the particles: nothing is drawn.
        /// </summary>
        public void Draw()
        {
        }

        /// <summary>
        /// Keeps the matrices the particles would be drawn with.
        /// </summary>
        public void SetWorldViewProjectionMatrices(Matrix world, Matrix view, Matrix projection)
        {
            World = world;
            View = view;
            Projection = projection;
        }
    }
}
