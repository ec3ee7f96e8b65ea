using UnityEngine;
using System.Collections.Generic;

public static class PoolManager
{
    //=============================================================================//
    // Declare private static variables.
    //=============================================================================//

    //Instances handed out, by prefab name.
    private static Dictionary<string, List<GameObject>> _spawnedPools = new Dictionary<string, List<GameObject>>();

    //Instances returned to the pool and free to reuse, by prefab name.
    private static Dictionary<string, List<GameObject>> _despawnedPools = new Dictionary<string, List<GameObject>>();


    //=============================================================================//
    // Public Define Methods.
    //=============================================================================//

    /// <summary>
    /// Gives an active instance of the prefab Resources/prefabName.
    /// A despawned instance of that name is reused when one is free, else a new one is instantiated.
    /// </summary>
    public static GameObject Spawn(string prefabName)
    {
        List<GameObject> spawnedList = GetPool(_spawnedPools, prefabName);
        List<GameObject> despawnedList = GetPool(_despawnedPools, prefabName);

        //Instances left over from an unloaded scene are gone.
        spawnedList.RemoveAll(instance => instance == null);
        despawnedList.RemoveAll(instance => instance == null);

        GameObject spawnObject;
        if (despawnedList.Count > 0)
        {
            spawnObject = despawnedList[despawnedList.Count - 1];
            despawnedList.RemoveAt(despawnedList.Count - 1);
            spawnObject.SetActive(true);
        }
        else
        {
            GameObject prefab = Resources.Load(prefabName) as GameObject;
            spawnObject = Object.Instantiate(prefab) as GameObject;
        }

        spawnedList.Add(spawnObject);
        return spawnObject;
    }

    /// <summary>
    /// Deactivates the instance and returns it to its pool.
    /// </summary>
    public static void Despawn(GameObject go)
    {
        foreach (KeyValuePair<string, List<GameObject>> spawnedPool in _spawnedPools)
        {
            List<GameObject> spawnedList = spawnedPool.Value;
            for (int i = 0; i < spawnedList.Count; i++)
            {
                if (object.ReferenceEquals(spawnedList[i], go))
                {
                    spawnedList.RemoveAt(i);
                    go.SetActive(false);
                    GetPool(_despawnedPools, spawnedPool.Key).Add(go);
                    return;
                }
            }
        }
    }


    //=============================================================================//
    // Private Define Methods.
    //=============================================================================//

    private static List<GameObject> GetPool(Dictionary<string, List<GameObject>> pools, string prefabName)
    {
        List<GameObject> pool;
        if (!pools.TryGetValue(prefabName, out pool))
        {
            pool = new List<GameObject>();
            pools.Add(prefabName, pool);
        }
        return pool;
    }
}
