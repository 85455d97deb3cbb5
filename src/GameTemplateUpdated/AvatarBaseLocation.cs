namespace GameTemplateUpdated
{
    /// <summary>
    /// The road strip the player stands on (SceneEnv.sideRoad1Box to sideRoad3Box); None when on none.
    /// </summary>
    public enum AvatarBaseLocation
    {
        None = 0,
        SideRoad1,
        SideRoad2,
        SideRoad3
    }
}
