/*
 * Cannon bullet subclass adding no behaviour; both overrides only call the base.
 */
using UnityEngine;

public class EnemyWeaponBulletCannonTypeCoconut : EnemyWeaponBulletCannonType
{
	protected override void Awake()
	{
		base.Awake();
	}

	protected override void Start()
	{
		base.Start();
	}
}
