namespace GameTemplateUpdated
{
    /// <summary>
    /// A thrown object's state: None while it waits in its pool, Moving while it flies.
    /// </summary>
    public enum BulletModelState
    {
        None = 0,
        Moving
    }

    /// <summary>
    /// A missile's state: None while it waits, Moving while it flies.
    /// </summary>
    public enum MissileState
    {
        None = 0,
        Moving
    }
}
