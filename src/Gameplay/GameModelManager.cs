using Common.Managers;

namespace Gameplay
{
    /// <summary>
    /// The game's model manager; its common ad settings are set in the inspector.
    /// </summary>
    public class GameModelManager : AbstractModelManager
    {
        public override void Init()
        {
        }
    }
}
