namespace Common.Utils
{
    /// <summary>
    /// The game's scenes by build index.
    /// </summary>
    public enum MyScenes
    {
        MENU = 0
    }
}
