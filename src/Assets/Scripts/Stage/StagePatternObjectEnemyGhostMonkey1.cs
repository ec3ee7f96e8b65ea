/*
 * Runs a ghost monkey enemy that walks along a line and turns around when a short ray from its
 * front meets ground, walls, gates or a blocking trap. ResetPatternObject loads stats for the
 * current level from the balance data. It then starts the coroutine named after the current state,
 * and SetObjectIdle switches Idle straight to Run. OnPatternObjectRevive brings a Gone monkey back
 * at its base position, one level higher, while revives remain. The animation overrides play clips
 * named from _enemyObjectType plus a suffix. CheckGround runs the front check so the monkey can
 * turn around, and itself always returns false.
 */
using UnityEngine;

public class StagePatternObjectEnemyGhostMonkey1 : StagePatternObjectEnemyGhost
{
    #region StagePatternObjectGhostMonkey1 - Enum

    // Nothing To Declare

    #endregion

    #region StagePatternObjectGhostMonkey1 - Variables

    public float _inputUpDownMoveSpeed = 0.3f;
    /// <summary>
    /// Read only in Awake, where it is copied into DestinationPositionGap; editing it later does
    /// not reach the base property.
    /// </summary>
    public float _inputMaxDestinationPositionGap = 1.0f;

    #endregion

    #region StagePatternObjectGhostMonkey1 - Custom Functions

    #region Default Override

    protected override void Awake()
    {
        base.Awake();

        // These assignments come after base.Awake, so they are the last values set on these
        // properties during Awake.
        this.UpDownMoveSpeed = this._inputUpDownMoveSpeed;
        this.DestinationPositionGap = this._inputMaxDestinationPositionGap;
    }

    public override void OnPatternObjectRevive()
    {
        base.OnPatternObjectRevive();

        // Only a monkey that has reached Gone and still has revives left comes back. With
        // ReviveCount 2 it can return twice; at 0 nothing beyond the base call happens.
        if ((this._stateMachine == StateMachine.Gone) && (this.ReviveCount > 0))
        {
            --this.ReviveCount;

            this.SetActivePatternObject(true);

            this.IsRevive = true;

            // Each revive raises the level by one before the stats lookup, so the monkey returns
            // with the next tier's numbers. ReviveCount is not reloaded here, so the countdown
            // keeps going.
            ++this.EnemyLevel;

            // When no balance data is loaded, or type or level is 0, the lookup is skipped and the
            // monkey keeps the stats it had before dying.
            if ((Managers.GameBalanceData != null) && (this.EnemyType != 0) && (this.EnemyLevel != 0))
            {
                GameBalanceDataManager.EnemyGhostData enemyGhostData = Managers.GameBalanceData.GetEnemyGhostData(this.EnemyType, this.EnemyLevel);
                this.ObjectHealth = enemyGhostData.ObjectHealth;
                this.ObjectAttackDamage = enemyGhostData.ObjectAttackDamage;
                this.ObjectMoveSpeed = enemyGhostData.ObjectMoveSpeed;
                this.ObjectScore = enemyGhostData.ObjectScore;

                // The gauge is rebuilt with current and maximum both set to the new health, so the
                // revived monkey shows full health.
                this._healthGaugeObject.InitHealthGaugeObject(this.ObjectHealth, this.ObjectHealth);
            }

            // Cleared on revive just as in ResetPatternObject, so both paths into Idle leave this
            // flag in the same state.
            this._isAlreadyWorking = false;

            // The monkey reappears at _baseTransformPosition, not where it died.
            this.ThisTransform.position = this._baseTransformPosition;

            this._stateMachine = StateMachine.Idle;

            // StartCoroutine with a string starts the coroutine method whose name equals the enum
            // text, here "Idle", so the state must be set first.
            StartCoroutine(this._stateMachine.ToString());
        }
    }

    public override void ResetPatternObject(float settingValue)
    {
        base.ResetPatternObject(settingValue);

        // Monkey1 moves in a line rather than rotating, and this keeps both clash checks live,
        // since each returns at once when IsRotateAroundMove is true.
        this.IsRotateAroundMove = false;

        this.EnemyType = 5001;
        // Five setting steps per level, truncated toward zero: settingValue 1 to 5.x gives level
        // 1, 6 gives 2, 11 gives 3. A value of 0.5 gives (int)(-0.1) = 0, plus 1, which is level
        // 1.
        this.EnemyLevel = (int)((settingValue - 1.0f) / 5.0f) + 1;

        if ((Managers.GameBalanceData != null) && (this.EnemyType != 0) && (this.EnemyLevel != 0))
        {
            GameBalanceDataManager.EnemyGhostData enemyGhostData = Managers.GameBalanceData.GetEnemyGhostData(this.EnemyType, this.EnemyLevel);
            this.ObjectHealth = enemyGhostData.ObjectHealth;
            this.ObjectAttackDamage = enemyGhostData.ObjectAttackDamage;
            this.ObjectMoveSpeed = enemyGhostData.ObjectMoveSpeed;
            // ReviveCount comes from the table only here on reset. Revives then count it down
            // without refilling it.
            this.ReviveCount = enemyGhostData.ReviveCount;
            this.ObjectScore = enemyGhostData.ObjectScore;
        }

        // Runs after the stats are loaded, with the same settingValue the level was derived from.
        this.SetObjectInit(settingValue);

        this.IsRevive = false;

        this._isAlreadyWorking = false;

        // Every reset starts over in Idle, and the coroutine is started by that state's name, as
        // in the revive path.
        this._stateMachine = StateMachine.Idle;

        StartCoroutine(this._stateMachine.ToString());
    }

    #endregion

    #region Idle State

    protected override void SetObjectIdleAnimation()
    {
        base.SetObjectIdleAnimation();

        // The clip name is the enemy object type's enum text plus "_idle"; a clip with that name
        // must exist for Play to find it.
        string currentAnimationName = this._enemyObjectType.ToString() + "_idle";

        // The clip only starts when it is not already playing, so repeated calls do not restart
        // it.
        if (this._thisTk2dSpriteAnimator.IsPlaying(currentAnimationName) == false)
        {
            this._thisTk2dSpriteAnimator.Play(currentAnimationName);

            // Handlers left by a previous clip are cleared only when a new clip starts; a clip
            // that is already running keeps whatever handlers it had.
            this._thisTk2dSpriteAnimator.AnimationCompleted = null;
            this._thisTk2dSpriteAnimator.AnimationEventTriggered = null;
        }
    }

    protected override void SetObjectIdle()
    {
        base.SetObjectIdle();

        // This replaces whatever state base.SetObjectIdle chose, so the monkey spends no time
        // idling and goes straight to Run.
        this._stateMachine = StateMachine.Run;
    }

    #endregion

    #region Run State

    protected override void SetObjectRunAnimation()
    {
        base.SetObjectRunAnimation();

        // Built the same way as the idle clip name, with the "_move" suffix.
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

        // Crash1 and Crash2 both use the same "_crash" clip.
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

        // Same clip as Crash1; if it is still playing when Crash2 begins, it simply continues.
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

        // Dead reuses the idle clip, so no separate death animation is played from this class.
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

    #region Check Clash Function

    #region Check Ground

    protected override bool CheckGround()
    {
        // The front check is run for its turning side effect and its result is dropped, so this
        // method always returns false.
        bool isCollision = false;

        this.CheckFrontClashObject();

        return isCollision;
    }

    #endregion

    #region Clash Object

    protected override bool CheckFrontClashObject()
    {
        bool isCollision = false;

        // Rotating movers skip the ray entirely and never report a front collision.
        if (this.IsRotateAroundMove == true)
            return isCollision;

        RaycastHit[] hitInfoList;
        // FlipX true means facing left. The ray then starts at x plus SpriteCenter.x and points
        // left; otherwise it starts at x minus SpriteCenter.x and points right. The y is
        // SpriteCenter.y minus half the sprite height, and the ray reaches 0.6 of the sprite
        // width. For a 2-wide sprite the ray reaches 1.2 units.
        if (this._thisSprite.FlipX == true)
        {
            hitInfoList = Physics.RaycastAll(new Vector3(this._thisTransform.position.x + this.SpriteCenter.x, this._thisTransform.position.y + this.SpriteCenter.y - SpriteSize.y * 0.5f, this._thisTransform.position.z), -Vector3.right, SpriteSize.x * 0.6f);
        }
        else
        {
            hitInfoList = Physics.RaycastAll(new Vector3(this._thisTransform.position.x - this.SpriteCenter.x, this._thisTransform.position.y + this.SpriteCenter.y - SpriteSize.y * 0.5f, this._thisTransform.position.z), Vector3.right, SpriteSize.x * 0.6f);
        }


        // The loop stops at the first hit that triggers a turn, so one call reverses direction at
        // most once.
        for (int i = 0; (i < hitInfoList.Length) && (isCollision == false); ++i)
        {
            RaycastHit hitInfo = hitInfoList[i];

            // 감지된 대상의 태그값 GROUND
            if ((hitInfo.collider.CompareTag("GROUND") == true) ||
                (hitInfo.collider.CompareTag("GROUND_MOVE_H") == true) ||
                (hitInfo.collider.CompareTag("GROUND_MOVE_V") == true))
            {
                // Reversing flips direction, sprite and speed sign together. With ObjectMoveSpeed
                // 2, a right-walker becomes Left, FlipX true, EnemyMoveSpeed -2. If the direction
                // is neither Left nor Right, nothing changes, but a collision is still reported.
                if (this.EnemyDirection == EnemyDirectionType.Right)
                {
                    this.EnemyDirection = EnemyDirectionType.Left;
                    this._thisSprite.FlipX = true;
                    this.EnemyMoveSpeed = -this.ObjectMoveSpeed;
                }
                else if (this.EnemyDirection == EnemyDirectionType.Left)
                {
                    this.EnemyDirection = EnemyDirectionType.Right;
                    this._thisSprite.FlipX = false;
                    this.EnemyMoveSpeed = this.ObjectMoveSpeed;
                }

                isCollision = true;
            }

            // 감지된 대상의 태그값 STATIC_OBJECT
            // 감지된 대상의 태그값 DONT_MOVE_TILE
            else if ((hitInfo.collider.CompareTag("STATIC_OBJECT") == true) ||
                (hitInfo.collider.CompareTag("DONT_MOVE_TILE") == true))
            {
                if (this.EnemyDirection == EnemyDirectionType.Right)
                {
                    this.EnemyDirection = EnemyDirectionType.Left;
                    this._thisSprite.FlipX = true;
                    this.EnemyMoveSpeed = -this.ObjectMoveSpeed;
                }
                else if (this.EnemyDirection == EnemyDirectionType.Left)
                {
                    this.EnemyDirection = EnemyDirectionType.Right;
                    this._thisSprite.FlipX = false;
                    this.EnemyMoveSpeed = this.ObjectMoveSpeed;
                }

                isCollision = true;
            }

            // 감지된 대상의 태그값 BROKEN_OBJECT
            // 감지된 대상의 태그값 DAMAGED_OBJECT
            else if (hitInfo.collider.CompareTag("BROKEN_OBJECT") == true)
            {
                // An intact trap always blocks. A broken one blocks only if it is a
                // DropEntranceCave; other broken traps are passed through and the loop goes on to
                // the next hit.
                StagePatternObjectBrokenTrap brokenTrap = hitInfo.collider.GetComponent<StagePatternObjectBrokenTrap>();
                if (brokenTrap.IsBroken == true)
                {
                    if (brokenTrap._brokenTrapType == StagePatternObjectBrokenTrap.BrokenTrapType.DropEntranceCave)
                    {
                        if (this.EnemyDirection == EnemyDirectionType.Right)
                        {
                            this.EnemyDirection = EnemyDirectionType.Left;
                            this._thisSprite.FlipX = true;
                            this.EnemyMoveSpeed = -this.ObjectMoveSpeed;
                        }
                        else if (this.EnemyDirection == EnemyDirectionType.Left)
                        {
                            this.EnemyDirection = EnemyDirectionType.Right;
                            this._thisSprite.FlipX = false;
                            this.EnemyMoveSpeed = this.ObjectMoveSpeed;
                        }

                        isCollision = true;
                    }
                }
                else
                {
                    if (this.EnemyDirection == EnemyDirectionType.Right)
                    {
                        this.EnemyDirection = EnemyDirectionType.Left;
                        this._thisSprite.FlipX = true;
                        this.EnemyMoveSpeed = -this.ObjectMoveSpeed;
                    }
                    else if (this.EnemyDirection == EnemyDirectionType.Left)
                    {
                        this.EnemyDirection = EnemyDirectionType.Right;
                        this._thisSprite.FlipX = false;
                        this.EnemyMoveSpeed = this.ObjectMoveSpeed;
                    }

                    isCollision = true;
                }
            }
            else if (hitInfo.collider.CompareTag("DAMAGED_OBJECT") == true)
            {
                if (this.EnemyDirection == EnemyDirectionType.Right)
                {
                    this.EnemyDirection = EnemyDirectionType.Left;
                    this._thisSprite.FlipX = true;
                    this.EnemyMoveSpeed = -this.ObjectMoveSpeed;
                }
                else if (this.EnemyDirection == EnemyDirectionType.Left)
                {
                    this.EnemyDirection = EnemyDirectionType.Right;
                    this._thisSprite.FlipX = false;
                    this.EnemyMoveSpeed = this.ObjectMoveSpeed;
                }

                isCollision = true;
            }

            // 감지된 대상의 태그값 GATE_OBJECT
            else if (hitInfo.collider.CompareTag("GATE_OBJECT") == true)
            {
                if (this.EnemyDirection == EnemyDirectionType.Right)
                {
                    this.EnemyDirection = EnemyDirectionType.Left;
                    this._thisSprite.FlipX = true;
                    this.EnemyMoveSpeed = -this.ObjectMoveSpeed;
                }
                else if (this.EnemyDirection == EnemyDirectionType.Left)
                {
                    this.EnemyDirection = EnemyDirectionType.Right;
                    this._thisSprite.FlipX = false;
                    this.EnemyMoveSpeed = this.ObjectMoveSpeed;
                }

                isCollision = true;
            }
        }

        return isCollision;
    }

    /// <summary>
    /// This check is shorter and points behind the monkey. It only reports a hit and never changes
    /// direction or speed.
    /// </summary>
    protected override bool CheckBackClashObject()
    {
        bool isCollision = false;

        if (this.IsRotateAroundMove == true)
            return isCollision;

        RaycastHit[] hitInfoList;
        // The ray points the opposite way from the front ray and reaches 0.3 of the sprite width,
        // so a 2-wide sprite probes 0.6 units behind.
        if (this._thisSprite.FlipX == true)
        {
            hitInfoList = Physics.RaycastAll(new Vector3(this._thisTransform.position.x + this.SpriteCenter.x, this._thisTransform.position.y + this.SpriteCenter.y - SpriteSize.y * 0.5f, this._thisTransform.position.z), Vector3.right, SpriteSize.x * 0.3f);
        }
        else
        {
            hitInfoList = Physics.RaycastAll(new Vector3(this._thisTransform.position.x - this.SpriteCenter.x, this._thisTransform.position.y + this.SpriteCenter.y - SpriteSize.y * 0.5f, this._thisTransform.position.z), -Vector3.right, SpriteSize.x * 0.3f);
        }


        // The loop has no early exit, so every hit is examined; the result only says whether any
        // of them matched.
        for (int i = 0; i < hitInfoList.Length; ++i)
        {
            RaycastHit hitInfo = hitInfoList[i];

            // 감지된 대상의 태그값 GROUND
            if ((hitInfo.collider.CompareTag("GROUND") == true) ||
                (hitInfo.collider.CompareTag("GROUND_MOVE_H") == true) ||
                (hitInfo.collider.CompareTag("GROUND_MOVE_V") == true))
            {
                isCollision = true;
            }

            // 감지된 대상의 태그값 STATIC_OBJECT
            // 감지된 대상의 태그값 DONT_MOVE_TILE
            else if ((hitInfo.collider.CompareTag("STATIC_OBJECT") == true) ||
                (hitInfo.collider.CompareTag("DONT_MOVE_TILE") == true))
            {
                isCollision = true;
            }

            // 감지된 대상의 태그값 BROKEN_OBJECT
            // 감지된 대상의 태그값 DAMAGED_OBJECT
            else if (hitInfo.collider.CompareTag("BROKEN_OBJECT") == true)
            {
                // Uses the same rule for traps as the front check: intact traps block, and broken
                // traps block only for DropEntranceCave.
                StagePatternObjectBrokenTrap brokenTrap = hitInfo.collider.GetComponent<StagePatternObjectBrokenTrap>();
                if (brokenTrap.IsBroken == true)
                {
                    if (brokenTrap._brokenTrapType == StagePatternObjectBrokenTrap.BrokenTrapType.DropEntranceCave)
                    {
                        isCollision = true;
                    }
                }
                else
                {
                    isCollision = true;
                }
            }
            else if (hitInfo.collider.CompareTag("DAMAGED_OBJECT") == true)
            {
                isCollision = true;
            }

            // 감지된 대상의 태그값 GATE_OBJECT
            else if (hitInfo.collider.CompareTag("GATE_OBJECT") == true)
            {
                isCollision = true;
            }
        }

        return isCollision;
    }

    #endregion

    #endregion

    #endregion
}
