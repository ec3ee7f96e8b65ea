/*
 * Fires a spinning projectile sideways from its current position and steps it through a small
 * state machine in which each state is a coroutine with the same name. FireBulletAction starts
 * Idle, Idle starts Move, and Move runs until a trigger hit or leaving the screen sets Crash or
 * Gone. Crash plays a short bounce-and-fall arc and ends in Gone. Collisions arrive through
 * _targetBulletObject's trigger event. The handler only rewrites _stateMachine, which every
 * running loop checks each frame; damage is dealt to whatever enemy or trap the bullet hits.
 */
using UnityEngine;
using System.Collections;

public class ShamanWeaponBulletType : DHPoolGameObject {
    /// <summary>
    /// Each member's name is the name of a coroutine method below, and
    /// StartCoroutine(_stateMachine.ToString()) depends on that, so renaming a member or a method
    /// silently breaks the chain.
    /// </summary>
    public enum StateMachine {
        Idle,
        Move,
        Crash,
        Gone
    }

    protected StateMachine _stateMachine;

    /// <summary>
    /// This child's trigger events feed ShamanWeaponBulletObjectTriggerEvent, and it is the part
    /// that spins while the bullet moves. It must be assigned before Awake runs, because Awake
    /// subscribes to it.
    /// </summary>
    public EnemyWeaponBulletObject _targetBulletObject;

    protected Transform _mainCameraTransform;
    protected float _screenSizeHeight;
    protected float _screenSizeWidth;

    protected float _damageValue;
    public float DamageValue {
        get { return _damageValue; }
        set { _damageValue = value; }
    }

    protected float _moveSpeed;
    protected bool _bulletDirection; // true : to the left (character FlipX), false : to the right

    protected override void Awake() {
        base.Awake();

        _mainCameraTransform = Camera.main.transform;
        // With an orthographic size of 5 and an aspect of 16:9, the screen is 10 units high and
        // about 17.78 wide, and IsOutOfScreen works in these world units.
        _screenSizeHeight = 2f * Camera.main.orthographicSize;
        _screenSizeWidth = _screenSizeHeight * Camera.main.aspect;

        // Subscribe once, in Awake, so that every later reuse of this object keeps a single
        // handler.
        _targetBulletObject.EnemyWeaponBulletObjectTriggerEvent += ShamanWeaponBulletObjectTriggerEvent;
    }

    protected override void Start() {
        base.Start();
    }

    /// <summary>
    /// Only the Move and Crash states react to a hit. In Idle or Gone every collider is ignored.
    /// </summary>
    protected virtual void ShamanWeaponBulletObjectTriggerEvent(Collider coll) {
        if(_stateMachine == StateMachine.Move) {
            // crash type as the character's blow attack : 21 from the left side (bullet to the right), 11 from the right side.
            int crashType = _bulletDirection ? 11 : 21;

            // Enemies take damage and send the bullet into Crash through CrashToEnemy, which also
            // plays the hit sound.
            if(coll.CompareTag("ENEMY_MOVE")) {
                StagePatternObjectEnemyMove enemyMove = coll.GetComponent<StagePatternObjectEnemyMove>();
                enemyMove.CrashPatternObject(crashType);
                enemyMove.DamageToObject(DamageValue);
                CrashToEnemy();
            }
            else if(coll.CompareTag("ENEMY_BOUND")) {
                StagePatternObjectEnemyBound enemyBound = coll.GetComponent<StagePatternObjectEnemyBound>();
                enemyBound.CrashPatternObject(0);
                enemyBound.DamageToObject(DamageValue);
                CrashToEnemy();
            }
            else if(coll.CompareTag("ENEMY_ELEVATOR")) {
                StagePatternObjectEnemyElevator enemyElevator = coll.GetComponent<StagePatternObjectEnemyElevator>();
                enemyElevator.CrashPatternObject(0);
                enemyElevator.DamageToObject(DamageValue);
                CrashToEnemy();
            }
            else if(coll.CompareTag("ENEMY_THROW")) {
                StagePatternObjectEnemyThrow enemyThrow = coll.GetComponent<StagePatternObjectEnemyThrow>();
                enemyThrow.CrashPatternObject(crashType);
                enemyThrow.DamageToObject(DamageValue);
                CrashToEnemy();
            }
            else if(coll.CompareTag("ENEMY_BOSS")) {
                // the boss is only hurt from behind.
                StagePatternObjectEnemyBoss enemyBoss = coll.GetComponent<StagePatternObjectEnemyBoss>();
                if(!_bulletDirection && enemyBoss.EnemyDirection == StagePatternObjectEnemyBoss.EnemyDirectionType.Right) {
                    enemyBoss.CrashPatternObject(21);
                    enemyBoss.DamageToObject(DamageValue);
                }
                else if(_bulletDirection && enemyBoss.EnemyDirection == StagePatternObjectEnemyBoss.EnemyDirectionType.Left) {
                    enemyBoss.CrashPatternObject(11);
                    enemyBoss.DamageToObject(DamageValue);
                }
                // This runs even when neither direction check passes, so a shot at the boss's
                // front still stops the bullet, just without damage.
                CrashToEnemy();
            }
            else if(coll.CompareTag("USEFUL_OBJECT")) {
                StagePatternObjectUseful useful = coll.GetComponent<StagePatternObjectUseful>();
                // Useful objects of any other type let the bullet pass with no change of state.
                if(useful._usefulObjectType == StagePatternObjectUseful.UsefulObjectType.Tamago) {
                    StagePatternObjectUsefulTamago tamago = useful as StagePatternObjectUsefulTamago;
                    tamago.CrashPatternObject(0);
                    tamago.DamageToObject(DamageValue);
                    CrashToEnemy();
                }
            }
            else if(coll.CompareTag("GROUND") || coll.CompareTag("PLATFORM1") || coll.CompareTag("PLATFORM2") || coll.CompareTag("PLATFORM3") || coll.CompareTag("GROUND_MOVE_H") || coll.CompareTag("GROUND_MOVE_V") || coll.CompareTag("PLATFORM_MOVE_H") || coll.CompareTag("PLATFORM_MOVE_V") || coll.CompareTag("PLATFORM_SINKEN") || coll.CompareTag("END_TILE")) {
                // Terrain ends the bullet at once, with no crash effect and no bounce.
                _stateMachine = StateMachine.Gone;
            }
            else if(coll.CompareTag("STATIC_OBJECT")) {
                _stateMachine = StateMachine.Crash;
            }
            else if(coll.CompareTag("BROKEN_OBJECT")) {
                StagePatternObjectBrokenTrap patternObjectBrokenTrap = coll.GetComponent<StagePatternObjectBrokenTrap>();
                // A trap that is already broken swallows the bullet. An intact trap bounces it,
                // and only the DropEntranceCave type also takes damage.
                if(patternObjectBrokenTrap.IsBroken) {
                    _stateMachine = StateMachine.Gone;
                }
                else {
                    if(patternObjectBrokenTrap._brokenTrapType == StagePatternObjectBrokenTrap.BrokenTrapType.DropEntranceCave) {
                        StagePatternObjectBrokenTrapDropEntranceCave dropEntranceCave = patternObjectBrokenTrap as StagePatternObjectBrokenTrapDropEntranceCave;
                        dropEntranceCave.DamageToObject(DamageValue);
                    }
                    _stateMachine = StateMachine.Crash;
                }
            }
            else if(coll.CompareTag("DAMAGED_OBJECT")) {
                StagePatternObjectDamagedTrap patternObjectDamagedTrap = coll.GetComponent<StagePatternObjectDamagedTrap>();
                // Only Stone1 stops the bullet. Other damaged-trap types let it fly on.
                if(patternObjectDamagedTrap._damagedTrapType == StagePatternObjectDamagedTrap.DamagedTrapType.Stone1) {
                    _stateMachine = StateMachine.Crash;
                }
            }
            else if(coll.CompareTag("GATE_OBJECT")) {
                _stateMachine = StateMachine.Crash;
            }
        }
        else if(_stateMachine == StateMachine.Crash) {
            // While it bounces, the bullet ignores everything except terrain, so the fall ends
            // only when it lands or leaves the screen.
            if(coll.CompareTag("GROUND") || coll.CompareTag("PLATFORM1") || coll.CompareTag("PLATFORM2") || coll.CompareTag("PLATFORM3") || coll.CompareTag("GROUND_MOVE_H") || coll.CompareTag("GROUND_MOVE_V") || coll.CompareTag("PLATFORM_MOVE_H") || coll.CompareTag("PLATFORM_MOVE_V") || coll.CompareTag("PLATFORM_SINKEN") || coll.CompareTag("END_TILE")) {
                _stateMachine = StateMachine.Gone;
            }
        }
    }

    protected virtual void CrashToEnemy() {
        // The sound is skipped when no audio manager exists; the state still changes.
        if(Managers.Audio != null) {
            Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_Crush1, false);
        }

        _stateMachine = StateMachine.Crash;
    }

    protected virtual bool IsOutOfScreen() {
        // Only the left, right and bottom edges are tested, so a bullet above the top of the
        // screen is not ended by this check.
        return this.ThisTransform.position.x < _mainCameraTransform.position.x - _screenSizeWidth * 0.5f ||
            this.ThisTransform.position.x > _mainCameraTransform.position.x + _screenSizeWidth * 0.5f ||
            this.ThisTransform.position.y < _mainCameraTransform.position.y - _screenSizeHeight * 0.5f;
    }

    /// <summary>
    /// Entry point after spawning and positioning. It stores the shot's parameters and starts the
    /// chain at Idle. bulletDirection true means it moves to the left.
    /// </summary>
    public virtual void FireBulletAction(float damageValue, float moveSpeed, bool bulletDirection) {
        this.DamageValue = damageValue;
        _moveSpeed = moveSpeed;
        _bulletDirection = bulletDirection;

        _stateMachine = StateMachine.Idle;
        StartCoroutine(_stateMachine.ToString());
    }

    protected virtual IEnumerator Idle() {
        // Idle moves to Move after one frame.
        _stateMachine = StateMachine.Move;

        yield return null;
        StartCoroutine(_stateMachine.ToString());
    }

    protected virtual IEnumerator Move() {
        // Only x is rewritten each frame, so the bullet keeps the height and depth it had at
        // launch.
        Vector3 objectPostion = this.ThisTransform.position;

        yield return null;
        while(_stateMachine == StateMachine.Move) {
            if(_bulletDirection) {
                // The rotation is in degrees per frame, scaled by Time.timeScale, so a timeScale
                // of 0 also stops the spin.
                _targetBulletObject.ThisTransform.Rotate(Vector3.forward * ((45f) * Time.timeScale));
            }
            else {
                _targetBulletObject.ThisTransform.Rotate(Vector3.forward * ((-45f) * Time.timeScale));
            }

            if(_bulletDirection) {
                objectPostion.x = this.ThisTransform.position.x - _moveSpeed * Time.deltaTime;
            }
            else {
                objectPostion.x = this.ThisTransform.position.x + _moveSpeed * Time.deltaTime;
            }
            this.ThisTransform.position = objectPostion;

            if(IsOutOfScreen()) {
                _stateMachine = StateMachine.Gone;
            }

            yield return null;
        }

        // The loop ends once the trigger handler or the screen test changes the state; the
        // coroutine of the new state takes over.
        StartCoroutine(_stateMachine.ToString());
    }

    protected virtual IEnumerator Crash() {
        // A hit effect is spawned at the bullet's x and y, keeping the effect's own z so that its
        // draw depth stays the same.
        GameObject _go = PoolManager.Spawn("EffectObjectDamagedType1");
        EffectObjectDamagedType effectObjectDamagedType = _go.GetComponent<EffectObjectDamagedType>();
        effectObjectDamagedType.ResetEffectObject(new Vector3(this.ThisTransform.position.x, this.ThisTransform.position.y, effectObjectDamagedType.ThisTransform.position.z));
        effectObjectDamagedType.StartAction();


        // The horizontal speed is 0.5 units per second, back against the direction of travel. The
        // vertical speed is jumpAccel / 0.2, which starts at 0.25 upward and falls by 10 units per
        // second each second.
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

            // bounce back, then fall.
            if(_bulletDirection) {
                objectPostion.x = this.ThisTransform.position.x + CRASH_JUMP_MOVESPEED * Time.deltaTime;
            }
            else {
                objectPostion.x = this.ThisTransform.position.x - CRASH_JUMP_MOVESPEED * Time.deltaTime;
            }
            // Trace at 0.02 s per frame: y rises by 0.05 * 0.02 / 0.2 = 0.005, then jumpAccel
            // drops by 0.4 * 0.02 / 0.2 = 0.04, to 0.01. One frame later the bullet is moving
            // down.
            objectPostion.y = this.ThisTransform.position.y + jumpAccel * Time.deltaTime / CRASH_JUMP_MOVING;
            this.ThisTransform.position = objectPostion;
            jumpAccel -= CRASH_JUMP_OFFSET * Time.deltaTime / CRASH_JUMP_MOVING;

            if(IsOutOfScreen()) {
                _stateMachine = StateMachine.Gone;
            }

            yield return null;
        }

        StartCoroutine(_stateMachine.ToString());
    }

    protected virtual IEnumerator Gone() {
        // The final state does no more movement and hands the object to the base class's
        // DestroyGameObject with 0.
        DestroyGameObject(0);
        yield return null;
    }
}
