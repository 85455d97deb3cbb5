using Microsoft.Xna.Framework;

namespace GameTemplateUpdated
{
    /// <summary>
    /// A thrown fire bomb. It flies along directionToMove while Moving and blows up when
    /// ChkGrenadeTimeUp runs out.
    /// </summary>
    public class Grenade : SunburnObject
    {
        public BulletModelState state;
        public bool IsPlanted;
        public CheckTime ChkGrenadeTimeUp;
        public Vector3 directionToMove;
        public int grenadeBlastModelNumber;
    }
}
