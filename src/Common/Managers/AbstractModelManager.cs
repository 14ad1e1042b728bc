using Common.Model;

namespace Common.Managers
{
    /// <summary>
    /// The game's model; each game derives its own model manager from it.
    /// </summary>
    public abstract class AbstractModelManager : Manager
    {
        public CommonAdSettings commonAdSettings = new CommonAdSettings();
    }
}
