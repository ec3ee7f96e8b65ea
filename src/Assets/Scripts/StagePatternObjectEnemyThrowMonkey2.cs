/*
 * Drives a patrolling enemy that turns toward the player and throws a coconut projectile when the
 * player comes within range. Its stats come from balance data at a level derived from the stage
 * setting, and it can revive a limited number of times. Each frame, FrameUpdate runs the base
 * update and then may turn the enemy or switch its state machine to Attack1. The Attack1 animation
 * hook calls FireBullet, which plays the attack clip and attaches two animator callbacks: the
 * event callback spawns a pooled projectile of cannon or gun type, and the completion callback
 * moves the state on to AttackDone. CheckGround snaps the enemy onto surfaces found by short
 * downward raycasts, after CheckFrontClashObject has turned it around at walls and blocking
 * objects.
 */
using UnityEngine;

/// <summary>
/// Adds no fields of its own. All shared state (state machine, direction, move speed, sprite flip,
/// stats, animator) is inherited, and the overrides below only read and write those members.
/// </summary>
public class StagePatternObjectEnemyThrowMonkey2 : StagePatternObjectEnemyThrow
{
    /// <summary>
    /// Empty constructor. Per-spawn setup happens in Awake, ResetPatternObject and
    /// OnPatternObjectRevive, not here.
    /// </summary>
    public StagePatternObjectEnemyThrowMonkey2()
    {
    }

    // Awake
    protected override void Awake()
    {
        // Only defers to the base class; this type has nothing extra to initialise on Awake.
        base.Awake();
    }

    // Frame Update
    public override void FrameUpdate(float deltaTime, Vector3 characterPosition)
    {
        // The base update runs first, so any state it sets this frame can be overridden by the
        // range checks below.
        base.FrameUpdate(deltaTime, characterPosition);

        // In sniper mode, a waiting enemy turns to face a player who is inside a box of ±2.5 units
        // horizontally and ±1 unit vertically around it. It only turns; the attack decision is
        // made separately below.
        if(IsSniperMode == true)
        {
            if(_stateMachine == StateMachine.Wait)
            {
                if(characterPosition.x >= ThisTransform.position.x - 2.5f)
                {
                    if(characterPosition.x <= ThisTransform.position.x + 2.5f)
                    {
                        if(characterPosition.y >= ThisTransform.position.y - 1f)
                        {
                            if(characterPosition.y <= ThisTransform.position.y + 1f)
                            {
                                // A player exactly level in x falls into the else branch and makes
                                // the enemy face left. Direction, sprite flip and the sign of
                                // EnemyMoveSpeed are always changed together, so they stay in
                                // step.
                                if(ThisTransform.position.x < characterPosition.x)
                                {
                                    if(EnemyDirection == EnemyDirectionType.Left)
                                    {
                                        // Change Direction
                                        EnemyDirection = EnemyDirectionType.Right;
                                        // FlipX false pairs with facing Right and true with facing
                                        // Left throughout this class. The bullet spawn side and
                                        // the raycast sides all read FlipX to decide which way the
                                        // enemy faces.
                                        _thisSprite.FlipX = false;

                                        // Update MoveSpeed
                                        EnemyMoveSpeed = ObjectMoveSpeed;
                                    }
                                }
                                else
                                {
                                    if(EnemyDirection == EnemyDirectionType.Right)
                                    {
                                        // Change Direction
                                        EnemyDirection = EnemyDirectionType.Left;
                                        _thisSprite.FlipX = true;

                                        // Update MoveSpeed
                                        EnemyMoveSpeed = -ObjectMoveSpeed;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        // No attack is started until _isAttackAble is set. Revive clears it again, so a revived
        // enemy stays passive until that flag is set once more.
        if(_isAttackAble == true)
        {
            // Sniper attack range is ±2 units in x and ±1 in y. It sits inside the ±2.5 turning
            // box, so the enemy usually turns toward the player before the player is close enough
            // to trigger the throw.
            if(IsSniperMode == true)
            {
                // The Right and Left branches test the same box, so facing does not change whether
                // the attack triggers. An enemy whose direction is neither Right nor Left never
                // attacks in sniper mode.
                if(EnemyDirection == EnemyDirectionType.Right)
                {
                    if(characterPosition.x >= ThisTransform.position.x - 2f)
                    {
                        if(characterPosition.x <= ThisTransform.position.x + 2f)
                        {
                            if(characterPosition.y >= ThisTransform.position.y - 1f)
                            {
                                if(characterPosition.y <= ThisTransform.position.y + 1f)
                                {
                                    _stateMachine = StateMachine.Attack1;
                                }
                            }
                        }
                    }
                }
                else if(EnemyDirection == EnemyDirectionType.Left)
                {
                    if(characterPosition.x >= ThisTransform.position.x - 2f)
                    {
                        if(characterPosition.x <= ThisTransform.position.x + 2f)
                        {
                            if(characterPosition.y >= ThisTransform.position.y - 1f)
                            {
                                if(characterPosition.y <= ThisTransform.position.y + 1f)
                                {
                                    _stateMachine = StateMachine.Attack1;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Non-sniper range is narrower in x (±1.5) but reaches further below than above.
                // For example, with the enemy at (10, 5), a player at (11, 3.6) is inside because
                // x lies in 8.5..11.5 and y lies in 3.5..6, so the enemy turns right if needed and
                // attacks.
                if(characterPosition.x >= ThisTransform.position.x - 1.5f)
                {
                    if(characterPosition.x <= ThisTransform.position.x + 1.5f)
                    {
                        if(characterPosition.y >= ThisTransform.position.y - 1.5f)
                        {
                            if(characterPosition.y <= ThisTransform.position.y + 1f)
                            {
                                // Unlike sniper mode, the enemy here turns to face the player and
                                // starts the attack in the same frame. The state is assigned again
                                // every frame the player stays in range.
                                if(ThisTransform.position.x < characterPosition.x)
                                {
                                    if(EnemyDirection == EnemyDirectionType.Right)
                                    {
                                        _stateMachine = StateMachine.Attack1;
                                    }
                                    else if(EnemyDirection == EnemyDirectionType.Left)
                                    {
                                        // Change Direction
                                        EnemyDirection = EnemyDirectionType.Right;
                                        _thisSprite.FlipX = false;
                                        
                                        // Update MoveSpeed
                                        EnemyMoveSpeed = ObjectMoveSpeed;

                                        _stateMachine = StateMachine.Attack1;
                                    }
                                }
                                else
                                {
                                    if(EnemyDirection == EnemyDirectionType.Right)
                                    {
                                        // Change Direction
                                        EnemyDirection = EnemyDirectionType.Left;
                                        _thisSprite.FlipX = true;

                                        // Update MoveSpeed
                                        EnemyMoveSpeed = -ObjectMoveSpeed;

                                        _stateMachine = StateMachine.Attack1;
                                    }
                                    else if(EnemyDirection == EnemyDirectionType.Left)
                                    {
                                        _stateMachine = StateMachine.Attack1;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    // On PatternObject Revive
    public override void OnPatternObjectRevive()
    {
        // Base revive logic runs first. The checks below then restrict this type's own revive to
        // an enemy whose state is Gone and which still has revives left.
        base.OnPatternObjectRevive();

        if(_stateMachine == StateMachine.Gone)
        {
            if(ReviveCount > 0)
            {
                // ReviveCount is taken from balance data only in ResetPatternObject and is not
                // reloaded here. The count left when a reset happens is therefore the total number
                // of revives available until the next reset.
                ReviveCount--;

                SetActivePatternObject(true);
                IsRevive = true;
                // Each revive raises the level by one, so the stats reloaded below are those of
                // the next level. With level 2 and two revives left, for example, the enemy comes
                // back first at level 3 and then at level 4.
                EnemyLevel++;

                // If balance data is missing, the stats, health gauge and attack flag from the
                // previous life are left unchanged, but the enemy is still repositioned and
                // restarted below.
                if((Managers.GameBalanceData != null) && (EnemyType != (int)EnemyObjectType.None) && (EnemyLevel != 0))
                {
                    GameBalanceDataManager.EnemyThrowData gameBalanceData = Managers.GameBalanceData.GetEnemyThrowData(EnemyType, EnemyLevel);
                    ObjectHealth = gameBalanceData.ObjectHealth;
                    ObjectAttackDamage = gameBalanceData.ObjectAttackDamage;
                    ObjectBulletAttackDamage = gameBalanceData.ObjectBulletAttackDamage;
                    ObjectMoveSpeed = gameBalanceData.ObjectMoveSpeed;
                    ObjectScore = gameBalanceData.ObjectScore;

                    // Resets the gauge to full using the newly loaded health as both its current
                    // and maximum value.
                    _healthGaugeObject.InitHealthGaugeObject(ObjectHealth, ObjectHealth);
                    _isAttackAble = false;
                }

                // _isAlreadyWorking is cleared before the state coroutine starts, so the new life
                // begins from a fresh working flag.
                _isAlreadyWorking = false;
                _stateMachine = StateMachine.Down;
                // Moves the enemy back to its stored base position before the Down coroutine
                // starts, so the revive starts from the spawn point rather than where it died.
                ThisTransform.position = _baseTransformPosition;
                // Unity's string-based StartCoroutine starts the method whose name matches the
                // state, here the Down coroutine.
                StartCoroutine(_stateMachine.ToString());
            }
        }
    }

    // Reset PatternObject
    public override void ResetPatternObject(float settingValue)
    {
        base.ResetPatternObject(settingValue);
        
        // Fixed type id that selects this enemy's rows in the balance table; it also has to differ
        // from EnemyObjectType.None for the lookup to run.
        EnemyType = 4002;
        // Level rises by one for every 5 setting steps. Values 1 through 5 give level 1 and 6
        // through 10 give level 2; for example, 10 gives (int)(9/5)+1 = 1+1 = 2. The cast
        // truncates toward zero, so 0 also gives level 1, while -4 gives (int)(-1)+1 = 0, which
        // skips the lookup below.
        EnemyLevel = (int)((settingValue - 1) / 5) + 1;

        if((Managers.GameBalanceData != null) && (EnemyType != (int)EnemyObjectType.None) && (EnemyLevel != 0))
        {
            GameBalanceDataManager.EnemyThrowData gameBalanceData = Managers.GameBalanceData.GetEnemyThrowData(EnemyType, EnemyLevel);
            ObjectHealth = gameBalanceData.ObjectHealth;
            ObjectAttackDamage = gameBalanceData.ObjectAttackDamage;
            ObjectBulletAttackDamage = gameBalanceData.ObjectBulletAttackDamage;
            ObjectMoveSpeed = gameBalanceData.ObjectMoveSpeed;
            // Only the reset loads ReviveCount; revives consume it but never refill it.
            ReviveCount = gameBalanceData.ReviveCount;
            ObjectScore = gameBalanceData.ObjectScore;
        }

        // SetObjectInit runs after the stats are loaded, with the same setting value, so whatever
        // it initialises sees the new level's numbers.
        SetObjectInit(settingValue);
        IsRevive = false;
        _isAlreadyWorking = false;
        // Every reset starts in Idle, and SetObjectIdle then hands over to Down. IsRevive is
        // cleared first so the new spawn is not treated as a revive.
        _stateMachine = StateMachine.Idle;
        StartCoroutine(_stateMachine.ToString());
    }

    // Set Idle Animation
    protected override void SetObjectIdleAnimation()
    {
        base.SetObjectIdleAnimation();

        // Clip names are built from the enemy type name plus a suffix, so each clip must exist
        // under that exact name in the sprite's animation library.
        string animationName = _enemyObjectType.ToString() + "_idle";
        // The IsPlaying check keeps a clip that is already running from restarting every time this
        // is called. It also means the callbacks are only cleared when the clip actually changes.
        if(_thisTk2dSpriteAnimator.IsPlaying(animationName) != true)
        {
            _thisTk2dSpriteAnimator.Play(animationName);
            // Clearing both callbacks stops the attack clip's handlers from firing on idle frames;
            // otherwise a stray event could spawn another projectile.
            _thisTk2dSpriteAnimator.AnimationCompleted = null;
            _thisTk2dSpriteAnimator.AnimationEventTriggered = null;
        }
    }

    // Set Idle
    protected override void SetObjectIdle()
    {
        base.SetObjectIdle();

        // Idle only lasts until SetObjectIdle runs, which moves the state straight on to Down.
        _stateMachine = StateMachine.Down;
    }

    // Set Wait Animation
    protected override void SetObjectWaitAnimation()
    {
        base.SetObjectWaitAnimation();

        // The wait state reuses the idle clip rather than a clip of its own.
        string animationName = _enemyObjectType.ToString() + "_idle";
        if(_thisTk2dSpriteAnimator.IsPlaying(animationName) != true)
        {
            _thisTk2dSpriteAnimator.Play(animationName);
            _thisTk2dSpriteAnimator.AnimationCompleted = null;
            _thisTk2dSpriteAnimator.AnimationEventTriggered = null;
        }
    }

    // Set Wait
    protected override void SetObjectWait()
    {
        // Adds nothing to the base wait behaviour; sniper-mode turning during Wait is handled in
        // FrameUpdate instead.
        base.SetObjectWait();
    }

    // Set Run Animation
    protected override void SetObjectRunAnimation()
    {
        base.SetObjectRunAnimation();

        // Running uses the "_move" clip. It is started only when not already playing, so the loop
        // is not reset each frame.
        string animationName = _enemyObjectType.ToString() + "_move";
        if(_thisTk2dSpriteAnimator.IsPlaying(animationName) != true)
        {
            _thisTk2dSpriteAnimator.Play(animationName);
            _thisTk2dSpriteAnimator.AnimationCompleted = null;
            _thisTk2dSpriteAnimator.AnimationEventTriggered = null;
        }
    }

    // Set Run
    protected override void SetObjectRun()
    {
        base.SetObjectRun();
    }

    // Set Down Animation
    protected override void SetObjectDownAnimation()
    {
        // Plays no clip of its own, unlike the other animation hooks, so whatever the Down state
        // shows comes from the base class.
        base.SetObjectDownAnimation();
    }

    // Set Down
    protected override void SetObjectDown()
    {
        base.SetObjectDown();
    }

    // Set Attack1 Animation
    protected override void SetObjectAttack1Animation()
    {
        base.SetObjectAttack1Animation();

        // Entering the Attack1 animation both plays the throw clip and registers the callbacks
        // that spawn the projectile and end the attack.
        FireBullet();
    }

    // Set Attack1
    protected override void SetObjectAttack1()
    {
        base.SetObjectAttack1();
    }

    // Set AttackDone Animation
    protected override void SetObjectAttackDoneAnimation()
    {
        base.SetObjectAttackDoneAnimation();

        // After an attack the enemy shows the idle clip again. Starting that clip also clears the
        // attack callbacks, so later attack-clip events do nothing.
        string animationName = _enemyObjectType.ToString() + "_idle";
        if(_thisTk2dSpriteAnimator.IsPlaying(animationName) != true)
        {
            _thisTk2dSpriteAnimator.Play(animationName);
            _thisTk2dSpriteAnimator.AnimationCompleted = null;
            _thisTk2dSpriteAnimator.AnimationEventTriggered = null;
        }
    }

    // Set AttackDone
    protected override void SetObjectAttackDone()
    {
        base.SetObjectAttackDone();
    }

    // Set Crash1 Animation
    protected override void SetObjectCrash1Animation()
    {
        base.SetObjectCrash1Animation();

        // Crash1 and Crash2 share the same "_crash" clip.
        string animationName = _enemyObjectType.ToString() + "_crash";
        if(_thisTk2dSpriteAnimator.IsPlaying(animationName) != true)
        {
            _thisTk2dSpriteAnimator.Play(animationName);
            _thisTk2dSpriteAnimator.AnimationCompleted = null;
            _thisTk2dSpriteAnimator.AnimationEventTriggered = null;
        }

    }

    // Set Crash1
    protected override void SetObjectCrash1()
    {
        // Adds nothing beyond the base Crash1 behaviour.
        base.SetObjectCrash1();
    }

    // Set Crash2 Animation
    protected override void SetObjectCrash2Animation()
    {
        base.SetObjectCrash2Animation();

        string animationName = _enemyObjectType.ToString() + "_crash";
        if(_thisTk2dSpriteAnimator.IsPlaying(animationName) != true)
        {
            _thisTk2dSpriteAnimator.Play(animationName);
            _thisTk2dSpriteAnimator.AnimationCompleted = null;
            _thisTk2dSpriteAnimator.AnimationEventTriggered = null;
        }
    }

    // Set Crash2
    protected override void SetObjectCrash2()
    {
        base.SetObjectCrash2();
    }

    // Set Dead Animation
    protected override void SetObjectDeadAnimation()
    {
        base.SetObjectDeadAnimation();

        // The dead clip also clears both callbacks, so a throw that was interrupted cannot
        // complete or spawn a projectile after death.
        string animationName = _enemyObjectType.ToString() + "_dead";
        if(_thisTk2dSpriteAnimator.IsPlaying(animationName) != true)
        {
            _thisTk2dSpriteAnimator.Play(animationName);
            _thisTk2dSpriteAnimator.AnimationCompleted = null;
            _thisTk2dSpriteAnimator.AnimationEventTriggered = null;
        }
    }

    // Set Dead
    protected override void SetObjectDead()
    {
        base.SetObjectDead();
    }

    // Set Gone
    protected override void SetObjectGone()
    {
        // Gone adds nothing here; leaving this state is handled by OnPatternObjectRevive.
        base.SetObjectGone();

    }

    // FireBulletAnimation CompletedCallback
    protected void FireBulletAnimationCompleted(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
    {
        // Moves to AttackDone only if the state is still Attack1 when the throw clip ends. A state
        // changed mid-throw, for example by taking a hit, is not overwritten.
        if(_stateMachine == StateMachine.Attack1)
        {
            _stateMachine = StateMachine.AttackDone;
        }
    }

    // FireBulletAnimation EventTriggeredCallback
    protected void FireBulletAnimationEventTriggered(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip, int frameNum)
    {
        // Runs on every event frame of the attack clip, and each one spawns one projectile. Events
        // that arrive after the state has left Attack1 are ignored.
        if(_stateMachine == StateMachine.Attack1)
        {
            // Cannon mode throws a coconut on a random arc; otherwise a gun-type coconut is used.
            // The two differ in pooled prefab, spawn height and speed range.
            if(IsCannonMode == true)
            {
                string enemyWeaponBulletObjectName = "EnemyWeaponBulletCannonTypeCoconut";
                // Projectiles come from the pool by prefab name, so the name must match a pooled
                // entry that carries the component fetched next.
                GameObject enemyWeaponBulletObjectPool = PoolManager.Spawn(enemyWeaponBulletObjectName);
                EnemyWeaponBulletCannonType enemyWeaponBullet = enemyWeaponBulletObjectPool.GetComponent<EnemyWeaponBulletCannonType>();
                
                // The spawn point sits SpriteCenter.x away on the side the enemy faces (left when
                // flipped) and SpriteCenter.y above the origin. The projectile keeps its own z.
                if(_thisSprite.FlipX == true)
                {
                    enemyWeaponBullet.ThisTransform.position = new Vector3(ThisTransform.position.x - SpriteCenter.x, 
                                                                           ThisTransform.position.y + SpriteCenter.y, 
                                                                           enemyWeaponBullet.ThisTransform.position.z);
                }
                else
                {
                    enemyWeaponBullet.ThisTransform.position = new Vector3(ThisTransform.position.x + SpriteCenter.x, 
                                                                           ThisTransform.position.y + SpriteCenter.y, 
                                                                           enemyWeaponBullet.ThisTransform.position.z);
                }

                // Unity's float Random.Range includes both ends, so each cannon throw gets an
                // upward speed from 1.5 to 2.5.
                float verticalSpeed = UnityEngine.Random.Range(1.5f, 2.5f);
                // Passes the bullet damage, the rolled vertical speed, the facing (as FlipX) and
                // this enemy as the owner.
                enemyWeaponBullet.FireBulletAction(ObjectBulletAttackDamage, verticalSpeed, _thisSprite.FlipX, this);
            }
            else
            {
                string enemyWeaponBulletObjectName = "EnemyWeaponBulletGunTypeCoconut";
                GameObject enemyWeaponBulletObjectPool = PoolManager.Spawn(enemyWeaponBulletObjectName);
                EnemyWeaponBulletGunType enemyWeaponBullet = enemyWeaponBulletObjectPool.GetComponent<EnemyWeaponBulletGunType>();
                
                if(_thisSprite.FlipX == true)
                {
                    // The gun-type spawn point is 0.05 units lower than the cannon one; otherwise
                    // it is placed the same way.
                    enemyWeaponBullet.ThisTransform.position = new Vector3(ThisTransform.position.x - SpriteCenter.x, 
                                                                           ThisTransform.position.y + SpriteCenter.y - 0.05f, 
                                                                           enemyWeaponBullet.ThisTransform.position.z);
                }
                else
                {
                    enemyWeaponBullet.ThisTransform.position = new Vector3(ThisTransform.position.x + SpriteCenter.x, 
                                                                           ThisTransform.position.y + SpriteCenter.y - 0.05f, 
                                                                           enemyWeaponBullet.ThisTransform.position.z);
                }

                // The gun type uses a narrower and higher speed range than the cannon, 2 to 2.5.
                float verticalSpeed = UnityEngine.Random.Range(2f, 2.5f);
                enemyWeaponBullet.FireBulletAction(ObjectBulletAttackDamage, verticalSpeed, _thisSprite.FlipX, this);
            }
        }
    }

    // Fire Bullet
    protected void FireBullet()
    {
        // The throw clip starts only if it is not already playing, so repeated Attack1 entries
        // during one throw neither restart it nor re-register callbacks.
        string animationName = _enemyObjectType.ToString() + "_attack1";
        if(_thisTk2dSpriteAnimator.IsPlaying(animationName) != true)
        {
            _thisTk2dSpriteAnimator.Play(animationName);
            // The callbacks are attached after Play because the other animation hooks set them to
            // null whenever their own clips start.
            _thisTk2dSpriteAnimator.AnimationCompleted = FireBulletAnimationCompleted;
            _thisTk2dSpriteAnimator.AnimationEventTriggered = FireBulletAnimationEventTriggered;
        }
    }

    // Check Ground
    protected override bool CheckGround()
    {
        bool raycastAnyContect = false;
        // Runs the front check first and ignores its result. Any turn it makes flips FlipX before
        // the ground probes below pick their side.
        CheckFrontClashObject();
        RaycastHit[] rayCastHits;

        // The first probe starts at the sprite's bottom edge, shifted by SpriteCenter.x plus 0.1
        // sprite widths when flipped, or SpriteCenter.x minus 0.1 widths when not. It reaches half
        // the sprite height plus 0.02 down, so with a height of 1 the ray is 0.52 long.
        if(_thisSprite.FlipX == true)
        {
            rayCastHits = Physics.RaycastAll(new Vector3(_thisTransform.position.x + SpriteCenter.x + SpriteSize.x * 0.1f, 
                                                         _thisTransform.position.y + SpriteCenter.y - SpriteSize.y * 0.5f,
											             _thisTransform.position.z), 
                                             Vector3.down, 
                                             SpriteSize.y * 0.5f + 0.02f);
        }
        else
        {
            rayCastHits = Physics.RaycastAll(new Vector3(_thisTransform.position.x + SpriteCenter.x - SpriteSize.x * 0.1f, 
                                                         _thisTransform.position.y + SpriteCenter.y - SpriteSize.y * 0.5f,
											             _thisTransform.position.z), 
                                             Vector3.down, 
                                             SpriteSize.y * 0.5f + 0.02f);
        }

        // Every hit with a ground-like tag snaps the enemy onto that collider's top. With several
        // hits the last one processed wins, and RaycastAll returns hits in no guaranteed order.
        for(int i = 0 ; i < rayCastHits.Length ; i++)
        {
            RaycastHit eachRayCastHit = rayCastHits[i];
            Collider eachCollider = eachRayCastHit.collider;

            if(eachCollider.CompareTag("GROUND") 
               || eachCollider.CompareTag("PLATFORM1") 
               || eachCollider.CompareTag("PLATFORM2") 
               || eachCollider.CompareTag("PLATFORM3") 
               || eachCollider.CompareTag("STATIC_OBJECT")
               || eachCollider.CompareTag("BROKEN_OBJECT"))
            {
                // The new y puts the sprite on the collider's top. For example, a collider centred
                // at y 0 with y-extent 0.5 has its top at 0.5; with sprite height 1 and center y
                // 0.5 the enemy lands at 0.5 + 1 - 0.5 = 1.0.
                _thisTransform.position = new Vector3(_thisTransform.position.x, 
                                                      eachCollider.bounds.center.y + eachCollider.bounds.extents.y + SpriteSize.y - SpriteCenter.y, 
                                                      _thisTransform.position.z);
                raycastAnyContect = true;
            }
            else if(eachCollider.CompareTag("GROUND_MOVE_H") 
               || eachCollider.CompareTag("PLATFORM_MOVE_H"))
            {
                // Horizontally moving ground and platforms are snapped with the same formula as
                // static ground; this method does not carry the enemy along with them.
                _thisTransform.position = new Vector3(_thisTransform.position.x, 
                                                      eachCollider.bounds.center.y + eachCollider.bounds.extents.y + SpriteSize.y - SpriteCenter.y, 
                                                      _thisTransform.position.z);
                raycastAnyContect = true;
            }
            else if(eachCollider.CompareTag("GROUND_MOVE_V") 
               || eachCollider.CompareTag("PLATFORM_MOVE_V"))
            {
                _thisTransform.position = new Vector3(_thisTransform.position.x, 
                                                      eachCollider.bounds.center.y + eachCollider.bounds.extents.y + SpriteSize.y - SpriteCenter.y, 
                                                      _thisTransform.position.z);
                raycastAnyContect = true;
            }
        }

        // A second probe runs only when the first found nothing. It sits 0.3 sprite widths from
        // the origin on the facing side (left when flipped), so an enemy partly over an edge can
        // still count as grounded.
        if(raycastAnyContect == false)
        {
            RaycastHit[] rayCastHits2;

            if(_thisSprite.FlipX == true)
            {
                rayCastHits2 = Physics.RaycastAll(new Vector3(_thisTransform.position.x - SpriteSize.x * 0.3f, 
                                                              _thisTransform.position.y + SpriteCenter.y - SpriteSize.y * 0.5f,
											                  _thisTransform.position.z), 
                                                  Vector3.down, 
                                                  SpriteSize.y * 0.5f + 0.02f);
            }
            else
            {
                rayCastHits2 = Physics.RaycastAll(new Vector3(_thisTransform.position.x + SpriteSize.x * 0.3f, 
                                                              _thisTransform.position.y + SpriteCenter.y - SpriteSize.y * 0.5f,
											                  _thisTransform.position.z), 
                                                  Vector3.down, 
                                                  SpriteSize.y * 0.5f + 0.02f);
            }

            for(int i = 0 ; i < rayCastHits2.Length ; i++)
            {
                RaycastHit eachRayCastHit = rayCastHits2[i];
                Collider eachCollider = eachRayCastHit.collider;

                if(eachCollider.CompareTag("GROUND") 
                   || eachCollider.CompareTag("PLATFORM1") 
                   || eachCollider.CompareTag("PLATFORM2") 
                   || eachCollider.CompareTag("PLATFORM3") 
                   || eachCollider.CompareTag("STATIC_OBJECT")
                   || eachCollider.CompareTag("BROKEN_OBJECT"))
                {
                    _thisTransform.position = new Vector3(_thisTransform.position.x, 
                                                          eachCollider.bounds.center.y + eachCollider.bounds.extents.y + SpriteSize.y - SpriteCenter.y, 
                                                          _thisTransform.position.z);
                    raycastAnyContect = true;
                }
                else if(eachCollider.CompareTag("GROUND_MOVE_H") 
                   || eachCollider.CompareTag("PLATFORM_MOVE_H"))
                {
                    _thisTransform.position = new Vector3(_thisTransform.position.x, 
                                                          eachCollider.bounds.center.y + eachCollider.bounds.extents.y + SpriteSize.y- SpriteCenter.y, 
                                                          _thisTransform.position.z);
                    raycastAnyContect = true;
                }
                else if(eachCollider.CompareTag("GROUND_MOVE_V") 
                   || eachCollider.CompareTag("PLATFORM_MOVE_V"))
                {
                    _thisTransform.position = new Vector3(_thisTransform.position.x, 
                                                          eachCollider.bounds.center.y + eachCollider.bounds.extents.y + SpriteSize.y - SpriteCenter.y, 
                                                          _thisTransform.position.z);
                    raycastAnyContect = true;
                }
            }
        }

        // True if either probe found a surface. When it is false no snapping was done, and the
        // caller decides what an ungrounded enemy does.
        return raycastAnyContect;
    }

    // Check Front ClashObject
    protected override bool CheckFrontClashObject()
    {
        // Casts a horizontal ray 0.6 sprite widths long in the facing direction (left when
        // flipped), from the sprite's bottom edge. A blocking hit reverses direction, flip and
        // move speed together.
        bool raycastAnyContect = false;
        RaycastHit[] rayCastHits;

        if(_thisSprite.FlipX == true)
        {
            rayCastHits = Physics.RaycastAll(new Vector3(_thisTransform.position.x + SpriteCenter.x, 
                                                         _thisTransform.position.y + SpriteCenter.y - SpriteSize.y * 0.5f,
											             _thisTransform.position.z), 
                                             -Vector3.right, 
                                             SpriteSize.x * 0.6f);
        }
        else
        {
            rayCastHits = Physics.RaycastAll(new Vector3(_thisTransform.position.x - SpriteCenter.x, 
                                                         _thisTransform.position.y + SpriteCenter.y - SpriteSize.y * 0.5f,
											             _thisTransform.position.z), 
                                             Vector3.right, 
                                             SpriteSize.x * 0.6f);
        }

        // The loop stops at the first blocking hit. Without that, two blockers in one ray would
        // each reverse the enemy and the turns would cancel out.
        for(int i = 0 ; i < rayCastHits.Length && raycastAnyContect == false ; i++)
        {
            RaycastHit eachRayCastHit = rayCastHits[i];
            Collider eachCollider = eachRayCastHit.collider;

            // Solid ground and moving ground count as walls here, but platforms do not, so the
            // enemy does not turn at them.
            if(eachCollider.CompareTag("GROUND") 
               || eachCollider.CompareTag("GROUND_MOVE_H") 
               || eachCollider.CompareTag("GROUND_MOVE_V"))
            {
                if(EnemyDirection == EnemyDirectionType.Right)
                {
                    // Change Direction
                    EnemyDirection = EnemyDirectionType.Left;
                    _thisSprite.FlipX = true;

                    // Update MoveSpeed
                    EnemyMoveSpeed = -ObjectMoveSpeed;
                }
                else if(EnemyDirection == EnemyDirectionType.Left)
                {
                    // Change Direction
                    EnemyDirection = EnemyDirectionType.Right;
                    _thisSprite.FlipX = false;

                    // Update MoveSpeed
                    EnemyMoveSpeed = ObjectMoveSpeed;
                }

                raycastAnyContect = true;
            }
            else if(eachCollider.CompareTag("STATIC_OBJECT") 
                    || eachCollider.CompareTag("DONT_MOVE_TILE"))
            {
                if(EnemyDirection == EnemyDirectionType.Right)
                {
                    // Change Direction
                    EnemyDirection = EnemyDirectionType.Left;
                    _thisSprite.FlipX = true;

                    // Update MoveSpeed
                    EnemyMoveSpeed = -ObjectMoveSpeed;
                }
                else if(EnemyDirection == EnemyDirectionType.Left)
                {
                    // Change Direction
                    EnemyDirection = EnemyDirectionType.Right;
                    _thisSprite.FlipX = false;

                    // Update MoveSpeed
                    EnemyMoveSpeed = ObjectMoveSpeed;
                }

                raycastAnyContect = true;
            }
            else if(eachCollider.CompareTag("BROKEN_OBJECT"))
            {
                // A broken-object hit must carry StagePatternObjectBrokenTrap, since its state
                // decides whether the enemy turns.
                StagePatternObjectBrokenTrap PatternObjectBrokenTrap = eachCollider.GetComponent<StagePatternObjectBrokenTrap>();

                // A trap that is not yet broken always blocks. Once broken, only the
                // DropEntranceCave type still blocks; other broken traps let the enemy walk on.
                if(PatternObjectBrokenTrap.IsBroken == true)
                {
                    if(PatternObjectBrokenTrap._brokenTrapType == StagePatternObjectBrokenTrap.BrokenTrapType.DropEntranceCave)
                    {
                        if(EnemyDirection == EnemyDirectionType.Right)
                        {
                            // Change Direction
                            EnemyDirection = EnemyDirectionType.Left;
                            _thisSprite.FlipX = true;

                            // Update MoveSpeed
                            EnemyMoveSpeed = -ObjectMoveSpeed;
                        }
                        else if(EnemyDirection == EnemyDirectionType.Left)
                        {
                            // Change Direction
                            EnemyDirection = EnemyDirectionType.Right;
                            _thisSprite.FlipX = false;

                            // Update MoveSpeed
                            EnemyMoveSpeed = ObjectMoveSpeed;
                        }

                        raycastAnyContect = true;
                    }
                }
                else
                {
                    if(EnemyDirection == EnemyDirectionType.Right)
                    {
                        // Change Direction
                        EnemyDirection = EnemyDirectionType.Left;
                        _thisSprite.FlipX = true;

                        // Update MoveSpeed
                        EnemyMoveSpeed = -ObjectMoveSpeed;
                    }
                    else if(EnemyDirection == EnemyDirectionType.Left)
                    {
                        // Change Direction
                        EnemyDirection = EnemyDirectionType.Right;
                        _thisSprite.FlipX = false;

                        // Update MoveSpeed
                        EnemyMoveSpeed = ObjectMoveSpeed;
                    }

                    raycastAnyContect = true;
                }
            }
            else if(eachCollider.CompareTag("DAMAGED_OBJECT"))
            {
                // Damaged objects and gates always turn the enemy, in the same way as walls.
                if(EnemyDirection == EnemyDirectionType.Right)
                {
                    // Change Direction
                    EnemyDirection = EnemyDirectionType.Left;
                    _thisSprite.FlipX = true;

                    // Update MoveSpeed
                    EnemyMoveSpeed = -ObjectMoveSpeed;
                }
                else if(EnemyDirection == EnemyDirectionType.Left)
                {
                    // Change Direction
                    EnemyDirection = EnemyDirectionType.Right;
                    _thisSprite.FlipX = false;

                    // Update MoveSpeed
                    EnemyMoveSpeed = ObjectMoveSpeed;
                }

                raycastAnyContect = true;
            }
            else if(eachCollider.CompareTag("GATE_OBJECT"))
            {
                if(EnemyDirection == EnemyDirectionType.Right)
                {
                    // Change Direction
                    EnemyDirection = EnemyDirectionType.Left;
                    _thisSprite.FlipX = true;

                    // Update MoveSpeed
                    EnemyMoveSpeed = -ObjectMoveSpeed;
                }
                else if(EnemyDirection == EnemyDirectionType.Left)
                {
                    // Change Direction
                    EnemyDirection = EnemyDirectionType.Right;
                    _thisSprite.FlipX = false;

                    // Update MoveSpeed
                    EnemyMoveSpeed = ObjectMoveSpeed;
                }

                raycastAnyContect = true;
            }
        }

        // The result reports whether a turn happened. CheckGround discards it, but callers of this
        // method can use it.
        return raycastAnyContect;
    }

    // Check Back ClashObject
    protected override bool CheckBackClashObject()
    {
        // Looks the opposite way from the front check with a shorter ray, 0.3 sprite widths. It
        // only reports contact and never changes direction.
        bool raycastAnyContect = false;
        RaycastHit[] rayCastHits;

        if(_thisSprite.FlipX == true)
        {
            rayCastHits = Physics.RaycastAll(new Vector3(_thisTransform.position.x + SpriteCenter.x, 
                                                         _thisTransform.position.y + SpriteCenter.y - SpriteSize.y * 0.5f,
											             _thisTransform.position.z), 
                                             Vector3.right, 
                                             SpriteSize.x * 0.3f);
        }
        else
        {
            rayCastHits = Physics.RaycastAll(new Vector3(_thisTransform.position.x - SpriteCenter.x, 
                                                         _thisTransform.position.y + SpriteCenter.y - SpriteSize.y * 0.5f,
											             _thisTransform.position.z), 
                                             -Vector3.right, 
                                             SpriteSize.x * 0.3f);
        }

        // There is no early exit here, since finding another hit after the first cannot change the
        // true result.
        for(int i = 0 ; i < rayCastHits.Length ; i++)
        {
            RaycastHit eachRayCastHit = rayCastHits[i];
            Collider eachCollider = eachRayCastHit.collider;

            if(eachCollider.CompareTag("GROUND") 
               || eachCollider.CompareTag("GROUND_MOVE_H") 
               || eachCollider.CompareTag("GROUND_MOVE_V"))
            {
                raycastAnyContect = true;
            }
            else if(eachCollider.CompareTag("STATIC_OBJECT")
                    || eachCollider.CompareTag("DONT_MOVE_TILE"))
            {
                raycastAnyContect = true;
            }
            else if(eachCollider.CompareTag("BROKEN_OBJECT"))
            {
                StagePatternObjectBrokenTrap PatternObjectBrokenTrap = eachCollider.GetComponent<StagePatternObjectBrokenTrap>();
                
                // Uses the same blocking rule as the front check: unbroken traps always count, and
                // broken ones count only if they are DropEntranceCave.
                if(PatternObjectBrokenTrap.IsBroken == true)
                {
                    if(PatternObjectBrokenTrap._brokenTrapType == StagePatternObjectBrokenTrap.BrokenTrapType.DropEntranceCave)
                    {
                        raycastAnyContect = true;
                    }
                }
                else
                {
                    raycastAnyContect = true;
                }
            }
            else if(eachCollider.CompareTag("DAMAGED_OBJECT"))
            {
                raycastAnyContect = true;
            }
            else if(eachCollider.CompareTag("GATE_OBJECT"))
            {
                raycastAnyContect = true;
            }
        }

        // True if anything blocking lies directly behind the enemy within the short back ray.
        return raycastAnyContect;
    }
}
