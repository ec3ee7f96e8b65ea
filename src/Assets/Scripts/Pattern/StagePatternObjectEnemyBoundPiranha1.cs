/*
 * Sets up one bounding enemy kind, fixed to enemy type 2001, by reading its health, damage, wait
 * times, jump speeds, revive count and score from the game balance table at a level derived from
 * the stage setting value. Inspector jump speeds replace the table values when they are positive.
 * A reset loads every stat and starts Idle, and the idle step hands over to Wait at once. A revive
 * acts only from Gone with revives left: it reloads the stats, returns the enemy to its start
 * position and starts Wait. The remaining overrides pick sprite clips by adding a suffix to the
 * enemy object type name, and the clash clip holds a flag that clears when the clip completes.
 */
using UnityEngine;

public class StagePatternObjectEnemyBoundPiranha1 : StagePatternObjectEnemyBound
{
  /// <summary>
  /// Inspector override for the minimum jump speed. Zero or a negative value means the balance
  /// table value is used instead, and the maximum below works the same way.
  /// </summary>
  public float _inputMinJumpSpeed;
  public float _inputMaxJumpSpeed;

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
  public override void OnPatternObjectRevive()
  {
    // The rest runs only for an enemy that has finished its death sequence and still has revives.
    // Each revive spends one, so a count of 2 allows two comebacks.
    base.OnPatternObjectRevive();

    if (_stateMachine == StateMachine.Gone && ReviveCount > 0){
      ReviveCount--;

      SetActivePatternObject(true);

      IsRevive = true;

      // 게임밸런스 데이터 읽어오기
      if (Managers.GameBalanceData != null && EnemyType != 0 && EnemyLevel != 0){
        GameBalanceDataManager.EnemyBoundData EnemyBoundData = Managers.GameBalanceData.GetEnemyBoundData(EnemyType, EnemyLevel);

        ObjectHealth = EnemyBoundData.ObjectHealth;
        ObjectAttackDamage = EnemyBoundData.ObjectAttackDamage;

        MinWaitTime = EnemyBoundData.MinWaitTime;
        MaxWaitTime = EnemyBoundData.MaxWaitTime;

        // A positive inspector value wins, so 4.5 replaces the table value; 0 or less falls back
        // to the table.
        if (_inputMinJumpSpeed <= 0){
          MinJumpSpeed = EnemyBoundData.MinJumpSpeed;
        }
        else {
          MinJumpSpeed = _inputMinJumpSpeed;
        }
        if (_inputMaxJumpSpeed <= 0){
          MaxJumpSpeed = EnemyBoundData.MaxJumpSpeed;
        }
        else {
          MaxJumpSpeed = _inputMaxJumpSpeed;
        }

        ObjectScore = EnemyBoundData.ObjectScore;

        // The gauge is reset with current and maximum both set to the reloaded health, so it shows
        // full.
        _healthGaugeObject.InitHealthGaugeObject(ObjectHealth, ObjectHealth);
      }

      // Cleared so the Wait state's entry step runs again on this fresh start.
      _isAlreadyWorking = false;

      // 시작 위치 복구
      ThisTransform.position = _baseTransformPosition;

      // 시작 스테이트를 지정
      _stateMachine = StateMachine.Wait;

      // 스테이트 시작
      StartCoroutine(_stateMachine.ToString());
    }
  }
//------------------------------------------------------------------------------
//------------------------------------------------------------------------------
// void method
//------------------------------------------------------------------------------
//------------------------------------------------------------------------------

//==============================================================================
//------------------------------------------------------------------------------
  public override void ResetPatternObject(float settingValue)
  {
    base.ResetPatternObject(settingValue);

    EnemyType = 2001;
    // Every five setting values share a level: 1 to 5 give 1 and 6 to 10 give 2. The cast
    // truncates toward zero, so 0 still gives 1, while -5 gives (int)(-1.2) + 1 = 0 and the
    // balance read below is skipped.
    EnemyLevel = (int)((settingValue - 1) / 5) + 1;

    // 게임밸런스 데이터 읽어오기
    if (Managers.GameBalanceData != null && EnemyType != 0 && EnemyLevel != 0){
      // The same load as the revive path plus ReviveCount, which only a reset reads.
      GameBalanceDataManager.EnemyBoundData EnemyBoundData = Managers.GameBalanceData.GetEnemyBoundData(EnemyType, EnemyLevel);

      ObjectHealth = EnemyBoundData.ObjectHealth;
      ObjectAttackDamage = EnemyBoundData.ObjectAttackDamage;

      MinWaitTime = EnemyBoundData.MinWaitTime;
      MaxWaitTime = EnemyBoundData.MaxWaitTime;

      if (_inputMinJumpSpeed <= 0){
        MinJumpSpeed = EnemyBoundData.MinJumpSpeed;
      }
      else {
        MinJumpSpeed = _inputMinJumpSpeed;
      }
      if (_inputMaxJumpSpeed <= 0){
        MaxJumpSpeed = EnemyBoundData.MaxJumpSpeed;
      }
      else {
        MaxJumpSpeed = _inputMaxJumpSpeed;
      }
      // Loading the revive count here restores any revives spent since the last reset.
      ReviveCount = EnemyBoundData.ReviveCount;

      ObjectScore = EnemyBoundData.ObjectScore;
    }

    // SetObjectInit receives the raw setting value after the stats are loaded.
    SetObjectInit(settingValue);

    IsRevive = false;

    _isAlreadyWorking = false;

    // 시작 스테이트를 지정
    _stateMachine = StateMachine.Idle;

    // 스테이트 시작
    StartCoroutine(_stateMachine.ToString());
  }
//------------------------------------------------------------------------------
  protected override void SetObjectIdleAnimation()
  {
    base.SetObjectIdleAnimation();

    // idle 모션 오브젝트타입_move2
    string clipName = _enemyObjectType.ToString() + "_move2";
    // The IsPlaying guard stops a running clip from restarting each time a state is entered. Idle
    // and Wait share this clip, so the Idle to Wait switch plays on without a restart.
    if (!_thisTk2dSpriteAnimator.IsPlaying(clipName)){
      _thisTk2dSpriteAnimator.Play(clipName);
      // Callbacks are cleared so a handler left by an earlier clip, such as the clash completion,
      // does not fire for this one.
      _thisTk2dSpriteAnimator.AnimationCompleted = null;
      _thisTk2dSpriteAnimator.AnimationEventTriggered = null;
    }
  }
//------------------------------------------------------------------------------
  protected override void SetObjectIdle()
  {
    base.SetObjectIdle();

    // Switches straight to Wait after the base idle step, so a reset ends up in the waiting state.
    _stateMachine = StateMachine.Wait;
  }
//------------------------------------------------------------------------------
  protected override void SetObjectWaitAnimation()
  {
    base.SetObjectWaitAnimation();

    string clipName = _enemyObjectType.ToString() + "_move2";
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
  protected override void SetObjectJumpAnimation()
  {
    base.SetObjectJumpAnimation();
  }
//------------------------------------------------------------------------------
  protected override void SetObjectJump()
  {
    base.SetObjectJump();




  }
//------------------------------------------------------------------------------
  protected override void SetObjectDownAnimation()
  {
    base.SetObjectDownAnimation();
  }
//------------------------------------------------------------------------------
  protected override void SetObjectDown()
  {
    base.SetObjectDown();
  }
//------------------------------------------------------------------------------
  protected void ClashAnimationCompleted(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip)
  {
    // Clearing the flag tells the clash state that the attack clip has ended.
    _isClashAction = false;
  }
//------------------------------------------------------------------------------
  protected override void SetObjectClashAnimation()
  {
    base.SetObjectClashAnimation();

    string clipName = _enemyObjectType.ToString() + "_attack1";
    if (!_thisTk2dSpriteAnimator.IsPlaying(clipName)){
      _thisTk2dSpriteAnimator.Play(clipName);
      // The completion callback is attached only when the clip starts here, and _isClashAction
      // stays true until ClashAnimationCompleted runs.
      _thisTk2dSpriteAnimator.AnimationCompleted = ClashAnimationCompleted;
      _thisTk2dSpriteAnimator.AnimationEventTriggered = null;

      _isClashAction = true;
    }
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

    string clipName = _enemyObjectType.ToString() + "_dead1";
    // The dead clip starts with both callbacks cleared, so nothing is signalled when it ends.
    if (!_thisTk2dSpriteAnimator.IsPlaying(clipName)){
      _thisTk2dSpriteAnimator.Play(clipName);
      _thisTk2dSpriteAnimator.AnimationCompleted = null;
      _thisTk2dSpriteAnimator.AnimationEventTriggered = null;
    }
  }
//------------------------------------------------------------------------------
  protected override void SetObjectDead()
  {
    base.SetObjectDead();
  }
//------------------------------------------------------------------------------
  protected override void SetObjectGone()
  {
    base.SetObjectGone();
  }
}
