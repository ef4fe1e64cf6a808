using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Reuses spawned copies of prefabs: Recycle deactivates a copy and keeps it for the next Spawn of
/// the same prefab.
/// </summary>
public static class ObjectPool
{
    // Inactive copies by prefab, and the prefab each spawned copy came from.
    private static Dictionary<GameObject, List<GameObject>> _pooledObjects = new Dictionary<GameObject, List<GameObject>>();
    private static Dictionary<GameObject, GameObject> _spawnedObjects = new Dictionary<GameObject, GameObject>();

    public static Transform Spawn(Transform prefab, Vector3 position)
    {
        return Spawn(prefab, position, prefab.rotation);
    }

    public static Transform Spawn(Transform prefab, Vector3 position, Quaternion rotation)
    {
        return Spawn(prefab.gameObject, position, rotation).transform;
    }

    /// <summary>
    /// The copy takes the prefab's own position and rotation.
    /// </summary>
    public static GameObject Spawn(GameObject prefab)
    {
        return Spawn(prefab, prefab.transform.position, prefab.transform.rotation);
    }

    private static GameObject Spawn(GameObject prefab, Vector3 position, Quaternion rotation)
    {
        GameObject o = TakePooledObject(prefab);

        if (o == null)
        {
            o = Object.Instantiate<GameObject>(prefab, position, rotation);
            _spawnedObjects[o] = prefab;
        }
        else
        {
            o.transform.position = position;
            o.transform.rotation = rotation;
        }

        // Prefabs are kept inactive, so a new copy is activated here too.
        o.SetActive(true);

        return o;
    }

    /// <summary>
    /// An object not spawned here is only deactivated.
    /// </summary>
    public static void Recycle(GameObject o)
    {
        o.SetActive(false);

        GameObject prefab;
        if (_spawnedObjects.TryGetValue(o, out prefab))
        {
            List<GameObject> pooled;
            if (!_pooledObjects.TryGetValue(prefab, out pooled))
            {
                pooled = new List<GameObject>();
                _pooledObjects[prefab] = pooled;
            }

            if (!pooled.Contains(o))
            {
                pooled.Add(o);
            }
        }
    }

    /// <summary>
    /// Copies destroyed since they were recycled (e.g. by a scene load) are dropped.
    /// </summary>
    private static GameObject TakePooledObject(GameObject prefab)
    {
        List<GameObject> pooled;
        if (!_pooledObjects.TryGetValue(prefab, out pooled))
        {
            return null;
        }

        while (pooled.Count > 0)
        {
            GameObject o = pooled[pooled.Count - 1];
            pooled.RemoveAt(pooled.Count - 1);

            if (o != null)
            {
                return o;
            }

            _spawnedObjects.Remove(o);
        }

        return null;
    }
}
