// Stand-in for SunBurn's lights (SynapseGaming.LightingSystem.Lights): plain holders of the values
// the game sets; nothing is lit. This is not the library's code.
using Microsoft.Xna.Framework;

namespace SynapseGaming.LightingSystem.Lights
{
    /// <summary>
    /// A light that can be submitted to the scene's light manager.
    /// </summary>
    public interface ILight
    {
    }

    /// <summary>
    /// A spot light. Every property is a plain stored value.
    /// </summary>
    public class SpotLight : ILight
    {
        /// <summary>
        /// Creates a white spot light of intensity 1 at the origin.
        /// </summary>
        public SpotLight()
        {
            Name = string.Empty;
            DiffuseColor = Vector3.One;
            Intensity = 1.0f;
            Direction = Vector3.Forward;
            World = Matrix.Identity;
        }

        /// <summary>The light's name.</summary>
        public string Name { get; set; }

        /// <summary>The light's colour.</summary>
        public Vector3 DiffuseColor { get; set; }

        /// <summary>The light's intensity.</summary>
        public float Intensity { get; set; }

        /// <summary>The light's position.</summary>
        public Vector3 Position { get; set; }

        /// <summary>The direction the light points to.</summary>
        public Vector3 Direction { get; set; }

        /// <summary>The cone angle in degrees.</summary>
        public float Angle { get; set; }

        /// <summary>The reach of the light.</summary>
        public float Radius { get; set; }

        /// <summary>The light's world transform (stored only; it does not change Position or Direction).</summary>
        public Matrix World { get; set; }
    }

    /// <summary>
    /// An ambient light. Every property is a plain stored value.
    /// </summary>
    public class AmbientLight : ILight
    {
        /// <summary>
        /// Creates a white ambient light of intensity 1.
        /// </summary>
        public AmbientLight()
        {
            Name = string.Empty;
            DiffuseColor = Vector3.One;
            Intensity = 1.0f;
        }

        /// <summary>The light's name.</summary>
        public string Name { get; set; }

        /// <summary>The light's colour.</summary>
        public Vector3 DiffuseColor { get; set; }

        /// <summary>The light's intensity.</summary>
        public float Intensity { get; set; }
    }
}
