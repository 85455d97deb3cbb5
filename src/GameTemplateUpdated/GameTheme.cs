namespace GameTemplateUpdated
{
    /// <summary>
    /// The game's modes. Adventure is 0: the trial allows only theme 0, and it is the default.
    /// </summary>
    public enum GameTheme
    {
        Adventure = 0,
        Wipeout = 1,
        Tower_Defence = 2
    }
}
