/*
 * Tests the Spawn, Despawn and PreSpawn extension methods on GameObject. Despawned instances are
 * deactivated and held in a pool keyed by prefab and optional pool name, and a later Spawn
 * reactivates one of them and moves it to the new position instead of creating a copy.
 */
using UnityEngine;
using Xunit;

namespace Tests
{
    public class SpawnerTests : UnityTest
    {
        private class Counted : MonoBehaviour
        {
            /// <summary>
            /// Static, so the count runs on across tests. Each test reads a baseline first and
            /// compares differences against it.
            /// </summary>
            public static int created;

            private void Awake()
            {
                created++;
            }
        }

        /// <summary>
        /// xUnit builds a new class instance for each test, so every test starts with a fresh
        /// prefab and empty pools for it.
        /// </summary>
        private readonly GameObject prefab = new GameObject("Prefab");
        private readonly Vector3 position = new Vector3(1, 2, 3);

        public SpawnerTests()
        {
            prefab.AddComponent<Counted>();
        }

        [Fact]
        public void DespawnedInstanceIsReusedAndPlacedAnew()
        {
            GameObject first = prefab.Spawn(position, Quaternion.identity);
            // Despawn deactivates the instance instead of destroying it, which is what lets the
            // next Spawn reuse it.
            first.Despawn();
            Assert.False(first.activeSelf);

            GameObject second = prefab.Spawn(new Vector3(4, 5, 6), Quaternion.identity);
            Assert.Same(first, second);
            Assert.True(second.activeSelf);
            Assert.Equal(new Vector3(4, 5, 6), second.transform.position);

            // Despawning an object that never came from Spawn leaves it unfindable by name, since
            // GameObject.Find skips inactive objects as well as destroyed ones.
            new GameObject("NotSpawned").Despawn();
            Assert.Null(GameObject.Find("NotSpawned"));
        }

        [Fact]
        public void NamedPoolDoesNotTakeAnotherPoolsInstances()
        {
            GameObject bullet = prefab.Spawn(position, Quaternion.identity, "bullets");
            bullet.Despawn();

            // A different pool name and the default pool both create new instances. Only the same
            // name "bullets" hands back the parked one.
            Assert.NotSame(bullet, prefab.Spawn(position, Quaternion.identity, "effects"));
            Assert.NotSame(bullet, prefab.Spawn(position, Quaternion.identity));
            Assert.Same(bullet, prefab.Spawn(position, Quaternion.identity, "bullets"));
        }

        [Fact]
        public void SpawnedActionGetsTheInstance()
        {
            GameObject received = null;

            GameObject spawned = prefab.Spawn(position, Quaternion.identity, go => received = go);

            Assert.Same(spawned, received);
        }

        [Fact]
        public void PreSpawnedInstancesServeTheNextSpawns()
        {
            // Both instances are created here, so Counted.Awake runs now. The baseline on the next
            // line is taken after them.
            prefab.PreSpawn(2);
            int created = Counted.created;

            prefab.Spawn(position, Quaternion.identity);
            prefab.Spawn(position, Quaternion.identity);
            Assert.Equal(created, Counted.created);

            // The two pre-spawned instances are used up by now, so the third spawn creates one new
            // object.
            prefab.Spawn(position, Quaternion.identity);
            Assert.Equal(created + 1, Counted.created);
        }
    }
}
