// Stand-in for the particle base class of DPSF (Dynamic Particle System Framework), a particle
// renderer for XNA. The game's particle classes derive from it; this one holds no data of its
// own. This is not DPSF's code.

namespace DPSF
{
    /// <summary>
    /// The base of every particle. Derived particles add their fields and override Reset and
    /// CopyFrom, calling the base first.
    /// </summary>
    public class DPSFParticle
    {
        /// <summary>
        /// Puts the particle back to its starting values. The base has none.
        /// </summary>
        public virtual void Reset()
        {
        }

        /// <summary>
        /// Copies another particle's values into this one. The base has none.
        /// </summary>
        public virtual void CopyFrom(DPSFParticle ParticleToCopy)
        {
        }
    }
}
