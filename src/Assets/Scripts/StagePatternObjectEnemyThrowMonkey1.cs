/*
 * Drives a throwing enemy on a stage. Each frame it reads the character's position, turns to face
 * it, and sets the state machine to Attack1 when the character is inside a box around the enemy.
 * The attack plays a throw clip: the clip's event frames spawn a pooled bullet, and the clip's end
 * moves the state to AttackDone. Every other state's animation setter clears those callbacks.
 * Stats come from the balance table by type and level; they are set on reset and raised one level
 * on each revive. Ground snapping and wall checks use downward and sideways raycasts filtered by
 * collider tag, and every turn keeps EnemyDirection, FlipX and the sign of EnemyMoveSpeed in step.
 */
using UnityEngine;

public class StagePatternObjectEnemyThrowMonkey1 : StagePatternObjectEnemyThrow
{
	// common method
	#region Common Methods
	public StagePatternObjectEnemyThrowMonkey1() {}
	
	protected override void Awake()
	{
		base.Awake();
	}
	
	/// <summary>
	/// Runs the base update first, then uses only the character position to turn the enemy and to
	/// request Attack1. This method only sets fields; no bullet is spawned directly from it.
	/// </summary>
	public override void FrameUpdate(float deltaTime, Vector3 characterPosition) 
	{
		base.FrameUpdate(deltaTime, characterPosition);
		
		// In sniper mode a waiting enemy only turns to face the character. The character must be
		// within 2.5 units to either side and 1 unit above or below; this block neither moves nor
		// attacks.
		if (IsSniperMode)
		{
			if (_stateMachine == StateMachine.Wait)
			{
				if (characterPosition.x >= ThisTransform.position.x - 2.5f &&
				    characterPosition.x <= ThisTransform.position.x + 2.5f)
				{
					if (characterPosition.y >= ThisTransform.position.y - 1.0f &&
					    characterPosition.y <= ThisTransform.position.y + 1.0f)
					{
						// check character left or right
						if (ThisTransform.position.x < characterPosition.x)
						{
							// Direction, sprite flip and speed sign change together: Right pairs
							// with FlipX false and +ObjectMoveSpeed, and Left pairs with FlipX
							// true and -ObjectMoveSpeed. The raycast checks read FlipX, so
							// breaking this pairing makes them probe the wrong side.
							if (EnemyDirection == EnemyDirectionType.Left)
							{
								EnemyDirection = EnemyDirectionType.Right;
								_thisSprite.FlipX = false;
								EnemyMoveSpeed = ObjectMoveSpeed;
							}
						}
						else
						{
							if (EnemyDirection == EnemyDirectionType.Right)
							{
								EnemyDirection = EnemyDirectionType.Left;
								_thisSprite.FlipX = true;
								EnemyMoveSpeed = -ObjectMoveSpeed;
							}
						}
					}
				}
			}
		}
		
		// The attack box is checked again every frame, so Attack1 keeps being set for as long as
		// the character stays inside and _isAttackAble is true.
		if (_isAttackAble)
		{
			if (IsSniperMode)
			{
				// Sniper attacks use a box 2 units to each side and 1 unit up and down, and both
				// facing branches test the same box. Facing is not changed here, so the enemy
				// keeps whatever direction the Wait turn gave it. Example: with the enemy at (10,
				// 0), a character at (11.5, 0.8) triggers the attack, but one at (11.5, -1.2) does
				// not.
				if (EnemyDirection == EnemyDirectionType.Right)
				{
					if (characterPosition.x >= ThisTransform.position.x - 2.0f &&
					    characterPosition.x <= ThisTransform.position.x + 2.0f)
					{
						if (characterPosition.y >= ThisTransform.position.y - 1.0f &&
		    				characterPosition.y <= ThisTransform.position.y + 1.0f)
						{
							_stateMachine = StateMachine.Attack1;
						}
					}
				}
				else if (EnemyDirection == EnemyDirectionType.Left)
				{
					if (characterPosition.x >= ThisTransform.position.x - 2.0f &&
					    characterPosition.x <= ThisTransform.position.x + 2.0f)
					{
						if (characterPosition.y >= ThisTransform.position.y - 1.0f &&
		    				characterPosition.y <= ThisTransform.position.y + 1.0f)
						{
							_stateMachine = StateMachine.Attack1;
						}
					}
				}
			}
			else
			{
				// Outside sniper mode the box is 1.5 units to either side, reaches 1.5 below but
				// only 1.0 above, and the enemy turns toward the character before attacking.
				// Example: enemy at (10, 0) facing Left, character at (11.2, -1.2): both ranges
				// pass and the character is to the right, so the enemy turns Right and enters
				// Attack1.
				if (characterPosition.x >= ThisTransform.position.x - 1.5f &&
				    characterPosition.x <= ThisTransform.position.x + 1.5f)
				{
					if (characterPosition.y >= ThisTransform.position.y - 1.5f &&
	    				characterPosition.y <= ThisTransform.position.y + 1.0f)
					{
						// check character left or right
						if (ThisTransform.position.x < characterPosition.x)
						{
							if (EnemyDirection == EnemyDirectionType.Right)
							{
								_stateMachine = StateMachine.Attack1;
							}
							else if (EnemyDirection == EnemyDirectionType.Left)
							{
								EnemyDirection = EnemyDirectionType.Right;
								_thisSprite.FlipX = false;
								EnemyMoveSpeed = ObjectMoveSpeed;
								
								_stateMachine = StateMachine.Attack1;
							}
						}
						else
						{
							// A character at exactly the enemy's x fails the strict less-than
							// test, so it counts as being on the left.
							if (EnemyDirection == EnemyDirectionType.Right)
							{
								EnemyDirection = EnemyDirectionType.Left;
								_thisSprite.FlipX = true;
								EnemyMoveSpeed = -ObjectMoveSpeed;
								
								_stateMachine = StateMachine.Attack1;
							}
							else if (EnemyDirection == EnemyDirectionType.Left)
							{
								_stateMachine = StateMachine.Attack1;
							}
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Acts only when the enemy is Gone and has revives left. Each revive spends one, raises the
	/// level by one and reloads that level's stats. ReviveCount is not reloaded from the table, so
	/// the count from the last reset keeps running down. For example, a reset that gives 2 allows
	/// revives at levels L+1 and L+2.
	/// </summary>
	public override void OnPatternObjectRevive()
	{
		base.OnPatternObjectRevive();
		
		if (_stateMachine == StateMachine.Gone && ReviveCount > 0)
		{
			ReviveCount--;
			
			SetActivePatternObject(true);
			
			IsRevive = true;
			
			EnemyLevel++;

			if (Managers.GameBalanceData != null)
			{
				if (EnemyType != (int)EnemyObjectType.None)
				{
					if (EnemyLevel != 0)
					{
						GameBalanceDataManager.EnemyThrowData enemyThrowData 
							= Managers.GameBalanceData.GetEnemyThrowData(EnemyType, EnemyLevel);
						
						// Everything but ReviveCount is taken from the new level's row. This
						// happens only when balance data exists, the type is not None and the
						// level is non-zero.
						ObjectHealth = enemyThrowData.ObjectHealth;
						ObjectAttackDamage = enemyThrowData.ObjectAttackDamage;
						ObjectBulletAttackDamage = enemyThrowData.ObjectBulletAttackDamage;
						ObjectMoveSpeed = enemyThrowData.ObjectMoveSpeed;
						ObjectScore = enemyThrowData.ObjectScore;
						
						// apply gauge
						_healthGaugeObject.InitHealthGaugeObject(ObjectHealth, ObjectHealth);
						
						_isAttackAble = false;
					}
				}
			}
			
			_isAlreadyWorking = false;
			
			// The enemy returns to _baseTransformPosition before its state restarts.
			ThisTransform.position = _baseTransformPosition;
			
			// set state machine
			_stateMachine = StateMachine.Down;
			// StartCoroutine with a string starts the coroutine method whose name equals the enum
			// member's name. Every state started this way therefore needs a coroutine of exactly
			// that name, and renaming an enum member breaks the lookup at run time.
			StartCoroutine(_stateMachine.ToString());
		}
	}
	
	/// <summary>
	/// Prepares the enemy for a new placement: fixed type, level derived from settingValue, full
	/// stats including ReviveCount, then the shared init and a fresh Idle state.
	/// </summary>
	public override void ResetPatternObject(float settingValue)
	{
		base.ResetPatternObject(settingValue);
		
		// The type is stored as an int and, together with the level, keys the balance table
		// lookup; it is also compared with EnemyObjectType.None below.
		EnemyType = 4001;
		// Levels step every five setting values: 1 to 5 give level 1, 6 to 10 give level 2, and 11
		// gives level 3. The cast truncates toward zero, so settingValue 0 gives (int)(-0.2) = 0
		// and still lands on level 1.
		EnemyLevel = (int) ((settingValue - 1) / 5) + 1;
		
		if (Managers.GameBalanceData != null)
		{
			if (EnemyType != (int)EnemyObjectType.None)
			{
				if (EnemyLevel != 0)
				{
					GameBalanceDataManager.EnemyThrowData enemyThrowData 
						= Managers.GameBalanceData.GetEnemyThrowData(EnemyType, EnemyLevel);
					
					ObjectHealth = enemyThrowData.ObjectHealth;
					ObjectAttackDamage = enemyThrowData.ObjectAttackDamage;
					ObjectBulletAttackDamage = enemyThrowData.ObjectBulletAttackDamage;
					ObjectMoveSpeed = enemyThrowData.ObjectMoveSpeed;
					ReviveCount = enemyThrowData.ReviveCount;
					ObjectScore = enemyThrowData.ObjectScore;
				}
			}
		}

		// Runs after the stats are loaded, so anything it reads from them is already at this
		// level.
		SetObjectInit(settingValue);
		
		IsRevive = false;
		
		_isAlreadyWorking = false;
		
		// set state machine
		_stateMachine = StateMachine.Idle;
		// Idle is started by name; SetObjectIdle then moves the state on to Down.
		StartCoroutine(_stateMachine.ToString());
	}
	
	/// <summary>
	/// Plays a clip named from _enemyObjectType plus a suffix, and only when that clip is not
	/// already playing, so repeated calls do not restart it. The animator callbacks are cleared at
	/// the same time, so the throw clip's completion and event handlers cannot fire on this clip.
	/// </summary>
	protected override void SetObjectIdleAnimation()
	{
		base.SetObjectIdleAnimation();

		string animationClipName = _enemyObjectType.ToString() + "_idle";
		if (_thisTk2dSpriteAnimator.IsPlaying(animationClipName) == false) 
		{
			_thisTk2dSpriteAnimator.Play(animationClipName);

			_thisTk2dSpriteAnimator.AnimationCompleted = null;
			_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
		}
	}
	
	protected override void SetObjectIdle()
	{
		base.SetObjectIdle();
		
		// After the base idle setup, the state goes straight to Down.
		_stateMachine = StateMachine.Down;
	}
	
	protected override void SetObjectWaitAnimation()
	{
		base.SetObjectWaitAnimation();

		// Wait reuses the idle clip and follows the same guard and callback clearing.
		string animationClipName = _enemyObjectType.ToString() + "_idle";
		if (_thisTk2dSpriteAnimator.IsPlaying(animationClipName) == false) 
		{
			_thisTk2dSpriteAnimator.Play(animationClipName);

			_thisTk2dSpriteAnimator.AnimationCompleted = null;
			_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
		}
	}
	
	protected override void SetObjectWait()
	{
		base.SetObjectWait();
	}
	
	protected override void SetObjectRunAnimation()
	{
		base.SetObjectRunAnimation();

		// Running plays the move clip, with the same guard and callback clearing.
		string animationClipName = _enemyObjectType.ToString() + "_move";
		if (_thisTk2dSpriteAnimator.IsPlaying(animationClipName) == false) 
		{
			_thisTk2dSpriteAnimator.Play(animationClipName);
			
			_thisTk2dSpriteAnimator.AnimationCompleted = null;
			_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
		}
	}
	
	protected override void SetObjectRun()
	{
		base.SetObjectRun();
	}
	
	/// <summary>
	/// Down adds no clip of its own; only the base behavior applies.
	/// </summary>
	protected override void SetObjectDownAnimation()
	{
		base.SetObjectDownAnimation();
	}
	
	protected override void SetObjectDown()
	{
		base.SetObjectDown();
	}
	
	/// <summary>
	/// Entering Attack1 starts the throw clip through FireBullet; the bullet is spawned later, from
	/// the clip's event frames.
	/// </summary>
	protected override void SetObjectAttack1Animation()
	{
		base.SetObjectAttack1Animation();
		
		FireBullet();
	}
	
	protected override void SetObjectAttack1()
	{
		base.SetObjectAttack1();
	}
	
	protected override void SetObjectAttackDoneAnimation()
	{
		base.SetObjectAttackDoneAnimation();
		
		// After an attack the idle clip plays again, and clearing the callbacks detaches the throw
		// handlers.
		string animationClipName = _enemyObjectType.ToString() + "_idle";
		if (_thisTk2dSpriteAnimator.IsPlaying(animationClipName) == false) 
		{
			_thisTk2dSpriteAnimator.Play(animationClipName);

			_thisTk2dSpriteAnimator.AnimationCompleted = null;
			_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
		}
	}
	
	protected override void SetObjectAttackDone()
	{
		base.SetObjectAttackDone();
	}
	
	protected override void SetObjectCrash1Animation()
	{
		base.SetObjectCrash1Animation();

		// Both crash states share the crash clip.
		string animationClipName = _enemyObjectType.ToString() + "_crash";
		if (_thisTk2dSpriteAnimator.IsPlaying(animationClipName) == false) 
		{
			_thisTk2dSpriteAnimator.Play(animationClipName);

			_thisTk2dSpriteAnimator.AnimationCompleted = null;
			_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
		}
	}
	
	protected override void SetObjectCrash1()
	{
		base.SetObjectCrash1();
	}
	
	protected override void SetObjectCrash2Animation()
	{
		base.SetObjectCrash2Animation();

		string animationClipName = _enemyObjectType.ToString() + "_crash";
		if (_thisTk2dSpriteAnimator.IsPlaying(animationClipName) == false) 
		{
			_thisTk2dSpriteAnimator.Play(animationClipName);

			_thisTk2dSpriteAnimator.AnimationCompleted = null;
			_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
		}
	}
	
	protected override void SetObjectCrash2()
	{
		base.SetObjectCrash2();
	}
	
	protected override void SetObjectDeadAnimation()
	{
		base.SetObjectDeadAnimation();

		// Death plays the dead clip with the same guard and callback clearing.
		string animationClipName = _enemyObjectType.ToString() + "_dead";
		if (_thisTk2dSpriteAnimator.IsPlaying(animationClipName) == false) 
		{
			_thisTk2dSpriteAnimator.Play(animationClipName);
			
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
	
	// coroutine animation method
	#region Animation Method
	protected void FireBulletAnimationCompleted(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
	{
		// Called when the throw clip ends. The state moves to AttackDone only if it is still
		// Attack1, so a state that changed during the clip is not overwritten.
		if (_stateMachine == StateMachine.Attack1)
		{
			_stateMachine = StateMachine.AttackDone;
			
			return;
		}
	}
	
	protected void FireBulletAnimationEventTriggered(tk2dSpriteAnimator animator, 
	                                                 tk2dSpriteAnimationClip clip, int frameNum)
	{
		// Runs on every event frame of the throw clip and ignores frameNum, so a clip with two
		// event frames spawns two bullets. Nothing spawns once the state has left Attack1.
		if (_stateMachine == StateMachine.Attack1)
		{
			// The mode decides which pooled bullet name and which component type are used.
			if (IsCannonMode)
			{
				// create weapon bullet
				string weaponName = "EnemyWeaponBulletCannonTypeCoconut";
				GameObject weapon = PoolManager.Spawn(weaponName);
				EnemyWeaponBulletCannonType enemyWeaponBulletCannonType 
					= weapon.GetComponent<EnemyWeaponBulletCannonType>();
				
				// The bullet is placed at the sprite-center height, offset by SpriteCenter.x
				// toward the facing side (left when FlipX is true), and it keeps its own z.
				if (_thisSprite.FlipX)
				{
					enemyWeaponBulletCannonType.ThisTransform.position 
						= new Vector3(ThisTransform.position.x - SpriteCenter.x,
						              ThisTransform.position.y + SpriteCenter.y, 
						              enemyWeaponBulletCannonType.ThisTransform.position.z);
				}
				else
				{
					enemyWeaponBulletCannonType.ThisTransform.position 
						= new Vector3(ThisTransform.position.x + SpriteCenter.x,
						              ThisTransform.position.y + SpriteCenter.y, 
						              enemyWeaponBulletCannonType.ThisTransform.position.z);
				}
				
				// Float Random.Range can return either bound, so this value lies in [1.5, 2.5]. It
				// is passed along with the damage, the facing and this enemy to FireBulletAction.
				var randomY = Random.Range(1.5f,2.5f);
				enemyWeaponBulletCannonType.FireBulletAction(ObjectBulletAttackDamage, randomY, _thisSprite.FlipX, this);
			}
			else
			{
				// create weapon bullet
				string weaponName = "EnemyWeaponBulletGunTypeCoconut";
				GameObject weapon = PoolManager.Spawn(weaponName);
				EnemyWeaponBulletGunType enemyWeaponBulletGunType 
					= weapon.GetComponent<EnemyWeaponBulletGunType>();
				
				if (_thisSprite.FlipX)
				{
					enemyWeaponBulletGunType.ThisTransform.position 
						= new Vector3(ThisTransform.position.x - SpriteCenter.x,
						              ThisTransform.position.y + SpriteCenter.y, 
						              enemyWeaponBulletGunType.ThisTransform.position.z);
				}
				else
				{
					enemyWeaponBulletGunType.ThisTransform.position 
						= new Vector3(ThisTransform.position.x + SpriteCenter.x,
						              ThisTransform.position.y + SpriteCenter.y, 
						              enemyWeaponBulletGunType.ThisTransform.position.z);
				}
				
				// The gun variant draws from the narrower range [2, 2.5].
				var randomY = Random.Range(2f,2.5f);
				enemyWeaponBulletGunType.FireBulletAction(ObjectBulletAttackDamage, randomY, _thisSprite.FlipX, this);
			}
		}
	}
	
	/// <summary>
	/// Plays the throw clip and attaches both handlers. If the clip is already playing, nothing is
	/// re-hooked and the handlers from the earlier call stay in place.
	/// </summary>
	protected void FireBullet()
	{
		string animationClipName = _enemyObjectType.ToString() + "_attack1";
		if (_thisTk2dSpriteAnimator.IsPlaying(animationClipName) == false) 
		{
			_thisTk2dSpriteAnimator.Play(animationClipName);
			
			_thisTk2dSpriteAnimator.AnimationCompleted = FireBulletAnimationCompleted;
			_thisTk2dSpriteAnimator.AnimationEventTriggered = FireBulletAnimationEventTriggered;
		}
	}
	#endregion
	
	/// <summary>
	/// Returns whether the enemy stands on a ground-like collider and, if so, snaps its y onto that
	/// collider. The front check runs first and may turn the enemy, so the probes below use the
	/// updated FlipX.
	/// </summary>
	protected override bool CheckGround()
	{
		bool isExistGround = false;
		
		CheckFrontClashObject();
		
		RaycastHit[] hits;
		// The first probe starts at the sprite's center height minus half its height, shifted a
		// tenth of the width from SpriteCenter.x, and reaches half the height plus 0.02 downward.
		if (_thisSprite.FlipX)
		{
			hits 
				= Physics.RaycastAll(new Vector3(_thisTransform.position.x + SpriteCenter.x + SpriteSize.x * 0.1f, 
				                                 _thisTransform.position.y + SpriteCenter.y - SpriteSize.y * 0.5f, 
				                                 _thisTransform.position.z), 
				                     Vector3.down, SpriteSize.y * 0.5f + 0.02f);
		}
		else
		{
			hits 
				= Physics.RaycastAll(new Vector3(_thisTransform.position.x + SpriteCenter.x - SpriteSize.x * 0.1f, 
				                                 _thisTransform.position.y + SpriteCenter.y - SpriteSize.y * 0.5f, 
				                                 _thisTransform.position.z), 
				                     Vector3.down, SpriteSize.y * 0.5f + 0.02f);
		}
		
		for (int i = 0; i < hits.Length; i++)
		{
			RaycastHit hit = hits[i];
			
			Collider tempCollider = hit.collider;
			
			// All three tag groups snap the same way: to the collider top (center.y + extents.y)
			// plus SpriteSize.y - SpriteCenter.y. Example: collider top 3.0, SpriteSize.y 1.0,
			// SpriteCenter.y 0.4 gives y = 3.6. Each matching hit rewrites y, so with several hits
			// the last match in the array sets the height.
			if (tempCollider.CompareTag("GROUND") || 
			    tempCollider.CompareTag("PLATFORM1") ||
			    tempCollider.CompareTag("PLATFORM2") ||
			    tempCollider.CompareTag("PLATFORM3") ||
			    tempCollider.CompareTag("STATIC_OBJECT") ||
				tempCollider.CompareTag("BROKEN_OBJECT"))
			{
				_thisTransform.position 
					= new Vector3(_thisTransform.position.x,
					              tempCollider.bounds.center.y 
					              + tempCollider.bounds.extents.y 
					              + SpriteSize.y - SpriteCenter.y, 
					              _thisTransform.position.z);
				
				isExistGround = true;
			}
			else if (tempCollider.CompareTag("GROUND_MOVE_H") ||
			         tempCollider.CompareTag("PLATFORM_MOVE_H"))
			{
				_thisTransform.position 
					= new Vector3(_thisTransform.position.x,
					              tempCollider.bounds.center.y 
					              + tempCollider.bounds.extents.y 
					              + SpriteSize.y - SpriteCenter.y, 
					              _thisTransform.position.z);
				
				isExistGround = true;
			}
			else if (tempCollider.CompareTag("GROUND_MOVE_V") ||
			         tempCollider.CompareTag("PLATFORM_MOVE_V"))
			{
				_thisTransform.position 
					= new Vector3(_thisTransform.position.x,
					              tempCollider.bounds.center.y 
					              + tempCollider.bounds.extents.y 
					              + SpriteSize.y - SpriteCenter.y, 
					              _thisTransform.position.z);
				
				isExistGround = true;
			}
		}
		
		// Only when the first probe found nothing, a second probe is cast 0.3 of the width from
		// the pivot (minus when FlipX is true), with the same length and tags, so ground under
		// that second point still counts.
		if (isExistGround == false)
		{
			RaycastHit[] hitsWall;
			if (_thisSprite.FlipX)
			{
				hitsWall 
					= Physics.RaycastAll(new Vector3(_thisTransform.position.x - SpriteSize.x * 0.3f, 
					                                 _thisTransform.position.y + SpriteCenter.y - SpriteSize.y * 0.5f, 
					                                 _thisTransform.position.z), 
					                     Vector3.down, SpriteSize.y * 0.5f + 0.02f);
			}
			else
			{
				hitsWall 
					= Physics.RaycastAll(new Vector3(_thisTransform.position.x + SpriteSize.x * 0.3f, 
					                                 _thisTransform.position.y + SpriteCenter.y - SpriteSize.y * 0.5f, 
					                                 _thisTransform.position.z), 
					                     Vector3.down, SpriteSize.y * 0.5f + 0.02f);
			}
			
			for (int i = 0; i < hitsWall.Length; i++)
			{
				RaycastHit hit = hitsWall[i];
				
				Collider tempCollider1 = hit.collider;
				
				if (tempCollider1.CompareTag("GROUND") || 
				    tempCollider1.CompareTag("PLATFORM1") ||
				    tempCollider1.CompareTag("PLATFORM2") ||
				    tempCollider1.CompareTag("PLATFORM3") ||
				    tempCollider1.CompareTag("STATIC_OBJECT") ||
				    tempCollider1.CompareTag("BROKEN_OBJECT"))
				{
					_thisTransform.position 
						= new Vector3(_thisTransform.position.x,
						              tempCollider1.bounds.center.y 
						              + tempCollider1.bounds.extents.y 
						              + SpriteSize.y - SpriteCenter.y, 
						              _thisTransform.position.z);
					
					isExistGround = true;
				}
				else if (tempCollider1.CompareTag("GROUND_MOVE_H") ||
				         tempCollider1.CompareTag("PLATFORM_MOVE_H"))
				{
					_thisTransform.position 
						= new Vector3(_thisTransform.position.x,
						              tempCollider1.bounds.center.y 
						              + tempCollider1.bounds.extents.y 
						              + SpriteSize.y - SpriteCenter.y, 
						              _thisTransform.position.z);
					
					isExistGround = true;
				}
				else if (tempCollider1.CompareTag("GROUND_MOVE_V") ||
				         tempCollider1.CompareTag("PLATFORM_MOVE_V"))
				{
					_thisTransform.position 
						= new Vector3(_thisTransform.position.x,
						              tempCollider1.bounds.center.y 
						              + tempCollider1.bounds.extents.y 
						              + SpriteSize.y - SpriteCenter.y, 
						              _thisTransform.position.z);
					
					isExistGround = true;
				}
			}
		}
		
		// Returns false only when neither probe hit a listed tag; colliders with other tags are
		// ignored.
		return isExistGround;
	}
	
	/// <summary>
	/// Casts a ray 0.6 of the sprite width in the facing direction at the lower body height. At the
	/// first blocking collider it reverses direction, flip and speed sign together and stops
	/// scanning, so one call turns the enemy at most once.
	/// </summary>
	protected override bool CheckFrontClashObject()
	{
		bool isExistClashObject = false;
		
		RaycastHit[] hits;
		if (_thisSprite.FlipX)
		{
			hits 
				= Physics.RaycastAll(new Vector3(_thisTransform.position.x + SpriteCenter.x, 
				                                 _thisTransform.position.y + SpriteCenter.y - SpriteSize.y * 0.5f, 
				                                 _thisTransform.position.z), 
				                     -Vector3.right, SpriteSize.x * 0.6f);
		}
		else
		{
			hits 
				= Physics.RaycastAll(new Vector3(_thisTransform.position.x - SpriteCenter.x, 
				                                 _thisTransform.position.y + SpriteCenter.y - SpriteSize.y * 0.5f, 
				                                 _thisTransform.position.z), 
				                     Vector3.right, SpriteSize.x * 0.6f);
		}
		
		for (int i = 0; i < hits.Length && isExistClashObject == false; i++)
		{
			RaycastHit hit = hits[i];
			
			Collider tempCollider = hit.collider;
			
			if (tempCollider.CompareTag("GROUND") ||
			    tempCollider.CompareTag("GROUND_MOVE_H") ||
			    tempCollider.CompareTag("GROUND_MOVE_V"))
			{
				if (EnemyDirection == EnemyDirectionType.Right)
				{
					EnemyDirection = EnemyDirectionType.Left;
					_thisSprite.FlipX = true;
					EnemyMoveSpeed = -ObjectMoveSpeed;
				}
				else if (EnemyDirection == EnemyDirectionType.Left)
				{
					EnemyDirection = EnemyDirectionType.Right;
					_thisSprite.FlipX = false;
					EnemyMoveSpeed = ObjectMoveSpeed;
				}
				
				isExistClashObject = true;
			}
			else if (tempCollider.CompareTag("STATIC_OBJECT") || 
			         tempCollider.CompareTag("DONT_MOVE_TILE"))
			{
				if (EnemyDirection == EnemyDirectionType.Right)
				{
					EnemyDirection = EnemyDirectionType.Left;
					_thisSprite.FlipX = true;
					EnemyMoveSpeed = -ObjectMoveSpeed;
				}
				else if (EnemyDirection == EnemyDirectionType.Left)
				{
					EnemyDirection = EnemyDirectionType.Right;
					_thisSprite.FlipX = false;
					EnemyMoveSpeed = ObjectMoveSpeed;
				}
				
				isExistClashObject = true;
			}
			else if (tempCollider.CompareTag("BROKEN_OBJECT"))
			{
				// The component is read without a null check, so every BROKEN_OBJECT collider must
				// carry StagePatternObjectBrokenTrap.
				StagePatternObjectBrokenTrap stagePatternObjectBrokenTrap
					= tempCollider.GetComponent<StagePatternObjectBrokenTrap>();
				if (stagePatternObjectBrokenTrap.IsBroken == false)
				{
					if (EnemyDirection == EnemyDirectionType.Right)
					{
						EnemyDirection = EnemyDirectionType.Left;
						_thisSprite.FlipX = true;
						EnemyMoveSpeed = -ObjectMoveSpeed;
					}
					else if (EnemyDirection == EnemyDirectionType.Left)
					{
						EnemyDirection = EnemyDirectionType.Right;
						_thisSprite.FlipX = false;
						EnemyMoveSpeed = ObjectMoveSpeed;
					}
					
					isExistClashObject = true;
				}
				else
				{
					// A broken trap blocks only if it is of type DropEntranceCave; any other
					// broken trap lets the loop move on to the next hit.
					if (stagePatternObjectBrokenTrap._brokenTrapType 
						== StagePatternObjectBrokenTrap.BrokenTrapType.DropEntranceCave)
					{
						if (EnemyDirection == EnemyDirectionType.Right)
						{
							EnemyDirection = EnemyDirectionType.Left;
							_thisSprite.FlipX = true;
							EnemyMoveSpeed = -ObjectMoveSpeed;
						}
						else if (EnemyDirection == EnemyDirectionType.Left)
						{
							EnemyDirection = EnemyDirectionType.Right;
							_thisSprite.FlipX = false;
							EnemyMoveSpeed = ObjectMoveSpeed;
						}
						
						isExistClashObject = true;
					}
				}
			}
			else if (tempCollider.CompareTag("DAMAGED_OBJECT"))
			{
				if (EnemyDirection == EnemyDirectionType.Right)
				{
					EnemyDirection = EnemyDirectionType.Left;
					_thisSprite.FlipX = true;
					EnemyMoveSpeed = -ObjectMoveSpeed;
				}
				else if (EnemyDirection == EnemyDirectionType.Left)
				{
					EnemyDirection = EnemyDirectionType.Right;
					_thisSprite.FlipX = false;
					EnemyMoveSpeed = ObjectMoveSpeed;
				}
				
				isExistClashObject = true;
			}
			else if (tempCollider.CompareTag("GATE_OBJECT"))
			{
				if (EnemyDirection == EnemyDirectionType.Right)
				{
					EnemyDirection = EnemyDirectionType.Left;
					_thisSprite.FlipX = true;
					EnemyMoveSpeed = -ObjectMoveSpeed;
				}
				else if (EnemyDirection == EnemyDirectionType.Left)
				{
					EnemyDirection = EnemyDirectionType.Right;
					_thisSprite.FlipX = false;
					EnemyMoveSpeed = ObjectMoveSpeed;
				}
				
				isExistClashObject = true;
			}
		}
			
		return isExistClashObject;
	}
	
	/// <summary>
	/// Uses the same blocker rules as the front check, but with a ray of 0.3 of the width pointing
	/// the opposite way, and it never turns the enemy. Every hit is scanned, yet only one flag is
	/// returned.
	/// </summary>
	protected override bool CheckBackClashObject()
	{
		bool isExistClashObject = false;
		
		RaycastHit[] hits;
		if (_thisSprite.FlipX)
		{
			hits 
				= Physics.RaycastAll(new Vector3(_thisTransform.position.x + SpriteCenter.x, 
				                                 _thisTransform.position.y + SpriteCenter.y - SpriteSize.y * 0.5f, 
				                                 _thisTransform.position.z), 
				                     Vector3.right, SpriteSize.x * 0.3f);
		}
		else
		{
			hits 
				= Physics.RaycastAll(new Vector3(_thisTransform.position.x - SpriteCenter.x, 
				                                 _thisTransform.position.y + SpriteCenter.y - SpriteSize.y * 0.5f, 
				                                 _thisTransform.position.z), 
				                     -Vector3.right, SpriteSize.x * 0.3f);
		}
		
		for (int i = 0; i < hits.Length; i++)
		{
			RaycastHit hit = hits[i];
			
			Collider tempCollider = hit.collider;
			
			if (tempCollider.CompareTag("GROUND") ||
			    tempCollider.CompareTag("GROUND_MOVE_H") ||
			    tempCollider.CompareTag("GROUND_MOVE_V"))
			{
				isExistClashObject = true;
			}
			else if (tempCollider.CompareTag("STATIC_OBJECT") || 
			         tempCollider.CompareTag("DONT_MOVE_TILE"))
			{
				isExistClashObject = true;
			}
			else if (tempCollider.CompareTag("BROKEN_OBJECT"))
			{
				StagePatternObjectBrokenTrap stagePatternObjectBrokenTrap
					= tempCollider.GetComponent<StagePatternObjectBrokenTrap>();
				if (stagePatternObjectBrokenTrap.IsBroken == false)
				{
					isExistClashObject = true;
				}
				else
				{
					if (stagePatternObjectBrokenTrap._brokenTrapType 
						== StagePatternObjectBrokenTrap.BrokenTrapType.DropEntranceCave)
					{
						isExistClashObject = true;
					}
				}
			}
			else if (tempCollider.CompareTag("DAMAGED_OBJECT"))
			{
				isExistClashObject = true;
			}
			else if (tempCollider.CompareTag("GATE_OBJECT"))
			{
				isExistClashObject = true;
			}
		}
		
		return isExistClashObject;
	}
	#endregion
}
