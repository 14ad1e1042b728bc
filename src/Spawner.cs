/*
 * Recycles GameObject instances through pools keyed first by pool name and then by prefab.
 * CreateSpawn pops an inactive instance or makes one through Instantiate, which records the
 * instance's pool and prefab in origins. Despawn uses that record to push the instance back onto
 * the same stack, and Prespawn fills the default pool ahead of time. All of this state is static,
 * so every caller shares the same pools.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Pools spawned instances: each named pool keeps the inactive instances of every prefab, and a
/// spawn reuses one of them before it instantiates a new one.
/// </summary>
public static class Spawner
{
    private const string DefaultPoolName = "default";

    private static readonly Dictionary<string, Dictionary<GameObject, Stack<GameObject>>> pools =
        new Dictionary<string, Dictionary<GameObject, Stack<GameObject>>>();

    // Which pool and prefab each spawned instance goes back to.
    private static readonly Dictionary<GameObject, KeyValuePair<string, GameObject>> origins =
        new Dictionary<GameObject, KeyValuePair<string, GameObject>>();

    public static GameObject CreateSpawn( GameObject go, Vector3 position, Quaternion rotation )
    {
        return CreateSpawn( go, position, rotation, DefaultPoolName, null );
    }


    public static GameObject CreateSpawn( GameObject go, Vector3 position, Quaternion rotation, string poolName )
    {
        return CreateSpawn( go, position, rotation, poolName, null );
    }


    public static GameObject CreateSpawn( GameObject go, Vector3 position, Quaternion rotation, Action<GameObject> spawnedAction )
    {
        return CreateSpawn( go, position, rotation, DefaultPoolName, spawnedAction );
    }


    /// <summary>
    /// A reused instance keeps whatever state it had when it was despawned. Only its position,
    /// rotation and active flag are set again here.
    /// </summary>
    public static GameObject CreateSpawn( GameObject go, Vector3 position, Quaternion rotation, string poolName, Action<GameObject> spawnedAction )
    {
        // Fetching the stack first creates the pool on a first spawn, so the pool exists even when
        // this spawn instantiates.
        Stack<GameObject> pooled = GetPool( poolName, go );
        GameObject instance = pooled.Count > 0 ? pooled.Pop() : Instantiate( go, poolName );
        instance.transform.position = position;
        instance.transform.rotation = rotation;
        // The instance becomes active only after it has been placed, and spawnedAction runs last,
        // so the callback sees it active at its new position.
        instance.SetActive( true );
        if ( spawnedAction != null )
            spawnedAction( instance );
        return instance;
    }


    /// <summary>
    /// Deactivates the instance and gives it back to its pool; an object Spawner didn't spawn is
    /// destroyed.
    /// </summary>
    public static void Despawn( GameObject go )
    {
        KeyValuePair<string, GameObject> origin;
        // Only instances made by Instantiate appear in origins, so any other object is destroyed
        // instead of pooled.
        if ( !origins.TryGetValue( go, out origin ) )
        {
            Object.Destroy( go );
            return;
        }
        go.SetActive( false );
        // The instance returns to the stack of the pool name and prefab it was made for.
        GetPool( origin.Key, origin.Value ).Push( go );
    }


    /// <summary>
    /// Always fills the default pool. For example, a count of 3 pushes three inactive clones, and a
    /// count of 0 or less pushes none.
    /// </summary>
    public static void Prespawn( GameObject go, int count )
    {
        Stack<GameObject> pooled = GetPool( DefaultPoolName, go );
        for ( int i = 0; i < count; i++ )
        {
            GameObject instance = Instantiate( go, DefaultPoolName );
            instance.SetActive( false );
            pooled.Push( instance );
        }
    }


    private static GameObject Instantiate( GameObject go, string poolName )
    {
        // The clone starts at the prefab's own position and rotation; CreateSpawn then moves it.
        GameObject instance = Object.Instantiate( go, go.transform.position, go.transform.rotation );
        // This entry is what lets Despawn find the right stack. It stays while the instance is
        // spawned and despawned again.
        origins[instance] = new KeyValuePair<string, GameObject>( poolName, go );
        return instance;
    }


    private static Stack<GameObject> GetPool( string poolName, GameObject go )
    {
        Dictionary<GameObject, Stack<GameObject>> pool;
        // Pools and per-prefab stacks are made the first time they are asked for, so a new pool
        // name or a new prefab gets an empty stack.
        if ( !pools.TryGetValue( poolName, out pool ) )
            pools[poolName] = pool = new Dictionary<GameObject, Stack<GameObject>>();
        Stack<GameObject> pooled;
        if ( !pool.TryGetValue( go, out pooled ) )
            pool[go] = pooled = new Stack<GameObject>();
        return pooled;
    }
}
