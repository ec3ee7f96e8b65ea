/*
 * Runs the player character as a state machine held in _characterState. Input handlers and the
 * public setters only change that field, along with speed, facing and the attack flags. Each state
 * has a coroutine with exactly the state's name that plays its tk2d animation, moves the transform
 * and loops until the field changes. When that loop ends, the coroutine starts the one named by
 * the new state, so control passes from state coroutine to state coroutine with Idle as the first
 * link. _isFireBulletAction and _isBlowAttackAction are shared with the attack coroutines and stop
 * state coroutines from replacing an attack animation, while two delegates send numeric codes to
 * listeners.
 */
using UnityEngine;
using System.Collections;


public partial class ShamanCommonCharacter : MonoBehaviour 
{
	#region Input Action
	/// <summary>
	/// Called with the frame's deltaTime while left input is held, for horizontal control.
	/// CharacterMoveSpeed is signed, and this method pushes it toward -MaxCharacterMoveSpeed. It is
	/// scaled down on the frame the character turns, and it accelerates on later frames while the
	/// character already faces left.
	/// </summary>
	public virtual void LeftMoveAction(float deltaTime)
	{
		// These are the scripted, entry, crash, death and end states. In them left input is
		// ignored entirely, so facing and speed stay untouched.
		if(_characterState == CharacterState.None || 
		   _characterState == CharacterState.Ready ||
		   _characterState == CharacterState.PlaceAppear ||
		   _characterState == CharacterState.MomentEnter ||
		   _characterState == CharacterState.MomentOut ||
		   _characterState == CharacterState.GoInEntranceFadeOut ||
		   _characterState == CharacterState.ComeOutEntranceFadeIn ||
		   _characterState == CharacterState.ComeOutWalkRight ||
		   _characterState == CharacterState.ComeOutWalkLeft ||
		   _characterState == CharacterState.WalkRightAppearToMain ||
		   _characterState == CharacterState.WalkLeftAppearToMain ||
		   _characterState == CharacterState.WalkRightAppearToMode ||
		   _characterState == CharacterState.WalkLeftAppearToMode ||
		   _characterState == CharacterState.UndergroundDropEntree ||
		   _characterState == CharacterState.UndergroundJumpExit ||
		   _characterState == CharacterState.Crash1AfterDown ||
		   _characterState == CharacterState.Crash1AfterRun ||
		   _characterState == CharacterState.Crash1 ||
		   _characterState == CharacterState.Crash2 ||
		   _characterState == CharacterState.Dead1 ||
		   _characterState == CharacterState.Dead2 ||
		   _characterState == CharacterState.Dead3 ||
		   _characterState == CharacterState.Revive ||
		   _characterState == CharacterState.GameOver ||
		   _characterState == CharacterState.GameSuccess)
		{
		}
		else
		{
			// On a turn from right to left, the facing and the sprite flip right away. The speed
			// is not reversed: its magnitude is cut, and the Left branch makes it negative on the
			// following calls.
			if(CharacterDirection == CharacterDirectionType.Right)
			{
				CharacterDirection = CharacterDirectionType.Left;
				
				// FlipX mirrors the tk2d sprite, so the art faces the new direction without
				// changing the transform.
				_thisSprite.FlipX = true;
				
				// HighDown is in neither this list nor the ignore list above, so in HighDown a
				// turn only flips facing and sprite and leaves the speed as it was.
				if (_characterState == CharacterState.Jump || _characterState == CharacterState.Down)
				{
					// This is an airborne brake. For example, a speed of 4.0 becomes 1.4, and
					// later left calls then walk it down through zero.
					CharacterMoveSpeed *= 0.35f;
				} 
				else 
				if (_characterState == CharacterState.HighJump)
				{
					CharacterMoveSpeed *= 0.35f;
				} 
				else 
				if (_characterState == CharacterState.Run)
				{																
					// On the ground the cut is slightly harder. A speed of 4.0 becomes 1.2.
					CharacterMoveSpeed *= 0.3f;
				}
				else 
				if (_characterState == CharacterState.Wait)
				{
					// Pressing a direction while standing starts running. The Wait coroutine sees
					// the change on its next loop check and hands control to the Run coroutine.
					_characterState = CharacterState.Run;		
				}
				else 
				if (_characterState == CharacterState.Bubble)
				{													
					if (CharacterMoveSpeed < MaxCharacterMoveSpeed * 0.5f)
					{
						CharacterMoveSpeed += deltaTime * (WeightMoveSpeedValue * 0.5f);
					}
					else 
					{
						CharacterMoveSpeed = MaxCharacterMoveSpeed * 0.5f;
					}
				}
			}
			else 
			if (CharacterDirection == CharacterDirectionType.Left)
			{
				// Jump and Down snap any speed in (-0.1, 0] to -0.1 first, so leftward drift
				// begins on the very first frame. After that they accelerate by
				// WeightMoveSpeedValue per second. With a weight of 10 and deltaTime 0.02, -0.1
				// becomes -0.3.
				if (_characterState == CharacterState.Jump || _characterState == CharacterState.Down)
				{
					if (CharacterMoveSpeed > -MaxCharacterMoveSpeed)
					{
						if (CharacterMoveSpeed > -0.1f && CharacterMoveSpeed <= 0.0f)
						{
							CharacterMoveSpeed = -0.1f;
						}
						else 
						{
							// A single step may overshoot past -MaxCharacterMoveSpeed. The else
							// branch clamps it back on the next call.
							CharacterMoveSpeed -= deltaTime * WeightMoveSpeedValue;
						}
					}
					else 
					{
						CharacterMoveSpeed = -MaxCharacterMoveSpeed;
					}
				} 
				else 
				if (_characterState == CharacterState.HighJump)
				{
					// HighJump has no -0.1 snap, so starting from exactly 0 it simply accelerates
					// by deltaTime * WeightMoveSpeedValue.
					if (CharacterMoveSpeed > -MaxCharacterMoveSpeed)
					{
						CharacterMoveSpeed -= deltaTime * WeightMoveSpeedValue;
					}
					else 
					{
						CharacterMoveSpeed = -MaxCharacterMoveSpeed;
					}
				} 
				else 
				if (_characterState == CharacterState.Run)
				{					
					// This is the same accelerate-then-clamp rule as HighJump, applied while
					// running on the ground.
					if (CharacterMoveSpeed > -MaxCharacterMoveSpeed)
					{						
						CharacterMoveSpeed -= deltaTime * WeightMoveSpeedValue;
					}
					else 
					{
						CharacterMoveSpeed = -MaxCharacterMoveSpeed;
					}
				}
				else 
				if (_characterState == CharacterState.Wait)
				{
					_characterState = CharacterState.Run;			
				}
				else 
				if (_characterState == CharacterState.Bubble)
				{					
					// Inside a bubble, both the acceleration and the speed limit are halved. With
					// a max of 6, the speed settles at -3.
					if (CharacterMoveSpeed > -(MaxCharacterMoveSpeed * 0.5f))
					{					
						CharacterMoveSpeed -= deltaTime * (WeightMoveSpeedValue * 0.5f);
					}
					else 
					{
						CharacterMoveSpeed = -(MaxCharacterMoveSpeed * 0.5f);
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Acts only while _isDisplayEnterButton is set. It records the swipe in _isInputUpSwipeGesture
	/// and cancels any attack in progress, so the attack flags never stay set with no coroutine
	/// left to clear them.
	/// </summary>
	public virtual void UpSwipeAction() 
	{
		if (_isDisplayEnterButton)
		{
			_isInputUpSwipeGesture = true;
			
			// 불공격 동작에서 스윕동작이 입력되면 강제로 초기화 해야 함.
			if (_isFireBulletAction)
			{
				_isFireBulletAction = false;
				// Fire is made available again at once, because the cancelled coroutine never
				// reaches its own end.
				_isFireBulletAble = true;
				
				// StopCoroutine by string only stops coroutines that were started by string.
				// FireBullet and BlowAttack are both started that way in the attack handlers.
				StopCoroutine("FireBullet");
			}
			
			if (_isBlowAttackAction)
			{
				_isBlowAttackAction = false;
				// Resetting the combo count to 0 is required. Attack1Action starts a new
				// BlowAttack only when the count is 0 and no blow attack is active.
				_blowAttackCount = 0;
				
				StopCoroutine("BlowAttack");
			}
		}
	}

	/// <summary>
	/// Intentionally empty in this class. The method is virtual, so a subclass may react to a down
	/// swipe.
	/// </summary>
	public virtual void DownSwipeAction()
	{
	}
	
	public virtual void JumpAction()
	{
		// In a bubble, a jump press restarts BubbleMoveAction. Stopping it first means repeated
		// presses never leave two copies running.
		if (_characterState == CharacterState.Bubble)
		{
			StopCoroutine("BubbleMoveAction");
			StartCoroutine("BubbleMoveAction");
		}
		else
		if (_characterState == CharacterState.Wait ||
			_characterState == CharacterState.Run)
		{
			// Only a grounded character (Wait or Run) can start a jump. Mid-air presses are
			// ignored.
			_characterState = CharacterState.Jump;
		}
	}
	
	public virtual void DownAction() 
	{
		// Sets Down in any state, including the scripted ones. Callers must choose the moment to
		// call it.
		_characterState = CharacterState.Down;
	}
	
	/// <summary>
	/// Melee combo input. The first press starts BlowAttack with count 1. A press during that
	/// attack while the count is 1 queues a second hit by raising the count to 2. Any other press
	/// is ignored, including a press while a fire attack runs.
	/// </summary>
	public virtual void Attack1Action() 
	{
		if (_characterState == CharacterState.Wait || 
			_characterState == CharacterState.Run || 
			_characterState == CharacterState.Jump || 
			_characterState == CharacterState.Down ||
			_characterState == CharacterState.HighJump ||
			_characterState == CharacterState.HighDown)
		{
			if (!_isFireBulletAction)
			{
				// The count must be back to 0 as well as the flag cleared. A blow attack that just
				// ended with a non-zero count blocks a new one until the count is reset.
				if (!_isBlowAttackAction && _blowAttackCount == 0)
				{
					_blowAttackCount = 1;
				
					StartCoroutine("BlowAttack");
				}
				else 
				if (_isBlowAttackAction && _blowAttackCount > 0)
				{
					if (_blowAttackCount == 1)
					{
						_blowAttackCount = 2;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Ranged attack input. It fires only when no fire or blow attack is running and
	/// _isFireBulletAble is set. UpSwipeAction sets that flag back to true when it cancels a shot.
	/// </summary>
	public virtual void Attack2Action() 
	{
		if (_characterState == CharacterState.Wait || 
			_characterState == CharacterState.Run || 
			_characterState == CharacterState.Jump || 
			_characterState == CharacterState.Down ||
			_characterState == CharacterState.HighJump ||
			_characterState == CharacterState.HighDown)
		{
			if (!_isFireBulletAction && _isFireBulletAble)
			{
				if (!_isBlowAttackAction)
				{
					StartCoroutine("FireBullet");
				}
			}
		}
	}
	
	/// <summary>
	/// A high jump starts only from the ground. SpringHighJumpAction covers the airborne case.
	/// </summary>
	public virtual void HighJumpAction()
	{
		if (_characterState == CharacterState.Wait ||
			_characterState == CharacterState.Run)
		{
			_characterState = CharacterState.HighJump;
		}
	}
	
	/// <summary>
	/// Moves from the rising phase to the falling phase. It has no effect in any other state.
	/// </summary>
	public virtual void HighDownAction()
	{
		if (_characterState == CharacterState.HighJump)
		{
			_characterState = CharacterState.HighDown;
		}
	}
	
	/// <summary>
	/// Ends the underground exit script by dropping the character into the HighDown fall, which in
	/// turn fires the landing notification.
	/// </summary>
	public virtual void UndergroundJumpExitDoneAction()
	{
		if (_characterState == CharacterState.UndergroundJumpExit)
		{
			_characterState = CharacterState.HighDown;
		}
	}
	
	/// <summary>
	/// Relaunches a falling character. When the HighJump coroutine starts, it resets the vertical
	/// velocity to _highJumpSpeed, so any fall speed already gained is discarded.
	/// </summary>
	public virtual void SpringHighJumpAction()
	{
		if (_characterState == CharacterState.Down ||
			_characterState == CharacterState.HighDown)
		{
			_characterState = CharacterState.HighJump;
		}
	}
	
	public virtual void BubbleAction()
	{
		// A bubble can be entered from any controllable state and also from Crash1AfterDown. It
		// cannot be entered from the other crash or death states.
		if (_characterState == CharacterState.Wait ||
			_characterState == CharacterState.Run ||
			_characterState == CharacterState.Jump ||
			_characterState == CharacterState.Down ||
			_characterState == CharacterState.HighJump ||
			_characterState == CharacterState.HighDown ||
			_characterState == CharacterState.Crash1AfterDown)
		{
			_characterState = CharacterState.Bubble;
		}
	}
	#endregion
	
	#region Clash
	/// <summary>
	/// Handles a hit by an enemy bullet, but only in controllable states. Cannon and gun bullets
	/// are processed identically, and any other pool object is ignored.
	/// </summary>
	public virtual void CharacterCrashAction(DHPoolGameObject bulletObjet)
	{
		if (_characterState == CharacterState.Wait ||
			_characterState == CharacterState.Run ||
			_characterState == CharacterState.Jump ||
			_characterState == CharacterState.Down ||
			_characterState == CharacterState.HighJump ||
			_characterState == CharacterState.HighDown ||
			_characterState == CharacterState.Crash1AfterDown)
		{
			if (bulletObjet is EnemyWeaponBulletCannonType)
			{
				EnemyWeaponBulletCannonType clashBullet = bulletObjet as EnemyWeaponBulletCannonType;
				
				if (clashBullet != null)
				{
					// When defense is up the damage is multiplied by DefenseUPValue. With 25 and
					// 0.5 the result is 12.5, and the int cast below shows "12" because it
					// truncates toward zero.
					float damageValue = clashBullet.DamageValue;
					if (IsDefenseUP)
					{
						damageValue = damageValue * DefenseUPValue;
					}
					
					string displayText = ((int)damageValue).ToString();
					
					GameObject fontGameObject = PoolManager.Spawn("FontEffectObjectDamagedType1_2");
					FontEffectObjectDamagedType1 fontEffectObjectDamagedType1 = fontGameObject.GetComponent<FontEffectObjectDamagedType1>();
					// The damage number appears at the character's x and y but keeps the effect's
					// own z.
					fontEffectObjectDamagedType1.ResetFontEffectObject(new Vector3(ThisTransform.position.x, ThisTransform.position.y, 
					                                                               fontEffectObjectDamagedType1.ThisTransform.position.z), 
					                                                   displayText);
					fontEffectObjectDamagedType1.StartAction();
					
					_clashDamagedTrapSize = 0.15f;
					
					// The crash is chosen by whether the character faces the bullet. With the
					// bullet to the right while facing right, or to the left while facing left, it
					// is Crash2. With the bullet behind, it is Crash1. Equal x counts as the
					// bullet being on the left.
					if (ThisTransform.position.x < clashBullet.ThisTransform.position.x)
					{
						if (CharacterDirection == CharacterDirectionType.Right)
						{
							SetCharacterStateCrash2();
						}
						else 
						if (CharacterDirection == CharacterDirectionType.Left)
						{
							SetCharacterStateCrash1();
						}
					}
					else 
					{
						if (CharacterDirection == CharacterDirectionType.Right)
						{
							SetCharacterStateCrash1();
						}
						else 
						if (CharacterDirection == CharacterDirectionType.Left)
						{
							SetCharacterStateCrash2();
						}
					}
					
					// The listener is told only when the bullet came from a
					// StagePatternObjectEnemyThrow. It receives that pattern object together with
					// the value 405.
					if (_shamanCharacterGetObjectDelegate != null)
					{
						if (clashBullet.BasePatternObject is StagePatternObjectEnemyThrow)
						{
							_shamanCharacterGetObjectDelegate.Invoke(clashBullet.BasePatternObject, 405f);
						}
					}
				}
			}
			else 
			if (bulletObjet is EnemyWeaponBulletGunType)
			{
				// This branch mirrors the cannon branch exactly. A change to damage, effect or
				// crash selection has to be made in both branches.
				EnemyWeaponBulletGunType clashBullet = bulletObjet as EnemyWeaponBulletGunType;
				
				if (clashBullet != null)
				{
					float damageValue = clashBullet.DamageValue;
					if (IsDefenseUP)
					{
						damageValue = damageValue * DefenseUPValue;
					}
					
					string displayText = ((int)damageValue).ToString();
					
					GameObject fontGameObject = PoolManager.Spawn("FontEffectObjectDamagedType1_2");
					FontEffectObjectDamagedType1 fontEffectObjectDamagedType1 = fontGameObject.GetComponent<FontEffectObjectDamagedType1>();
					fontEffectObjectDamagedType1.ResetFontEffectObject(new Vector3(ThisTransform.position.x, ThisTransform.position.y, 
					                                                               fontEffectObjectDamagedType1.ThisTransform.position.z), 
					                                                   displayText);
					fontEffectObjectDamagedType1.StartAction();
					
					_clashDamagedTrapSize = 0.15f;
					
					if (ThisTransform.position.x < clashBullet.ThisTransform.position.x)
					{
						if (CharacterDirection == CharacterDirectionType.Right)
						{
							SetCharacterStateCrash2();
						}
						else 
						if (CharacterDirection == CharacterDirectionType.Left)
						{
							SetCharacterStateCrash1();
						}
					}
					else 
					{
						if (CharacterDirection == CharacterDirectionType.Right)
						{
							SetCharacterStateCrash1();
						}
						else 
						if (CharacterDirection == CharacterDirectionType.Left)
						{
							SetCharacterStateCrash2();
						}
					}
					
					if (_shamanCharacterGetObjectDelegate != null)
					{
						if (clashBullet.BasePatternObject is StagePatternObjectEnemyThrow)
						{
							_shamanCharacterGetObjectDelegate.Invoke(clashBullet.BasePatternObject, 405f);
						}
					}
				}
			}
		}
	}
	#endregion
	
	#region Public Set Method
	/// <summary>
	/// Lets other code check whether the character is grounded and idle or running, without
	/// exposing _characterState.
	/// </summary>
	public virtual bool CheckCharacterStateWaitOrRun()
	{
		if (_characterState == CharacterState.Wait || _characterState == CharacterState.Run)
		{
			return true;
		}
		else 
		{
			return false;
		}
	}
	
	public virtual bool CheckCharacterStateBubble()
	{
		if (_characterState == CharacterState.Bubble)
		{
			return true;
		}
		else 
		{
			return false;
		}
	}
	
	/// <summary>
	/// Prepares the entry sequence before the Ready coroutine runs. A characterDirection of 2 means
	/// left and any other value means right. The start position keeps the current z, so depth
	/// ordering is preserved.
	/// </summary>
	public virtual void SetCharacterStateReady(int gameEntryMotionType, int characterDirection, Vector3 gameStartPosition)
	{
		_characterSavePosition = new Vector3(gameStartPosition.x, gameStartPosition.y, ThisTransform.position.z);
		
		if (characterDirection == 2)
		{
			CharacterDirection = CharacterDirectionType.Left;
				
			_thisSprite.FlipX = true;
		}
		else 
		{
			CharacterDirection = CharacterDirectionType.Right;
				
			_thisSprite.FlipX = false;
		}
		
		_gameEntryMotionType = gameEntryMotionType;
		
		if (gameEntryMotionType == 0)
		{
			ThisTransform.position = _characterSavePosition;
		}
		else 
		if (gameEntryMotionType == 1)
		{
			// Motion type 1 starts the character just past the left screen edge. With ScreenSize.x
			// 10, SpriteSize.x 1 and SpriteCenter.x 0, x is -6. Ready then runs it in to
			// _characterSavePosition.
			ThisTransform.position = new Vector3(-(ScreenSize.x * 0.5f) - SpriteSize.x - SpriteCenter.x, _characterSavePosition.y, 
			                                      _characterSavePosition.z);
		}
		else 
		if (gameEntryMotionType == 2)
		{
		}
		else 
		if (gameEntryMotionType == 3)
		{
			ThisTransform.position = _characterSavePosition;
		}
		
		_characterState = CharacterState.Ready;
		
		// The listener receives code 301 once the entry is set up. Ready later sends 501 when the
		// entry finishes for types 0, 1 and 3.
		if (_shamanCharacterStateDelegate != null)
		{
			_shamanCharacterStateDelegate.Invoke(this, 
			                                     301);
		}
	}
	
	/// <summary>
	/// The simple setters below only change the field. The running state coroutine notices on its
	/// next loop check, at most one frame later, and starts the coroutine of the new state.
	/// </summary>
	public virtual void SetCharacterStateWait()
	{
		_characterState = CharacterState.Wait;
	}
	
	public virtual void SetCharacterStateRun()
	{
		_characterState = CharacterState.Run;
	}
	
	public virtual void SetCharacterStatePlaceAppear()
	{
		_characterState = CharacterState.PlaceAppear;
	}
	
	public virtual void SetCharacterStateMomentEnter()
	{
		_characterState = CharacterState.MomentEnter;
	}
	
	public virtual void SetCharacterStateMomentOut()
	{
		_characterState = CharacterState.MomentOut;
	}
	
	public virtual void SetCharacterStateGoInEntranceFadeOut()
	{
		_characterState = CharacterState.GoInEntranceFadeOut;
	}
	
	public virtual void SetCharacterStateComeOutEntranceFadeIn()
	{
		_characterState = CharacterState.ComeOutEntranceFadeIn;
	}
	
	public virtual void SetCharacterStateComeOutWalkRight()
	{
		_characterState = CharacterState.ComeOutWalkRight;
	}
	
	public virtual void SetCharacterStateComeOutWalkLeft()
	{
		_characterState = CharacterState.ComeOutWalkLeft;
	}
	
	public virtual void SetCharacterStateWalkRightAppearToMain()
	{
		_characterState = CharacterState.WalkRightAppearToMain;
	}
	
	public virtual void SetCharacterStateWalkLeftAppearToMain()
	{
		_characterState = CharacterState.WalkLeftAppearToMain;
	}
	
	public virtual void SetCharacterStateWalkRightAppearToMode()
	{
		_characterState = CharacterState.WalkRightAppearToMode;
	}
	
	public virtual void SetCharacterStateWalkLeftAppearToMode()
	{
		_characterState = CharacterState.WalkLeftAppearToMode;
	}
	
	public virtual void SetCharacterStateUndergroundDropEntree()
	{
		_characterState = CharacterState.UndergroundDropEntree;
	}
	
	public virtual void SetCharacterStateUndergroundJumpExit()
	{
		_characterState = CharacterState.UndergroundJumpExit;
	}
	
	public virtual void SetCharacterStateCrash1AfterRun()
	{
		_characterState = CharacterState.Crash1AfterRun;
	}
	
	public virtual void SetCharacterStateCrash1AfterDown()
	{
		_characterState = CharacterState.Crash1AfterDown;
	}
	
	public virtual void SetCharacterStateCrash1()
	{
		_characterState = CharacterState.Crash1;
	}
	
	public virtual void SetCharacterStateCrash2()
	{
		_characterState = CharacterState.Crash2;
	}
	
	public virtual void SetCharacterStateDead1()
	{
		_characterState = CharacterState.Dead1;
	}

	public virtual void SetCharacterStateDead2()
	{
		_characterState = CharacterState.Dead2;
	}
	
	public virtual void SetCharacterStateDead3()
	{
		_characterState = CharacterState.Dead3;
	}
	
	public virtual void SetCharacterStateRevive()
	{
		_characterState = CharacterState.Revive;
	}
	
	public virtual void SetCharacterStateGameOver()
	{
		_characterState = CharacterState.GameOver;
	}
	
	/// <summary>
	/// Stores the end position, keeping the current z, along with the end motion type and facing.
	/// The direction rule is the same as in SetCharacterStateReady.
	/// </summary>
	public virtual void SetCharacterStateGameSuccess(int gameEndMotionType, int characterDirection, Vector3 gameEndPosition)
	{
		_characterEndPosition = new Vector3(gameEndPosition.x, gameEndPosition.y, ThisTransform.position.z);
		
		if (characterDirection == 2)
		{
			CharacterDirection = CharacterDirectionType.Left;
			
			_thisSprite.FlipX = true;
		}
		else 
		{
			CharacterDirection = CharacterDirectionType.Right;
			
			_thisSprite.FlipX = false;
		}
		
		_gameEndMotionType = gameEndMotionType;
		
		_characterState = CharacterState.GameSuccess;
	}
	#endregion
	
	#region Action Method
	/// <summary>
	/// First link of the state chain. It waits while the state is None, then starts the coroutine
	/// whose name equals the state. The chain continues only if a coroutine with exactly that name
	/// exists.
	/// </summary>
	protected IEnumerator Idle()
	{
		yield return null;
		
		while (_characterState == CharacterState.None)
		{
			yield return null;
		}
		
		StartCoroutine(_characterState.ToString());
	}
	
	/// <summary>
	/// Plays the entry chosen by _gameEntryMotionType. Types 0, 1 and 3 notify 501 and switch to
	/// Wait when done. The loops keep yielding until the state actually changes, so an outside
	/// setter can also end them.
	/// </summary>
	protected IEnumerator Ready()
	{
		_thisRenderer.enabled = true;
		
		if (_gameEntryMotionType == 0)
		{
			if (!_thisTk2dSpriteAnimator.IsPlaying("basic_wait"))
			{
				_thisTk2dSpriteAnimator.Play("basic_wait");	
				
				// Clearing the tk2d callbacks stops handlers set for an earlier animation from
				// firing during this one. Every state coroutine does this after Play.
				_thisTk2dSpriteAnimator.AnimationCompleted = null;
				_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
			}
			
			float timeValue = 0.0f;
			bool isDone = false;
			
			yield return null;
			
			while (_characterState == CharacterState.Ready)
			{
				if (!isDone)
				{
					timeValue += Time.deltaTime;
					
					// Type 0 simply holds the wait animation for 2 seconds of scaled time before
					// play begins.
					if (timeValue >= 2.0f)
					{
						isDone = true;
					
						if (_shamanCharacterStateDelegate != null)
						{
							_shamanCharacterStateDelegate.Invoke(this, 
							                                     501);
						}
						
						SetCharacterStateWait();
					}
				}
				
				yield return null;
			}
		}
		else 
		if (_gameEntryMotionType == 1)
		{
			if (!_thisTk2dSpriteAnimator.IsPlaying("basic_run"))
			{
				_thisTk2dSpriteAnimator.Play("basic_run");	
				
				_thisTk2dSpriteAnimator.AnimationCompleted = null;
				_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
			}
			
			Vector3 startPosition = ThisTransform.position;
			Vector3 endPosition = _characterSavePosition;
		
			float runInTimeValue = 0.0f;
			bool isRunInDone = false;
		
			yield return null;
			
			while (_characterState == CharacterState.Ready)
			{
				if (!isRunInDone)
				{
					// The half-rate step means the run-in takes 2 seconds. Vector3.Lerp clamps t
					// at 1, so the position lands exactly on endPosition and the equality check is
					// reached.
					runInTimeValue += Time.deltaTime * 0.5f;
					
					ThisTransform.position = Vector3.Lerp(startPosition, endPosition, runInTimeValue);
					
					if (ThisTransform.position == endPosition)
					{
						isRunInDone = true;
						
						if (_shamanCharacterStateDelegate != null)
						{
							_shamanCharacterStateDelegate.Invoke(this, 
							                                     501);
						}
						
						SetCharacterStateWait();
					}
				}
				
				yield return null;
			}
		}
		else 
		if (_gameEntryMotionType == 2)
		{
			yield return null;
			
			// Type 2 does no entry motion and waits for another caller to change the state.
			while (_characterState == CharacterState.Ready)
			{
				yield return null;
			}
			
		}
		else 
		if (_gameEntryMotionType == 3)
		{
			if (!_thisTk2dSpriteAnimator.IsPlaying("basic_wait"))
			{
				_thisTk2dSpriteAnimator.Play("basic_wait");	
				
				_thisTk2dSpriteAnimator.AnimationCompleted = null;
				_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
			}
			
			// Type 3 starts fully transparent and fades in over 1 second. Mathf.Lerp clamps at
			// 1.0, so the exact comparison with 1.0 succeeds.
			Color spriteAlphaColor = _thisSprite.color;
			spriteAlphaColor.a = 0.0f;
			
			_thisSprite.color = spriteAlphaColor;
			
			float timeValue = 0.0f;
			bool isDone = false;
			
			yield return null;
			
			while (_characterState == CharacterState.Ready)
			{
				if (!isDone)
				{
					timeValue += Time.deltaTime;
					
					float alphaValue = Mathf.Lerp(0.0f, 1.0f, timeValue);
					
					spriteAlphaColor.a = alphaValue;
					
					_thisSprite.color = spriteAlphaColor;
					
					if (alphaValue == 1.0f)
					{
						isDone = true;
					
						if (_shamanCharacterStateDelegate != null)
						{
							_shamanCharacterStateDelegate.Invoke(this, 
							                                     501);
						}
						
						SetCharacterStateWait();
					}
				}
				
				yield return null;
			}
		}
		
		StartCoroutine(_characterState.ToString());
	}
	
	/// <summary>
	/// Idle on the ground. Each frame it drops into Down when CheckGround fails, for example after
	/// walking off an edge.
	/// </summary>
	protected IEnumerator Wait()
	{
		if (!_thisTk2dSpriteAnimator.IsPlaying("basic_wait"))
		{
			// While an attack runs, its animation is left playing. The wait animation starts on a
			// later state entry instead.
			if (!_isFireBulletAction)
			{
				if (!_isBlowAttackAction)
				{
					_thisTk2dSpriteAnimator.Play("basic_wait");
					
					_thisTk2dSpriteAnimator.AnimationCompleted = null;
					_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
				}
			}
		}
		
		// Rendering is re-enabled on each entry to Wait or Run.
		_thisRenderer.enabled = true;
		
		yield return null;
		
		while (_characterState == CharacterState.Wait)
		{
			if (!CheckGround())
			{
				_characterState = CharacterState.Down;
			}
			
			yield return null;
		}
		
		StartCoroutine(_characterState.ToString());
	}
	
	/// <summary>
	/// Running has the same ground check as Wait. Horizontal speed is handled by LeftMoveAction and
	/// not here.
	/// </summary>
	protected IEnumerator Run()
	{
		if (!_thisTk2dSpriteAnimator.IsPlaying("basic_run"))
		{
			if (!_isFireBulletAction)
			{
				if (!_isBlowAttackAction)
				{
					_thisTk2dSpriteAnimator.Play("basic_run");	
				
					_thisTk2dSpriteAnimator.AnimationCompleted = null;
					_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
				}
			}
		}
		
		_thisRenderer.enabled = true;
		
		yield return null;
		
		while (_characterState == CharacterState.Run)
		{
			if (!CheckGround())
			{
				_characterState = CharacterState.Down;
			}
			
			yield return null;
		}
		
		StartCoroutine(_characterState.ToString());
	}
	
	protected IEnumerator Jump()
	{
		if (!_thisTk2dSpriteAnimator.IsPlaying("basic_jump"))
		{
			if (!_isFireBulletAction)
			{
				if (!_isBlowAttackAction)
				{
					_thisTk2dSpriteAnimator.Play("basic_jump");	
					
					_thisTk2dSpriteAnimator.AnimationCompleted = null;
					_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
					
					if (Managers.Audio != null)
					{
						Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_Jump1, false);
					}
				}
			}
		}
		
		// Sets the initial upward speed. With JumpSpeed 10 and Gravity 20, the rise lasts 0.5 s
		// before the velocity reaches 0 and Down takes over.
		_jumpMoveDirection.y = JumpSpeed;
		
		yield return null;
		
		while (_characterState == CharacterState.Jump)
		{
			// Hitting a ceiling cancels the rest of the rise right away. The fall then starts from
			// a vertical speed of 0, because Down resets it.
			if (!CheckCeiling())
			{
				_jumpMoveDirection.y -= Gravity * Time.deltaTime;
			
				_thisTransform.Translate(_jumpMoveDirection * Time.deltaTime);
			
				if (_jumpMoveDirection.y <= 0.0f)
				{
					_characterState = CharacterState.Down;
				}
				else 
				{
					// Front collisions are checked only while rising. Once the velocity is at or
					// below zero the state has already become Down.
					CheckFrontClashObject();
				}
			}
			else 
			{
				_characterState = CharacterState.Down;
			}
		
			yield return null;
		}
		
		StartCoroutine(_characterState.ToString());
	}

	protected IEnumerator Down()
	{
		if (!_thisTk2dSpriteAnimator.IsPlaying("basic_jumping"))
		{
			if (!_isFireBulletAction)
			{
				if (!_isBlowAttackAction)
				{
					_thisTk2dSpriteAnimator.Play("basic_jumping");
					
					_thisTk2dSpriteAnimator.AnimationCompleted = null;
					_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
				}	
			}
		}
		
		// Every fall starts from zero vertical speed, whether it comes from the top of a jump, a
		// ceiling hit or walking off an edge.
		_jumpMoveDirection.y = 0.0f;
		
		yield return null;
		
		while (_characterState == CharacterState.Down)
		{
			float deltaTime = Time.deltaTime;
			
			// A frame of 34 ms or more is treated as one 60 fps step. This keeps a long frame from
			// moving the character far in a single Translate.
			if (deltaTime >= 0.034f)
			{
				deltaTime = 0.01667f;
			}
			
			if (!CheckGround())
			{
				// -7 is the fall speed limit. One step can overshoot it, and the next frame clamps
				// it back to -7.
				if (_jumpMoveDirection.y > -7.0f)
				{
					_jumpMoveDirection.y -= Gravity * deltaTime;
				}
				else 
				{
					_jumpMoveDirection.y = -7.0f;
				}
				
				_thisTransform.Translate(_jumpMoveDirection * deltaTime);
			}
			else 
			{
				if (!_thisTk2dSpriteAnimator.IsPlaying("basic_down"))
				{
					if (!_isFireBulletAction)
					{
						if (!_isBlowAttackAction)
						{
							_thisTk2dSpriteAnimator.Play("basic_down");
							
							_thisTk2dSpriteAnimator.AnimationCompleted = null;
							_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
						}
					}
				}
				
				// On landing, a speed of exactly 0 means standing still. Any other speed, in
				// either direction, continues as Run.
				if (CharacterMoveSpeed == 0.0f)
				{
					SetCharacterStateWait();
				}
				else 
				{
					_characterState = CharacterState.Run;
				}
			}
			
			yield return null;
		}
		
		StartCoroutine(_characterState.ToString());
	}

	protected IEnumerator HighJump()
	{
		if (!_thisTk2dSpriteAnimator.IsPlaying("basic_jump"))
		{
			if (!_isFireBulletAction)
			{
				if (!_isBlowAttackAction)
				{
					_thisTk2dSpriteAnimator.Play("basic_jump");	
					
					_thisTk2dSpriteAnimator.AnimationCompleted = null;
					_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
				}
			}
		}
		
		// Like Jump, but starts with _highJumpSpeed and plays no jump sound.
		_jumpMoveDirection.y = _highJumpSpeed;
		
		yield return null;
		
		while (_characterState == CharacterState.HighJump)
		{
			if (!CheckCeiling())
			{
				_jumpMoveDirection.y -= Gravity * Time.deltaTime;
			
				_thisTransform.Translate(_jumpMoveDirection * Time.deltaTime);
			
				if (_jumpMoveDirection.y <= 0.0f)
				{
					_characterState = CharacterState.Down;
				}
				else 
				{
					CheckFrontClashObject();
				}
			}
			else 
			{
				_characterState = CharacterState.Down;
			}
		
			yield return null;
		}
		
		StartCoroutine(_characterState.ToString());
	}

	protected IEnumerator HighDown()
	{
		if (!_thisTk2dSpriteAnimator.IsPlaying("basic_jumping"))
		{
			if (!_isFireBulletAction)
			{
				if (!_isBlowAttackAction)
				{
					_thisTk2dSpriteAnimator.Play("basic_jumping");
					
					_thisTk2dSpriteAnimator.AnimationCompleted = null;
					_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
				}	
			}
		}
		
		_jumpMoveDirection.y = 0.0f;
		
		yield return null;
		
		// Unlike Down, this fall has no -7 speed limit and accelerates for as long as it lasts. It
		// still uses the 60 fps step for long frames.
		while (_characterState == CharacterState.HighDown)
		{
			float deltaTime = Time.deltaTime;
			
			if (deltaTime >= 0.034f)
			{
				deltaTime = 0.01667f;
			}
			
			if (!CheckGround())
			{
				_jumpMoveDirection.y -= Gravity * deltaTime;

				_thisTransform.Translate(_jumpMoveDirection * deltaTime);
			}
			else 
			{
				if (!_thisTk2dSpriteAnimator.IsPlaying("basic_down"))
				{
					if (!_isFireBulletAction)
					{
						if (!_isBlowAttackAction)
						{
							_thisTk2dSpriteAnimator.Play("basic_down");
							
							_thisTk2dSpriteAnimator.AnimationCompleted = null;
							_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
						}
					}
				}
				
				if (_shamanCharacterStateDelegate != null)
				{
					// Landing from a high fall sends code 401. A normal Down landing sends
					// nothing.
					_shamanCharacterStateDelegate.Invoke(this, 401);
				}
				
				if (CharacterMoveSpeed == 0.0f)
				{
					SetCharacterStateWait();
				}
				else 
				{
					_characterState = CharacterState.Run;
				}
			}
			
			yield return null;
		}
		
		StartCoroutine(_characterState.ToString());
	}
	#endregion
}
