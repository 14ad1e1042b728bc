namespace Common.Managers
{
    /// <summary>
    /// Names the game whose Lantenix config the managers read.
    /// </summary>
    public class ConnectionInfoManager : Manager
    {
        public string gameName;

        public override void Init()
        {
        }
    }
}
