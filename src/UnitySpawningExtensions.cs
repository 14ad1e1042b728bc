/*
 * Extension methods let any GameObject be spawned, despawned or prespawned by forwarding it and
 * every argument unchanged to the matching Spawner static method. The Spawn overloads differ only
 * in whether they pass a pool name, a callback receiving a GameObject, both or neither.
 */
using System;
using UnityEngine;

public static class UnitySpawningExtensions
{
    public static GameObject Spawn( this GameObject go, Vector3 position, Quaternion rotation, string poolName )
    {
        return Spawner.CreateSpawn( go, position, rotation, poolName );
    }


    public static GameObject Spawn( this GameObject go, Vector3 position, Quaternion rotation )
    {
        return Spawner.CreateSpawn( go, position, rotation );
    }


    public static GameObject Spawn( this GameObject go, Vector3 position, Quaternion rotation, Action<GameObject> spawnedAction )
    {
        return Spawner.CreateSpawn( go, position, rotation, spawnedAction );
    }


    public static GameObject Spawn( this GameObject go, Vector3 position, Quaternion rotation, string poolName, Action<GameObject> spawnedAction )
    {
        return Spawner.CreateSpawn( go, position, rotation, poolName, spawnedAction );
    }


    public static void Despawn( this GameObject go )
    {
        Spawner.Despawn( go );
    }


    public static void PreSpawn( this GameObject go, int count )
    {
        Spawner.Prespawn( go, count );
    }
}
