/*
 * Keeps this object and its root alive across scene loads until the active scene becomes the menu
 * scene. It then unsubscribes from the scene event and destroys this object.
 */
using UnityEngine.SceneManagement;

namespace Common.Utils
{
    public class DontDestroyOnLoadBehaviour : UnityEngine.MonoBehaviour
    {
        private void Awake()
        {
            DontDestroyOnLoad(gameObject);
            DontDestroyOnLoad(transform.root.gameObject);
            SceneManager.activeSceneChanged += DestroyOnMenuScreen;
        }

        private void DestroyOnMenuScreen(Scene oldScene, Scene newScene)
        {
            if (newScene.buildIndex == (int) MyScenes.MENU)
            {
                SceneManager.activeSceneChanged -= DestroyOnMenuScreen;
                Destroy(gameObject);
            }
        }
    }
}
