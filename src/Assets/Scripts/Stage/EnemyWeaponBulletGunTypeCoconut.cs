/*
 * Coconut variant that adds nothing and keeps every base bullet behavior.
 */
using UnityEngine;

public class EnemyWeaponBulletGunTypeCoconut : EnemyWeaponBulletGunType {

    protected override void Awake() {
        base.Awake();
    }

    protected override void Start() {
        base.Start();
    }
}
