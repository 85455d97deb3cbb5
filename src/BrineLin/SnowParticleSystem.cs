using Microsoft.Xna.Framework;

namespace BrineLin
{
    /// <summary>
    /// The snow that falls over the city during play. It emits all the time; the scene keeps its
    /// camera position current so the flakes face the player.
    /// </summary>
    public class SnowParticleSystem : DPSF.DPSFParticleSystemBase
    {
        #region Constructor

        /// <summary>
        /// Creates the snow system, emitting from the start.
        /// </summary>
        public SnowParticleSystem(Game game)
            : base(game)
        {
            Emitter.EmitParticlesAutomatically = true;
        }

        #endregion
    }
}
