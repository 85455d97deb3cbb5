using Microsoft.Xna.Framework;

namespace BrineLin
{
    /// <summary>
    /// The smoke trail behind a flying bullet or missile. The player turns emission on and moves
    /// the emitter to the projectile every frame it flies.
    /// </summary>
    public class SmokeParticleSystem : DPSF.DPSFParticleSystemBase
    {
        #region Constructor

        /// <summary>
        /// Creates the smoke system. It emits nothing until a projectile is in flight.
        /// </summary>
        public SmokeParticleSystem(Game game)
            : base(game)
        {
            Emitter.EmitParticlesAutomatically = false;
        }

        #endregion
    }
}
