/*
 * Runs a ghost monkey that rotates around rather than walking a line, and turns to face the
 * character when it passes within 2.5 units horizontally. Reset and revive work as for the walking
 * monkey, with its own enemy type and IsRotateAroundMove set to true. Each state's animation
 * override plays a clip named from _enemyObjectType plus a suffix. SetObjectIdle switches straight
 * to Run, and FrameUpdate does its facing work only in Run.
 */
using UnityEngine;

public class StagePatternObjectEnemyGhostMonkey2 : StagePatternObjectEnemyGhost
{
    #region StagePatternObjectGhostMonkey2 - Enum

    // Nothing To Declare

    #endregion

    #region StagePatternObjectGhostMonkey2 - Variables

    public float _inputDestinationPositionMultiple = 0;
    /// <summary>
    /// Copied into AnglePerSecond in Awake, and read only there; at the default 0 the inspector
    /// supplies no rotation rate.
    /// </summary>
    public float _inputAnglePerSecond = 0;

    #endregion

    #region StagePatternObjectGhostMonkey2 - Custom Functions

    #region Default Override

    protected override void Awake()
    {
        base.Awake();

        // Runs after base.Awake, so these inspector values are the last ones written to the base
        // properties during Awake.
        this.DestinationPositionMultiple = this._inputDestinationPositionMultiple;
        this.AnglePerSecond = this._inputAnglePerSecond;
    }

    public override void FrameUpdate(float deltaTime, Vector3 characterPosition)
    {
        base.FrameUpdate(deltaTime, characterPosition);

        // Facing is adjusted only while running, and only after the base frame update has run for
        // this frame.
        if ((this._stateMachine == StateMachine.Run))
        {
            // The window is 2.5 units on each side. With the monkey at x 10, a character anywhere
            // from 7.5 to 12.5 counts.
            if ((characterPosition.x >= this.ThisTransform.position.x - 2.5f) && (characterPosition.x <= this.ThisTransform.position.x + 2.5f))
            {
                // Only the facing and the sprite flip change here; EnemyMoveSpeed is left as it
                // was. A character at exactly the same x falls to the else branch and the monkey
                // faces left.
                if (this.ThisTransform.position.x < characterPosition.x)
                {
                    if (this.EnemyDirection == EnemyDirectionType.Left)
                    {
                        this.EnemyDirection = EnemyDirectionType.Right;
                        this._thisSprite.FlipX = false;
                    }
                }
                else
                {
                    if (this.EnemyDirection == EnemyDirectionType.Right)
                    {
                        this.EnemyDirection = EnemyDirectionType.Left;
                        this._thisSprite.FlipX = true;
                    }
                }
            }
        }
    }

    public override void OnPatternObjectRevive()
    {
        base.OnPatternObjectRevive();

        // Acts only when the monkey is Gone and has revives left; each revive spends one and
        // raises the level by one.
        if ((this._stateMachine == StateMachine.Gone) && (this.ReviveCount > 0))
        {
            --this.ReviveCount;

            this.SetActivePatternObject(true);

            this.IsRevive = true;

            ++this.EnemyLevel;

            if ((Managers.GameBalanceData != null) && (this.EnemyType != 0) && (this.EnemyLevel != 0))
            {
                GameBalanceDataManager.EnemyGhostData enemyGhostData = Managers.GameBalanceData.GetEnemyGhostData(this.EnemyType, this.EnemyLevel);
                this.ObjectHealth = enemyGhostData.ObjectHealth;
                this.ObjectAttackDamage = enemyGhostData.ObjectAttackDamage;
                this.ObjectMoveSpeed = enemyGhostData.ObjectMoveSpeed;
                this.ObjectScore = enemyGhostData.ObjectScore;

                // The health gauge is reset to full at the new level's health, and only when the
                // stats were actually reloaded.
                this._healthGaugeObject.InitHealthGaugeObject(this.ObjectHealth, this.ObjectHealth);
            }

            this._isAlreadyWorking = false;

            this.ThisTransform.position = this._baseTransformPosition;

            this._stateMachine = StateMachine.Idle;

            StartCoroutine(this._stateMachine.ToString());
        }
    }

    public override void ResetPatternObject(float settingValue)
    {
        base.ResetPatternObject(settingValue);

        // Setting this to true marks Monkey2 as a rotating mover, unlike Monkey1.
        this.IsRotateAroundMove = true;

        this.EnemyType = 5002;
        // Same level formula as Monkey1: settingValue 6 gives (int)(5 / 5) + 1 = 2.
        this.EnemyLevel = (int)((settingValue - 1.0f) / 5.0f) + 1;

        if ((Managers.GameBalanceData != null) && (this.EnemyType != 0) && (this.EnemyLevel != 0))
        {
            GameBalanceDataManager.EnemyGhostData enemyGhostData = Managers.GameBalanceData.GetEnemyGhostData(this.EnemyType, this.EnemyLevel);
            this.ObjectHealth = enemyGhostData.ObjectHealth;
            this.ObjectAttackDamage = enemyGhostData.ObjectAttackDamage;
            this.ObjectMoveSpeed = enemyGhostData.ObjectMoveSpeed;
            this.ReviveCount = enemyGhostData.ReviveCount;
            this.ObjectScore = enemyGhostData.ObjectScore;
        }

        this.SetObjectInit(settingValue);
        
        this.IsRevive = false;

        this._isAlreadyWorking = false;

        this._stateMachine = StateMachine.Idle;

        // The coroutine is started by the Idle state's name, and SetObjectIdle then moves the
        // state on to Run.
        StartCoroutine(this._stateMachine.ToString());
    }

    #endregion

    #region Idle State

    protected override void SetObjectIdleAnimation()
    {
        base.SetObjectIdleAnimation();

        string currentAnimationName = this._enemyObjectType.ToString() + "_idle";

        if (this._thisTk2dSpriteAnimator.IsPlaying(currentAnimationName) == false)
        {
            this._thisTk2dSpriteAnimator.Play(currentAnimationName);

            this._thisTk2dSpriteAnimator.AnimationCompleted = null;
            this._thisTk2dSpriteAnimator.AnimationEventTriggered = null;
        }
    }

    protected override void SetObjectIdle()
    {
        base.SetObjectIdle();

        // Overrides the base choice of state, so Idle hands over to Run at once and FrameUpdate's
        // facing logic takes effect.
        this._stateMachine = StateMachine.Run;
    }

    #endregion

    #region Run State

    protected override void SetObjectRunAnimation()
    {
        base.SetObjectRunAnimation();

        string currentAnimationName = this._enemyObjectType.ToString() + "_move";

        if (this._thisTk2dSpriteAnimator.IsPlaying(currentAnimationName) == false)
        {
            this._thisTk2dSpriteAnimator.Play(currentAnimationName);

            this._thisTk2dSpriteAnimator.AnimationCompleted = null;
            this._thisTk2dSpriteAnimator.AnimationEventTriggered = null;
        }
    }

    protected override void SetObjectRun()
    {
        base.SetObjectRun();
    }

    #endregion

    #region Crash1 State

    protected override void SetObjectCrash1Animation()
    {
        base.SetObjectCrash1Animation();

        string currentAnimationName = this._enemyObjectType.ToString() + "_crash";

        if (this._thisTk2dSpriteAnimator.IsPlaying(currentAnimationName) == false)
        {
            this._thisTk2dSpriteAnimator.Play(currentAnimationName);

            this._thisTk2dSpriteAnimator.AnimationCompleted = null;
            this._thisTk2dSpriteAnimator.AnimationEventTriggered = null;
        }
    }

    protected override void SetObjectCrash1()
    {
        base.SetObjectCrash1();
    }

    #endregion

    #region Crash2 State

    protected override void SetObjectCrash2Animation()
    {
        base.SetObjectCrash2Animation();

        string currentAnimationName = this._enemyObjectType.ToString() + "_crash";

        if (this._thisTk2dSpriteAnimator.IsPlaying(currentAnimationName) == false)
        {
            this._thisTk2dSpriteAnimator.Play(currentAnimationName);

            this._thisTk2dSpriteAnimator.AnimationCompleted = null;
            this._thisTk2dSpriteAnimator.AnimationEventTriggered = null;
        }
    }

    protected override void SetObjectCrash2()
    {
        base.SetObjectCrash2();
    }

    #endregion

    #region Dead State

    protected override void SetObjectDeadAnimation()
    {
        base.SetObjectDeadAnimation();

        // Dead plays the idle clip rather than a separate death clip.
        string currentAnimationName = this._enemyObjectType.ToString() + "_idle";

        if (this._thisTk2dSpriteAnimator.IsPlaying(currentAnimationName) == false)
        {
            this._thisTk2dSpriteAnimator.Play(currentAnimationName);

            this._thisTk2dSpriteAnimator.AnimationCompleted = null;
            this._thisTk2dSpriteAnimator.AnimationEventTriggered = null;
        }
    }

    protected override void SetObjectDead()
    {
        base.SetObjectDead();
    }

    #endregion

    #region Gone State

    protected override void SetObjectGone()
    {
        base.SetObjectGone();
    }

    #endregion

    #endregion
}
