/*
 * Drives a boss enemy through a coroutine state machine in which each StateMachine member has a
 * coroutine of the same name. That coroutine loops while _stateMachine still holds its state, then
 * starts the coroutine named after whatever state replaced it. Event handlers only write
 * _stateMachine: visibility forces Down, crash and clash hits pick a crash slide or an Angry
 * charge, and damage can set Dead. The running coroutine picks up the change on its next frame.
 * Ground and obstacle probes and the per-state hooks are virtual, and here they are empty or
 * return false, so derived classes supply the sensing and animation.
 */
using UnityEngine;
using System.Collections;

public class StagePatternObjectEnemyBoss : PatternObject {
    /// <summary>
    /// Selects the speed multiplier used while Angry: Monkey3 triples it, Monkey4 doubles it, and
    /// None leaves it at 1.
    /// </summary>
    public enum EnemyObjectType {
        None = 0,
        Monkey3,
        Monkey4
    }
    
    public EnemyObjectType _enemyObjectType;
    
    /// <summary>
    /// Member names must match the coroutine method names exactly, because every transition starts
    /// the next coroutine with StartCoroutine(_stateMachine.ToString()); renaming only one side
    /// leaves that call with no method to start.
    /// </summary>
    public enum StateMachine {
        Idle = 0,
        Wait,
        Run,
        AngryReady,
        Angry,
        Jump,
        Down,
        Attack1,
        Attack2,
        Crash1,
        Crash2,
        Clash,
        Dead,
        Gone
    }
    
    /// <summary>
    /// Shared between the event handlers and the running coroutine; handlers only assign it, and
    /// the coroutine's while condition fails on the next frame, so it hands off to the new state.
    /// </summary>
    protected StateMachine _stateMachine;
    
    public enum EnemyDirectionType {
        None = 0,
        Right,
        Left,
        Up,
        Down
    }
    
    protected int _enemyType;
    protected int EnemyType {
        get { return _enemyType; }
        set { _enemyType = value; }
    }
    
    protected int _enemyLevel;
    protected int EnemyLevel {
        get { return _enemyLevel; }
        set { _enemyLevel = value; }
    }
    
    public DHHealthGaugeObject _healthGaugeObject;
    
    /// <summary>
    /// Kept in step with _thisSprite.FlipX and the sign of EnemyMoveSpeed: Right pairs with FlipX
    /// false and +ObjectMoveSpeed, Left with FlipX true and -ObjectMoveSpeed. Every place here that
    /// turns the enemy sets all three.
    /// </summary>
    protected EnemyDirectionType _enemyDirection;
    public EnemyDirectionType EnemyDirection {
        get { return _enemyDirection; }
        set { _enemyDirection = value; }
    }
    
    protected Vector3 _baseTransformPosition;
    
    /// <summary>
    /// Cleared after the first SetObjectOnVisible, so the base position and health gauge are set up
    /// only once even if the object becomes visible again.
    /// </summary>
    protected bool _isFirst = true;
    protected bool _isRevive;
    public bool IsRevive {
        get { return _isRevive; }
        set { _isRevive = value; }
    }
    
    /// <summary>
    /// Signed horizontal speed in units per second used by Run and Angry; its sign, not
    /// EnemyDirection, decides which way Translate moves.
    /// </summary>
    protected float _enemyMoveSpeed;
    protected float EnemyMoveSpeed {
        get { return _enemyMoveSpeed; }
        set { _enemyMoveSpeed = value; }
    }
    
    /// <summary>
    /// Vertical fall velocity for Down; only y is read or written here, and it is reset to 0 on a
    /// fresh Down entry.
    /// </summary>
    protected Vector2 _jumpMoveDirection;
    protected float _jumpGravity = 9f;
    public float JumpGravity {
        get { return _jumpGravity; }
        set { _jumpGravity = value; }
    }
    
    protected float _objectHealth;
    public float ObjectHealth {
        get { return _objectHealth; }
        set { _objectHealth = value; }
    }
    
    protected float _objectAttackDamage;
    public float ObjectAttackDamage {
        get { return _objectAttackDamage; }
        set { _objectAttackDamage = value; }
    }
    
    protected float _objectBulletAttackDamage;
    public float ObjectBulletAttackDamage {
        get { return _objectBulletAttackDamage; }
        set { _objectBulletAttackDamage = value; }
    }
    
    protected float _objectMoveSpeed;
    public float ObjectMoveSpeed {
        get { return _objectMoveSpeed; }
        set { _objectMoveSpeed = value; }
    }
    
    /// <summary>
    /// Percent chance, compared against Random.Range(0, 100), that a landing or an expired Run
    /// timer leads into AngryReady; 0 never triggers it and 100 or more always does.
    /// </summary>
    protected int _enemyAngryProbability;
    public int EnemyAngryProbability {
        get { return _enemyAngryProbability; }
        set { _enemyAngryProbability = value; }
    }
    
    protected int _reviveCount;
    public int ReviveCount {
        get { return _reviveCount; }
        set { _reviveCount = value; }
    }
    
    /// <summary>
    /// The score is held only in encrypted form. The getter returns 0 for null or empty text,
    /// otherwise decrypts and parses it, so text that does not decrypt to an integer makes
    /// int.Parse throw.
    /// </summary>
    protected string _objectScore;
    public int ObjectScore {
        get {
            if (_objectScore == null || _objectScore.Equals(string.Empty)) return 0;
            
            string decString = LoadingWindows.Decrypt(_objectScore, Constant.DefalutAppName);
            int score = int.Parse(decString);
            return score;
        }
        
        set {
            string encString = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
            _objectScore = encString;
        }
    }
    
    protected override void Awake () {
        base.Awake();
    }
    
    /// <summary>
    /// Resumes the state machine when shown. _isAlreadyWorking makes the coroutine started here
    /// skip its entry hook. Any state other than the two crash slides, Dead and Gone is replaced
    /// with Down, so a boss shown mid-Run or mid-Angry first falls to the ground again.
    /// </summary>
    public override void OnPatternObjectVisible () {
        base.OnPatternObjectVisible();
        
        SetObjectOnVisible();
        
        _isAlreadyWorking = true;
        if (_stateMachine != StateMachine.Crash1 && _stateMachine != StateMachine.Crash2 && _stateMachine != StateMachine.Dead && _stateMachine != StateMachine.Gone) {
            _stateMachine = StateMachine.Down;
        }
        StartCoroutine(_stateMachine.ToString());
    }
    
    public override void OnPatternObjectInvisible () {
        base.OnPatternObjectInvisible();
    }
    
    public override void OnPatternObjectRevive () {
        base.OnPatternObjectRevive();
    }
    
    public override void ResetPatternObject (float settingValue) {
        base.ResetPatternObject(settingValue);
    }
    
    /// <summary>
    /// Only chooses a crash slide; the running coroutine performs it. Tracing the pairs, type 11
    /// always slides toward -x (Right gives Crash2 with -width, Left gives Crash1 with -width) and
    /// type 21 always toward +x. Other types or a None direction leave the state unchanged.
    /// </summary>
    public override void CrashPatternObject (int crashType) {
        base.CrashPatternObject(crashType);
        
        if (_stateMachine != StateMachine.AngryReady && _stateMachine != StateMachine.Angry) {
            if (crashType == 11) {
                if (EnemyDirection == EnemyDirectionType.Right) {
                    _stateMachine = StateMachine.Crash2;
                }
                else if (EnemyDirection == EnemyDirectionType.Left) {
                    _stateMachine = StateMachine.Crash1;
                }
            }
            else if (crashType == 21) {
                if (EnemyDirection == EnemyDirectionType.Right) {
                    _stateMachine = StateMachine.Crash1;
                }
                else if (EnemyDirection == EnemyDirectionType.Left) {
                    _stateMachine = StateMachine.Crash2;
                }
            }
        }
    }
    
    /// <summary>
    /// Every accepted clash ends in Angry: type 11 leaves the boss facing Left and type 21 facing
    /// Right, turning it first if needed. If it is already Angry the state value does not change,
    /// so the Angry coroutine keeps running with its existing timer instead of restarting.
    /// </summary>
    public override void ClashPatternObject (int clashType) {
        base.ClashPatternObject(clashType);
        
        // 클래시 상태일 때 예외 처리
        if (_stateMachine == StateMachine.Dead || _stateMachine == StateMachine.Gone) return;
        
        // AngryReady is ignored, so its hop sequence is never cut short; a clash during a crash
        // slide ends the slide by switching to Angry.
        if (_stateMachine != StateMachine.AngryReady) {        
            if (clashType == 11) {
                if (EnemyDirection == EnemyDirectionType.Right) {
                    EnemyDirection = EnemyDirectionType.Left;
                    _thisSprite.FlipX = true;
                    EnemyMoveSpeed = -ObjectMoveSpeed;
                    _stateMachine = StateMachine.Angry;
                }
                else if (EnemyDirection == EnemyDirectionType.Left) {
                    _stateMachine = StateMachine.Angry;
                }
            }
            else if (clashType == 21) {
                if (EnemyDirection == EnemyDirectionType.Right) {
                    _stateMachine = StateMachine.Angry;
                }
                else if (EnemyDirection == EnemyDirectionType.Left) {
                    EnemyDirection = EnemyDirectionType.Right;
                    _thisSprite.FlipX = false;
                    EnemyMoveSpeed = ObjectMoveSpeed;
                    _stateMachine = StateMachine.Angry;
                }
            }
        }
    }
    
    /// <summary>
    /// Health equal to exactly -9999999 makes the boss ignore damage completely, with no popup.
    /// Otherwise the damage number is shown truncated toward zero, e.g. 12.7 shows as "12". Health
    /// at or below zero is clamped to 0, the gauge is hidden and the state set to Dead, which the
    /// current coroutine hands to Dead on its next frame.
    /// </summary>
    public virtual void DamageToObject (float damage) {
        if (ObjectHealth == -9999999f) return;
        
        ObjectHealth -= damage;
        
        string damageString = ((int)damage).ToString();
        GameObject fontEffectObectDamagedType1Object = PoolManager.Spawn("FontEffectObjectDamagedType1_1");
        FontEffectObjectDamagedType1 fontEffectObectDamagedType1 = fontEffectObectDamagedType1Object.GetComponent<FontEffectObjectDamagedType1>();
        // The popup takes this object's x and y but keeps its own z, so its draw depth is
        // unchanged.
        fontEffectObectDamagedType1.ResetFontEffectObject(new Vector3(ThisTransform.position.x, ThisTransform.position.y, fontEffectObectDamagedType1.ThisTransform.position.z), damageString);
        fontEffectObectDamagedType1.StartAction();
        
        // 체력 UI 표시
        if (ObjectHealth > 0) {
            _healthGaugeObject.ShowHealthGauge(ObjectHealth);
        }
        // 몬스터 사망 처리
        else {
            _healthGaugeObject.HideHealthGauge();
            ObjectHealth = 0;
            _stateMachine = StateMachine.Dead;
        }
    }
    
    /// <summary>
    /// Runs on every visibility. ObjectHealth must already hold the full value before the first
    /// call, because that is when the gauge is initialised with it as both current and maximum. The
    /// facing is re-rolled 50/50 each time, since Random.Range(0, 2) returns only 0 or 1.
    /// </summary>
    protected virtual void SetObjectOnVisible () {
        if (_isFirst) {
            _baseTransformPosition = ThisTransform.position;
            _healthGaugeObject.InitHealthGaugeObject(ObjectHealth, ObjectHealth);
            _isFirst = false;
        }
        
        int randomValue = UnityEngine.Random.Range(0, 2);
        if (randomValue == 0) {
            EnemyDirection = EnemyDirectionType.Right;
        }
        else {
            EnemyDirection = EnemyDirectionType.Left;
        }
        
        // 이동
        if (EnemyDirection == EnemyDirectionType.Right) {
            _thisSprite.FlipX = false;
            EnemyMoveSpeed = ObjectMoveSpeed;
        }
        else if (EnemyDirection == EnemyDirectionType.Left) {
            _thisSprite.FlipX = true;
            EnemyMoveSpeed = -ObjectMoveSpeed;
        }
    }
    
    /// <summary>
    /// Picks a random facing and matching speed the same way as SetObjectOnVisible, without
    /// touching the base position or the health gauge.
    /// </summary>
    protected virtual void SetObjectInit (float stageLevel) {
        int randomValue = UnityEngine.Random.Range(0, 2);
        if (randomValue == 0) {
            EnemyDirection = EnemyDirectionType.Right;
        }
        else {
            EnemyDirection = EnemyDirectionType.Left;
        }
        
        // 이동
        if (EnemyDirection == EnemyDirectionType.Right) {
            _thisSprite.FlipX = false;
            EnemyMoveSpeed = ObjectMoveSpeed;
        }
        else if (EnemyDirection == EnemyDirectionType.Left) {
            _thisSprite.FlipX = true;
            EnemyMoveSpeed = -ObjectMoveSpeed;
        }
    }
    
    /// <summary>
    /// Empty hooks for derived classes. Idle, Run, AngryReady, Angry and both crash coroutines call
    /// their Animation hook on every entry. The matching state hook, and Dead's animation hook, run
    /// only when OnPatternObjectVisible did not start the coroutine.
    /// </summary>
    protected virtual void SetObjectIdleAnimation () {
    }
    
    protected virtual void SetObjectIdle () {
    }
    
    protected virtual void SetObjectRunAnimation () {
    }
    
    protected virtual void SetObjectRun () {
    }
    
    protected virtual void SetObjectAngryReadyAnimation () {
    }
    
    protected virtual void SetObjectAngryReady () {
    }
    
    protected virtual void SetObjectAngryAnimation () {
    }
    
    protected virtual void SetObjectAngry () {
    }
    
    protected virtual void SetObjectDownAnimation () {
    }
    
    protected virtual void SetObjectDown () {
    }
    
    protected virtual void SetObjectCrash1Animation () {
    }
    
    protected virtual void SetObjectCrash1 () {
    }
    
    protected virtual void SetObjectCrash2Animation () {
    }
    
    protected virtual void SetObjectCrash2 () {
    }
    
    protected virtual void SetObjectDeadAnimation () {
    }
    
    /// <summary>
    /// Notifies the delegate with 19001, spawns a pooled score popup showing ObjectScore at the
    /// boss's x and y, then notifies again with 901004; both delegate calls are skipped when no
    /// delegate is set.
    /// </summary>
    protected virtual void SetObjectDead () {
        if (_patternObjectStateDelegate != null) _patternObjectStateDelegate(this, 19001);
        
        string scoreString = ObjectScore.ToString();
        GameObject fontEffectObectScoreType1Object = PoolManager.Spawn("FontEffectObjectScoreType1");
        FontEffectObjectScoreType1 fontEffectObectScoreType1 = fontEffectObectScoreType1Object.GetComponent<FontEffectObjectScoreType1>();
        fontEffectObectScoreType1.ResetFontEffectObject(new Vector3(ThisTransform.position.x, ThisTransform.position.y, fontEffectObectScoreType1.ThisTransform.position.z), scoreString);
        fontEffectObectScoreType1.StartAction();
        
        if (_patternObjectStateDelegate != null) _patternObjectStateDelegate(this, 901004);
    }
    
    protected virtual void SetObjectGone () {
    }
    
    /// <summary>
    /// Keeps the collider on and waits until some handler changes the state, then hands off to that
    /// state's coroutine.
    /// </summary>
    protected virtual IEnumerator Idle () {
        SetObjectIdleAnimation();
        ThisCollider.enabled = true;
        
        // _isAlreadyWorking is true only for the first coroutine after OnPatternObjectVisible;
        // clearing it here means every later state entry runs its hook.
        if (!_isAlreadyWorking) {
            SetObjectIdle();
        }
        _isAlreadyWorking = false;
        
        // 2프레임 대기
        yield return null;
        
        while (_stateMachine == StateMachine.Idle) {
            yield return null;
        }
        
        StartCoroutine(_stateMachine.ToString());
    }
    
    protected virtual IEnumerator Run () {
        SetObjectRunAnimation();
        ThisCollider.enabled = true;
        
        if (!_isAlreadyWorking) {
            SetObjectRun();
        }
        _isAlreadyWorking = false;
        
        float t = 0;
        // The angry check limit is a random 4 to 8 seconds, and the timer only advances on frames
        // where ground was found.
        float angryTime = UnityEngine.Random.Range(4f, 8f);
        
        // 2프레임 대기
        yield return null;
        
        while (_stateMachine == StateMachine.Run) {
            float amtMove = EnemyMoveSpeed * Time.deltaTime;
            ThisTransform.Translate(Vector3.right * amtMove, Space.World);
            
            // 낙하 체크
            if (!CheckGround()) {
                if (EnemyDirection == EnemyDirectionType.Right) {
                    EnemyDirection = EnemyDirectionType.Left;
                    _thisSprite.FlipX = true;
                    EnemyMoveSpeed = -ObjectMoveSpeed;
                    
                    ThisTransform.position = new Vector3(ThisTransform.position.x - 0.01f, ThisTransform.position.y, ThisTransform.position.z);
                }
                else if (EnemyDirection == EnemyDirectionType.Left) {
                    EnemyDirection = EnemyDirectionType.Right;
                    _thisSprite.FlipX = false;
                    EnemyMoveSpeed = ObjectMoveSpeed;
                    
                    ThisTransform.position = new Vector3(ThisTransform.position.x + 0.01f, ThisTransform.position.y, ThisTransform.position.z);
                }
            }
            // 랜덤 시간에 따른 화남 상태 체크
            else {
                t += Time.deltaTime;
                // When the timer expires the boss rolls once. With EnemyAngryProbability 30, the
                // values 0 to 29 out of 0 to 99 start AngryReady; any other value restarts the
                // timer with a new 4 to 8 second limit.
                if (t >= angryTime) {
                    int enemyAngryRandom = UnityEngine.Random.Range(0, 100);
                    if (enemyAngryRandom < EnemyAngryProbability) {
                        _stateMachine = StateMachine.AngryReady;
                    }
                    else {
                        t = 0;
                        angryTime = UnityEngine.Random.Range(4f, 8f);
                    }
                }
            }

            yield return null;
        }
        
        StartCoroutine(_stateMachine.ToString());
    }
    
    /// <summary>
    /// Hops 0.1 units up and back down twice in place before charging, with the collider on.
    /// </summary>
    protected virtual IEnumerator AngryReady () {
        SetObjectAngryReadyAnimation();
        ThisCollider.enabled = true;
        
        if (!_isAlreadyWorking) {
            SetObjectAngryReady();
        }
        _isAlreadyWorking = false;
        
        Vector3 currentPosition = ThisTransform.position;
        Vector3 endPosition = new Vector3(ThisTransform.position.x, ThisTransform.position.y + 0.1f, ThisTransform.position.z);
        float t = 0;
        bool _isMoveUp = true;
        int jumpCount = 0;
        
        // 2프레임 대기
        yield return null;
        
        while (_stateMachine == StateMachine.AngryReady) {
            // Each leg advances t by 7 per second, and Lerp clamps t at 1, so the position lands
            // exactly on endPosition after about 1/7 second. The four legs take about 0.57 seconds
            // at a steady frame rate.
            t += Time.deltaTime * 7f;
            ThisTransform.position = Vector3.Lerp(currentPosition, endPosition, t);
            
            if (ThisTransform.position == endPosition) {
                if (_isMoveUp) {
                    endPosition = new Vector3(ThisTransform.position.x, ThisTransform.position.y - 0.1f, ThisTransform.position.z);
                }
                else {
                    endPosition = new Vector3(ThisTransform.position.x, ThisTransform.position.y + 0.1f, ThisTransform.position.z);
                    // Only completed down legs are counted, so jumpCount reaches 2 after up, down,
                    // up, down, and the state then switches to Angry.
                    jumpCount++;
                }
                
                t = 0;
                currentPosition = ThisTransform.position;
                _isMoveUp = !_isMoveUp;
                
                if (jumpCount >= 2) {
                    _stateMachine = StateMachine.Angry;
                }
            }
            
            yield return null;
        }
        
        StartCoroutine(_stateMachine.ToString());
    }
    
    /// <summary>
    /// Charges at EnemyMoveSpeed times the type multiplier for a random 0.5 to 4 seconds, turning
    /// at ledges like Run, then returns to Run. For example, ObjectMoveSpeed 2 with Monkey3 moves 6
    /// units per second.
    /// </summary>
    protected virtual IEnumerator Angry () {
        SetObjectAngryAnimation();
        ThisCollider.enabled = true;
        
        if (!_isAlreadyWorking) {
            SetObjectAngry();
        }
        _isAlreadyWorking = false;
        
        float angryTime = UnityEngine.Random.Range(0.5f, 4.0f);        
        float t = 0;
        
        float angryMoveSpeedWeight = 1.0f;
        
        if (_enemyObjectType == EnemyObjectType.Monkey3) {
            angryMoveSpeedWeight = 3f;
        }
        else if (_enemyObjectType == EnemyObjectType.Monkey4) {
            angryMoveSpeedWeight = 2f;
        }
        
        // 2프레임 대기
        yield return null;
        
        while (_stateMachine == StateMachine.Angry) {
            t += Time.deltaTime;
            if (t <= angryTime) {
                float amtMove = EnemyMoveSpeed * angryMoveSpeedWeight * Time.deltaTime;
                ThisTransform.Translate(Vector3.right * amtMove, Space.World);
                
                // 낙하 체크
                if (!CheckGround()) {
                    // A turn resets the speed to plus or minus ObjectMoveSpeed; the multiplier is
                    // still applied on top of it while moving.
                    if (EnemyDirection == EnemyDirectionType.Right) {
                        EnemyDirection = EnemyDirectionType.Left;
                        _thisSprite.FlipX = true;
                        EnemyMoveSpeed = -ObjectMoveSpeed;
                        
                        ThisTransform.position = new Vector3(ThisTransform.position.x - 0.01f, ThisTransform.position.y, ThisTransform.position.z);
                    }
                    else if (EnemyDirection == EnemyDirectionType.Left) {
                        EnemyDirection = EnemyDirectionType.Right;
                        _thisSprite.FlipX = false;
                        EnemyMoveSpeed = ObjectMoveSpeed;
                        
                        ThisTransform.position = new Vector3(ThisTransform.position.x + 0.01f, ThisTransform.position.y, ThisTransform.position.z);
                    }
                }
            }
            else {
                _stateMachine = StateMachine.Run;
            }
            
            yield return null;
        }
        
        StartCoroutine(_stateMachine.ToString());
    }
    
    /// <summary>
    /// Applies gravity until CheckGround reports ground, then rolls EnemyAngryProbability once to
    /// enter AngryReady or Run. No Animation hook is called on entry here.
    /// </summary>
    protected virtual IEnumerator Down () {        
        ThisCollider.enabled = true;
        
        if (!_isAlreadyWorking) {
            SetObjectDown();
            // Because y is reset only on a fresh entry, a boss resumed by OnPatternObjectVisible
            // keeps the fall speed it already had.
            _jumpMoveDirection.y = 0;
        }
        _isAlreadyWorking = false;
        
        // 2프레임 대기
        yield return null;
        
        while (_stateMachine == StateMachine.Down) {
            float deltaTime = Time.deltaTime;
            
            // Frames of 0.034 s or longer are treated as 0.01667 s, so one long frame adds no more
            // than a normal frame's worth of fall.
            if (deltaTime >= 0.034f) {
                deltaTime = 0.01667f;
            }
            
            if (!CheckGround()) {
                // Fall speed is capped near -5. With JumpGravity 9 and a 0.01667 s step, y = -4.95
                // becomes about -5.10 for one frame, and the next frame sets it back to -5.
                if (_jumpMoveDirection.y > -5) {
                    _jumpMoveDirection.y -= JumpGravity * deltaTime;
                }
                else {
                    _jumpMoveDirection.y = -5;
                }
                // Translate without a Space argument moves in local space, unlike Run and Angry,
                // which pass Space.World.
                _thisTransform.Translate(_jumpMoveDirection * deltaTime);
            }
            else {
                int enemyAngryRandom = UnityEngine.Random.Range(0, 100);
                if (enemyAngryRandom < EnemyAngryProbability) {
                    _stateMachine = StateMachine.AngryReady;
                }
                else {
                    _stateMachine = StateMachine.Run;
                }
            }
            
            yield return null;
        }
        
        StartCoroutine(_stateMachine.ToString());
    }
    
    /// <summary>
    /// Slides one sprite width along x, toward the facing side, over about 1/6 second with the
    /// collider off, then always ends in Angry. When OnPatternObjectVisible started it,
    /// boundDistance stays 0, so start and end match and the first frame switches to Angry.
    /// </summary>
    protected virtual IEnumerator Crash1 () {
        SetObjectCrash1Animation();
        float boundDistance = 0;
        ThisCollider.enabled = false;
        
        if (!_isAlreadyWorking) {
            SetObjectCrash1();
            
            if (EnemyDirection == EnemyDirectionType.Right) {
                boundDistance = SpriteSize.x;
            }
            else if (EnemyDirection == EnemyDirectionType.Left) {
                boundDistance = -SpriteSize.x;
            }
        }
        _isAlreadyWorking = false;
        
        Vector3 startPosition = ThisTransform.position;
        Vector3 endPosition = new Vector3(ThisTransform.position.x + boundDistance, ThisTransform.position.y, ThisTransform.position.z);
        float t = 0;
        bool isDone = false;
        
        // 2프레임 대기
        yield return null;
        
        while (_stateMachine == StateMachine.Crash1) {
            Vector3 previousPosition = _thisTransform.position;
            
            t += Time.deltaTime * 6f;
            _thisTransform.position = Vector3.Lerp(startPosition, endPosition, t);
            
            // 낙하 체크
            if (!CheckGround()) {
                // The step would leave the ground, so the previous frame's position is restored
                // and the slide stops short.
                _thisTransform.position = previousPosition;
                _stateMachine = StateMachine.Angry;
                isDone = true;
            }
            // 장애물 체크
            else if (!CheckFrontClashObject() && !CheckBackClashObject()) {
                // Lerp clamps t at 1, so endPosition is reached exactly once t passes 1, about 1/6
                // second in at a steady frame rate.
                if (_thisTransform.position == endPosition) {
                    _stateMachine = StateMachine.Angry;
                    isDone = true;
                }
            }
            else {
                // An obstacle on either side stops the slide at the previous frame's position.
                _thisTransform.position = previousPosition;
                _stateMachine = StateMachine.Angry;
                isDone = true;
            }
            
            yield return null;
        }
        
        StartCoroutine(_stateMachine.ToString());
    }
    
    /// <summary>
    /// Same flow as Crash1, but the slide goes one sprite width away from the facing side instead
    /// of toward it.
    /// </summary>
    protected virtual IEnumerator Crash2 () {
        SetObjectCrash2Animation();
        float boundDistance = 0;
        ThisCollider.enabled = false;
        
        if (!_isAlreadyWorking) {
            SetObjectCrash2();
            
            if (EnemyDirection == EnemyDirectionType.Right) {
                boundDistance = -SpriteSize.x;
            }
            else if (EnemyDirection == EnemyDirectionType.Left) {
                boundDistance = SpriteSize.x;
            }
        }
        _isAlreadyWorking = false;
        
        Vector3 startPosition = ThisTransform.position;
        Vector3 endPosition = new Vector3(ThisTransform.position.x + boundDistance, ThisTransform.position.y, ThisTransform.position.z);
        float t = 0;
        bool isDone = false;
        
        // 2프레임 대기
        yield return null;
        
        while (_stateMachine == StateMachine.Crash2) {
            Vector3 previousPosition = _thisTransform.position;
            
            t += Time.deltaTime * 6f;
            _thisTransform.position = Vector3.Lerp(startPosition, endPosition, t);
            
            // 낙하 체크
            if (!CheckGround()) {
                // Ground would be lost, so the previous position is restored and the slide ends in
                // Angry.
                _thisTransform.position = previousPosition;
                _stateMachine = StateMachine.Angry;
                isDone = true;
            }
            // 장애물 체크
            else if (!CheckFrontClashObject() && !CheckBackClashObject()) {
                if (_thisTransform.position == endPosition) {
                    _stateMachine = StateMachine.Angry;
                    isDone = true;
                }
            }
            else {
                _thisTransform.position = previousPosition;
                _stateMachine = StateMachine.Angry;
                isDone = true;
            }
            
            yield return null;
        }
        
        StartCoroutine(_stateMachine.ToString());
    }
    
    /// <summary>
    /// Runs the death hooks once, keeps the body for 0.6 seconds with the collider off, then moves
    /// to Gone.
    /// </summary>
    protected virtual IEnumerator Dead () {
        ThisCollider.enabled = false;
        
        if (!_isAlreadyWorking) {
            SetObjectDeadAnimation();
        
            SetObjectDead();
        }
        _isAlreadyWorking = false;
        
        float t = 0;
        
        // 2프레임 대기
        yield return null;
        
        while (_stateMachine == StateMachine.Dead) {
            t += Time.deltaTime;
            // t counts real frame time, so the 0.6 second hold does not depend on the frame rate.
            if (t >= 0.6f) {
                _stateMachine = StateMachine.Gone;
            }
            
            yield return null;
        }
        
        StartCoroutine(_stateMachine.ToString());
    }
    
    /// <summary>
    /// Destroys the pattern object and starts no further coroutine, which ends the chain of state
    /// coroutines.
    /// </summary>
    protected virtual IEnumerator Gone () {
        if (!_isAlreadyWorking) {
            DestroyPatternObject(0);
        }
        _isAlreadyWorking = false;
        
        // 2프레임 대기
        yield return null;
    }
    
    /// <summary>
    /// The base probe reports no ground. Without an override, Run and Angry turn every frame, Down
    /// keeps falling and crash slides end on their first frame.
    /// </summary>
    protected virtual bool CheckGround () {
        bool isGround = false;
        
        return isGround;
    }
    
    /// <summary>
    /// The base obstacle probes report nothing. Crash slides treat either side being blocked as a
    /// reason to stop.
    /// </summary>
    protected virtual bool CheckFrontClashObject () {
        bool isClash = false;
        
        return isClash;
    }
    
    protected virtual bool CheckBackClashObject () {
        bool isClash = false;
        
        return isClash;
    }
}
