/*
 * Sits on the bullet's collider and forwards each trigger entry to one subscribed handler, the
 * owning gun-type bullet. Adding a handler discards the previous one, so only the latest
 * subscriber hears hits.
 */
using UnityEngine;

public class EnemyWeaponBulletObject : MonoBehaviour {
    [HideInInspector] public delegate void EnemyWeaponBulletObjectTriggerDelegate(Collider coll);
    protected  EnemyWeaponBulletObjectTriggerDelegate _enemyWeaponBulletObjectTriggerDelegate;
    public event EnemyWeaponBulletObjectTriggerDelegate EnemyWeaponBulletObjectTriggerEvent {
        add { _enemyWeaponBulletObjectTriggerDelegate = null; if(_enemyWeaponBulletObjectTriggerDelegate == null) { _enemyWeaponBulletObjectTriggerDelegate += value; } }
        remove { _enemyWeaponBulletObjectTriggerDelegate -= value; }
    }

    protected GameObject _thisGameObject;
    public GameObject ThisGameObject {
        get { return _thisGameObject; }
    }

    protected Transform _thisTransform;
    public Transform ThisTransform {
        get { return _thisTransform; }
    }

    protected virtual void Awake() {
        // Cached so the owner can read them through the properties without repeated lookups.
        _thisGameObject = this.gameObject;
        _thisTransform = this.transform;
    }

    protected virtual void OnTriggerEnter(Collider coll) {
        // Hits that arrive before anything subscribes are dropped.
        if(this._enemyWeaponBulletObjectTriggerDelegate != null) {
            this._enemyWeaponBulletObjectTriggerDelegate(coll);
        }
    }
}
