/*
 * Holds the per-particle state for a textured-quad particle system: position, velocity,
 * orientation, size and color. Normal, Up and Right are not stored. They read and write the
 * Orientation quaternion through Orientation3D, so setting one can change the others. Reset gives
 * every field a default, and CopyFrom copies each field from another particle after the base class
 * copies its own, so any field added here has to be handled in both.
 */
using Microsoft.Xna.Framework;

namespace DPSF.ParticleSystems
{
    //*************************************************************************
    /// <summary>
    /// This class defines the starting Particle structure used by this 
    /// particle system.  If you want to add/update anything to/in the particle
    /// structure for your own particle system, then start here.
    /// </summary>
    //*************************************************************************
    internal class TexturedQuadParticleSystemTemplateParticle : DPSFParticle
    {
        //*********************************************************************
        //***** Public Property Fields
        //*********************************************************************
        #region Public Property Fields

        public Vector3 Position;
        public Vector3 Velocity;
        public Quaternion Orientation;
        public float Width;
        public float Height;
        public Color Color;

        /// <summary>
        /// The getter derives the facing direction from Orientation, and the setter rotates
        /// Orientation in place through a ref.
        /// </summary>
        public Vector3 Normal
        {
            get
            {
                return Orientation3D.GetNormalDirection(this.Orientation);
            }
            set
            {
                Orientation3D.SetNormalDirection(ref this.Orientation, value);
            }
        }

        public Vector3 Up
        {
            get
            {
                return Orientation3D.GetUpDirection(this.Orientation);
            }
            set
            {
                Orientation3D.SetUpDirection(ref this.Orientation, value);
            }
        }

        public Vector3 Right
        {
            get
            {
                return Orientation3D.GetRightDirection(this.Orientation);
            }
            set
            {
                Orientation3D.SetRightDirection(ref this.Orientation, value);
            }
        }

        #endregion
        //*********************************************************************



        //*********************************************************************
        //*****  Class Methods
        //*********************************************************************
        #region Reset, CopyFrom

        public override void Reset()
        {
            // Defaults are the origin, no motion, the identity orientation and a 25 by 25 white
            // quad.
            base.Reset();

            this.Position = Vector3.Zero;
            this.Velocity = Vector3.Zero;
            this.Orientation = Quaternion.Identity;
            this.Width = 25.0f;
            this.Height = 25.0f;
            this.Color = Color.White;
        }


        public override void CopyFrom(DPSFParticle ParticleToCopy)
        {
            // Passing a particle of another type makes this cast throw InvalidCastException.
            TexturedQuadParticleSystemTemplateParticle ParticleCopy = (TexturedQuadParticleSystemTemplateParticle)ParticleToCopy;

            base.CopyFrom(ParticleCopy);

            this.Position = ParticleCopy.Position;
            this.Velocity = ParticleCopy.Velocity;
            this.Orientation = ParticleCopy.Orientation;
            this.Width = ParticleCopy.Width;
            this.Height = ParticleCopy.Height;
            this.Color = ParticleCopy.Color;
        }

        #endregion
        //*********************************************************************

    }
}
