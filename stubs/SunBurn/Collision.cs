// Stand-in for SunBurn's collision types (SynapseGaming.LightingSystem.Collision). The game
// creates and registers a collision manager but never uses it; this one does nothing. This is not
// the library's code.
using Microsoft.Xna.Framework.Graphics;
using SynapseGaming.LightingSystem.Core;

namespace SynapseGaming.LightingSystem.Collision
{
    /// <summary>
    /// The collision manager. It detects no collisions: the game computes all its contacts itself.
    /// </summary>
    public class CollisionManager : IManagerService
    {
        /// <summary>
        /// Creates the collision manager for a scene.
        /// </summary>
        public CollisionManager(IGraphicsDeviceService graphicsdevicemanager, SceneInterface sceneinterface)
        {
        }
    }

    /// <summary>
    /// A point of contact between two objects. Only named by the game's (unsubscribed) collision
    /// handler.
    /// </summary>
    public class CollisionPoint
    {
    }
}
