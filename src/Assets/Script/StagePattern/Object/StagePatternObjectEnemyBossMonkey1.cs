/*
 * A boss enemy takes its combat stats from the game balance table, using a fixed type id and a
 * level worked out from the stage setting value. It plays sprite clips whose names are its enemy
 * object type plus a suffix, and it walks on ground that it finds with downward raycasts.
 * ResetPatternObject loads the stats and starts the coroutine named by the Idle state.
 * OnPatternObjectRevive runs only when the boss is Gone and still has revives left. It raises the
 * level, reloads the stats, moves the boss back to its base position and starts the Down
 * coroutine. CheckGround calls CheckFrontClashObject first, so the boss may turn around before its
 * ground is probed. CheckBackClashObject only reports whether something blocks the boss from
 * behind.
 */
using UnityEngine;

public class StagePatternObjectEnemyBossMonkey1 : StagePatternObjectEnemyBoss {
	
	public StagePatternObjectEnemyBossMonkey1() {}
	
	protected override void Awake() {
		
		base.Awake();
	}
	
	public override void OnPatternObjectRevive() {
		
		base.OnPatternObjectRevive();
		
		// A revive needs both conditions. A boss that is not Gone, or has no revives left, gets
		// only the base behaviour. ReviveCount is decremented but never refilled here; only
		// ResetPatternObject reloads it.
		if ((_stateMachine == StagePatternObjectEnemyBoss.StateMachine.Gone) && (ReviveCount > 0)) {
			
			ReviveCount--;
			SetActivePatternObject(true);
			IsRevive = true;
			
			// Revive
			EnemyLevel++;
			// EnemyLevel was just raised by one, so a level-2 boss comes back with level-3 stats.
			// If the guard fails, the boss revives with its old stats and its health gauge is not
			// reset.
			if ((Managers.GameBalanceData != null) && (EnemyType != 0) && (EnemyLevel != 0)) {
				GameBalanceDataManager.EnemyBossData data = Managers.GameBalanceData.GetEnemyBossData(EnemyType, EnemyLevel);
				ObjectHealth = data.ObjectHealth;
				ObjectAttackDamage = data.ObjectAttackDamage;
				ObjectBulletAttackDamage = data.ObjectBulletAttackDamage;
				ObjectMoveSpeed = data.ObjectMoveSpeed; 
				EnemyAngryProbability = data.EnemyAngryProbability;
				ObjectScore = data.ObjectScore;
				// Current and maximum health are both set to the new health, so the gauge starts
				// full at the new level's value.
				_healthGaugeObject.InitHealthGaugeObject(ObjectHealth, ObjectHealth);
			}
			
			// The boss returns to the stored base position, and the coroutine is started by the
			// enum member's name. A coroutine method must therefore exist with exactly the name of
			// each StateMachine member used here.
			_isAlreadyWorking = false;
			ThisTransform.position = _baseTransformPosition;
			_stateMachine = StagePatternObjectEnemyBoss.StateMachine.Down;
			StartCoroutine(_stateMachine.ToString());
		}
	}
	
	public override void ResetPatternObject(float settingValue) {
	
		base.ResetPatternObject(settingValue);
		
		// A fixed type id, used together with EnemyLevel as the lookup key in the balance table.
		EnemyType = 9001;
		// The cast truncates toward zero, so each band of five setting values maps to one level.
		// Setting values 1 to 5 give level 1, 6 to 10 give level 2, and 11 gives level 3. A
		// setting value of -4 gives (int)(-1) + 1 = 0, and the guard below then skips the lookup.
		EnemyLevel = (int)((settingValue - 1) / 5) + 1;
		// If there is no balance data, or the type or level is zero, the stats from the previous
		// reset or revive stay as they were.
		if ((Managers.GameBalanceData != null) && (EnemyType != 0) && (EnemyLevel != 0)) {
			GameBalanceDataManager.EnemyBossData data = Managers.GameBalanceData.GetEnemyBossData(EnemyType, EnemyLevel);
			ObjectHealth = data.ObjectHealth;
			ObjectAttackDamage = data.ObjectAttackDamage;
			ObjectBulletAttackDamage = data.ObjectBulletAttackDamage;
			ObjectMoveSpeed = data.ObjectMoveSpeed;
			EnemyAngryProbability = data.EnemyAngryProbability;
			// ReviveCount is loaded only here, at reset, and is used up one at a time by
			// OnPatternObjectRevive.
			ReviveCount = data.ReviveCount;
			ObjectScore = data.ObjectScore;
		}
		
		// The object is initialised before the state is set, and IsRevive is cleared so a fresh
		// run is not treated as a revive. The Idle coroutine is then started by name.
		SetObjectInit(settingValue);
		IsRevive = false;
		_isAlreadyWorking = false;
		_stateMachine = StagePatternObjectEnemyBoss.StateMachine.Idle;
		StartCoroutine(_stateMachine.ToString());
	}
	
	protected override void SetObjectIdleAnimation() {
		
		base.SetObjectIdleAnimation();
		
		// <Setting animation>
		string idleClipName = _enemyObjectType.ToString () + "_idle";
		// The clip is started only if it is not already playing, so calling this every frame does
		// not restart the animation from its first frame. The completion and event callbacks are
		// cleared so handlers from an earlier clip do not fire.
		if (_thisTk2dSpriteAnimator.IsPlaying(idleClipName) == false) {
			_thisTk2dSpriteAnimator.Play(idleClipName);
			_thisTk2dSpriteAnimator.AnimationCompleted = null;
			_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
		}
	}
	
	/// <summary>
	/// Whatever state the base method chose is replaced with Down after it returns.
	/// </summary>
	protected override void SetObjectIdle() {
	
		// <Check change state>
		base.SetObjectIdle();
		
		// <Setting state>
		_stateMachine = StagePatternObjectEnemyBoss.StateMachine.Down;
	}
	
	protected override void SetObjectRunAnimation() {
		
		base.SetObjectRunAnimation();
		
		// <Setting animation>
		string runClipName = _enemyObjectType.ToString () + "_move";
		if (_thisTk2dSpriteAnimator.IsPlaying(runClipName) == false) {
			_thisTk2dSpriteAnimator.Play(runClipName);
			_thisTk2dSpriteAnimator.AnimationCompleted = null;
			_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
		}
	}
	
	protected override void SetObjectRun() {
		
		// <Check change state>
		base.SetObjectRun();
	}
	
	/// <summary>
	/// AngryReady and Angry share the "_angry" clip. Because of the IsPlaying check, moving from
	/// one state to the other does not restart that clip.
	/// </summary>
	protected override void SetObjectAngryReadyAnimation() {
		
		base.SetObjectAngryReadyAnimation();
		
		// <Setting animation>
		string angryClipName = _enemyObjectType.ToString () + "_angry";
		if (_thisTk2dSpriteAnimator.IsPlaying(angryClipName) == false) {
			_thisTk2dSpriteAnimator.Play(angryClipName);
			_thisTk2dSpriteAnimator.AnimationCompleted = null;
			_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
		}
	}
	
	protected override void SetObjectAngryReady() {
		
		// <Check change state>
		base.SetObjectAngryReady();
	}
	
	protected override void SetObjectAngryAnimation() {
	
		base.SetObjectAngryAnimation();
		
		// <Setting animation>
		string angryClipName = _enemyObjectType.ToString () + "_angry";
		if (_thisTk2dSpriteAnimator.IsPlaying(angryClipName) == false) {
			_thisTk2dSpriteAnimator.Play(angryClipName);
			_thisTk2dSpriteAnimator.AnimationCompleted = null;
			_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
		}
	}
	
	protected override void SetObjectAngry() {
		
		// <Check change state>
		base.SetObjectAngry();
	}
	
	/// <summary>
	/// No clip of its own is played here; the Down animation comes entirely from the base class.
	/// </summary>
	protected override void SetObjectDownAnimation() {
	
		base.SetObjectDownAnimation();
	}
	
	protected override void SetObjectDown() {
	
		// <Check change state>
		base.SetObjectDown();
	}
	
	/// <summary>
	/// Crash1 and Crash2 use the same "_crash" clip, so moving between them keeps the clip running.
	/// </summary>
	protected override void SetObjectCrash1Animation() {
	
		base.SetObjectCrash1Animation();
	
		// <Setting animation>
		string crashClipName = _enemyObjectType.ToString () + "_crash";
		if (_thisTk2dSpriteAnimator.IsPlaying(crashClipName) == false) {
			_thisTk2dSpriteAnimator.Play(crashClipName);
			_thisTk2dSpriteAnimator.AnimationCompleted = null;
			_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
		}
	}
	
	protected override void SetObjectCrash1() {
	
		// <Check change state>
		base.SetObjectCrash1();
	}
	
	protected override void SetObjectCrash2Animation() {
	
		base.SetObjectCrash2Animation();
	
		// <Setting animation>
		string crashClipName = _enemyObjectType.ToString () + "_crash";
		if (_thisTk2dSpriteAnimator.IsPlaying(crashClipName) == false) {
			_thisTk2dSpriteAnimator.Play(crashClipName);
			_thisTk2dSpriteAnimator.AnimationCompleted = null;
			_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
		}
	}
	
	protected override void SetObjectCrash2() {
	
		// <Check change state>
		base.SetObjectCrash2();
	}
	
	protected override void SetObjectDeadAnimation() {
	
		base.SetObjectDeadAnimation();
		
		// <Setting animation>
		string deadClipName = _enemyObjectType.ToString () + "_dead";
		if (_thisTk2dSpriteAnimator.IsPlaying(deadClipName) == false) {
			_thisTk2dSpriteAnimator.Play(deadClipName);
			_thisTk2dSpriteAnimator.AnimationCompleted = null;
			_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
		}
	}
	
	protected override void SetObjectDead() {
	
		// <Check change state>
		base.SetObjectDead();
	}
	
	protected override void SetObjectGone() {
	
		// <Check change state>
		base.SetObjectGone();
	}
	
	/// <summary>
	/// The front check runs first and its result is ignored. It may flip FlipX and the direction,
	/// so the ground rays below use the updated facing.
	/// </summary>
	protected override bool CheckGround() {
		
		bool groundFlag = false;

		// Check danger 'Obstacle object'
		CheckFrontClashObject();
		
		// Check ground
		RaycastHit[] hitInfos;
		// Each ray starts at the sprite's bottom edge (position.y + SpriteCenter.y - half of
		// SpriteSize.y) and points straight down. Its length is half the sprite height plus 0.02.
		// The start is shifted by a tenth of the width to one side, and the side depends on FlipX.
		if (_thisSprite.FlipX == true) {  
			hitInfos = Physics.RaycastAll(
				new Vector3 (
					_thisTransform.position.x + SpriteCenter.x + SpriteSize.x * 0.1f, 
					_thisTransform.position.y + SpriteCenter.y - SpriteSize.y * 0.5f, 
					_thisTransform.position.z), 
				-Vector3.zero + Vector3.down, 
				SpriteSize.y * 0.5f + 0.02f);
			
		} else {
			hitInfos = Physics.RaycastAll(
				new Vector3 (
					_thisTransform.position.x + SpriteCenter.x - SpriteSize.x * 0.1f, 
					_thisTransform.position.y + SpriteCenter.y - SpriteSize.y * 0.5f, 
					_thisTransform.position.z), 
				-Vector3.zero + Vector3.down, 
				SpriteSize.y * 0.5f + 0.02f);
		}
		// Every ground-like tag, including moving ground and platforms, snaps the boss so that its
		// sprite sits on the collider's top (bounds.center.y + bounds.extents.y). For example, a
		// collider with center y 0 and extent 0.5, and a sprite with size y 2 and center y 1, give
		// a new y of 0.5 + 2 - 1 = 1.5. If several hits match, the last one in the array wins, and
		// RaycastAll returns hits in no guaranteed order.
		for (int i = 0; i < hitInfos.Length; i++) {
			RaycastHit hitInfo = hitInfos[i];
			Collider col = hitInfo.collider;
			if ((col.CompareTag ("GROUND")) || 
				(col.CompareTag ("PLATFORM1")) || (col.CompareTag ("PLATFORM2")) || (col.CompareTag ("PLATFORM3")) || 
				(col.CompareTag ("STATIC_OBJECT")) || 
				(col.CompareTag ("BROKEN_OBJECT"))) {
				
				// Move character
				_thisTransform.position = new Vector3 (
					_thisTransform.position.x, 
					col.bounds.center.y + col.bounds.extents.y + SpriteSize.y - SpriteCenter.y, 
					_thisTransform.position.z);
				
				// Setting ground flag
				groundFlag = true;
			
			// Check moving ground object
			} else if ((col.CompareTag ("GROUND_MOVE_H")) || (col.CompareTag ("PLATFORM_MOVE_H"))) {
			
				// Move character
				_thisTransform.position = new Vector3 (
					_thisTransform.position.x, 
					col.bounds.center.y + col.bounds.extents.y + SpriteSize.y - SpriteCenter.y, 
					_thisTransform.position.z);
				
				// Setting ground flag
				groundFlag = true;
			
			} else if ((col.CompareTag ("GROUND_MOVE_V")) || (col.CompareTag ("PLATFORM_MOVE_V"))) {
			
				// Move character
				_thisTransform.position = new Vector3 (
					_thisTransform.position.x, 
					col.bounds.center.y + col.bounds.extents.y + SpriteSize.y - SpriteCenter.y, 
					_thisTransform.position.z);
				
				// Setting ground flag
				groundFlag = true;
			}
		}
		
		// Check ground second
		if (groundFlag == false) {
			// The second probe runs only when the first found nothing. It starts 30% of the width
			// away from position.x, on the side opposite the first ray's offset, and ignores
			// SpriteCenter.x. This covers ground under the other part of the body.
			RaycastHit[] hitInfos2;
			if (_thisSprite.FlipX == true) {  
				hitInfos2 = Physics.RaycastAll(
					new Vector3(
						_thisTransform.position.x - SpriteSize.x * 0.3f, 
						_thisTransform.position.y + SpriteCenter.y - SpriteSize.y * 0.5f, 
						_thisTransform.position.z), 
					-Vector3.zero + Vector3.down, 
					SpriteSize.y * 0.5f + 0.02f);
				
			} else {
				hitInfos2 = Physics.RaycastAll(
					new Vector3(
						_thisTransform.position.x + SpriteSize.x * 0.3f, 
						_thisTransform.position.y + SpriteCenter.y - SpriteSize.y * 0.5f, 
						_thisTransform.position.z), 
					-Vector3.zero + Vector3.down, 
					SpriteSize.y * 0.5f + 0.02f);
			}
			for (int i = 0; i < hitInfos2.Length; i++) {
				RaycastHit hitInfo2 = hitInfos2[i];
				Collider col2 = hitInfo2.collider;
				if ((col2.CompareTag ("GROUND")) || 
					(col2.CompareTag ("PLATFORM1")) || (col2.CompareTag ("PLATFORM2")) || (col2.CompareTag ("PLATFORM3")) || 
					(col2.CompareTag ("STATIC_OBJECT")) || 
					(col2.CompareTag ("BROKEN_OBJECT"))) {
					
					// Move character
					_thisTransform.position = new Vector3 (
						_thisTransform.position.x, 
						col2.bounds.center.y + col2.bounds.extents.y + SpriteSize.y - SpriteCenter.y, 
						_thisTransform.position.z);
					
					// Setting ground flag
					groundFlag = true;
					
				// Check moving ground object
				} else if ((col2.CompareTag ("GROUND_MOVE_H")) || (col2.CompareTag ("PLATFORM_MOVE_H"))) {
				
					// Move character
					_thisTransform.position = new Vector3 (
						_thisTransform.position.x, 
						col2.bounds.center.y + col2.bounds.extents.y + SpriteSize.y - SpriteCenter.y, 
						_thisTransform.position.z);
					
					// Setting ground flag
					groundFlag = true;
				
				} else if ((col2.CompareTag ("GROUND_MOVE_V")) || (col2.CompareTag ("PLATFORM_MOVE_V"))) {
				
					// Move character
					_thisTransform.position = new Vector3 (
						_thisTransform.position.x, 
						col2.bounds.center.y + col2.bounds.extents.y + SpriteSize.y - SpriteCenter.y, 
						_thisTransform.position.z);
					
					// Setting ground flag
					groundFlag = true;
				}
			}
		}
	
		return groundFlag;
	}
	
	/// <summary>
	/// The ray starts at the sprite's bottom-edge height and points the way the sprite faces: left
	/// when FlipX is true, otherwise right. Its length is 0.6 of the sprite width.
	/// </summary>
	protected override bool CheckFrontClashObject() {
		
		bool clashFlag = false;
		
		// <Check clash object>
		RaycastHit[] hitInfos = null;
		if (_thisSprite.FlipX == true) {
			hitInfos = Physics.RaycastAll(
				new Vector3(		// Left 
					_thisTransform.position.x + SpriteCenter.x, 
					_thisTransform.position.y + SpriteCenter.y - SpriteSize.y * 0.5f, 
					_thisTransform.position.z), -Vector3.right, SpriteSize.x * 0.6f);
		} else {
			hitInfos = Physics.RaycastAll(
				new Vector3(		// Right 
					_thisTransform.position.x - SpriteCenter.x, 
					_thisTransform.position.y + SpriteCenter.y - SpriteSize.y * 0.5f, 
					_thisTransform.position.z), Vector3.right, SpriteSize.x * 0.6f);
		}
		// The loop stops at the first blocking hit, so the boss turns at most once per call. If it
		// kept going, two blockers could flip the boss twice and cancel the turn.
		for (int i = 0; (i < hitInfos.Length) && (clashFlag == false); i++) {
			RaycastHit hitInfo = hitInfos[i];
			Collider col = hitInfo.collider;
			if ((col.CompareTag ("GROUND")) || 
				(col.CompareTag ("GROUND_MOVE_H")) || (col.CompareTag ("GROUND_MOVE_V"))) {
			
				// Change forward backward
				if (EnemyDirection == StagePatternObjectEnemyBoss.EnemyDirectionType.Right) {
					// A turn keeps three things in step: EnemyDirection, FlipX, and the sign of
					// EnemyMoveSpeed. The speed is set to plus or minus ObjectMoveSpeed. If
					// EnemyDirection is neither Right nor Left, nothing turns but the clash is
					// still reported.
					EnemyDirection = StagePatternObjectEnemyBoss.EnemyDirectionType.Left;
					_thisSprite.FlipX = true;
					EnemyMoveSpeed = -ObjectMoveSpeed;
					
				} else if (EnemyDirection == StagePatternObjectEnemyBoss.EnemyDirectionType.Left) {
					EnemyDirection = StagePatternObjectEnemyBoss.EnemyDirectionType.Right;
					_thisSprite.FlipX = false;
					EnemyMoveSpeed = ObjectMoveSpeed;
				}
				
				// Setting clash flag
				clashFlag = true;			
				
			} else if ((col.CompareTag ("STATIC_OBJECT")) || (col.CompareTag ("DONT_MOVE_TILE"))) {
			
				// Change forward backward
				if (EnemyDirection == StagePatternObjectEnemyBoss.EnemyDirectionType.Right) {
					EnemyDirection = StagePatternObjectEnemyBoss.EnemyDirectionType.Left;
					_thisSprite.FlipX = true;
					EnemyMoveSpeed = -ObjectMoveSpeed;
					
				} else if (EnemyDirection == StagePatternObjectEnemyBoss.EnemyDirectionType.Left) {
					EnemyDirection = StagePatternObjectEnemyBoss.EnemyDirectionType.Right;
					_thisSprite.FlipX = false;
					EnemyMoveSpeed = ObjectMoveSpeed;
				}
				
				// Setting clash flag
				clashFlag = true;			
			
			} else if (col.CompareTag ("BROKEN_OBJECT")) {
				// A BROKEN_OBJECT collider is expected to carry a StagePatternObjectBrokenTrap. An
				// unbroken trap always blocks. A broken trap blocks only when its type is
				// DropEntranceCave; every other broken trap lets the boss walk through.
				StagePatternObjectBrokenTrap stagePatternObjectBrokenTrap = col.GetComponent<StagePatternObjectBrokenTrap>();
				if (stagePatternObjectBrokenTrap.IsBroken == true) {
					if (stagePatternObjectBrokenTrap._brokenTrapType == StagePatternObjectBrokenTrap.BrokenTrapType.DropEntranceCave) {
						// Change forward backward
						if (EnemyDirection == StagePatternObjectEnemyBoss.EnemyDirectionType.Right) {
							EnemyDirection = StagePatternObjectEnemyBoss.EnemyDirectionType.Left;
							_thisSprite.FlipX = true;
							EnemyMoveSpeed = -ObjectMoveSpeed;
							
						} else if (EnemyDirection == StagePatternObjectEnemyBoss.EnemyDirectionType.Left) {
							EnemyDirection = StagePatternObjectEnemyBoss.EnemyDirectionType.Right;
							_thisSprite.FlipX = false;
							EnemyMoveSpeed = ObjectMoveSpeed;
						}
						
						// Setting clash flag
						clashFlag = true;
					}
				} else {
					// Change forward backward
					if (EnemyDirection == StagePatternObjectEnemyBoss.EnemyDirectionType.Right) {
						EnemyDirection = StagePatternObjectEnemyBoss.EnemyDirectionType.Left;
						_thisSprite.FlipX = true;
						EnemyMoveSpeed = -ObjectMoveSpeed;
						
					} else if (EnemyDirection == StagePatternObjectEnemyBoss.EnemyDirectionType.Left) {
						EnemyDirection = StagePatternObjectEnemyBoss.EnemyDirectionType.Right;
						_thisSprite.FlipX = false;
						EnemyMoveSpeed = ObjectMoveSpeed;
					}
					
					// Setting clash flag
					clashFlag = true;
				}
			} else if (col.CompareTag ("DAMAGED_OBJECT")) {
				// Change forward backward
				if (EnemyDirection == StagePatternObjectEnemyBoss.EnemyDirectionType.Right) {
					EnemyDirection = StagePatternObjectEnemyBoss.EnemyDirectionType.Left;
					_thisSprite.FlipX = true;
					EnemyMoveSpeed = -ObjectMoveSpeed;
					
				} else if (EnemyDirection == StagePatternObjectEnemyBoss.EnemyDirectionType.Left) {
					EnemyDirection = StagePatternObjectEnemyBoss.EnemyDirectionType.Right;
					_thisSprite.FlipX = false;
					EnemyMoveSpeed = ObjectMoveSpeed;
				}
				
				// Setting clash flag
				clashFlag = true;
			} else if (col.CompareTag ("GATE_OBJECT")) {
				// Change forward backward
				if (EnemyDirection == StagePatternObjectEnemyBoss.EnemyDirectionType.Right) {
					EnemyDirection = StagePatternObjectEnemyBoss.EnemyDirectionType.Left;
					_thisSprite.FlipX = true;
					EnemyMoveSpeed = -ObjectMoveSpeed;
					
				} else if (EnemyDirection == StagePatternObjectEnemyBoss.EnemyDirectionType.Left) {
					EnemyDirection = StagePatternObjectEnemyBoss.EnemyDirectionType.Right;
					_thisSprite.FlipX = false;
					EnemyMoveSpeed = ObjectMoveSpeed;
				}
				
				// Setting clash flag
				clashFlag = true;
			}
		}
		
		return clashFlag;
	}
	
	/// <summary>
	/// The probe points the opposite way to the front check and reaches only 0.3 of the width. It
	/// reports a blocker without changing direction, facing or speed.
	/// </summary>
	protected override bool CheckBackClashObject() {
		
		bool clashFlag = false;
		
		// <Check clash object>
		RaycastHit[] hitInfos = null;
		if (_thisSprite.FlipX == true) {
			hitInfos = Physics.RaycastAll(
				new Vector3(		// Right 
					_thisTransform.position.x + SpriteCenter.x, 
					_thisTransform.position.y + SpriteCenter.y - SpriteSize.y * 0.5f, 
					_thisTransform.position.z), Vector3.right, SpriteSize.x * 0.3f);
		} else {
			hitInfos = Physics.RaycastAll(
				new Vector3(		// Left 
					_thisTransform.position.x - SpriteCenter.x, 
					_thisTransform.position.y + SpriteCenter.y - SpriteSize.y * 0.5f, 
					_thisTransform.position.z), -Vector3.right, SpriteSize.x * 0.3f);
		}
		// The loop does not stop early. That gives the same result, because a hit only ever sets
		// the flag to true and never clears it.
		for (int i = 0; i < hitInfos.Length; i++) {
			RaycastHit hitInfo = hitInfos[i];
			Collider col = hitInfo.collider;
			if ((col.CompareTag ("GROUND")) || 
				(col.CompareTag ("GROUND_MOVE_H")) || (col.CompareTag ("GROUND_MOVE_V"))) {
			
				// Setting clash flag
				clashFlag = true;			
				
			} else if ((col.CompareTag ("STATIC_OBJECT")) || (col.CompareTag ("DONT_MOVE_TILE"))) {
			
				// Setting clash flag
				clashFlag = true;			
			
			} else if (col.CompareTag ("BROKEN_OBJECT")) {
				StagePatternObjectBrokenTrap stagePatternObjectBrokenTrap = col.GetComponent<StagePatternObjectBrokenTrap>();
				if (stagePatternObjectBrokenTrap.IsBroken == true) {
					// The broken-trap rule here matches the front check: a broken trap of type
					// DropEntranceCave blocks, and so does any unbroken trap.
					if (stagePatternObjectBrokenTrap._brokenTrapType == StagePatternObjectBrokenTrap.BrokenTrapType.DropEntranceCave) {
						// Setting clash flag
						clashFlag = true;
					}
				} else {
					// Setting clash flag
					clashFlag = true;
				}
			} else if (col.CompareTag ("DAMAGED_OBJECT")) {
				// Setting clash flag
				clashFlag = true;
			} else if (col.CompareTag ("GATE_OBJECT")) {
				// Setting clash flag
				clashFlag = true;
			}
		}
		
		return clashFlag;
	}
}
