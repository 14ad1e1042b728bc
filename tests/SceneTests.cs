/*
 * Checks scene loading together with DontDestroyOnLoadBehaviour.
 */
using Common.Utils;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Tests
{
    public class SceneTests : UnityTest
    {
        [Fact]
        public void KeptObjectSurvivesOtherScenesWithItsRootAndIsDestroyedOnTheMenu()
        {
            GameObject root = new GameObject("Root");
            GameObject kept = new GameObject("Kept");
            kept.transform.parent = root.transform;
            kept.AddComponent<DontDestroyOnLoadBehaviour>();
            new GameObject("Unkept");

            // Any scene other than MENU keeps the marked object, together with its root parent,
            // and drops objects that were never marked.
            SceneManager.LoadScene((int) MyScenes.MENU + 1);
            Assert.Same(kept, GameObject.Find("Kept"));
            Assert.Same(root, GameObject.Find("Root"));
            Assert.Null(GameObject.Find("Unkept"));

            // Loading MENU removes the marked child but leaves its root behind.
            SceneManager.LoadScene((int) MyScenes.MENU);
            Assert.Null(GameObject.Find("Kept"));
            Assert.Same(root, GameObject.Find("Root"));
            // Destroyed by hand, because the root would otherwise outlive the Dispose reload of
            // MENU and leak into the next test.
            Object.Destroy(root);
        }
    }
}
