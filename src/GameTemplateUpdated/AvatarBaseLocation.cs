namespace GameTemplateUpdated
{
    /// <summary>
    /// The road strip the player stands on (SceneEnv.avabb1 to avabb3); None when on none.
    /// </summary>
    public enum AvatarBaseLocation
    {
        None = 0,
        SideRoad1,
        SideRoad2,
        SideRoad3
    }
}
