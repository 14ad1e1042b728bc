using System;
using System.Diagnostics;
using Common.Managers;
using Common.Utils;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The Unity stand-in keeps one scene for the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// A scene object with the StatsManager, as the game has; the scene is unloaded after each test.
    /// </summary>
    public abstract class UnityTest : IDisposable
    {
        protected readonly GameObject managers = new GameObject("Managers");
        protected readonly StatsManager stats;

        protected UnityTest()
        {
            stats = managers.AddComponent<StatsManager>();
        }

        public void Dispose()
        {
            SceneManager.LoadScene((int) MyScenes.MENU);
        }

        protected static void RunFramesFor(double seconds)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (clock.Elapsed.TotalSeconds < seconds)
            {
                EngineLoop.RunFrame();
            }
        }
    }
}
