/*
 * Configures the elevator enemy as enemy type 3001 and keeps a linked web object in step with its
 * life cycle. A reset reads health, damage, revive count and score from the balance table at a
 * level derived from the setting value, takes move speed and the three wait times from inspector
 * fields, shows the web and starts Idle. A revive acts only from Gone with revives left: it spends
 * one, raises the level by one before reloading stats, and restarts from the start position in
 * Idle. The overrides pick clips by adding a suffix to the enemy object type name, and they hide
 * the web when the dead clip is chosen.
 */
using UnityEngine;

public class StagePatternObjectEnemyElevatorSpider1 : StagePatternObjectEnemyElevator
{
  /// <summary>
  /// Linked web object. It receives this enemy on the first visible call, is told to move on each
  /// visible call while the enemy is alive, and has its sprite shown on reset and revive and hidden
  /// on death.
  /// </summary>
  public StagePatternObjectEnemyElevatorSpider1Web _stagePatternObjectEnemyElevatorSpider1Web;

//------------------------------------------------------------------------------
//------------------------------------------------------------------------------
// setter and getter
//------------------------------------------------------------------------------
//------------------------------------------------------------------------------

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

    // 죽거나 사라지기 전까지는 재실행 하지 않도록 한다.
    if (_stateMachine != StateMachine.Dead && _stateMachine != StateMachine.Gone){
      // Web movement is switched on only for a living enemy; for a dead or gone one, the web is
      // left as it was.
      _stagePatternObjectEnemyElevatorSpider1Web.WebMoveWorking(true);
    }
  }
//------------------------------------------------------------------------------
  public override void OnPatternObjectRevive()
  {
    base.OnPatternObjectRevive();

    // Runs only from Gone with revives left. ReviveCount is loaded only on reset, so each revive
    // spends one from that total.
    if (_stateMachine == StateMachine.Gone && ReviveCount > 0){
      ReviveCount--;

      SetActivePatternObject(true);

      IsRevive = true;

      // Each revive reads the next level's data: a level 2 spider that revives uses level 3
      // health, damage and score. A level of 0 becomes 1, which passes the check below.
      EnemyLevel++;
      // 게임밸런스 데이터 읽어오기
      if (Managers.GameBalanceData != null && EnemyType != 0 && EnemyLevel != 0){
        GameBalanceDataManager.EnemyElevatorData EnemyElevatorData = Managers.GameBalanceData.GetEnemyElevatorData(EnemyType, EnemyLevel);

        ObjectHealth = EnemyElevatorData.ObjectHealth;
        ObjectAttackDamage = EnemyElevatorData.ObjectAttackDamage;

        ObjectScore = EnemyElevatorData.ObjectScore;

        _healthGaugeObject.InitHealthGaugeObject(ObjectHealth, ObjectHealth);

        // The web sprite is shown again only when balance data is read; without it, the web stays
        // hidden from the death animation.
        _stagePatternObjectEnemyElevatorSpider1Web.SetSpriteActive(true);
      }

      // Cleared so Idle runs its entry hook on this restart. Idle also restores the sprite alpha
      // that Dead faded to 0, then waits EnemyInitWaitTime before going Down.
      _isAlreadyWorking = false;

      // 시작 위치 복구
      ThisTransform.position = _baseTransformPosition;

      // The web's reset is called only after the enemy is back at its start position.
      _stagePatternObjectEnemyElevatorSpider1Web.SetObjectInitDimensions();

      // 시작 스테이트를 지정
      _stateMachine = StateMachine.Idle;

      // 스테이트 시작
      StartCoroutine(_stateMachine.ToString());
    }
  }
//------------------------------------------------------------------------------
  public override void ResetPatternObject(float settingValue)
  {
    base.ResetPatternObject(settingValue);

    EnemyType = 3001;
    // Five setting values per level: a setting of 7 gives (int)(6 / 5) + 1 = 2.
    EnemyLevel = (int)((settingValue - 1) / 5) + 1;

    // 게임밸런스 데이터 읽어오기
    if (Managers.GameBalanceData != null && EnemyType != 0 && EnemyLevel != 0){
      GameBalanceDataManager.EnemyElevatorData EnemyElevatorData = Managers.GameBalanceData.GetEnemyElevatorData(EnemyType, EnemyLevel);

      ObjectHealth = EnemyElevatorData.ObjectHealth;
      ObjectAttackDamage = EnemyElevatorData.ObjectAttackDamage;

      // A reset restores the full revive count from the table.
      ReviveCount = EnemyElevatorData.ReviveCount;

      ObjectScore = EnemyElevatorData.ObjectScore;
    }

    // Speed and the three wait times come from inspector fields, not the balance table, and are
    // copied into the properties the state coroutines read. _initWaitTime sets the first pause,
    // _downWaitTime the pause at the bottom and _waitTime the pause at the top.
    EnemyMoveSpeed = _moveSpeed;

    EnemyWaitTime = _waitTime;

    EnemyInitWaitTime = _initWaitTime;

    EnemyDownWaitTime = _downWaitTime;

    SetObjectInit(settingValue);

    IsRevive = false;

    // The web is shown on every reset because the death animation hides it.
    _stagePatternObjectEnemyElevatorSpider1Web.SetSpriteActive(true);

    _isAlreadyWorking = false;

    // 시작 스테이트를 지정
    _stateMachine = StateMachine.Idle;

    // 스테이트 시작
    StartCoroutine(_stateMachine.ToString());
  }
//------------------------------------------------------------------------------
  protected override void SetObjectFirst()
  {
    base.SetObjectFirst();

    // Hands this enemy to the web once, on the first visible call.
    _stagePatternObjectEnemyElevatorSpider1Web.InitializeObject(this);
  }
//------------------------------------------------------------------------------
  protected override void SetObjectIdleAnimation()
  {
    base.SetObjectIdleAnimation();

    // idle 모션 오브젝트타입_idle
    string clipName = _enemyObjectType.ToString() + "_idle";
    // Idle, Wait, DownWait and Down all use the same idle clip, and the IsPlaying guard keeps it
    // running across those states; only Up switches to the move clip.
    if (!_thisTk2dSpriteAnimator.IsPlaying(clipName)){
      _thisTk2dSpriteAnimator.Play(clipName);
      // Callbacks from an earlier clip are dropped so none of them fires for this one.
      _thisTk2dSpriteAnimator.AnimationCompleted = null;
      _thisTk2dSpriteAnimator.AnimationEventTriggered = null;
    }
  }
//------------------------------------------------------------------------------
  protected override void SetObjectIdle()
  {
    base.SetObjectIdle();




  }
//------------------------------------------------------------------------------
  protected override void SetObjectWaitAnimation()
  {
    base.SetObjectWaitAnimation();

    // idle 모션 오브젝트타입_idle
    string clipName = _enemyObjectType.ToString() + "_idle";
    if (!_thisTk2dSpriteAnimator.IsPlaying(clipName)){
      _thisTk2dSpriteAnimator.Play(clipName);
      _thisTk2dSpriteAnimator.AnimationCompleted = null;
      _thisTk2dSpriteAnimator.AnimationEventTriggered = null;
    }
  }
//------------------------------------------------------------------------------
  protected override void SetObjectWait()
  {
    base.SetObjectWait();


  }
//------------------------------------------------------------------------------
  protected override void SetObjectDownWaitAnimation()
  {
    base.SetObjectDownWaitAnimation();

    // idle 모션 오브젝트타입_idle
    string clipName = _enemyObjectType.ToString() + "_idle";
    if (!_thisTk2dSpriteAnimator.IsPlaying(clipName)){
      _thisTk2dSpriteAnimator.Play(clipName);
      _thisTk2dSpriteAnimator.AnimationCompleted = null;
      _thisTk2dSpriteAnimator.AnimationEventTriggered = null;
    }
  }
//------------------------------------------------------------------------------
  protected override void SetObjectDownWait()
  {
    base.SetObjectDownWait();


  }
//------------------------------------------------------------------------------
  protected override void SetObjectUpAnimation()
  {
    base.SetObjectUpAnimation();

    // move 모션 오브젝트타입_move
    string clipName = _enemyObjectType.ToString() + "_move";
    // Climbing back up is the only phase that plays the move clip.
    if (!_thisTk2dSpriteAnimator.IsPlaying(clipName)){
      _thisTk2dSpriteAnimator.Play(clipName);
      _thisTk2dSpriteAnimator.AnimationCompleted = null;
      _thisTk2dSpriteAnimator.AnimationEventTriggered = null;
    }
  }
//------------------------------------------------------------------------------
  protected override void SetObjectUp()
  {
    base.SetObjectUp();




  }
//------------------------------------------------------------------------------
  protected override void SetObjectDownAnimation()
  {
    base.SetObjectDownAnimation();

    // idle 모션 오브젝트타입_idle
    string clipName = _enemyObjectType.ToString() + "_idle";
    if (!_thisTk2dSpriteAnimator.IsPlaying(clipName)){
      _thisTk2dSpriteAnimator.Play(clipName);
      _thisTk2dSpriteAnimator.AnimationCompleted = null;
      _thisTk2dSpriteAnimator.AnimationEventTriggered = null;
    }
  }
//------------------------------------------------------------------------------
  protected override void SetObjectDown()
  {
    base.SetObjectDown();




  }
//------------------------------------------------------------------------------
  protected void ClashAnimationCompleted(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip)
  {
    _isClashAction = false;
  }
//------------------------------------------------------------------------------
  protected override void SetObjectClashAnimation()
  {
    // No clash clip is played and the clash flag is not set, so the base Clash state moves on to
    // Up at its first check.
    base.SetObjectClashAnimation();





  }
//------------------------------------------------------------------------------
  protected override void SetObjectClash()
  {
    base.SetObjectClash();


  }
//------------------------------------------------------------------------------
  protected override void SetObjectDeadAnimation()
  {
    base.SetObjectDeadAnimation();

    // dead 모션 스파이더_dead
    string clipName = _enemyObjectType.ToString() + "_dead";
    if (!_thisTk2dSpriteAnimator.IsPlaying(clipName)){
      _thisTk2dSpriteAnimator.Play(clipName);
      _thisTk2dSpriteAnimator.AnimationCompleted = null;
      _thisTk2dSpriteAnimator.AnimationEventTriggered = null;
    }

    // The web is hidden as soon as the dead clip is chosen; reset and revive show it again.
    _stagePatternObjectEnemyElevatorSpider1Web.SetSpriteActive(false);
  }
//------------------------------------------------------------------------------
  protected override void SetObjectDead()
  {
    // The base death step reports the kill, shows the score and rolls the drop using type 3001
    // data at the current level.
    base.SetObjectDead();

  }
//------------------------------------------------------------------------------
  protected override void SetObjectGone()
  {
    base.SetObjectGone();







  }
}
