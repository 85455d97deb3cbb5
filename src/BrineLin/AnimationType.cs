namespace BrineLin
{
    /// <summary>
    /// The avatar's animation clips. Each value is the index of its clip's slot in
    /// SceneEnv.animations, as LoadAvatarAnimations fills it.
    /// </summary>
    public enum AnimationType
    {
        Walk = 4,
        GunIdle = 9,
        GunRun = 10,
        GunWalk = 12,
        MissileAttack = 14
    }
}

namespace BrineLin.InventoryManagement
{
}
