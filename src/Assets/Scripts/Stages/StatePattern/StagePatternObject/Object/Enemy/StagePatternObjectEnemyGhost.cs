/*
 * A ghost enemy that patrols, bobs or circles, takes damage, and on death reports its score and a
 * weighted item drop through the pattern-object state delegate. Behaviour runs as a chain of
 * coroutines. Each state method loops while _stateMachine holds its value, then starts the
 * coroutine named by the new value's text. OnPatternObjectVisible rolls a direction and starts the
 * current state. DamageToObject and the crash timers move the chain along by changing
 * _stateMachine, while CrashAction runs beside it and toggles the collider. Several tuning values
 * exist only as encrypted strings and are decrypted on every read.
 */
using UnityEngine;
using System.Collections;

public class StagePatternObjectEnemyGhost : PatternObject {

    //-----------------------------------------------------
    #region Enum
    public enum StateMachine {
        Idle,
        Run,
        Crash1,
        Crash2,
        Dead,
        Gone,
    }
    public enum EnemyDirectionType {
        None,
        Right,
        Left,
        Up,
        Down,
    }
    /// <summary>
    /// EnemyType is compared against (int)None, which is 0, to decide whether balance data is
    /// looked up when the ghost dies.
    /// </summary>
    public enum EnemyObjectType {
        None,
        MonkeyGhost1,    //--Type 1
        MonkeyGhost2,    //--Type 2
    }
    #endregion

    //-----------------------------------------------------
    public EnemyObjectType _enemyObjectType;

    /// <summary>
    /// Current state. Every state coroutine polls it each frame and, once it differs, starts the
    /// coroutine named by its ToString text, so every member must match a state method name
    /// exactly.
    /// </summary>
    protected StateMachine _stateMachine;

    //-----------------------------------------------------
    protected EnemyDirectionType _enemyDirection = EnemyDirectionType.Right;
    //-----------------------------------------------------
    protected int _enemyType;
    protected int _enemyLevel;
    protected int EnemyType {
        get {
            return _enemyType;
        }
        set {
            _enemyType = value;
        }
    }
    protected int EnemyLevel {
        get {
            return _enemyLevel;
        }
        set {
            _enemyLevel = value;
        }
    }
    protected EnemyDirectionType EnemyDirection {
        get {
            return _enemyDirection;
        }
        set {
            _enemyDirection = value;
        }
    }
    //-----------------------------------------------------
    public DHHealthGaugeObject _healthGaugeObject;

    //-----------------------------------------------------
    protected Vector3 _baseTransformPosition;
    protected bool _isRevive;
    /// <summary>
    /// Cleared after the first visibility, so the base position and the health gauge are set up
    /// only once even if the object becomes visible again.
    /// </summary>
    protected bool _isFirst = true;
    /// <summary>
    /// Signed horizontal speed: +ObjectMoveSpeed while facing right, -ObjectMoveSpeed while facing
    /// left.
    /// </summary>
    protected float _enemyMoveSpeed;
    /// <summary>
    /// True during CrashAction's half-second window. Run skips all movement while it is set.
    /// </summary>
    protected bool _isCrash;

    /// <summary>
    /// Flipped at each vertical bounce and read only when Run starts, to choose which edge the
    /// first leg is scaled against. Because it is a field, it keeps its value across Run restarts.
    /// </summary>
    private bool _isEnemyMoveUp = true;

    /// <summary>
    /// These tuning values are stored only as strings produced by LoadingWindows.Encrypt and are
    /// reached through the matching properties below.
    /// </summary>
    private string _isRotateAroundMove;     //--Type 2
    private string _destinationPositionMultiple;     //--Type 2
    private string _anglePerSecond;     //--Type 2
    //-----------------------------------------------------
    //--Whole
    private string _upDownMoveSpeed;
    //--Type 1
    private string _destinationPositionGap;     //--Type 1
    //-----------------------------------------------------
    protected float _objectHealth;
    protected float _objectAttackDamage;
    protected float _objectMoveSpeed;
    protected int _reviveCount;
    protected string _objectScore;

    //-----------------------------------------------------
    //--Properties
    public bool IsRevive {
        get {
            return _isRevive;
        }
        set {
            _isRevive = value;
        }
    }
    protected float EnemyMoveSpeed {
        get {
            return _enemyMoveSpeed;
        }
        set {
            _enemyMoveSpeed = value;
        }
    }
    public bool IsCrash {
        get {
            return _isCrash;
        }
        set {
            _isCrash = value;
        }
    }
    //-----------------------------------------------------
    //--Type 2
    public bool IsRotateAroundMove {
        get {
            // An unset field reads as false. Otherwise the decrypted text must be exactly "True"
            // to give true, and any other text gives false.
            if(_isRotateAroundMove == null || _isRotateAroundMove.Equals(string.Empty)) {
                return false;
            }else {
                string decryptString = LoadingWindows.Decrypt(_isRotateAroundMove, Constant.DefalutAppName);
                bool enemyType = false;
                if(decryptString.Equals("True")) {
                    enemyType = true;
                }else if(decryptString.Equals("False")) {
                    enemyType = false;
                }
                return enemyType;
            }
        }
        set {
            // bool.ToString yields "True" or "False", which are the two strings the getter
            // compares against.
            string encryptString = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
            _isRotateAroundMove = encryptString;
        }
    }
    public float DestinationPositionMultiple {
        get {
            // An unset field reads as 0. Otherwise the decrypted text is parsed back with
            // float.Parse on every read, so frequent reads repeat the decryption each time.
            if(_destinationPositionMultiple == null || _destinationPositionMultiple.Equals(string.Empty)) {
                return 0;
            }else {
                string decryptString = LoadingWindows.Decrypt(_destinationPositionMultiple, Constant.DefalutAppName);
                float enemyType = float.Parse(decryptString);
                return enemyType;
            }
        }
        set {
            string encryptString = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
            _destinationPositionMultiple = encryptString;
        }
    }
    /// <summary>
    /// Degrees per second passed to RotateAround in Run. Its sign sets the direction of the orbit.
    /// </summary>
    public float AnglePerSecond {
        get {
            if(_anglePerSecond == null || _anglePerSecond.Equals(string.Empty)) {
                return 0;
            }else {
                string decryptString = LoadingWindows.Decrypt(_anglePerSecond, Constant.DefalutAppName);
                float enemyType = float.Parse(decryptString);
                return enemyType;
            }
        }
        set {
            string encryptString = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
            _anglePerSecond = encryptString;
        }
    }
    //-----------------------------------------------------
    //--Whole
    public float UpDownMoveSpeed {
        // Magnitude of the vertical bob in Run, used for both the up and down legs. A value of 0
        // keeps a non-rotating ghost level.
        get {
            if(_upDownMoveSpeed == null || _upDownMoveSpeed.Equals(string.Empty)) {
                return 0;
            }else {
                string decryptString = LoadingWindows.Decrypt(_upDownMoveSpeed, Constant.DefalutAppName);
                float enemyType = float.Parse(decryptString);
                return enemyType;
            }
        }
        set {
            string encryptString = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
            _upDownMoveSpeed = encryptString;
        }
    }
    //--Type 1
    public float DestinationPositionGap {
        // Signed patrol width measured from the base x. Positive keeps the ghost between base.x
        // and base.x + gap, negative keeps it between base.x + gap and base.x, and 0 disables the
        // limit.
        get {
            if(_destinationPositionGap == null || _destinationPositionGap.Equals(string.Empty)) {
                return 0;
            }else {
                string decryptString = LoadingWindows.Decrypt(_destinationPositionGap, Constant.DefalutAppName);
                float enemyType = float.Parse(decryptString);
                return enemyType;
            }
        }
        set {
            string encryptString = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
            _destinationPositionGap = encryptString;
        }
    }
    public float ObjectHealth {
        get {
            return _objectHealth;
        }
        set {
            _objectHealth = value;
        }
    }
    public float ObjectAttackDamage {
        get {
            return _objectAttackDamage;
        }
        set {
            _objectAttackDamage = value;
        }
    }
    public float ObjectMoveSpeed {
        get {
            return _objectMoveSpeed;
        }
        set {
            _objectMoveSpeed = value;
        }
    }
    public int ReviveCount {
        get {
            return _reviveCount;
        }
        set {
            _reviveCount = value;
        }
    }
    public int ObjectScore {
        get {
            // Stored the same encrypted way but parsed as an int. SetObjectDead shows it as the
            // score popup text.
            if(_objectScore == null || _objectScore.Equals(string.Empty)) {
                return 0;
            }else {
                string decryptString = LoadingWindows.Decrypt(_objectScore, Constant.DefalutAppName);
                int enemyType = int.Parse(decryptString);
                return enemyType;
            }
        }
        set {
            string encryptString = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
            _objectScore = encryptString;
        }
    }

    //-----------------------------------------------------
    public override void FrameUpdate(float deltaTime, Vector3 characterPosition) {
        base.FrameUpdate(deltaTime, characterPosition);
    }
    //-----------------------------------------------------
    protected override void Awake() {
        
        base.Awake();
    }
    //-----------------------------------------------------
    #region Pattern Object
    //--PatternObject
    public override void OnPatternObjectVisible() {
        base.OnPatternObjectVisible();

        SetObjectOnVisible();

        // The flag makes the first state entered after becoming visible skip its setup hook (for
        // Dead and Gone, the death handling or the destroy call). Each state clears the flag on
        // entry, so later entries run their hooks normally.
        _isAlreadyWorking = true;
        StartCoroutine(_stateMachine.ToString());
    }
    public override void OnPatternObjectInvisible() {    
        base.OnPatternObjectInvisible();
    }
    public override void OnPatternObjectRevive() {
        base.OnPatternObjectRevive();
    }
    public override void ResetPatternObject(float settingValue) {
        base.ResetPatternObject(settingValue);
    }
    protected virtual IEnumerator CrashAction() {
        IsCrash = true;

        // The collider stays off for half a second. It is turned back on only if the ghost is
        // still in Run, so a ghost that died or crashed meanwhile keeps its collider off.
        ThisCollider.enabled = false;
        yield return new WaitForSeconds(0.5f);
        if(_stateMachine==StateMachine.Run) {
            ThisCollider.enabled = true;
        }

        IsCrash = false;
    }

    //-----------------------------------------------------
    public override void CrashPatternObject(int crashType) {
        base.CrashPatternObject(crashType);
    }
    public override void ClashPatternObject(int clashType) {
        base.ClashPatternObject(clashType);

        // Dead and Gone ignore clashes, leaving the collider and the crash flag untouched while
        // the ghost is dying.
        if(_stateMachine == StateMachine.Dead || _stateMachine == StateMachine.Gone) {
            return;
        }
        // Stopping and restarting by name restarts the half-second window on each new clash
        // instead of stacking overlapping windows.
        StopCoroutine("CrashAction");
        StartCoroutine("CrashAction");
    }
    #endregion

    //-----------------------------------------------------
    #region Damaged
    public virtual void DamageToObject(float damage) {
        // If health is exactly -9999999, the object ignores damage entirely and shows no number.
        if(ObjectHealth == -9999999f) {
            return;
        }

        //-----------------------------------------------------
        ObjectHealth -= damage;

        //-----------------------------------------------------
        string objectDamage = ((int)damage).ToString() + "";

        // The popup text is the damage cast to int, so 12.7 shows as 12. The popup takes the
        // ghost's x and y but keeps its own z.
        GameObject fontEffectObjectDamagedType1 = PoolManager.Spawn("FontEffectObjectDamagedType1_1");
        FontEffectObjectDamagedType1 fontEffectObjectDamagedType1Script = fontEffectObjectDamagedType1.GetComponent<FontEffectObjectDamagedType1>();
        fontEffectObjectDamagedType1Script.ResetFontEffectObject(new Vector3(ThisTransform.position.x, ThisTransform.position.y, fontEffectObjectDamagedType1Script.ThisTransform.position.z), objectDamage);
        fontEffectObjectDamagedType1Script.StartAction();

        // Example: health 30 hit for 45 leaves -15. That hides the gauge, clamps health to 0 and
        // sets Dead. The running state loop sees the change on its next frame and starts Dead.
        if((ObjectHealth) > 0) {
            _healthGaugeObject.ShowHealthGauge(ObjectHealth);
        }else {
            _healthGaugeObject.HideHealthGauge();

            ObjectHealth = 0;

            _stateMachine = StateMachine.Dead;
        }
    }
    #endregion

    //-----------------------------------------------------
    protected virtual void SetObjectOnVisible() {
        if(_isFirst) {
            // Patrol limits, bob limits and the rotation pivot in Run are all measured from this
            // captured position.
            _baseTransformPosition = ThisTransform.position;

            // The gauge starts full, using the current health as both its current and maximum
            // value.
            _healthGaugeObject.InitHealthGaugeObject(ObjectHealth, ObjectHealth);

            _isFirst = false;
        }
        //--Random
        int randomNumber = Random.Range(0, 2);
        if(randomNumber == 0) {
            EnemyDirection = EnemyDirectionType.Right;
        }else {
            EnemyDirection = EnemyDirectionType.Left;
        }
        // Facing right draws the sprite unflipped and moves at +ObjectMoveSpeed. Facing left flips
        // the sprite and negates the speed.
        if(EnemyDirection == EnemyDirectionType.Right) {
            _thisSprite.FlipX = false;
            EnemyMoveSpeed = ObjectMoveSpeed;
        }else if(EnemyDirection == EnemyDirectionType.Left) {
            _thisSprite.FlipX = true;
            EnemyMoveSpeed = -ObjectMoveSpeed;
        }
    }
    /// <summary>
    /// Applies the current EnemyDirection without re-rolling it. stageLevel is not read here.
    /// </summary>
    protected virtual void SetObjectInit(float stageLevel) {
        if(EnemyDirection == EnemyDirectionType.Right) {
            _thisSprite.FlipX = false;
            EnemyMoveSpeed = ObjectMoveSpeed;
        }else if(EnemyDirection == EnemyDirectionType.Left) {
            _thisSprite.FlipX = true;
            EnemyMoveSpeed = -ObjectMoveSpeed;
        }
    }

    //-----------------------------------------------------
    protected virtual void SetObjectIdleAnimation() {
        //--None
    }
    /// <summary>
    /// Empty hooks for subclasses. Idle, Run and both crash states call their animation hook on
    /// every entry but their setup hook only when _isAlreadyWorking is false. Dead guards both its
    /// hooks.
    /// </summary>
    protected virtual void SetObjectIdle() {
        //--None
    }
    protected virtual void SetObjectRunAnimation() {
        //--None
    }
    protected virtual void SetObjectRun() {
        //--None
    }
    protected virtual void SetObjectCrash1Animation() {
        //--None
    }
    protected virtual void SetObjectCrash1() {
        //--None
    }
    protected virtual void SetObjectCrash2Animation() {
        //--None
    }
    protected virtual void SetObjectCrash2() {
        //--None
    }
    protected virtual void SetObjectDeadAnimation() {
        //--None
    }
    /// <summary>
    /// Reports code 15001 to the delegate, spawns a popup showing ObjectScore at the ghost's
    /// position, then rolls an item drop.
    /// </summary>
    protected virtual void SetObjectDead() {
        if(_patternObjectStateDelegate != null) {
            _patternObjectStateDelegate(this, 15001);
        }

        string objectScore = ObjectScore + "";

        GameObject fontEffectObjectDamagedType2 = PoolManager.Spawn("FontEffectObjectScoreType1");
        FontEffectObjectScoreType1 fontEffectObjectDamagedType2Script = fontEffectObjectDamagedType2.GetComponent<FontEffectObjectScoreType1>();
        fontEffectObjectDamagedType2Script.ResetFontEffectObject(new Vector3(ThisTransform.position.x, ThisTransform.position.y, fontEffectObjectDamagedType2Script.ThisTransform.position.z), objectScore);
        fontEffectObjectDamagedType2Script.StartAction();

        // The drop roll needs balance data plus a nonzero type and level. Without them, no drop
        // code is sent.
        if(Managers.GameBalanceData != null && EnemyType != (int)EnemyObjectType.None && EnemyLevel != 0) {
            GameBalanceDataManager.EnemyGhostData enemyGhostData = Managers.GameBalanceData.GetEnemyGhostData(EnemyType, EnemyLevel);

            //--Spawn Coin
            int dropProbability = Random.Range(0, enemyGhostData.DropProbability.CoinDropProbability + enemyGhostData.DropProbability.BulletDropProbability + enemyGhostData.DropProbability.NoneDropProbability + enemyGhostData.DropProbability.LowFoodDropProbability + enemyGhostData.DropProbability.MiddleFoodDropProbability + enemyGhostData.DropProbability.HighFoodDropProbability);
            // Random.Range excludes the total, so each of the six weights owns one band, in the
            // order coin, bullet, none, low, middle, high food. Example: weights 10, 5, 85, 0, 0,
            // 0 give a roll from 0 to 99, and a roll of 12 falls in the band 10 to 14, which sends
            // 900002.
            if(0 <= dropProbability && dropProbability < enemyGhostData.DropProbability.CoinDropProbability) {
                if(_patternObjectStateDelegate != null) {
                    _patternObjectStateDelegate(this, 900001);
                }
                //--Spawn Bullet
            }else if(enemyGhostData.DropProbability.CoinDropProbability <= dropProbability && dropProbability < enemyGhostData.DropProbability.CoinDropProbability + enemyGhostData.DropProbability.BulletDropProbability) {
                if(_patternObjectStateDelegate != null) {
                    _patternObjectStateDelegate(this, 900002);
                }
                //--Spawn None
            }else if(enemyGhostData.DropProbability.CoinDropProbability + enemyGhostData.DropProbability.BulletDropProbability <= dropProbability && dropProbability < enemyGhostData.DropProbability.CoinDropProbability + enemyGhostData.DropProbability.BulletDropProbability + enemyGhostData.DropProbability.NoneDropProbability) {
                if(_patternObjectStateDelegate != null) {
                    _patternObjectStateDelegate(this, 900003);
                }
                //--Spawn Low Food
            }else if(enemyGhostData.DropProbability.CoinDropProbability + enemyGhostData.DropProbability.BulletDropProbability + enemyGhostData.DropProbability.NoneDropProbability <= dropProbability && dropProbability < enemyGhostData.DropProbability.CoinDropProbability + enemyGhostData.DropProbability.BulletDropProbability + enemyGhostData.DropProbability.NoneDropProbability + enemyGhostData.DropProbability.LowFoodDropProbability) {
                if(_patternObjectStateDelegate != null) {
                    _patternObjectStateDelegate(this, 900004);
                }
                //--Spawn Middle Food
            }else if(enemyGhostData.DropProbability.CoinDropProbability + enemyGhostData.DropProbability.BulletDropProbability + enemyGhostData.DropProbability.NoneDropProbability + enemyGhostData.DropProbability.LowFoodDropProbability <= dropProbability && dropProbability < enemyGhostData.DropProbability.CoinDropProbability + enemyGhostData.DropProbability.BulletDropProbability + enemyGhostData.DropProbability.NoneDropProbability + enemyGhostData.DropProbability.LowFoodDropProbability + enemyGhostData.DropProbability.MiddleFoodDropProbability) {
                if(_patternObjectStateDelegate != null) {
                    _patternObjectStateDelegate(this, 900005);
                }
                //--Spawn High Food
            }else if(enemyGhostData.DropProbability.CoinDropProbability + enemyGhostData.DropProbability.BulletDropProbability + enemyGhostData.DropProbability.NoneDropProbability + enemyGhostData.DropProbability.LowFoodDropProbability + enemyGhostData.DropProbability.MiddleFoodDropProbability <= dropProbability && dropProbability < enemyGhostData.DropProbability.CoinDropProbability + enemyGhostData.DropProbability.BulletDropProbability + enemyGhostData.DropProbability.NoneDropProbability + enemyGhostData.DropProbability.LowFoodDropProbability + enemyGhostData.DropProbability.MiddleFoodDropProbability + enemyGhostData.DropProbability.HighFoodDropProbability) {
                if(_patternObjectStateDelegate != null) {
                    _patternObjectStateDelegate(this, 900006);
                }
            }
        }
    }
    protected virtual void SetObjectGone() {
        //--None
    }

    //-----------------------------------------------------
    #region State
    protected virtual IEnumerator Idle() {
        // Idle does no movement. It enables the collider and keeps polling until something else
        // changes _stateMachine.
        SetObjectIdleAnimation();

        ThisCollider.enabled = true;

        if(!_isAlreadyWorking) {
            SetObjectIdle();
        }

        _isAlreadyWorking = false;

        yield return null;

        while(_stateMachine == StateMachine.Idle) {
            yield return null;
        }

        // Chaining by name lets this coroutine end just as the next state's coroutine begins,
        // without the old one being stopped explicitly.
        StartCoroutine(_stateMachine.ToString());
    }
    protected virtual IEnumerator Run() {
        SetObjectRunAnimation();

        ThisCollider.enabled = true;

        if(!_isAlreadyWorking) {
            SetObjectRun();
        }

        _isAlreadyWorking = false;
        //-----------------------------------------------------
        Vector3 objectPostion = Vector3.zero;
        float upDownMoveSpeed = UpDownMoveSpeed;
        // In rotate mode the pivot sits at base.x + 0.0666666 × DestinationPositionMultiple, at
        // the base height. For example, a multiple of 3 places it about 0.2 to the right of the
        // base.
        if(IsRotateAroundMove) {
            objectPostion = new Vector3(_baseTransformPosition.x + 0.0666666f * DestinationPositionMultiple, _baseTransformPosition.y, ThisTransform.position.z);
        }else {
            objectPostion = ThisTransform.position;
            if(_isEnemyMoveUp) {
                // The first bob leg's speed is scaled by 0.2 over the distance left to the edge it
                // is heading for. Starting at base y while moving up, that distance is 0.1, so the
                // first leg runs at twice UpDownMoveSpeed. Later legs use plain ±UpDownMoveSpeed.
                upDownMoveSpeed = (0.2f / ((_baseTransformPosition.y + 0.1f) - objectPostion.y)) * UpDownMoveSpeed;
            } else {
                upDownMoveSpeed = (0.2f / (objectPostion.y - (_baseTransformPosition.y - 0.1f))) * UpDownMoveSpeed;
            }
        }
        //-----------------------------------------------------
        float t = 0;

        yield return null;

        while(_stateMachine == StateMachine.Run) {
            // While CrashAction holds IsCrash, the ghost freezes in place but the loop keeps
            // polling the state.
            if(!IsCrash) {
                //-----------------------------------------------------
                if(IsRotateAroundMove) {
                    // RotateAround also turns the transform, so the angles are zeroed right
                    // afterward to keep the sprite upright while it orbits.
                    ThisTransform.RotateAround(objectPostion, Vector3.forward, AnglePerSecond * Time.deltaTime);
                    ThisTransform.localEulerAngles = Vector3.zero;
                } else {
                    //--Move
                    float amtMove = EnemyMoveSpeed * Time.deltaTime;
                    // Both axes are computed from the current position and applied together as one
                    // position write.
                    objectPostion.x = ThisTransform.position.x + amtMove;
                    //--Up Down Move
                    float upDownMove = upDownMoveSpeed * Time.deltaTime;
                    objectPostion.y = ThisTransform.position.y + upDownMove;
                    //--Apply
                    ThisTransform.position = objectPostion;
                    //--Up Down Check
                    if(ThisTransform.position.y >= _baseTransformPosition.y + 0.1f) {
                        // Reaching 0.1 above the base turns the bob downward, and reaching 0.1
                        // below turns it upward, so the ghost swings around base y within one
                        // frame's step of those limits.
                        upDownMoveSpeed = -UpDownMoveSpeed;
                        _isEnemyMoveUp = !_isEnemyMoveUp;
                    } else if(ThisTransform.position.y <= _baseTransformPosition.y - 0.1f) {
                        upDownMoveSpeed = UpDownMoveSpeed;
                        _isEnemyMoveUp = !_isEnemyMoveUp;
                    }
                    //--Front check
                    if(CheckFrontClashObject()) {
                        // A front clash reverses direction and takes the place of the patrol-limit
                        // check for that frame. In this class CheckFrontClashObject always returns
                        // false.
                        if(EnemyDirection == EnemyDirectionType.Right) {
                            EnemyDirection = EnemyDirectionType.Left;
                            _thisSprite.FlipX = true;
                            EnemyMoveSpeed = -ObjectMoveSpeed;
                        } else if(EnemyDirection == EnemyDirectionType.Left) {
                            EnemyDirection = EnemyDirectionType.Right;
                            _thisSprite.FlipX = false;
                            EnemyMoveSpeed = ObjectMoveSpeed;
                        }
                    } else if(DestinationPositionGap > 0) {
                        // Example with base x 5 and gap 2: moving right to 7.03 is outside 5 to 7,
                        // so the ghost is placed at 7 and turned left. Moving left below 5, it is
                        // placed at 5 and turned right.
                        if(_baseTransformPosition.x > ThisTransform.position.x || _baseTransformPosition.x + DestinationPositionGap < ThisTransform.position.x) {
                            if(EnemyDirection == EnemyDirectionType.Right) {
                                EnemyDirection = EnemyDirectionType.Left;
                                _thisSprite.FlipX = true;
                                EnemyMoveSpeed = -ObjectMoveSpeed;
                                ThisTransform.position = new Vector3(_baseTransformPosition.x + DestinationPositionGap, ThisTransform.position.y, ThisTransform.position.z);
                            } else if(EnemyDirection == EnemyDirectionType.Left) {
                                EnemyDirection = EnemyDirectionType.Right;
                                _thisSprite.FlipX = false;
                                EnemyMoveSpeed = ObjectMoveSpeed;
                                ThisTransform.position = new Vector3(_baseTransformPosition.x, ThisTransform.position.y, ThisTransform.position.z);
                            }
                        }
                    } else if(DestinationPositionGap < 0) {
                        // A negative gap mirrors this over base.x + gap to base.x. With base 5 and
                        // gap -2, the ghost stays within 3 to 5.
                        if(_baseTransformPosition.x + DestinationPositionGap > ThisTransform.position.x || _baseTransformPosition.x < ThisTransform.position.x) {
                            if(EnemyDirection == EnemyDirectionType.Right) {
                                EnemyDirection = EnemyDirectionType.Left;
                                _thisSprite.FlipX = true;
                                EnemyMoveSpeed = -ObjectMoveSpeed;
                                ThisTransform.position = new Vector3(_baseTransformPosition.x, ThisTransform.position.y, ThisTransform.position.z);
                            } else if(EnemyDirection == EnemyDirectionType.Left) {
                                EnemyDirection = EnemyDirectionType.Right;
                                _thisSprite.FlipX = false;
                                EnemyMoveSpeed = ObjectMoveSpeed;
                                ThisTransform.position = new Vector3(_baseTransformPosition.x + DestinationPositionGap, ThisTransform.position.y, ThisTransform.position.z);
                            }
                        }
                    }
                }
            }

            yield return null;
        }

        StartCoroutine(_stateMachine.ToString());
    }
    protected virtual IEnumerator Crash1() {
        SetObjectCrash1Animation();

        ThisCollider.enabled = false;

        if(!_isAlreadyWorking) {
            SetObjectCrash1();
        }

        _isAlreadyWorking = false;

        float t = 0;
        bool isDone = false;

        yield return null;

        // After two seconds of accumulated frame time the state switches itself back to Run, whose
        // entry re-enables the collider. isDone keeps the timer from firing a second time.
        while(_stateMachine == StateMachine.Crash1) {
            if(!isDone) {
                t += Time.deltaTime;

                if(t >= 2) {
                    t = 0;

                    isDone = true;

                    _stateMachine = StateMachine.Run;
                }
            }

            yield return null;
        }

        StartCoroutine(_stateMachine.ToString());
    }
    /// <summary>
    /// Same two-second timing as Crash1, differing only in the hooks it calls.
    /// </summary>
    protected virtual IEnumerator Crash2() {
        SetObjectCrash2Animation();

        ThisCollider.enabled = false;

        if(!_isAlreadyWorking) {
            SetObjectCrash2();
        }

        _isAlreadyWorking = false;

        float t = 0;
        bool isDone = false;

        yield return null;

        while(_stateMachine == StateMachine.Crash2) {
            if(!isDone) {
                t += Time.deltaTime;

                if(t >= 2) {
                    t = 0;

                    isDone = true;

                    _stateMachine = StateMachine.Run;
                }
            }

            yield return null;
        }

        StartCoroutine(_stateMachine.ToString());
    }
    protected virtual IEnumerator Dead() {
        // The collider goes off at once so the dying ghost takes no further hits. Score and drop
        // come from here, not from DamageToObject.
        ThisCollider.enabled = false;

        if(!_isAlreadyWorking) {
            SetObjectDeadAnimation();
            SetObjectDead();
        }

        _isAlreadyWorking = false;

        float t = 0;

        yield return null;

        while(_stateMachine == StateMachine.Dead) {
            t += Time.deltaTime;
            // After 0.6 seconds of frame time the state becomes Gone, which ends the chain.
            if(t >= 0.6f) {
                _stateMachine = StateMachine.Gone;
            }

            yield return null;
        }

        StartCoroutine(_stateMachine.ToString());
    }
    protected virtual IEnumerator Gone() {
        // Final link: destroys the pattern object unless this is the first state after visibility,
        // and starts no further state.
        if(!_isAlreadyWorking) {
            DestroyPatternObject(0);
        }

        _isAlreadyWorking = false;

        yield return null;
    }
    #endregion

    //-----------------------------------------------------
    protected virtual bool CheckGround() {
        //--None
        bool result = false;

        return result;
    }
    /// <summary>
    /// Subclasses can override these probes. Here they all return false, so Run's front-clash
    /// reversal never triggers in this class.
    /// </summary>
    protected virtual bool CheckFrontClashObject() {
        //--None
        bool result = false;

        return result;
    }
    protected virtual bool CheckBackClashObject() {
        //--None
        bool result = false;

        return result;
    }
}
