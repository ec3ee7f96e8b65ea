/*
 * Drives a pooled enemy projectile through a coroutine state machine. Each coroutine method is
 * named after a StateMachine value and is started with StartCoroutine(_stateMachine.ToString()).
 * FireBulletAction stores damage, speed, direction and the owning pattern object, then starts
 * Idle, which hands off to Move one frame later. Move spins the child bullet and slides it
 * sideways until one of two things happens: a trigger hit forwarded from the child
 * EnemyWeaponBulletObject switches it to Crash or Gone, or it strays one screen width from the
 * base pattern object. Crash spawns a hit effect and hops the bullet back until a ground-type tag
 * is touched; Gone ends it.
 */
using UnityEngine;
using System.Collections;

public class EnemyWeaponBulletGunType : DHPoolGameObject {
    /// <summary>
    /// None makes every state coroutine exit at once, so a bullet left at None never moves or
    /// despawns.
    /// </summary>
    public enum EnemyWeaponBulletGunTypeObject {
        None,
        Coconut,
        Bone
    }

    /// <summary>
    /// Each name must match a coroutine method below, because states are started by name through
    /// ToString.
    /// </summary>
    public enum StateMachine {
        Idle,
        Move,
        Crash,
        Gone
    }

    [HideInInspector] public delegate void EnemyWeaponBulletGunTypeDelegate(EnemyWeaponBulletGunType enemyWeaponBulletGunType, int state);
    protected EnemyWeaponBulletGunTypeDelegate _enemyWeaponBulletGunTypeDelegate;
    public event EnemyWeaponBulletGunTypeDelegate EnemyWeaponBulletGunTypeEvent {
        // Adding a handler first clears the stored delegate, so at most one handler is held and
        // each add replaces the previous one.
        add { _enemyWeaponBulletGunTypeDelegate = null; if(_enemyWeaponBulletGunTypeDelegate == null) { _enemyWeaponBulletGunTypeDelegate += value; } }
        remove { _enemyWeaponBulletGunTypeDelegate -= value; }
    }

    public EnemyWeaponBulletGunTypeObject _enemyWeaponBulletGunTypeObject;
    protected StateMachine _stateMachine;

    /// <summary>
    /// Child object whose trigger hits are forwarded here; it must be assigned before Awake, which
    /// subscribes to it.
    /// </summary>
    public EnemyWeaponBulletObject _targetBulletObject;

    protected PatternObject _basePatternObject;
    public PatternObject BasePatternObject {
        get { return _basePatternObject; }
    }

    protected float _screenSizeHeight;
    protected float _screenSizeWidth;

    protected float _damageValue;
    public float DamageValue {
        get { return _damageValue; }
        set { _damageValue = value; }
    }

    protected float _moveSpeed;
    protected bool _bulletDirection;

    protected override void Awake() {
        base.Awake();

        // Orthographic size is half the visible height, so height is twice it and width is height
        // times aspect; e.g. size 5 at 16:9 gives 10 by about 17.78 world units.
        _screenSizeHeight = 2f * Camera.main.orthographicSize;
        _screenSizeWidth = _screenSizeHeight * Camera.main.aspect;

        _targetBulletObject.EnemyWeaponBulletObjectTriggerEvent += EnemyWeaponBulletObjectTriggerEvent;
    }

    protected override void Start() {
        base.Start();
    }

    /// <summary>
    /// Hits are handled only in Move and Crash; in Idle or Gone they are ignored. In Move, the main
    /// character takes the hit through CharacterCrashAction and the bullet bounces into Crash,
    /// terrain tags send it to Gone, and solid props, gates and bubble effects send it to Crash.
    /// </summary>
    protected virtual void EnemyWeaponBulletObjectTriggerEvent(Collider coll) {
        if(_stateMachine == StateMachine.Move) {
            if(coll.CompareTag("MAIN_CHARACTER")) {
                ShamanCommonCharacter character = coll.GetComponent<ShamanCommonCharacter>();
                character.CharacterCrashAction(this);

                _stateMachine = StateMachine.Crash;
            }
            else if(coll.CompareTag("GROUND") || coll.CompareTag("PLATFORM1") || coll.CompareTag("PLATFORM2") || coll.CompareTag("PLATFORM3") || coll.CompareTag("GROUND_MOVE_H") || coll.CompareTag("GROUND_MOVE_V") || coll.CompareTag("PLATFORM_MOVE_H") || coll.CompareTag("PLATFORM_MOVE_V") || coll.CompareTag("PLATFORM_SINKEN") || coll.CompareTag("END_TILE")) {
                _stateMachine = StateMachine.Gone;
            }
            else if(coll.CompareTag("STATIC_OBJECT")) {
                _stateMachine = StateMachine.Crash;
            }
            else if(coll.CompareTag("BROKEN_OBJECT")) {
                StagePatternObjectBrokenTrap patternObjectBrokenTrap = coll.GetComponent<StagePatternObjectBrokenTrap>();
                // A trap that is already broken no longer blocks, so the bullet goes to Gone; an
                // intact one deflects it into Crash.
                if(patternObjectBrokenTrap.IsBroken) {
                    _stateMachine = StateMachine.Gone;
                }
                else {
                    _stateMachine = StateMachine.Crash;
                }
            }
            else if(coll.CompareTag("DAMAGED_OBJECT")) {
                StagePatternObjectDamagedTrap patternObjectDamagedTrap = coll.GetComponent<StagePatternObjectDamagedTrap>();
                // Only the Stone1 damaged trap deflects the bullet; other damaged trap types leave
                // it in Move, so it keeps flying.
                if(patternObjectDamagedTrap._damagedTrapType == StagePatternObjectDamagedTrap.DamagedTrapType.Stone1) {
                    _stateMachine = StateMachine.Crash;
                }
            }
            else if(coll.CompareTag("GATE_OBJECT")) {
                _stateMachine = StateMachine.Crash;
            }
            else if(coll.CompareTag("BUBBLE_EFFECT")) {
                _stateMachine = StateMachine.Crash;
            }
        }
        else if(_stateMachine == StateMachine.Crash) {
            if(coll.CompareTag("GROUND") || coll.CompareTag("PLATFORM1") || coll.CompareTag("PLATFORM2") || coll.CompareTag("PLATFORM3") || coll.CompareTag("GROUND_MOVE_H") || coll.CompareTag("GROUND_MOVE_V") || coll.CompareTag("PLATFORM_MOVE_H") || coll.CompareTag("PLATFORM_MOVE_V") || coll.CompareTag("PLATFORM_SINKEN") || coll.CompareTag("END_TILE")) {
                _stateMachine = StateMachine.Gone;
            }
        }
    }

    /// <summary>
    /// Called after spawning from the pool. basePo must be set, since Move measures its off-screen
    /// limit from that object's position; bulletDirection true means travel toward negative x.
    /// </summary>
    public virtual void FireBulletAction(float damageValue, float moveSpeed, bool bulletDirection, PatternObject basePo) {
        this.DamageValue = damageValue;
        _moveSpeed = moveSpeed;
        _bulletDirection = bulletDirection;
        _basePatternObject = basePo;

        _stateMachine = StateMachine.Idle;
        StartCoroutine(_stateMachine.ToString());
    }

    protected virtual IEnumerator Idle() {
        if(_enemyWeaponBulletGunTypeObject == EnemyWeaponBulletGunTypeObject.None) {
            yield break;
        }

        // The state becomes Move before the one-frame wait, so trigger hits during that frame are
        // already treated as Move.
        _stateMachine = StateMachine.Move;

        yield return null;
        StartCoroutine(_stateMachine.ToString());
    }

    protected virtual IEnumerator Move() {
        if(_enemyWeaponBulletGunTypeObject == EnemyWeaponBulletGunTypeObject.None) {
            yield break;
        }

        // Only x is rewritten each frame; y and z stay at the values captured here.
        Vector3 objectPostion = this.ThisTransform.position;

        yield return null;
        while(_stateMachine == StateMachine.Move) {
            // Spin is 45 degrees per frame scaled by timeScale, not by deltaTime, so it tracks
            // frame count while the slide tracks time.
            if(_bulletDirection) {
                _targetBulletObject.ThisTransform.Rotate(Vector3.forward * ((45f) * Time.timeScale));
            }
            else {
                _targetBulletObject.ThisTransform.Rotate(Vector3.forward * ((-45f) * Time.timeScale));
            }

            if(_bulletDirection) {
                // E.g. speed 6 with deltaTime 0.02 moves 0.12 units per frame.
                objectPostion.x = this.ThisTransform.position.x - _moveSpeed * Time.deltaTime;
            }
            else {
                objectPostion.x = this.ThisTransform.position.x + _moveSpeed * Time.deltaTime;
            }
            this.ThisTransform.position = objectPostion;

            // E.g. with the base at x 10 and a width of 17.78, the bullet goes to Gone below x
            // -7.78 or above 27.78.
            if(this.ThisTransform.position.x < this.BasePatternObject.ThisTransform.position.x - _screenSizeWidth ||
                this.ThisTransform.position.x > this.BasePatternObject.ThisTransform.position.x + _screenSizeWidth) {
                _stateMachine = StateMachine.Gone;
            }

            yield return null;
        }

        // Starts whichever state broke the loop: Crash or Gone.
        StartCoroutine(_stateMachine.ToString());
    }

    protected virtual IEnumerator Crash() {
        if(_enemyWeaponBulletGunTypeObject == EnemyWeaponBulletGunTypeObject.None) {
            yield break;
        }

        GameObject _go = PoolManager.Spawn("EffectObjectDamagedType1");
        EffectObjectDamagedType effectObjectDamagedType = _go.GetComponent<EffectObjectDamagedType>();
        // The effect takes the bullet's x and y but keeps its own z.
        effectObjectDamagedType.ResetEffectObject(new Vector3(this.ThisTransform.position.x, this.ThisTransform.position.y, effectObjectDamagedType.ThisTransform.position.z));
        effectObjectDamagedType.StartAction();


        // Each frame y rises by jumpAccel*deltaTime/0.2 and jumpAccel drops by 2*deltaTime. At 60
        // fps jumpAccel goes 0.05, about 0.017, then about -0.017, so the bullet rises for two
        // frames and then falls ever faster.
        float CRASH_JUMP_MOVESPEED = 0.5f;
        float CRASH_JUMP_ACCEL = 0.05f;
        float CRASH_JUMP_MOVING = 0.2f;
        float CRASH_JUMP_OFFSET = 0.4f;

        Vector3 objectPostion = this.ThisTransform.position;
        float jumpAccel = CRASH_JUMP_ACCEL;

        yield return null;
        while(_stateMachine == StateMachine.Crash) {
            if(_bulletDirection) {
                _targetBulletObject.ThisTransform.Rotate(Vector3.forward * ((-10f) * Time.timeScale));
            }
            else {
                _targetBulletObject.ThisTransform.Rotate(Vector3.forward * ((10f) * Time.timeScale));
            }

            // x moves opposite to the Move direction at 0.5 units per second, knocking the bullet
            // back, and the spin is reversed.
            if(_bulletDirection) {
                objectPostion.x = this.ThisTransform.position.x + CRASH_JUMP_MOVESPEED * Time.deltaTime;
            }
            else {
                objectPostion.x = this.ThisTransform.position.x - CRASH_JUMP_MOVESPEED * Time.deltaTime;
            }
            objectPostion.y = this.ThisTransform.position.y + jumpAccel * Time.deltaTime / CRASH_JUMP_MOVING;
            this.ThisTransform.position = objectPostion;
            jumpAccel -= CRASH_JUMP_OFFSET * Time.deltaTime / CRASH_JUMP_MOVING;

            yield return null;
        }

        // Only Gone can break the Crash loop, since the handler moves Crash only to Gone.
        StartCoroutine(_stateMachine.ToString());
    }

    protected virtual IEnumerator Gone() {
        if(_enemyWeaponBulletGunTypeObject == EnemyWeaponBulletGunTypeObject.None) {
            yield break;
        }

        // Ends the bullet through the inherited DestroyGameObject with type 0; the yield only
        // makes this a coroutine.
        DestroyGameObject(0);
        yield return null;
    }
}
