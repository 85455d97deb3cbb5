using Microsoft.Xna.Framework;

namespace GameTemplateUpdated
{
    /// <summary>
    /// A pooled gun bullet. Fire takes the first inactive one and sends it along bulletRay.
    /// </summary>
    public class Bullet : SunburnObject
    {
        public bool isActive;
        public Ray bulletRay;
    }

    /// <summary>
    /// A bullet model of the player's list of bullet models.
    /// </summary>
    public class BulletModel : SunburnObject
    {
    }

    /// <summary>
    /// The laser gun's beam: while active it is drawn along laserRay and hits what the ray meets.
    /// </summary>
    public class LaserBulletmodel : SunburnObject
    {
        public bool isActiveforLaser;
        public Ray laserRay;
    }
}
