using Microsoft.Xna.Framework;

namespace DPSF.ParticleSystems
{
    /// <summary>
    /// The bright flash at the muzzle of a gun when it fires. It only bursts: the player sets
    /// Emitter.BurstParticles and the emitter position for each shot.
    /// </summary>
    public class ExplosionFlashParticleSystem : DPSFParticleSystemBase
    {
        #region Constructor

        /// <summary>
        /// Creates the flash system. It emits nothing until a shot asks for a burst.
        /// </summary>
        public ExplosionFlashParticleSystem(Game game)
            : base(game)
        {
            Emitter.EmitParticlesAutomatically = false;
        }

        #endregion
    }
}
