using UnityEngine;

namespace Common.Managers
{
    /// <summary>
    /// Base of every manager. Unity's Start of the component calls Init, so inspector values set
    /// after the component is added are in place.
    /// </summary>
    public abstract class Manager : MonoBehaviour
    {
        public abstract void Init();

        private void Start()
        {
            Init();
        }

        /// <summary>
        /// The live manager of type T or of a subclass of it.
        /// </summary>
        public static T Get<T>() where T : Manager
        {
            return FindObjectOfType<T>();
        }
    }
}
