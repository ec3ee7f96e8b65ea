/*
 * Arcing enemy projectile run as a coroutine state machine. FireBulletAction stores damage, speed,
 * facing and the source pattern and starts Idle, which moves straight on to Move. Move spins the
 * child bullet sprite and flies it in an arc until the child's trigger callback changes the state.
 * Crash spawns a hit effect and bounces the bullet back in a small arc until it touches ground,
 * and Gone hands the object to DestroyGameObject. Coroutines are started by the state's name, and
 * a bullet of type None stops in each coroutine and never moves.
 */
using System.Collections;
using UnityEngine;

public class EnemyWeaponBulletCannonType : DHPoolGameObject
{
	public enum EnemyWeaponBulletCannonTypeObject
	{
		None = 0,
		Coconut = 1,
		Bone = 2,
	}

	public enum StateMachine
	{
		Idle = 0,
		Move = 1,
		Crash = 2,
		Gone = 3,
	}

	[HideInInspector]
	public delegate void EnemyWeaponBulletCannonTypeDelegate(EnemyWeaponBulletCannonType enemyWeaponBulletCannonType, int state);

	protected EnemyWeaponBulletCannonTypeDelegate _enemyWeaponBulletCannonTypeDelegate;

	public EnemyWeaponBulletCannonTypeObject _enemyWeaponBulletCannonTypeObject;

	protected StateMachine _stateMachine;

	public EnemyWeaponBulletObject _targetBulletObject;

	protected PatternObject _basePatternObject;

	protected float _screenSizeHeight;

	protected float _screenSizeWidth;

	protected float _damageValue;

	protected float _moveSpeed;

	protected bool _bulletDirection;

	/// <summary>
	/// Flight constants: vertical speed is jumpAccel / JUMP_MOVING, and jumpAccel falls by
	/// JUMP_OFFSET / JUMP_MOVING each second; FireBulletAction overwrites all three on every shot.
	/// </summary>
	protected float JUMP_ACCEL = 0.15f;

	protected float JUMP_MOVING = 0.25f;

	protected float JUMP_OFFSET = 0.4f;

	public event EnemyWeaponBulletCannonTypeDelegate EnemyWeaponBulletCannonTypeEvent
	{
		add
		{
			_enemyWeaponBulletCannonTypeDelegate = null;
			if (_enemyWeaponBulletCannonTypeDelegate == null)
			{
				_enemyWeaponBulletCannonTypeDelegate += value;
			}
		}
		remove
		{
			_enemyWeaponBulletCannonTypeDelegate -= value;
		}
	}

	public PatternObject BasePatternObject
	{
		get
		{
			return _basePatternObject;
		}
	}

	public float DamageValue
	{
		get
		{
			return _damageValue;
		}
		set
		{
			_damageValue = value;
		}
	}

	protected override void Awake()
	{
		base.Awake();
		_screenSizeHeight = 2f * Camera.main.orthographicSize;
		_screenSizeWidth = _screenSizeHeight * Camera.main.aspect;
		// Trigger events come from the child bullet object, so _targetBulletObject must be set on
		// the prefab before this Awake runs.
		_targetBulletObject.EnemyWeaponBulletObjectTriggerEvent += EnemyWeaponBulletObjectTriggerEvent;
	}

	protected override void Start()
	{
		base.Start();
	}

	protected virtual void EnemyWeaponBulletObjectTriggerEvent(Collider coll)
	{
		// Collisions only count in Move and Crash; during Idle and Gone they are ignored, and any
		// tag not listed leaves the state unchanged.
		if (_stateMachine == StateMachine.Move)
		{
			if (coll.CompareTag("MAIN_CHARACTER"))
			{
				// The character receives this bullet for its hit handling, and the bullet then
				// switches to its bounce-off Crash state.
				coll.GetComponent<ShamanCommonCharacter>().CharacterCrashAction(this);
				_stateMachine = StateMachine.Crash;
			}
			else if (coll.CompareTag("GROUND") || coll.CompareTag("PLATFORM1") || coll.CompareTag("PLATFORM2") || coll.CompareTag("PLATFORM3") || coll.CompareTag("GROUND_MOVE_H") || coll.CompareTag("GROUND_MOVE_V") || coll.CompareTag("PLATFORM_MOVE_H") || coll.CompareTag("PLATFORM_MOVE_V") || coll.CompareTag("PLATFORM_SINKEN") || coll.CompareTag("END_TILE"))
			{
				_stateMachine = StateMachine.Gone;
			}
			else if (coll.CompareTag("STATIC_OBJECT"))
			{
				_stateMachine = StateMachine.Crash;
			}
			else if (coll.CompareTag("BROKEN_OBJECT"))
			{
				// A trap that reports IsBroken ends the bullet; an intact one makes it bounce off.
				// The collider must carry this component.
				StagePatternObjectBrokenTrap brokenTrap = coll.GetComponent<StagePatternObjectBrokenTrap>();
				if (brokenTrap.IsBroken)
				{
					_stateMachine = StateMachine.Gone;
				}
				else
				{
					_stateMachine = StateMachine.Crash;
				}
			}
			else if (coll.CompareTag("DAMAGED_OBJECT"))
			{
				StagePatternObjectDamagedTrap damagedTrap = coll.GetComponent<StagePatternObjectDamagedTrap>();
				// Only the Stone1 kind of damaged trap deflects the bullet; other kinds leave it
				// flying.
				if (damagedTrap._damagedTrapType == StagePatternObjectDamagedTrap.DamagedTrapType.Stone1)
				{
					_stateMachine = StateMachine.Crash;
				}
			}
			else if (coll.CompareTag("GATE_OBJECT"))
			{
				_stateMachine = StateMachine.Crash;
			}
			else if (coll.CompareTag("BUBBLE_EFFECT"))
			{
				_stateMachine = StateMachine.Crash;
			}
		}
		else if (_stateMachine == StateMachine.Crash && (coll.CompareTag("GROUND") || coll.CompareTag("PLATFORM1") || coll.CompareTag("PLATFORM2") || coll.CompareTag("PLATFORM3") || coll.CompareTag("GROUND_MOVE_H") || coll.CompareTag("GROUND_MOVE_V") || coll.CompareTag("PLATFORM_MOVE_H") || coll.CompareTag("PLATFORM_MOVE_V") || coll.CompareTag("PLATFORM_SINKEN") || coll.CompareTag("END_TILE")))
		{
			_stateMachine = StateMachine.Gone;
		}
	}

	public virtual void FireBulletAction(float damageValue, float moveSpeed, bool bulletDirection, PatternObject basePo)
	{
		DamageValue = damageValue;
		_moveSpeed = moveSpeed;
		_bulletDirection = bulletDirection;
		_basePatternObject = basePo;
		// These replace the field initialisers, so every shot uses 0.3, 0.25 and 0.4 whatever the
		// earlier values were.
		JUMP_ACCEL = 0.3f;
		JUMP_MOVING = 0.25f;
		JUMP_OFFSET = 0.4f;
		_stateMachine = StateMachine.Idle;
		StartCoroutine(_stateMachine.ToString());
	}

	protected virtual IEnumerator Idle()
	{
		if (_enemyWeaponBulletCannonTypeObject == EnemyWeaponBulletCannonTypeObject.None)
		{
			yield break;
		}
		_stateMachine = StateMachine.Move;
		yield return null;
		StartCoroutine(_stateMachine.ToString());
	}

	protected virtual IEnumerator Move()
	{
		if (_enemyWeaponBulletCannonTypeObject == EnemyWeaponBulletCannonTypeObject.None)
		{
			yield break;
		}
		Vector3 objectPostion = ThisTransform.position;
		float jumpAccel = JUMP_ACCEL;
		yield return null;
		// The loop ends one frame after the trigger callback changes the state, then chains to the
		// coroutine named by the new state.
		while (_stateMachine == StateMachine.Move)
		{
			if (_bulletDirection)
			{
				// Rotation is per frame and scaled by timeScale, not by deltaTime, so at timeScale
				// 1 the sprite turns 45 degrees each frame at any frame rate; true spins positive
				// and moves left.
				_targetBulletObject.ThisTransform.Rotate(Vector3.forward * (45f * Time.timeScale));
			}
			else
			{
				_targetBulletObject.ThisTransform.Rotate(Vector3.forward * (-45f * Time.timeScale));
			}
			if (_bulletDirection)
			{
				objectPostion.x = ThisTransform.position.x - _moveSpeed * Time.deltaTime;
			}
			else
			{
				objectPostion.x = ThisTransform.position.x + _moveSpeed * Time.deltaTime;
			}
			// Worked arc: jumpAccel starts at 0.3, so y speed starts at 0.3 / 0.25 = 1.2 units per
			// second and drops by 6.4 units per second each second. It peaks after 0.3 / 1.6 ≈
			// 0.19 s and then keeps falling until something is hit.
			objectPostion.y = ThisTransform.position.y + jumpAccel * Time.deltaTime / JUMP_MOVING;
			ThisTransform.position = objectPostion;
			jumpAccel -= JUMP_OFFSET * Time.deltaTime / JUMP_MOVING;
			yield return null;
		}
		StartCoroutine(_stateMachine.ToString());
	}

	protected virtual IEnumerator Crash()
	{
		if (_enemyWeaponBulletCannonTypeObject == EnemyWeaponBulletCannonTypeObject.None)
		{
			yield break;
		}
		// The hit effect is taken from the pool by name and placed at the bullet, keeping the
		// effect's own z.
		GameObject _go = PoolManager.Spawn("EffectObjectDamagedType1");
		EffectObjectDamagedType effectObjectDamagedType = _go.GetComponent<EffectObjectDamagedType>();
		effectObjectDamagedType.ResetEffectObject(new Vector3(ThisTransform.position.x, ThisTransform.position.y, effectObjectDamagedType.ThisTransform.position.z));
		effectObjectDamagedType.StartAction();
		float CRASH_JUMP_MOVESPEED = 0.5f;
		float CRASH_JUMP_ACCEL = 0.05f;
		float CRASH_JUMP_MOVING = 0.2f;
		float CRASH_JUMP_OFFSET = 0.4f;
		Vector3 objectPostion = ThisTransform.position;
		float jumpAccel = CRASH_JUMP_ACCEL;
		yield return null;
		while (_stateMachine == StateMachine.Crash)
		{
			if (_bulletDirection)
			{
				_targetBulletObject.ThisTransform.Rotate(Vector3.forward * (-10f * Time.timeScale));
			}
			else
			{
				_targetBulletObject.ThisTransform.Rotate(Vector3.forward * (10f * Time.timeScale));
			}
			// The bounce goes against the flight direction at 0.5 units per second, and the spin
			// reverses at 10 degrees per frame.
			if (_bulletDirection)
			{
				objectPostion.x = ThisTransform.position.x + CRASH_JUMP_MOVESPEED * Time.deltaTime;
			}
			else
			{
				objectPostion.x = ThisTransform.position.x - CRASH_JUMP_MOVESPEED * Time.deltaTime;
			}
			// Bounce arc: y speed starts at 0.05 / 0.2 = 0.25 units per second and drops by 10
			// units per second each second, so it peaks after about 0.025 s and then falls until
			// ground sets Gone.
			objectPostion.y = ThisTransform.position.y + jumpAccel * Time.deltaTime / CRASH_JUMP_MOVING;
			ThisTransform.position = objectPostion;
			jumpAccel -= CRASH_JUMP_OFFSET * Time.deltaTime / CRASH_JUMP_MOVING;
			yield return null;
		}
		StartCoroutine(_stateMachine.ToString());
	}

	protected virtual IEnumerator Gone()
	{
		if (_enemyWeaponBulletCannonTypeObject == EnemyWeaponBulletCannonTypeObject.None)
		{
			yield break;
		}
		DestroyGameObject(0);
		yield return null;
	}
}
