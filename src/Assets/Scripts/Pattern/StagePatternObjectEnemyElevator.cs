/*
 * Drives a vertically moving enemy through a coroutine state machine. Each state is a coroutine
 * named exactly like its StateMachine member, and when the shared _stateMachine field changes, the
 * running coroutine finishes by starting the one with the new name. The normal cycle is Idle, then
 * Down from the start position, DownWait, Up back to the start position and Wait, after which it
 * goes Down again. A clash sends the enemy to Up and lethal damage sends it to Dead, which sinks
 * and fades the sprite before Gone removes the object. Subclasses fill in the empty animation and
 * entry hooks and load the speeds, timings, health and score the states read.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class StagePatternObjectEnemyElevator : PatternObject
{
  public enum EnemyObjectType
  {
    None = 0,
    Spider1
  }

  /// <summary>
  /// Each member name is passed to StartCoroutine as a string, so it must match a coroutine method
  /// name exactly. Renaming either side breaks that transition at runtime.
  /// </summary>
  public enum StateMachine
  {
    Idle = 0,

    Wait,

    Up,
    Down,
    DownWait,

    Clash,

    Dead,

    Gone
  }

  public enum EnemyDirectionType
  {
    None = 0,
    Right,
    Left,
    Up,
    Down
  }

//------------------------------------------------------------------------------
  public EnemyObjectType _enemyObjectType;
  /// <summary>
  /// Current state, shared by all state coroutines. Writing it from outside, as ClashPatternObject
  /// and DamageToObject do, makes the running coroutine leave its loop at its next check and start
  /// the coroutine of that name.
  /// </summary>
  protected StateMachine _stateMachine;
  protected EnemyDirectionType _enemyDirection;
  /// <summary>
  /// Inspector values that a subclass may copy into the Enemy* properties; the coroutines read only
  /// those properties.
  /// </summary>
  public float _moveSpeed;
  public float _waitTime;
  public float _initWaitTime;
  public float _downWaitTime;
  public float _destinationPositionMultiple;     // 이동 목적지
  public DHHealthGaugeObject _healthGaugeObject;

  /// <summary>
  /// True while a clash animation is running; the Clash state waits until it is false before moving
  /// Up.
  /// </summary>
  protected bool _isClashAction;
  /// <summary>
  /// Start position captured on the first visible call. Down always starts from it and Up returns
  /// to it.
  /// </summary>
  protected Vector3 _baseTransformPosition;

  /// <summary>
  /// Makes SetObjectOnVisible capture the start position and initialize the gauge only once per
  /// object.
  /// </summary>
  protected bool _isFirst = true;

  protected bool _isRevive;
  /// <summary>
  /// Balance table keys set by subclasses. A value of 0 in either skips every table read, including
  /// the drop roll.
  /// </summary>
  protected int _enemyType;
  protected int _enemyLevel;
  /// <summary>
  /// Speed and timing values the state coroutines read each time a state starts.
  /// </summary>
  protected float _enemyMoveSpeed;
  protected float _enemyWaitTime;
  protected float _enemyInitWaitTime;
  protected float _enemyDownWaitTime;

//------------------------------------------------------------------------------
  protected float _objectHealth;
  protected float _objectAttackDamage;

  /// <summary>
  /// Remaining revives; the subclass shown decrements it on each revive and reloads it on reset.
  /// </summary>
  protected int _reviveCount;

  /// <summary>
  /// The score is kept only in encrypted string form; read and write it through ObjectScore.
  /// </summary>
  protected string _objectScore;


//------------------------------------------------------------------------------
//------------------------------------------------------------------------------
// setter and getter
//------------------------------------------------------------------------------
//------------------------------------------------------------------------------
//==============================================================================
//------------------------------------------------------------------------------
  protected EnemyDirectionType EnemyDirection {
    get { return _enemyDirection; }
    set { _enemyDirection = value; }
  }
//------------------------------------------------------------------------------
  public bool IsRevive {
    get { return _isRevive; }
    set { _isRevive = value; }
  }
//------------------------------------------------------------------------------
  protected int EnemyType {
    get { return _enemyType; }
    set { _enemyType = value; }
  }
//------------------------------------------------------------------------------
  protected int EnemyLevel {
    get { return _enemyLevel; }
    set { _enemyLevel = value; }
  }
//------------------------------------------------------------------------------
  protected float EnemyMoveSpeed {
    get { return _enemyMoveSpeed; }
    set { _enemyMoveSpeed = value; }
  }
//------------------------------------------------------------------------------
  protected float EnemyWaitTime {
    get { return _enemyWaitTime; }
    set { _enemyWaitTime = value; }
  }
//------------------------------------------------------------------------------
  protected float EnemyInitWaitTime {
    get { return _enemyInitWaitTime; }
    set { _enemyInitWaitTime = value; }
  }
//------------------------------------------------------------------------------
  protected float EnemyDownWaitTime {
    get { return _enemyDownWaitTime; }
    set { _enemyDownWaitTime = value; }
  }
//------------------------------------------------------------------------------
  public float ObjectHealth {
    set { _objectHealth = value; }
    get { return _objectHealth; }
  }
//------------------------------------------------------------------------------
  public float ObjectAttackDamage {
    set { _objectAttackDamage = value; }
    get { return _objectAttackDamage; }
  }
//------------------------------------------------------------------------------
  public int ReviveCount {
    set { _reviveCount = value; }
    get { return _reviveCount; }
  }
//------------------------------------------------------------------------------
  public int ObjectScore {
    get {
      // A null or empty store reads as 0, so a score never set is worth 0 points. Any other
      // content is decrypted and parsed, and text that is not an integer makes int.Parse throw.
      if (_objectScore == null || _objectScore.Equals(string.Empty)){
        return 0;
      }
      else {
        string temp = LoadingWindows.Decrypt(_objectScore, Constant.DefalutAppName);
        int tempInt = int.Parse(temp);

        return tempInt;
      }
    }
    set {
      // Each write encrypts the decimal text of the value with the same key the getter uses to
      // decrypt.
      string temp = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
      _objectScore = temp;
    }
  }

//==============================================================================
//------------------------------------------------------------------------------
  protected override void Awake()
  {
    base.Awake();
  }
//------------------------------------------------------------------------------
  public override void OnPatternObjectVisible()
  {
    base.OnPatternObjectVisible();
    // The one-time setup runs before the state is chosen, so the start position exists before it
    // is restored below.
    SetObjectOnVisible();

    // 죽거나 사라지기 전까지는 재실행 하지 않도록 한다.
    if (_stateMachine != StateMachine.Dead && _stateMachine != StateMachine.Gone){
      // 시작 위치 복구
      ThisTransform.position = _baseTransformPosition;

      _isAlreadyWorking = false;

      // 시작 스테이트를 지정
      _stateMachine = StateMachine.Idle;
    }
    else {
      // A dead or gone object resumes its current coroutine with this flag set. That keeps
      // SetObjectDead and DestroyPatternObject from running a second time, which would repeat the
      // kill report, score popup and drop roll.
      _isAlreadyWorking = true;
    }

    // 스테이트 시작
    StartCoroutine(_stateMachine.ToString());
  }
//------------------------------------------------------------------------------
  public override void OnPatternObjectInvisible()
  {
    base.OnPatternObjectInvisible();




  }
//------------------------------------------------------------------------------
  public override void OnPatternObjectRevive()
  {
    base.OnPatternObjectRevive();




  }
//------------------------------------------------------------------------------
  public override void ResetPatternObject(float settingValue)
  {
    base.ResetPatternObject(settingValue);





  }
//------------------------------------------------------------------------------
  public override void CrashPatternObject(int crashType)
  {
    base.CrashPatternObject(crashType);






  }
//------------------------------------------------------------------------------
   public override void ClashPatternObject(int clashType)
  {
    // A clash is ignored once dying has begun, so Dead and Gone are not interrupted. Otherwise the
    // running coroutine sees the new state at its next check and starts Clash.
    base.ClashPatternObject(clashType);

    // 죽거나 사라지기 전까지는 재실행 하지 않도록 한다.
    if (_stateMachine == StateMachine.Dead || _stateMachine == StateMachine.Gone){
      return;
    }

    // 시작 스테이트를 지정
    _stateMachine = StateMachine.Clash;
    // Cleared so that Clash moves on to Up unless a subclass's clash animation sets the flag
    // again.
    _isClashAction = false;
  }
//------------------------------------------------------------------------------
  public virtual void DamageToObject(float damage)
  {
    // 무적 오브젝트일 경우에는 넘아감
    if (ObjectHealth == -9.999999e+06f){
      // The comparison is exact, so only health stored as precisely this value skips damage, and
      // in that case no damage popup appears either.
      return;
    }

    ObjectHealth -= damage;

    // The popup shows the damage truncated to an integer, so 12.7 displays as 12.
    string damageToString = ((int)damage).ToString();

    GameObject fontEffectObject = PoolManager.Spawn("FontEffectObjectDamagedType1_1");
    FontEffectObjectDamagedType1 fontEffectObjectDamagedType1 = fontEffectObject.GetComponent<FontEffectObjectDamagedType1>();
    // The popup takes this enemy's x and y but keeps its own z, so its drawing depth is unchanged.
    fontEffectObjectDamagedType1.ResetFontEffectObject(new Vector3(ThisTransform.position.x, ThisTransform.position.y, fontEffectObjectDamagedType1.ThisTransform.position.z), damageToString);
    fontEffectObjectDamagedType1.StartAction();

    // 체력 체크
    if (ObjectHealth > 0){
      // Health that ends at exactly 0 counts as a death: with 10 health, 10 damage takes the else
      // branch.
      _healthGaugeObject.ShowHealthGauge(ObjectHealth);
    }
    else {
      _healthGaugeObject.HideHealthGauge();
      // Clamped so stored health is never negative after overkill. Setting Dead makes the running
      // state coroutine start Dead at its next check.
      ObjectHealth = 0;
      _stateMachine = StateMachine.Dead;
    }
  }
//------------------------------------------------------------------------------
//------------------------------------------------------------------------------
// void method
//------------------------------------------------------------------------------
//------------------------------------------------------------------------------

//==============================================================================
//------------------------------------------------------------------------------
  protected virtual void SetObjectOnVisible()
  {
    // 처음 한번만 실행하도록 한다.
    if (_isFirst){
      // The position at the first visible call becomes the anchor for all later movement and
      // restores.
      _baseTransformPosition = ThisTransform.position;
      // The gauge starts full, at whatever health has been loaded by this time.
      _healthGaugeObject.InitHealthGaugeObject(ObjectHealth, ObjectHealth);

      // SetObjectFirst is the subclass hook for one-time setup, and it runs after the start
      // position and gauge are set.
      SetObjectFirst();

      _isFirst = false;
    }

    // Cleared on every visible call so a clash left over from an earlier visible period does not
    // hold the Clash state.
    _isClashAction = false;
  }
//------------------------------------------------------------------------------
  public virtual float GapCurrentPositionY()
  {
    // Vertical distance from the start position, never negative: a start y of 5 and a current y of
    // 4.2 give 0.8.
    float gapValue = Mathf.Abs(_baseTransformPosition.y - ThisTransform.position.y);

    return gapValue;
  }
//------------------------------------------------------------------------------
  protected virtual void SetObjectFirst()
  {

  }
//------------------------------------------------------------------------------
  protected virtual void SetObjectInit(float stageLevel)
  {

  }
//------------------------------------------------------------------------------
  protected virtual void SetObjectIdleAnimation()
  {

  }
//------------------------------------------------------------------------------
  protected virtual void SetObjectIdle()
  {

  }
//------------------------------------------------------------------------------
  protected virtual void SetObjectWaitAnimation()
  {

  }
//------------------------------------------------------------------------------
  protected virtual void SetObjectWait()
  {

  }
//------------------------------------------------------------------------------
  protected virtual void SetObjectUpAnimation()
  {

  }
//------------------------------------------------------------------------------
  protected virtual void SetObjectUp()
  {

  }
//------------------------------------------------------------------------------
  protected virtual void SetObjectDownAnimation()
  {

  }
//------------------------------------------------------------------------------
  protected virtual void SetObjectDown()
  {

  }
//------------------------------------------------------------------------------
  protected virtual void SetObjectDownWaitAnimation()
  {

  }
//------------------------------------------------------------------------------
  protected virtual void SetObjectDownWait()
  {

  }
//------------------------------------------------------------------------------
  protected virtual void SetObjectClashAnimation()
  {

  }
//------------------------------------------------------------------------------
  protected virtual void SetObjectClash()
  {

  }
//------------------------------------------------------------------------------
  protected virtual void SetObjectDeadAnimation()
  {

  }
//------------------------------------------------------------------------------
  protected virtual void SetObjectDead()
  {
    // 적 죽으면 PatternObjectListDelegate 로 반환
    // 적 죽임을 개수세기 1 증가
    if (_patternObjectStateDelegate != null){
      _patternObjectStateDelegate(this, 13001);
    }

    // The score popup reads ObjectScore through its decrypting getter and appears at the enemy's x
    // and y.
    string scoreToString = ObjectScore.ToString();

    GameObject fontEffectObject = PoolManager.Spawn("FontEffectObjectScoreType1");
    FontEffectObjectScoreType1 fontEffectObjectScoreType1 = fontEffectObject.GetComponent<FontEffectObjectScoreType1>();
    fontEffectObjectScoreType1.ResetFontEffectObject(new Vector3(ThisTransform.position.x, ThisTransform.position.y, fontEffectObjectScoreType1.ThisTransform.position.z), scoreToString);
    fontEffectObjectScoreType1.StartAction();

    // The drop roll needs balance data and a non-zero type and level; without them no drop code is
    // sent.
    if (Managers.GameBalanceData != null && EnemyType != 0 && EnemyLevel != 0){
      GameBalanceDataManager.EnemyElevatorData EnemyElevatorData = Managers.GameBalanceData.GetEnemyElevatorData(EnemyType, EnemyLevel);

      // 드롭 확률 받아오기
      int dropRandomValue = Random.Range(0, EnemyElevatorData.DropProbability.CoinDropProbability + EnemyElevatorData.DropProbability.BulletDropProbability + 
                                            EnemyElevatorData.DropProbability.NoneDropProbability +
                                            EnemyElevatorData.DropProbability.LowFoodDropProbability + 
                                            EnemyElevatorData.DropProbability.MiddleFoodDropProbability + EnemyElevatorData.DropProbability.HighFoodDropProbability);
      // DropProbability.CoinDropProbability 코인
      if (0 <= dropRandomValue && dropRandomValue < EnemyElevatorData.DropProbability.CoinDropProbability){
        // SpawnSpecialCoin
        if (_patternObjectStateDelegate != null){
          _patternObjectStateDelegate(this, 900001);
        }
      }
      // DropProbability.BulletDropProbability 총알
      else if (EnemyElevatorData.DropProbability.CoinDropProbability <= dropRandomValue && dropRandomValue < EnemyElevatorData.DropProbability.CoinDropProbability + EnemyElevatorData.DropProbability.BulletDropProbability){
        // SpawnSpecialBullet
        if (_patternObjectStateDelegate != null){
          _patternObjectStateDelegate(this, 900002);
        }
      }
      // DropProbability.NoneDropProbability 없음
      else if (EnemyElevatorData.DropProbability.CoinDropProbability + EnemyElevatorData.DropProbability.BulletDropProbability <= dropRandomValue && dropRandomValue < EnemyElevatorData.DropProbability.CoinDropProbability + EnemyElevatorData.DropProbability.BulletDropProbability + EnemyElevatorData.DropProbability.NoneDropProbability){
        // This band sends a code too. Because the tests form an else-if chain, a roll matches at
        // most one band.
        if (_patternObjectStateDelegate != null){
          _patternObjectStateDelegate(this, 900003);
        }
      }
      // DropProbability.LowFoodDropProbability 낮은 배부름
      else if (EnemyElevatorData.DropProbability.CoinDropProbability + EnemyElevatorData.DropProbability.BulletDropProbability + EnemyElevatorData.DropProbability.NoneDropProbability <= dropRandomValue && dropRandomValue < EnemyElevatorData.DropProbability.CoinDropProbability + EnemyElevatorData.DropProbability.BulletDropProbability + EnemyElevatorData.DropProbability.NoneDropProbability + EnemyElevatorData.DropProbability.LowFoodDropProbability){
        // SpawnSpecialLowFood
        if (_patternObjectStateDelegate != null){
          _patternObjectStateDelegate(this, 900004);
        }
      }
      // DropProbability.MiddleFoodDropProbability 중간 배부름
      else if (EnemyElevatorData.DropProbability.CoinDropProbability + EnemyElevatorData.DropProbability.BulletDropProbability + EnemyElevatorData.DropProbability.NoneDropProbability + EnemyElevatorData.DropProbability.LowFoodDropProbability <= dropRandomValue && dropRandomValue < EnemyElevatorData.DropProbability.CoinDropProbability + EnemyElevatorData.DropProbability.BulletDropProbability + EnemyElevatorData.DropProbability.NoneDropProbability + EnemyElevatorData.DropProbability.LowFoodDropProbability + EnemyElevatorData.DropProbability.MiddleFoodDropProbability){
        // SpawnSpecialMiddleFood
        if (_patternObjectStateDelegate != null){
          _patternObjectStateDelegate(this, 900005);
        }
      }
      // DropProbability.HighFoodDropProbability 높은 배부름
      else if (EnemyElevatorData.DropProbability.CoinDropProbability + EnemyElevatorData.DropProbability.BulletDropProbability + EnemyElevatorData.DropProbability.NoneDropProbability + EnemyElevatorData.DropProbability.LowFoodDropProbability + EnemyElevatorData.DropProbability.MiddleFoodDropProbability <= dropRandomValue && dropRandomValue < EnemyElevatorData.DropProbability.CoinDropProbability + EnemyElevatorData.DropProbability.BulletDropProbability + EnemyElevatorData.DropProbability.NoneDropProbability + EnemyElevatorData.DropProbability.LowFoodDropProbability + EnemyElevatorData.DropProbability.MiddleFoodDropProbability + EnemyElevatorData.DropProbability.HighFoodDropProbability){
        // SpawnSpecialHighFood
        if (_patternObjectStateDelegate != null){
          _patternObjectStateDelegate(this, 900006);
        }
      }
    }
  }
//------------------------------------------------------------------------------
  protected virtual void SetObjectGone()
  {

  }

//------------------------------------------------------------------------------

//==============================================================================
//------------------------------------------------------------------------------
  protected virtual IEnumerator Idle()
  {
    // 공통 : 애니메이션 / 콜라이더 /  스프라이트 색상
    SetObjectIdleAnimation();

    // 충돌체 활성화
    ThisCollider.enabled = true;

    // 스프라이트 원래 지정 색상으로 지정
    Color spriteAlphaColor = ThisSprite.color;
    // Alpha is forced back to 1 because Dead fades the sprite to 0, so an object entering Idle
    // again becomes visible.
    spriteAlphaColor.a = 1;
    ThisSprite.color = spriteAlphaColor;

    // The entry hook runs unless the caller set _isAlreadyWorking to resume without side effects.
    // The flag is consumed here so the next state runs its own hook.
    if (!_isAlreadyWorking){
      SetObjectIdle();
    }
    _isAlreadyWorking = false;

    float t = 0;
    bool isDone = false;

    // null을 한번 반환 받고 StateMachine의 상태에 따라 Update 기능 실행
    yield return null;
    // Each pass yields one frame, so a state change from outside ends the loop at the next check.
    while (_stateMachine == StateMachine.Idle){
      if (!isDone){
        t += Time.deltaTime;
        // The first pause lasts EnemyInitWaitTime seconds of summed frame time; a value of 0 moves
        // on to Down at the first loop check.
        if (t >= EnemyInitWaitTime) {
          _stateMachine = StateMachine.Down;
          isDone = true;
        }
      }

      yield return null;
    }

    // StateMachine 값이 StateChange이외의 상태로 바뀌었다면 해당 상태 값의 꺼야할 기능들을 딱 한번 실행하고 멈추어 coroutine을 종료다.
    StartCoroutine(_stateMachine.ToString());
  }
//------------------------------------------------------------------------------
  protected virtual IEnumerator Wait()
  {
    // 공통 : 애니메이션 / 콜라이더 / 스프라이트 색상
    SetObjectWaitAnimation();

    // 충돌체 활성화
    ThisCollider.enabled = true;

    if (!_isAlreadyWorking){
      SetObjectWait();
    }
    _isAlreadyWorking = false;

    float t = 0;
    bool isDone = false;

    // null을 한번 반환 받고 StateMachine의 상태에 따라 Update 기능 실행
    yield return null;
    while (_stateMachine == StateMachine.Wait){
      if (!isDone){
        t += Time.deltaTime;
        // Wait follows every climb back up and leads to Down again after EnemyWaitTime seconds.
        // Unlike Idle, it does not reset the sprite alpha.
        if (t >= EnemyWaitTime) {
          _stateMachine = StateMachine.Down;
          isDone = true;
        }
      }

      yield return null;
    }

    // StateMachine 값이 StateChange이외의 상태로 바뀌었다면 해당 상태 값의 꺼야할 기능들을 딱 한번 실행하고 멈추어 coroutine을 종료다.
    StartCoroutine(_stateMachine.ToString());
  }
//------------------------------------------------------------------------------
  protected virtual IEnumerator Up()
  {
    // 공통 : 애니메이션 / 콜라이더 / 스프라이트 색상
    SetObjectUpAnimation();

    // 충돌체 활성화
    ThisCollider.enabled = true;

    if (!_isAlreadyWorking){
      SetObjectUp();
    }
    _isAlreadyWorking = false;

    // Up starts from wherever the object is, which after a clash may be partway down, and ends at
    // the start position.
    Vector3 startPosition = ThisTransform.position;
    Vector3 endPosition = _baseTransformPosition;
    Vector3 currentPosition = startPosition;
    // Up moves at half speed: with EnemyMoveSpeed 2, t grows by 1 per second, so the climb takes
    // one second whatever its length.
    float currentMoveSpeed = (EnemyMoveSpeed * 0.5f);

    float t = 0;
    bool isDone = false;

    // null을 한번 반환 받고 StateMachine의 상태에 따라 Update 기능 실행
    yield return null;
    while (_stateMachine == StateMachine.Up){
      if (!isDone){
        // Vector3.Lerp clamps t at 1, so once t reaches 1 the position equals the end exactly and
        // the equality test can succeed. With a move speed of 0, t never grows and the state stays
        // Up.
        t += Time.deltaTime * currentMoveSpeed;
        ThisTransform.position = Vector3.Lerp(currentPosition, endPosition, t);
        if (ThisTransform.position.y == endPosition.y){
          t = 0;
          isDone = true;

          // Arriving at the start position leads to Wait, not Idle, so the first-time pause is not
          // repeated.
          _stateMachine = StateMachine.Wait;
        }
      }

      yield return null;
    }

    // StateMachine 값이 StateChange이외의 상태로 바뀌었다면 해당 상태 값의 꺼야할 기능들을 딱 한번 실행하고 멈추어 coroutine을 종료다.
    StartCoroutine(_stateMachine.ToString());
  }
//------------------------------------------------------------------------------
  protected virtual IEnumerator Down()
  {
    // 공통 : 애니메이션 / 콜라이더 / 스프라이트 색상
    SetObjectDownAnimation();

    // 충돌체 활성화
    ThisCollider.enabled = true;

    if (!_isAlreadyWorking){
      SetObjectDown();
    }
    _isAlreadyWorking = false;

    // Down always starts from the start position, not the current one. It ends
    // _destinationPositionMultiple times 0.0666666 below that point, so a multiple of 15 gives
    // about 1.0 unit.
    Vector3 startPosition = _baseTransformPosition;
    Vector3 endPosition = new Vector3(startPosition.x, startPosition.y - (0.0666666f * _destinationPositionMultiple), startPosition.z);
    Vector3 currentPosition = startPosition;
    // Full speed: with EnemyMoveSpeed 2, the descent takes half a second regardless of distance.
    float currentMoveSpeed = EnemyMoveSpeed;

    float t = 0;
    bool isDone = false;

    // null을 한번 반환 받고 StateMachine의 상태에 따라 Update 기능 실행
    yield return null;
    while (_stateMachine == StateMachine.Down){
      if (!isDone){
        t += Time.deltaTime * currentMoveSpeed;          // 이동 방법1 : 목표값으로부터 원본값 사이 일정한 속도로 근접하며 이동
        ThisTransform.position = Vector3.Lerp(currentPosition, endPosition, t);
        if (ThisTransform.position.y == endPosition.y){
          t = 0;
          isDone = true;
          // Reaching the exact end y hands over to DownWait.
          _stateMachine = StateMachine.DownWait;
        }
      }

      yield return null;
    }

    // StateMachine 값이 StateChange이외의 상태로 바뀌었다면 해당 상태 값의 꺼야할 기능들을 딱 한번 실행하고 멈추어 coroutine을 종료다.
    StartCoroutine(_stateMachine.ToString());
  }
//------------------------------------------------------------------------------
  protected virtual IEnumerator DownWait()
  {
    // 공통 : 애니메이션 / 콜라이더 / 스프라이트 색상
    SetObjectDownWaitAnimation();

    // 충돌체 활성화
    ThisCollider.enabled = true;

    if (!_isAlreadyWorking){
      SetObjectDownWait();
    }
    _isAlreadyWorking = false;

    float t = 0;
    bool isDone = false;

    // null을 한번 반환 받고 StateMachine의 상태에 따라 Update 기능 실행
    yield return null;
    while (_stateMachine == StateMachine.DownWait){
      if (!isDone){
        t += Time.deltaTime;
        // After EnemyDownWaitTime seconds at the bottom, the object starts back Up.
        if (t >= EnemyDownWaitTime) {
          _stateMachine = StateMachine.Up;
          isDone = true;
        }
      }

      yield return null;
    }

    // StateMachine 값이 StateChange이외의 상태로 바뀌었다면 해당 상태 값의 꺼야할 기능들을 딱 한번 실행하고 멈추어 coroutine을 종료다.
    StartCoroutine(_stateMachine.ToString());
  }
//------------------------------------------------------------------------------
  protected virtual IEnumerator Clash()
  {
    // 공통 : 애니메이션 / 콜라이더 / 스프라이트 색상
    SetObjectClashAnimation();

    // 충돌체 활성화
    ThisCollider.enabled = true;

    if (!_isAlreadyWorking){
      SetObjectClash();
    }
    _isAlreadyWorking = false;

    // null을 한번 반환 받고 StateMachine의 상태에 따라 Update 기능 실행
    yield return null;
    while (_stateMachine == StateMachine.Clash){
      // Clash passes on to Up at the first check where the flag is false. Unless a subclass's
      // clash animation sets the flag, that happens on the first pass.
      if (!_isClashAction){
        _stateMachine = StateMachine.Up;
      }

      yield return null;
    }

    // StateMachine 값이 StateChange이외의 상태로 바뀌었다면 해당 상태 값의 꺼야할 기능들을 딱 한번 실행하고 멈추어 coroutine을 종료다.
    StartCoroutine(_stateMachine.ToString());
  }
//------------------------------------------------------------------------------
  protected virtual IEnumerator Dead()
  {
    // 공통 : 애니메이션 / 콜라이더 / 스프라이트 색상
    SetObjectDeadAnimation();

    // 충돌체 비활성화
    ThisCollider.enabled = false;

    if (!_isAlreadyWorking){
      // SetObjectDead reports the kill, shows the score and rolls the drop once; a resumed Dead
      // coroutine skips it.
      SetObjectDead();
    }
    _isAlreadyWorking = false;

    Vector3 startPosition = ThisTransform.position;
    // The corpse sinks 0.5 units at speed 3, so t reaches 1 after about a third of a second.
    Vector3 endPosition = new Vector3(startPosition.x, startPosition.y - 0.5f, startPosition.z);
    Vector3 currentPosition = startPosition;
    float currentMoveSpeed = 3.0f;

    float t = 0;
    bool isDone = false;

    bool isAlphaDone = false;
    float alphaT = 0;
    Color spriteAlphaColor = ThisSprite.color;

    // null을 한번 반환 받고 StateMachine의 상태에 따라 Update 기능 실행
    yield return null;
    while (_stateMachine == StateMachine.Dead){
      if (!isDone){
        t += Time.deltaTime * currentMoveSpeed;          // 이동 방법1 : 목표값으로부터 원본값 사이 일정한 속도로 근접하며 이동
        ThisTransform.position = Vector3.Lerp(currentPosition, endPosition, t);
        // Reaching the sunk position ends Dead and starts Gone.
        if (ThisTransform.position.y == endPosition.y){
          t = 0;
          isDone = true;
          _stateMachine = StateMachine.Gone;
        }
      }

      if (!isAlphaDone){
        alphaT += Time.deltaTime * currentMoveSpeed;          // 이동 방법1 : 목표값으로부터 원본값 사이 일정한 속도로 근접하며 이동
        // Alpha uses the same speed and step as the movement, so both finish in the same frame and
        // the object enters Gone fully transparent.
        spriteAlphaColor.a = Mathf.Lerp(1, 0, alphaT);
        ThisSprite.color = spriteAlphaColor;
        // Mathf.Lerp clamps at 1 as well, so the exact comparison with 0 is reached.
        if (ThisSprite.color.a == 0){
          alphaT = 0;
          isAlphaDone = true;
        }
      }

      yield return null;
    }

    // StateMachine 값이 StateChange이외의 상태로 바뀌었다면 해당 상태 값의 꺼야할 기능들을 딱 한번 실행하고 멈추어 coroutine을 종료다.
    StartCoroutine(_stateMachine.ToString());
  }
//------------------------------------------------------------------------------
  protected virtual IEnumerator Gone()
  {
    if (!_isAlreadyWorking){
      // DestroyPatternObject runs only when Gone is entered normally, not when Gone is resumed
      // after the object becomes visible again.
      DestroyPatternObject();
    }
    _isAlreadyWorking = false;

    // coroutine을 무한루프 설정을 하지 않으면 한번만 실행을 하고 종료를 한다.
    yield return null;
  }
}
