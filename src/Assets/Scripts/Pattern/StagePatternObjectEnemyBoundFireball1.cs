/*
 * Sets up the base enemy as the Fireball1 kind. ResetPatternObject loads balance data for enemy
 * type 2002, at a level derived from the setting value, and starts the state machine in Idle.
 * OnPatternObjectRevive brings a Gone object back one level higher while revives remain. The hooks
 * choose tk2d clips named from _enemyObjectType and move Idle straight on to Wait, and the clash
 * clip's completion callback is what releases the base Clash state to Down.
 */
using UnityEngine;

public class StagePatternObjectEnemyBoundFireball1 : StagePatternObjectEnemyBound
{
    // (Test) - Inspector Input
    public float _inputMinJumpSpeed;
    /// <summary>
    /// These inspector values replace the balance-data min and max jump speeds when above 0; at 0
    /// or below, the data value is kept. Each one is checked on its own.
    /// </summary>
    public float _inputMaxJumpSpeed;

    // Overrides
    #region UnityCallback
    protected override void Awake()
    {
        base.Awake();
    }

    public override void OnPatternObjectRevive()
    {
        base.OnPatternObjectRevive();

        // Revives only a finished object that has revives left. Each revive uses one, raises the
        // level by 1 and reloads health, damage, timings, jump speeds and score for the new level,
        // but keeps the remaining revive count instead of reloading it.
        if (_stateMachine == StateMachine.Gone &&
            ReviveCount > 0)
        {
            ReviveCount -= 1;

            SetActivePatternObject(true);
            _isRevive = true;

            EnemyLevel += 1;
            // GameBalanceDataManager
            if (Managers.GameBalanceData != null)
            {
                if (EnemyType != 0 &&
                    EnemyLevel != 0)
                {
                    GameBalanceDataManager.EnemyBoundData enemyBoundData =
                        Managers.GameBalanceData.GetEnemyBoundData(EnemyType, EnemyLevel);

                    ObjectHealth = enemyBoundData.ObjectHealth;
                    ObjectAttackDamage = enemyBoundData.ObjectAttackDamage;
                    MinWaitTime = enemyBoundData.MinWaitTime;
                    MaxWaitTime = enemyBoundData.MaxWaitTime;

                    if (_inputMinJumpSpeed <= 0.0f)
                    {
                        MinJumpSpeed = enemyBoundData.MinJumpSpeed;
                    }
                    else
                    {
                        MinJumpSpeed = _inputMinJumpSpeed;
                    }

                    if (_inputMaxJumpSpeed <= 0.0f)
                    {
                        MaxJumpSpeed = enemyBoundData.MaxJumpSpeed;
                    }
                    else
                    {
                        MaxJumpSpeed = _inputMaxJumpSpeed;
                    }

                    ObjectScore = enemyBoundData.ObjectScore;

                    // The gauge restarts full at the new level's health.
                    _healthGaugeObject.InitHealthGaugeObject(ObjectHealth, ObjectHealth);
                }
            }

            // Clearing _isAlreadyWorking lets Wait run its setup; the object restarts from the
            // rest position in Wait and skips Idle.
            _isAlreadyWorking = false;
            ThisTransform.position = _baseTransformPosition;
            _stateMachine = StateMachine.Wait;

            StartCoroutine(_stateMachine.ToString());
        }
    }

    public override void ResetPatternObject(float settingValue)
    {
        base.ResetPatternObject(settingValue);

        EnemyType = 2002;
        // The level goes up every 5 setting units: values above -4 and below 6 give level 1, 6 up
        // to just under 11 give 2, and 11 gives 3. The cast truncates toward zero, so exactly -4
        // gives 0, which skips the balance lookup.
        EnemyLevel = (int)((settingValue - 1.0f) / 5.0f) + 1;
        // GameBalanceDataManager
        if (Managers.GameBalanceData != null)
        {
            if (EnemyType != 0 &&
                EnemyLevel != 0)
            {
                GameBalanceDataManager.EnemyBoundData enemyBoundData =
                    Managers.GameBalanceData.GetEnemyBoundData(EnemyType, EnemyLevel);

                ObjectHealth = enemyBoundData.ObjectHealth;
                ObjectAttackDamage = enemyBoundData.ObjectAttackDamage;
                MinWaitTime = enemyBoundData.MinWaitTime;
                MaxWaitTime = enemyBoundData.MaxWaitTime;

                if (_inputMinJumpSpeed <= 0.0f)
                {
                    MinJumpSpeed = enemyBoundData.MinJumpSpeed;
                }
                else
                {
                    MinJumpSpeed = _inputMinJumpSpeed;
                }

                if (_inputMaxJumpSpeed <= 0.0f)
                {
                    MaxJumpSpeed = enemyBoundData.MaxJumpSpeed;
                }
                else
                {
                    MaxJumpSpeed = _inputMaxJumpSpeed;
                }

                // Unlike a revive, a reset reloads the revive count from the data.
                ReviveCount = enemyBoundData.ReviveCount;

                ObjectScore = enemyBoundData.ObjectScore;
            }
        }

        // Draws the wait time and jump speed from the ranges just loaded, so it must follow the
        // data load.
        SetObjectInit(settingValue);
        _isRevive = false;

        _isAlreadyWorking = false;
        // Starting in Idle with _isAlreadyWorking cleared makes Idle run SetObjectIdle, which
        // moves straight on to Wait.
        _stateMachine = StateMachine.Idle;

        StartCoroutine(_stateMachine.ToString());
    }
    #endregion

    #region SelfDefineFunction
    #region StateMessageFunction
    protected override void SetObjectIdleAnimation()
    {
        base.SetObjectIdleAnimation();

        // Clip names are the enum name plus a suffix, such as Fireball1_idle. A clip is replayed
        // only if it is not already playing, and both callbacks are then cleared so the clash
        // completion handler does not stay attached.
        string animationName = _enemyObjectType.ToString() + "_idle";
        if (_thisTk2dSpriteAnimator.IsPlaying(animationName) == false)
        {
            _thisTk2dSpriteAnimator.Play(animationName);

            _thisTk2dSpriteAnimator.AnimationCompleted = null;
            _thisTk2dSpriteAnimator.AnimationEventTriggered = null;
        }
    }

    protected override void SetObjectIdle()
    {
        base.SetObjectIdle();

        // Idle is a pass-through: this requests Wait, so Idle's loop exits at its first check.
        _stateMachine = StateMachine.Wait;
    }

    protected override void SetObjectWaitAnimation()
    {
        base.SetObjectWaitAnimation();

        string animationName = _enemyObjectType.ToString() + "_idle";
        if (_thisTk2dSpriteAnimator.IsPlaying(animationName) == false)
        {
            _thisTk2dSpriteAnimator.Play(animationName);

            _thisTk2dSpriteAnimator.AnimationCompleted = null;
            _thisTk2dSpriteAnimator.AnimationEventTriggered = null;
        }
    }

    protected override void SetObjectWait()
    {
        base.SetObjectWait();
    }


    protected override void SetObjectJumpAnimation()
    {
        base.SetObjectJumpAnimation();

        // Jump and Down both play move1, so the clip restarts only when another clip, such as the
        // clash clip, has replaced it.
        string animationName = _enemyObjectType.ToString() + "_move1";
        if (_thisTk2dSpriteAnimator.IsPlaying(animationName) == false)
        {
            _thisTk2dSpriteAnimator.Play(animationName);

            _thisTk2dSpriteAnimator.AnimationCompleted = null;
            _thisTk2dSpriteAnimator.AnimationEventTriggered = null;
        }
    }

    protected override void SetObjectJump()
    {
        base.SetObjectJump();
    }

    protected override void SetObjectDownAnimation()
    {
        base.SetObjectDownAnimation();

        string animationName = _enemyObjectType.ToString() + "_move1";
        if (_thisTk2dSpriteAnimator.IsPlaying(animationName) == false)
        {
            _thisTk2dSpriteAnimator.Play(animationName);

            _thisTk2dSpriteAnimator.AnimationCompleted = null;
            _thisTk2dSpriteAnimator.AnimationEventTriggered = null;
        }
    }

    protected override void SetObjectDown()
    {
        base.SetObjectDown();
    }

    /// <summary>
    /// tk2d completion callback for the attack1 clip; clearing the flag lets the base Clash state
    /// move on to Down.
    /// </summary>
    protected void ClashAnimationCompleted(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip)
    {
        _isClashAction = false;
    }

    protected override void SetObjectClashAnimation()
    {
        base.SetObjectClashAnimation();

        string animationName = _enemyObjectType.ToString() + "_attack1";
        if (_thisTk2dSpriteAnimator.IsPlaying(animationName) == false)
        {
            _thisTk2dSpriteAnimator.Play(animationName);

            // Attaching the callback and raising _isClashAction together hold Clash until the clip
            // ends.
            _thisTk2dSpriteAnimator.AnimationCompleted = ClashAnimationCompleted;
            _thisTk2dSpriteAnimator.AnimationEventTriggered = null;

            _isClashAction = true;
        }
    }

    protected override void SetObjectClash()
    {
        base.SetObjectClash();
    }

    protected override void SetObjectDeadAnimation()
    {
        base.SetObjectDeadAnimation();

        // dead1 plays without a callback; the base Dead state ends by falling to the rest height,
        // not when the clip completes.
        string animationName = _enemyObjectType.ToString() + "_dead1";
        if (_thisTk2dSpriteAnimator.IsPlaying(animationName) == false)
        {
            _thisTk2dSpriteAnimator.Play(animationName);

            _thisTk2dSpriteAnimator.AnimationCompleted = null;
            _thisTk2dSpriteAnimator.AnimationEventTriggered = null;
        }
    }

    protected override void SetObjectDead()
    {
        base.SetObjectDead();
    }

    protected override void SetObjectGone()
    {
        base.SetObjectGone();
    }
    #endregion
    #endregion
}
