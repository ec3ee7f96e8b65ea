/*
 * Drives an enemy that rises from a resting point, falls back and repeats, as a coroutine state
 * machine keyed by the StateMachine enum. Each state coroutine runs its entry hooks, loops while
 * _stateMachine still holds its state, then starts the coroutine whose name equals the new state's
 * enum name. The usual cycle is Idle, Wait, Jump, Clash, Down and back to Wait. DamageToObject
 * moves the object to Dead, which falls to the rest point and ends in Gone. Subclasses fill in the
 * empty SetObject hooks and load the balance values, while this class handles timing, movement,
 * damage, score and drop rolls.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class StagePatternObjectEnemyBound : PatternObject
{
    // Constants - 상수(enum)
    public enum StateMachine
    {
        /// <summary>
        /// Value names double as coroutine names through StartCoroutine(_stateMachine.ToString()),
        /// so renaming a value or its matching coroutine breaks the transition into that state.
        /// </summary>
        Idle = 0,
        Wait,
        Run,
        Jump,
        Down,

        Attack1,
        Attack2,

        Crash1,
        Crash2,

        Clash,
        Dead,
        Gone
    };

    public enum EnemyDirectionType
    {
        None = 0,
        Right,
        Left,
        Up,
        Down
    };

    /// <summary>
    /// A value's name is the prefix of the animation clip names a subclass plays; for example
    /// Fireball1 becomes Fireball1_idle in StagePatternObjectEnemyBoundFireball1.
    /// </summary>
    public enum EnemyObjectType
    {
        None = 0,
        Piranha1,
        Fireball1,
    };

    // Variables - 변수(serialize는 public)
    public EnemyObjectType _enemyObjectType;
    /// <summary>
    /// Shared between the running coroutine and outside callers: assigning it is how any code
    /// requests a transition, and the coroutine sees the change at its next per-frame loop check.
    /// </summary>
    protected StateMachine _stateMachine;

    protected EnemyDirectionType _enemyDirection;
    protected EnemyDirectionType EnemyDirection
    {
        get
        {
            return _enemyDirection;
        }
        set
        {
            _enemyDirection = value;
        }
    }

    /// <summary>
    /// With _isRandomVisibleOnce, wait time and jump speed are drawn from their ranges on
    /// visibility and reset; otherwise both take the max values. _isRandomWaitTime draws the wait
    /// again on each entry into Wait, and _isRandomJumpSpeed draws the jump speed again each time
    /// the Jump setup runs.
    /// </summary>
    public bool _isRandomVisibleOnce;
    public bool _isRandomWaitTime;
    public bool _isRandomJumpSpeed;

    public DHHealthGaugeObject _healthGaugeObject;

    /// <summary>
    /// Clash holds while this is true. A subclass raises it when its clash clip starts and clears
    /// it from the clip's completion callback, and SetObjectOnVisible also clears it.
    /// </summary>
    protected bool _isClashAction;
    /// <summary>
    /// Makes SetObjectOnVisible record the rest position and initialize the gauge only on the first
    /// visibility.
    /// </summary>
    protected bool _isFirst = true;

    /// <summary>
    /// Rest position: Down and Dead fall until they pass below it and then snap to it, and a
    /// revival moves the object back here.
    /// </summary>
    protected Vector3 _baseTransformPosition;

    /// <summary>
    /// Only y is changed in this class. It is set to the jump speed when a jump starts, reduced by
    /// gravity each frame, and zeroed when Down or Dead starts.
    /// </summary>
    protected Vector2 _jumpMoveDirection;
    /// <summary>
    /// Subtracted from the vertical velocity per second; with a jump speed of 9 and this gravity of
    /// 9, the rise lasts about one second before the velocity reaches 0.
    /// </summary>
    protected float _jumpGravity = 9.0f;

    protected bool _isRevive;
    public bool IsRevive
    {
        get
        {
            return _isRevive;
        }
        set
        {
            _isRevive = value;
        }
    }

    /// <summary>
    /// Together with _enemyLevel this selects the record from GetEnemyBoundData; a 0 in either one
    /// skips that lookup, and with it the drop roll in SetObjectDead.
    /// </summary>
    protected int _enemyType; // <----| 외부 지정 데이터
    protected int EnemyType
    {
        get
        {
            return _enemyType;
        }
        set
        {
            _enemyType = value;
        }
    }

    protected int _enemyLevel; // <--| 외부 지정 데이터
    protected int EnemyLevel
    {
        get
        {
            return _enemyLevel;
        }
        set
        {
            _enemyLevel = value;
        }
    }

    protected float _enemyJumpSpeed;
    protected float EnemyJumpSpeed
    {
        get
        {
            return _enemyJumpSpeed;
        }
        set
        {
            _enemyJumpSpeed = value;
        }
    }

    protected float _enemyWaitTime;
    protected float EnemyWaitTime
    {
        get
        {
            return _enemyWaitTime;
        }
        set
        {
            _enemyWaitTime = value;
        }
    }

    public float JumpGravity
    {
        get
        {
            return _jumpGravity;
        }
        set
        {
            _jumpGravity = value;
        }
    }

    // Initialize data
    protected float _objectHealth; // <--------------------------| GameBalnce Data로 Destroy 구분(Health와 ReviveCount는 Level로 구분)
    /// <summary>
    /// Loaded from balance data by subclasses; DamageToObject lowers it and clamps it to 0 on
    /// death.
    /// </summary>
    public float ObjectHealth
    {
        get
        {
            return _objectHealth;
        }
        set
        {
            _objectHealth = value;
        }
    }

    protected float _objectAttackDamage; // <-------------------------|
    public float ObjectAttackDamage
    {
        get
        {
            return _objectAttackDamage;
        }
        set
        {
            _objectAttackDamage = value;
        }
    }

    protected float _minWaitTime; // <------------------------| GameBalnce Data로 Revive 구분
    public float MinWaitTime
    {
        get
        {
            return _minWaitTime;
        }
        set
        {
            _minWaitTime = value;
        }
    }
    protected float _maxWaitTime; // <------------------------| GameBalnce Data로 Revive 구분
    public float MaxWaitTime
    {
        get
        {
            return _maxWaitTime;
        }
        set
        {
            _maxWaitTime = value;
        }
    }

    protected float _minJumpSpeed; // <----------------------| GameBalnce Data로 Revive 구분
    public float MinJumpSpeed
    {
        get
        {
            return _minJumpSpeed;
        }
        set
        {
            _minJumpSpeed = value;
        }
    }
    protected float _maxJumpSpeed; // <-----------------------| GameBalnce Data로 Revive 구분
    public float MaxJumpSpeed
    {
        get
        {
            return _maxJumpSpeed;
        }
        set
        {
            _maxJumpSpeed = value;
        }
    }

    protected int _reviveCount; // <---| GameBalnce Data로 Destroy 구분
    public int ReviveCount
    {
        get
        {
            return _reviveCount;
        }
        set
        {
            _reviveCount = value;
        }
    }

    /// <summary>
    /// The score is held only as the string returned by LoadingWindows.Encrypt; the getter decrypts
    /// and parses it on every read.
    /// </summary>
    protected string _objectScore; // <-------------------------------------|
    public int ObjectScore
    {
        get
        {
            // A score that was never set, or is empty, reads as 0 without calling Decrypt; a
            // decrypted string that is not an integer makes int.Parse throw.
            if (_objectScore == null ||
                _objectScore.Equals(string.Empty)) return 0;

            string decryptString = LoadingWindows.Decrypt(_objectScore, Constant.DefalutAppName);
            int value = int.Parse(decryptString);
            return value;
        }
        set
        {
            string encryptString = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
            _objectScore = encryptString;
        }
    }

    #region UnityCallback
    protected override void Awake()
    {
        base.Awake();
    }

    public override void OnPatternObjectVisible()
    {
        base.OnPatternObjectVisible();

        // PatternObject Type 설정 가능
        SetObjectOnVisible();

        // Setting this before starting the current state's coroutine makes that coroutine skip its
        // entry setup, so becoming visible resumes the state in progress; for example a resumed
        // Jump keeps its current velocity instead of resetting it.
        _isAlreadyWorking = true;
        StartCoroutine(_stateMachine.ToString());
    }

    public override void OnPatternObjectInvisible()
    {
        base.OnPatternObjectInvisible();
    }

    public override void OnPatternObjectRevive()
    {
        base.OnPatternObjectRevive();
    }

    public override void ResetPatternObject(float settingValue)
    {
        base.ResetPatternObject(settingValue);
    }

    public override void CrashPatternObject(int crashType)
    {
        base.CrashPatternObject(crashType);
    }

    public override void ClashPatternObject(int clashType)
    {
        base.ClashPatternObject(clashType);

        // Dead and Gone are never overridden, so a hit during the death fall cannot pull the
        // object back into the cycle; any other state, even mid-wait, is cut to Clash on the next
        // frame.
        if (_stateMachine == StateMachine.Dead ||
            _stateMachine == StateMachine.Gone) return;

        _stateMachine = StateMachine.Clash;
    }
    #endregion

    #region SelfDefineFunction
    public virtual void DamageToObject(float damage)
    {
        // A health of exactly -9999999 makes the object ignore damage: health is unchanged, no
        // damage text appears and it cannot die this way.
        if (ObjectHealth == -9999999.0f)
        {
            return;
        }

        ObjectHealth -= damage;

        // Damage Font Display
        string damageString = ((int)damage).ToString();
        // The text shows the damage truncated toward zero, so 12.7 shows as 12. It is placed at
        // the object's x and y but keeps the pooled effect's own z.
        GameObject obtainDamagedObject = PoolManager.Spawn("FontEffectObjectDamagedType1_1");
        FontEffectObjectDamagedType1 trigger = obtainDamagedObject.GetComponent<FontEffectObjectDamagedType1>();
        trigger.ResetFontEffectObject(new Vector3(ThisTransform.position.x,
                                                  ThisTransform.position.y,
                                                  trigger.ThisTransform.position.z), damageString);
        trigger.StartAction();

        // Any result at or below zero ends in Dead. For example, 5 health taking 8 damage becomes
        // -3 and is then clamped to 0, and the gauge is hidden instead of updated.
        if (ObjectHealth > 0)
        {
            _healthGaugeObject.ShowHealthGauge(ObjectHealth);
        }
        else
        {
            _healthGaugeObject.HideHealthGauge();

            ObjectHealth = 0;
            _stateMachine = StateMachine.Dead;
        }
    }

    // 참고사항 : 모든 State Function에 새로운 상태로 바뀌기전의 설정 완료는 안됨
    #region StateMessageFunction
    // Override SetObjectOnVisible()
    protected virtual void SetObjectOnVisible()
    {
        // OnPatternObjectVisible에서 PatternObject Type 설정
        // PatternObject Type에 따른 Enemy 변수 설정 가능

        if (_isFirst)
        {
            // Runs only on the first visibility. The rest position is therefore where the object
            // stood when first shown, and the gauge starts full at whatever health was loaded by
            // then.
            _baseTransformPosition = ThisTransform.position;
            _healthGaugeObject.InitHealthGaugeObject(ObjectHealth, ObjectHealth);

            _isFirst = false;
        }

        if (_isRandomVisibleOnce == true)
        {
            // UnityEngine.Random.Range with floats includes both ends, so a min of 1 and a max of
            // 3 give any wait from 1 to 3; with the flag off the max is used, giving the longest
            // wait and the fastest jump.
            EnemyWaitTime = UnityEngine.Random.Range(_minWaitTime, _maxWaitTime);
            EnemyJumpSpeed = UnityEngine.Random.Range(_minJumpSpeed, _maxJumpSpeed);
        }
        else
        {
            EnemyWaitTime = _maxWaitTime;
            EnemyJumpSpeed = _maxJumpSpeed;
        }

        // Clears the clash flag so that a Clash state resumed on visibility moves on to Down at
        // its next check.
        _isClashAction = false;
    }

    // Override SetObjectInit()
    protected virtual void SetObjectInit(float stageLevel)
    {
        // OnPatternObjectReset에서 설정되는 Init 함수
        // ResetPatternObject에서 넘겨받는 값을 통해 PatternObject Type 구분 됨
        // PatternObject Type에 따른 Enemy 변수 설정 가능

        if (_isRandomVisibleOnce == true)
        {
            // Same selection as on visibility, but it leaves the rest position and gauge alone.
            // Fireball1 calls it from ResetPatternObject after loading the ranges, so the ranges
            // must already be set when it runs.
            EnemyWaitTime = UnityEngine.Random.Range(_minWaitTime, _maxWaitTime);
            EnemyJumpSpeed = UnityEngine.Random.Range(_minJumpSpeed, _maxJumpSpeed);
        }
        else
        {
            EnemyWaitTime = _maxWaitTime;
            EnemyJumpSpeed = _maxJumpSpeed;
        }
    }

    // Override SetObjectIdleAnimation()
    protected virtual void SetObjectIdleAnimation()
    {
    }

    // Override SetObjectIdle()
    protected virtual void SetObjectIdle()
    {
    }

    // Override SetObjectWaitAnimation()
    protected virtual void SetObjectWaitAnimation()
    {
    }

    // Override SetObjectWait()
    protected virtual void SetObjectWait()
    {
    }

    // Override SetObjectJumpAnimation()
    protected virtual void SetObjectJumpAnimation()
    {
    }

    // Override SetObjectJump()
    protected virtual void SetObjectJump()
    {
    }

    // Override SetObjectDownAnimation()
    protected virtual void SetObjectDownAnimation()
    {
    }

    // Override SetObjectDown()
    protected virtual void SetObjectDown()
    {
    }

    // Override SetObjectClashAnimation()
    protected virtual void SetObjectClashAnimation()
    {
    }

    // Override SetObjectClash()
    protected virtual void SetObjectClash()
    {
    }

    // Override SetObjectDeadAnimation()
    protected virtual void SetObjectDeadAnimation()
    {
    }

    // Override SetObjectDead()
    protected virtual void SetObjectDead()
    {
        /////////////////////
        // Dispatch Action //
        /////////////////////
        if (_patternObjectStateDelegate != null)
        {
            // Sends code 12001 to the pattern listener ahead of the score and drop handling. Dead
            // calls this hook only on a real transition, not when resumed on visibility.
            _patternObjectStateDelegate(this, 12001);
        }

        // Score Font Display
        string scoreString = ObjectScore.ToString();
        // Shows the decrypted score at the object's x and y, keeping the pooled effect's own z.
        GameObject obtainScoreObject = PoolManager.Spawn("FontEffectObjectScoreType1");
        FontEffectObjectScoreType1 trigger = obtainScoreObject.GetComponent<FontEffectObjectScoreType1>();
        trigger.ResetFontEffectObject(new Vector3(
            ThisTransform.position.x,
            ThisTransform.position.y,
            trigger.ThisTransform.position.z), scoreString);
        trigger.StartAction();

        // GameBalanceDataManager
        if (Managers.GameBalanceData != null)
        {
            // The drop roll needs a balance record. With no data manager, or a type or level of
            // zero, nothing is rolled and no drop code is sent.
            if (EnemyType != 0 &&
                EnemyLevel != 0)
            {
                GameBalanceDataManager.EnemyBoundData enemyBoundData =
                    Managers.GameBalanceData.GetEnemyBoundData(EnemyType, EnemyLevel);

                // Draws an integer from 0 up to, but not including, the sum of the six weights, so
                // each weight is its band's share of the draw.
                int resultDropEnemyItemProbability = UnityEngine.Random.Range(0,
                                                                              enemyBoundData.DropProbability.CoinDropProbability +
                                                                              enemyBoundData.DropProbability.BulletDropProbability +
                                                                              enemyBoundData.DropProbability.NoneDropProbability +
                                                                              enemyBoundData.DropProbability.LowFoodDropProbability +
                                                                              enemyBoundData.DropProbability.MiddleFoodDropProbability +
                                                                              enemyBoundData.DropProbability.HighFoodDropProbability);

                // The six branches test consecutive bands for the coin, bullet, none, low, middle
                // and high food weights, in that order, and each sends its own code. Example:
                // weights 10, 20, 50, 10, 5 and 5 sum to 100; a roll of 25 lies in [10, 30) and
                // sends 900002, and a roll of 97 lies in [95, 100) and sends 900006. If all
                // weights are 0, Range(0, 0) returns 0, which fits no band, so no code is sent.
                if (0 <= resultDropEnemyItemProbability &&
                    resultDropEnemyItemProbability < enemyBoundData.DropProbability.CoinDropProbability)
                {
                    if (_patternObjectStateDelegate != null)
                    {
                        _patternObjectStateDelegate(this, 900001);
                    }
                }
                else if (enemyBoundData.DropProbability.CoinDropProbability <= resultDropEnemyItemProbability &&
                         resultDropEnemyItemProbability < enemyBoundData.DropProbability.CoinDropProbability + enemyBoundData.DropProbability.BulletDropProbability)
                {
                    if (_patternObjectStateDelegate != null)
                    {
                        _patternObjectStateDelegate(this, 900002);
                    }
                }
                else if (enemyBoundData.DropProbability.CoinDropProbability + enemyBoundData.DropProbability.BulletDropProbability <= resultDropEnemyItemProbability &&
                         resultDropEnemyItemProbability < enemyBoundData.DropProbability.CoinDropProbability + enemyBoundData.DropProbability.BulletDropProbability + enemyBoundData.DropProbability.NoneDropProbability)
                {
                    if (_patternObjectStateDelegate != null)
                    {
                        _patternObjectStateDelegate(this, 900003);
                    }
                }
                else if (enemyBoundData.DropProbability.CoinDropProbability + enemyBoundData.DropProbability.BulletDropProbability + enemyBoundData.DropProbability.NoneDropProbability <= resultDropEnemyItemProbability &&
                         resultDropEnemyItemProbability < enemyBoundData.DropProbability.CoinDropProbability + enemyBoundData.DropProbability.BulletDropProbability + enemyBoundData.DropProbability.NoneDropProbability + enemyBoundData.DropProbability.LowFoodDropProbability)
                {
                    if (_patternObjectStateDelegate != null)
                    {
                        _patternObjectStateDelegate(this, 900004);
                    }
                }
                else if (enemyBoundData.DropProbability.CoinDropProbability + enemyBoundData.DropProbability.BulletDropProbability + enemyBoundData.DropProbability.NoneDropProbability + enemyBoundData.DropProbability.LowFoodDropProbability <= resultDropEnemyItemProbability &&
                         resultDropEnemyItemProbability < enemyBoundData.DropProbability.CoinDropProbability + enemyBoundData.DropProbability.BulletDropProbability + enemyBoundData.DropProbability.NoneDropProbability + enemyBoundData.DropProbability.LowFoodDropProbability + enemyBoundData.DropProbability.MiddleFoodDropProbability)
                {
                    if (_patternObjectStateDelegate != null)
                    {
                        _patternObjectStateDelegate(this, 900005);
                    }
                }
                else if (enemyBoundData.DropProbability.CoinDropProbability + enemyBoundData.DropProbability.BulletDropProbability + enemyBoundData.DropProbability.NoneDropProbability + enemyBoundData.DropProbability.LowFoodDropProbability + enemyBoundData.DropProbability.MiddleFoodDropProbability <= resultDropEnemyItemProbability &&
                         resultDropEnemyItemProbability < enemyBoundData.DropProbability.CoinDropProbability + enemyBoundData.DropProbability.BulletDropProbability + enemyBoundData.DropProbability.NoneDropProbability + enemyBoundData.DropProbability.LowFoodDropProbability + enemyBoundData.DropProbability.MiddleFoodDropProbability + enemyBoundData.DropProbability.HighFoodDropProbability)
                {
                    if (_patternObjectStateDelegate != null)
                    {
                        _patternObjectStateDelegate(this, 900006);
                    }
                }
            }
        }
    }

    protected virtual void SetObjectGone()
    {
    }

    protected virtual IEnumerator Idle()
    {
        SetObjectIdleAnimation();
        // The collider is off in Idle and Wait, on in Jump, Down and Clash, and off again in Dead.
        ThisCollider.enabled = false;

        if (_isAlreadyWorking == false)
        {
            // A subclass hook may request another state here; if so, the loop below exits at its
            // first check.
            SetObjectIdle();
            _thisSprite.FlipY = false;
        }

        // Cleared on every entry, so only the first state after becoming visible skips its setup
        // and later transitions run setup normally.
        _isAlreadyWorking = false;

        yield return null;

        while (_stateMachine == StateMachine.Idle)
        {
            yield return null;
        }

        // Hands control to the coroutine named by the new state; this coroutine then ends.
        StartCoroutine(_stateMachine.ToString());
    }

    protected virtual IEnumerator Wait()
    {
        SetObjectWaitAnimation();
        ThisCollider.enabled = false;

        if (_isAlreadyWorking == false)
        {
            SetObjectWait();
            _thisSprite.FlipY = false;
        }

        _isAlreadyWorking = false;

        // The wait is drawn again on every entry into Wait, including each return from Down,
        // replacing the value chosen on visibility.
        if (_isRandomWaitTime == true)
        {
            EnemyWaitTime = UnityEngine.Random.Range(_minWaitTime, _maxWaitTime);
        }

        float elapsedTime = 0.0f;
        bool isDone = false;

        yield return null;

        while (_stateMachine == StateMachine.Wait)
        {
            if (isDone == false)
            {
                // Adds up frame time until EnemyWaitTime is reached and then requests Jump; at 60
                // frames per second a wait of 2 switches after about 120 frames. Any caller that
                // sets another state first ends the wait early.
                elapsedTime += Time.deltaTime;
                if (elapsedTime >= EnemyWaitTime)
                {
                    _stateMachine = StateMachine.Jump;
                    isDone = true;
                }
            }

            yield return null;
        }

        StartCoroutine(_stateMachine.ToString());
    }

    protected virtual IEnumerator Jump()
    {
        SetObjectJumpAnimation();
        ThisCollider.enabled = true;

        if (_isAlreadyWorking == false)
        {
            SetObjectJump();

            // The speed is drawn again for each jump, and the upward velocity starts at that
            // speed.
            if (_isRandomJumpSpeed == true)
            {
                EnemyJumpSpeed = UnityEngine.Random.Range(_minJumpSpeed, _maxJumpSpeed);
            }

            _jumpMoveDirection.y = EnemyJumpSpeed;

            _thisSprite.FlipY = false;
        }

        _isAlreadyWorking = false;

        yield return null;

        while (_stateMachine == StateMachine.Jump)
        {
            // Ballistic step: the velocity drops by gravity times frame time, then the object
            // moves by velocity times frame time. Both a tagged ceiling and the apex (vertical
            // velocity at or below 0) lead to Clash.
            _jumpMoveDirection.y -= _jumpGravity * Time.deltaTime;
            ThisTransform.Translate(_jumpMoveDirection * Time.deltaTime);

            if (CheckCeiling() == true)
            {
                _stateMachine = StateMachine.Clash;
            }
            else
            {
                if (_jumpMoveDirection.y <= 0.0f)
                {
                    _stateMachine = StateMachine.Clash;
                }
            }

            yield return null;
        }

        StartCoroutine(_stateMachine.ToString());
    }

    protected virtual IEnumerator Down()
    {
        SetObjectDownAnimation();
        ThisCollider.enabled = true;

        if (_isAlreadyWorking == false)
        {
            SetObjectDown();

            // The fall starts from a vertical velocity of 0, with the sprite flipped upside down.
            _jumpMoveDirection.y = 0;

            _thisSprite.FlipY = true;
        }

        _isAlreadyWorking = false;

        yield return null;

        while (_stateMachine == StateMachine.Down)
        {
            // While at or above the rest height, the object speeds up by gravity until it falls at
            // 5 units per second, then holds -5. Once below the rest height it snaps exactly onto
            // the rest position and returns to Wait, so the cycle repeats.
            if (ThisTransform.position.y >= _baseTransformPosition.y)
            {
                if (_jumpMoveDirection.y > -5.0f)
                {
                    _jumpMoveDirection.y -= _jumpGravity * Time.deltaTime;
                }
                else
                {
                    _jumpMoveDirection.y = -5.0f;
                }
                ThisTransform.Translate(_jumpMoveDirection * Time.deltaTime);
            }
            else
            {
                ThisTransform.position = _baseTransformPosition;
                _stateMachine = StateMachine.Wait;
            }

            yield return null;
        }

        StartCoroutine(_stateMachine.ToString());
    }

    protected virtual IEnumerator Clash()
    {
        SetObjectClashAnimation();
        ThisCollider.enabled = true;

        if (_isAlreadyWorking == false)
        {
            SetObjectClash();
        }

        _isAlreadyWorking = false;

        yield return null;

        while (_stateMachine == StateMachine.Clash)
        {
            // Waits for _isClashAction to go false, which the subclass does from its clip
            // completion callback; if the flag is already false at the first check, Clash passes
            // straight to Down.
            if (_isClashAction == false)
            {
                _stateMachine = StateMachine.Down;
            }

            yield return null;
        }

        StartCoroutine(_stateMachine.ToString());
    }

    protected virtual IEnumerator Dead()
    {
        SetObjectDeadAnimation();
        // With the collider off, nothing collides with the object during its death fall.
        ThisCollider.enabled = false;

        if (_isAlreadyWorking == false)
        {
            // The death code, score text and drop roll happen here, before the fall begins.
            SetObjectDead();

            _jumpMoveDirection.y = 0;

            _thisSprite.FlipY = true;
        }

        _isAlreadyWorking = false;

        yield return null;

        while (_stateMachine == StateMachine.Dead)
        {
            // Same capped fall as Down, but reaching the rest height ends in Gone instead of Wait.
            if (ThisTransform.position.y >= _baseTransformPosition.y)
            {
                if (_jumpMoveDirection.y > -5.0f)
                {
                    _jumpMoveDirection.y -= _jumpGravity * Time.deltaTime;
                }
                else
                {
                    _jumpMoveDirection.y = -5.0f;
                }
                ThisTransform.Translate(_jumpMoveDirection * Time.deltaTime);
            }
            else
            {
                ThisTransform.position = _baseTransformPosition;
                _stateMachine = StateMachine.Gone;
            }

            yield return null;
        }

        StartCoroutine(_stateMachine.ToString());
    }

    protected virtual IEnumerator Gone()
    {
        if (_isAlreadyWorking == false)
        {
            // The object is destroyed only when Gone is reached by a transition. No further
            // coroutine is started, so the state machine stays stopped until a revival or reset
            // starts one.
            DestroyPatternObject(0);
        }

        _isAlreadyWorking = false;

        yield return null;
    }
    #endregion

    #region FunctionForHelp
    /// <summary>
    /// Casts upward rays half a sprite tall from the sprite's vertical center. The first ray starts
    /// at the object's x; if it finds nothing, a second starts half a sprite width to the left when
    /// FlipX is set, or to the right otherwise. Any hit tagged GROUND, STATIC_OBJECT, GROUND_MOVE_H
    /// or GROUND_MOVE_V counts as a ceiling.
    /// </summary>
    protected bool CheckCeiling()
    {
        bool isContactGround = false;

        RaycastHit[] hits;
        if (_thisSprite.FlipX)
        {
            hits = Physics.RaycastAll(new Vector3(_thisTransform.position.x, _thisTransform.position.y + SpriteCenter.y, _thisTransform.position.z), Vector3.up, SpriteSize.y * 0.5f);
        }
        else
        {
            hits = Physics.RaycastAll(new Vector3(_thisTransform.position.x, _thisTransform.position.y + SpriteCenter.y, _thisTransform.position.z), Vector3.up, SpriteSize.y * 0.5f);
        }

        for (int i = 0; i < hits.Length; i++)
        {
            RaycastHit hit = hits[i];
            Collider collider = hit.collider;

            if (collider.CompareTag("GROUND") ||
                collider.CompareTag("STATIC_OBJECT") ||
                collider.CompareTag("GROUND_MOVE_H") ||
                collider.CompareTag("GROUND_MOVE_V"))
            {
                isContactGround = true;
            }
        }

        if (isContactGround == false)
        {
            if (_thisSprite.FlipX)
            {
                hits = Physics.RaycastAll(new Vector3(_thisTransform.position.x - SpriteSize.x * 0.5f, _thisTransform.position.y + SpriteCenter.y, _thisTransform.position.z), Vector3.up, SpriteSize.y * 0.5f);
            }
            else
            {
                hits = Physics.RaycastAll(new Vector3(_thisTransform.position.x + SpriteSize.x * 0.5f, _thisTransform.position.y + SpriteCenter.y, _thisTransform.position.z), Vector3.up, SpriteSize.y * 0.5f);
            }

            for (int i = 0; i < hits.Length; i++)
            {
                RaycastHit hit = hits[i];
                Collider collider = hit.collider;

                if (collider.CompareTag("GROUND") ||
                    collider.CompareTag("STATIC_OBJECT") ||
                    collider.CompareTag("GROUND_MOVE_H") ||
                    collider.CompareTag("GROUND_MOVE_V"))
                {
                    isContactGround = true;
                }
            }
        }

        return isContactGround;
    }
    #endregion
    #endregion
}
