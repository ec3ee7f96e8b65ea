/*
 * Base component for pooled instances. Awake caches the GameObject and Transform.
 * DestroyGameObject with type 0 passes the cached object to PoolManager.Despawn, which deactivates
 * it and keeps it for the next Spawn of the same prefab name.
 */
using UnityEngine;

public class DHPoolGameObject : MonoBehaviour
{
    //=============================================================================//
    // Declare protected instance variables.
    //=============================================================================//

    //GameObject.
    protected GameObject _thisGameObject;
    public GameObject ThisGameObject
    {
        get
        {
            return _thisGameObject;
        }
    }

    //TransformComponent.
    protected Transform _thisTransform;
    public Transform ThisTransform
    {
        get
        {
            return _thisTransform;
        }
    }


    //=============================================================================//
    // MonoBehaviour.
    //=============================================================================//


    protected virtual void Awake()
    {
        // Overrides of Awake must call this, because DestroyGameObject despawns the object cached
        // here.
        _thisGameObject = gameObject;
        _thisTransform = transform;
    }


    protected virtual void Start()
    {
    }


    //=============================================================================//
    // Public Define Methods.
    //=============================================================================//

    /// <summary>
    /// Returns the instance object to its pool.
    /// </summary>
    /// <param name="destroyType">0 : pool destroy.</param>
    public virtual void DestroyGameObject(int destroyType)
    {
        //POOL DESTROY
        if (destroyType == 0)
        {
            // Despawn acts only on an object that PoolManager.Spawn handed out; any other object
            // stays active. Other destroyType values do nothing in this class.
            PoolManager.Despawn(_thisGameObject);
        }
    }
}
