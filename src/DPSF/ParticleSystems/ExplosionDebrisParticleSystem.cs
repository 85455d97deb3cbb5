using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace DPSF.ParticleSystems
{
    /// <summary>
    /// The debris thrown out by a hit or a blast: alien blood, grenade chunks, a bursting snowman.
    /// One system serves them all, so each caller sets the look of its burst (lifetime, force,
    /// texture, end colour) just before it asks for the burst.
    /// </summary>
    public class ExplosionDebrisParticleSystem : DPSFParticleSystemBase
    {
        #region Fields

        /// <summary>
        /// How long each particle of the next burst lives, in seconds.
        /// </summary>
        public float LifeTimeOfParticles;

        /// <summary>
        /// The constant force (for example gravity) that pulls on the particles.
        /// </summary>
        public Vector3 ForceToApply;

        /// <summary>
        /// The colour the particles fade to at the end of their life.
        /// </summary>
        public Color EndColorOfUser;

        private Texture2D texture;
        private string textureAssetName;

        #endregion

        #region Constructor

        /// <summary>
        /// Creates the debris system. It emits nothing until a hit or blast asks for a burst.
        /// </summary>
        public ExplosionDebrisParticleSystem(Game game)
            : base(game)
        {
            Emitter.EmitParticlesAutomatically = false;
        }

        #endregion

        #region Texture

        /// <summary>
        /// The texture of the particles; null until SetTexture has loaded one.
        /// </summary>
        public Texture2D Texture
        {
            get { return texture; }
        }

        /// <summary>
        /// The asset name last given to SetTexture.
        /// </summary>
        public string TextureAssetName
        {
            get { return textureAssetName; }
        }

        /// <summary>
        /// Gives the particles the texture with this asset name, loaded through the content
        /// manager passed to AutoInitialize. Before AutoInitialize only the name is kept. A
        /// texture that cannot be loaded leaves the previous one in place.
        /// </summary>
        public void SetTexture(string texturePath)
        {
            textureAssetName = texturePath;
            if (ContentManager == null)
            {
                return;
            }

            try
            {
                texture = ContentManager.Load<Texture2D>(texturePath);
            }
            catch (ContentLoadException)
            {
                // The art is missing: keep the texture the particles already have.
            }
        }

        #endregion
    }
}
