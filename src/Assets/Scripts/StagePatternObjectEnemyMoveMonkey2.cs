/*
 * Drives a monkey-type walking enemy (balance type 1002) through its pattern lifecycle.
 * ResetPatternObject derives a level from the setting value, loads stats for that level, then
 * starts the Idle state coroutine; SetObjectIdle immediately moves the state on to Down. When the
 * object is Gone and revives remain, OnPatternObjectRevive spends one, raises the level, reloads
 * stats, refills the health gauge, returns to the base position and restarts in Down. The
 * animation overrides play tk2d clips named from _enemyObjectType. CheckGround snaps the sprite
 * onto ground found by downward rays, after CheckFrontClashObject has turned the monkey at
 * blocking objects; CheckBackClashObject only reports blocks behind.
 */
using UnityEngine;

public class StagePatternObjectEnemyMoveMonkey2 : StagePatternObjectEnemyMove {


	protected override void Awake() {
		base.Awake();
	}



	// Revived...................................
	public override void OnPatternObjectRevive() {
		base.OnPatternObjectRevive();
		
		// Revival only acts on an object in the Gone state; for any other state this call does
		// nothing beyond the base handling.
		if (_stateMachine == StateMachine.Gone) {
			// Revive Count
			if (ReviveCount > 0) {
				// Each revival spends one count, so a count of 2 allows two revivals and the third
				// Gone stays gone.
				--ReviveCount;
				// Set Active
				SetActivePatternObject(true);
				// Is Revive
				IsRevive = true;
				
				
				// Level Up
				++EnemyLevel;
				// Balance Data
				if (Managers.GameBalanceData != null && EnemyType != 0 && EnemyLevel != 0) {
					// EnemyLevel was already incremented above, so the revived monkey gets the
					// next level's stats, e.g. level 2 revives as level 3. ReviveCount is not
					// reloaded here, unlike in ResetPatternObject, so leveling up does not refill
					// the remaining revivals. Without balance data the level still rises but the
					// stats stay unchanged.
					GameBalanceDataManager.EnemyMoveData enemyMoveData = Managers.GameBalanceData.GetEnemyMoveData(EnemyType, EnemyLevel);
					// Health
					ObjectHealth = enemyMoveData.ObjectHealth;
					// Attack Damage
					ObjectAttackDamage = enemyMoveData.ObjectAttackDamage;
					// Move Speed
					ObjectMoveSpeed = enemyMoveData.ObjectMoveSpeed;
					// Angry Probabiltiy
					EnemyAngryProbability = enemyMoveData.EnemyAngryProbability;
					// Score
					ObjectScore = enemyMoveData.ObjectScore;
					
					// Current and maximum are both set to the new health, so the gauge shows full
					// for the new level.
					_healthGaugeObject.InitHealthGaugeObject(ObjectHealth, ObjectHealth);
				}
				
				// Cleared here as in ResetPatternObject, so the revived object starts from the
				// same flag state as a freshly reset one.
				_isAlreadyWorking = false;

				// Set Revive Position
				ThisTransform.position = _baseTransformPosition;

				// StartCoroutine with a string runs the coroutine method whose name matches the
				// enum value, so the state name and that method name must stay identical.
				_stateMachine = StateMachine.Down;
				StartCoroutine(_stateMachine.ToString());
			}
		}
	}



	public override void ResetPatternObject(float settingValue) {
		base.ResetPatternObject(settingValue);
		
		// Register Balance Data
		EnemyType = 1002;
		// Integer truncation groups settings in fives: 1 to 5 give level 1, 6 to 10 give 2, e.g. 7
		// gives (6/5)=1.2, truncated to 1, plus 1 = 2. A setting of 0 gives -0.2, truncated toward
		// zero to 0, plus 1 = 1. A setting of -5 gives level 0, which skips the stat load below.
		EnemyLevel = (int)((settingValue - 1f) / 5f) + 1;
		// EnemyType is fixed just above, so in practice this tests only the manager and the level.
		if (Managers.GameBalanceData != null && EnemyType != 0 && EnemyLevel != 0) {
			GameBalanceDataManager.EnemyMoveData enemyMoveData = Managers.GameBalanceData.GetEnemyMoveData(EnemyType, EnemyLevel);
			// Health
			ObjectHealth = enemyMoveData.ObjectHealth;
			// Attack Damage
			ObjectAttackDamage = enemyMoveData.ObjectAttackDamage;
			// Move Speed
			ObjectMoveSpeed = enemyMoveData.ObjectMoveSpeed;
			// Angry Probabiltiy
			EnemyAngryProbability = enemyMoveData.EnemyAngryProbability;
			// Revive Count
			ReviveCount = enemyMoveData.ReviveCount;
			// Score
			ObjectScore = enemyMoveData.ObjectScore;
		}
		
		
		// Set Init
		SetObjectInit(settingValue);
		
		
		// Revive flag, working flag and state are reset last, after stats and SetObjectInit, and
		// the Idle coroutine is started by name as on revive.
		IsRevive = false;
		_isAlreadyWorking = false;
		_stateMachine = StateMachine.Idle;
		StartCoroutine(_stateMachine.ToString());
	}


	// Animation
	protected override void SetObjectIdleAnimation() {
		base.SetObjectIdleAnimation();
		// The clip name is the enum's name plus a suffix, so each enemy object type needs a clip
		// named in this pattern in its tk2d library.
		string animStr = _enemyObjectType.ToString() + "_idle";
		// Playing only when the clip is not already running keeps repeated calls from restarting
		// it at its first frame.
		if (!_thisTk2dSpriteAnimator.IsPlaying(animStr)) {
			_thisTk2dSpriteAnimator.Play(animStr);
			// Both callbacks are cleared so handlers set for an earlier clip do not fire for this
			// one.
			_thisTk2dSpriteAnimator.AnimationCompleted = null;
			_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
		}
	}

	protected override void SetObjectIdle() {
		base.SetObjectIdle();
		// Idle hands over straight to Down, the same state revival starts in.
		_stateMachine = StateMachine.Down;
	}



	// Animation
	protected override void SetObjectRunAnimation() {
		base.SetObjectRunAnimation();
		string animStr = _enemyObjectType.ToString() + "_move";
		if (!_thisTk2dSpriteAnimator.IsPlaying(animStr)) {
			_thisTk2dSpriteAnimator.Play(animStr);
			_thisTk2dSpriteAnimator.AnimationCompleted = null;
			_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
		}
	}

	protected override void SetObjectRun() {
		base.SetObjectRun();
	}


	// Animation
	protected override void SetObjectAngryReadyAnimation() {
		base.SetObjectAngryReadyAnimation();
		// Angry-ready and angry share this clip, so passing from one state to the other keeps the
		// clip running without a restart.
		string animStr = _enemyObjectType.ToString() + "_angry";
		if (!_thisTk2dSpriteAnimator.IsPlaying(animStr)) {
			_thisTk2dSpriteAnimator.Play(animStr);
			_thisTk2dSpriteAnimator.AnimationCompleted = null;
			_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
		}
	}

	protected override void SetObjectAngryReady() {
		base.SetObjectAngryReady();
	}


	// Animation
	protected override void SetObjectAngryAnimation() {
		base.SetObjectAngryAnimation();
		string animStr = _enemyObjectType.ToString() + "_angry";
		if (!_thisTk2dSpriteAnimator.IsPlaying(animStr)) {
			_thisTk2dSpriteAnimator.Play(animStr);
			_thisTk2dSpriteAnimator.AnimationCompleted = null;
			_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
		}
	}

	protected override void SetObjectAngry() {
		base.SetObjectAngry();
	}

	
	// Animation
	protected override void SetObjectDownAnimation() {
		// No clip is started for Down here beyond what the base does.
		base.SetObjectDownAnimation();
	}

	protected override void SetObjectDown() {
		base.SetObjectDown();
	}


	// Animation
	protected override void SetObjectCrash1Animation() {
		base.SetObjectCrash1Animation();
		// Both crash states use the same clip, so a second crash while it plays does not restart
		// it.
		string animStr = _enemyObjectType.ToString() + "_crash";
		if (!_thisTk2dSpriteAnimator.IsPlaying(animStr)) {
			_thisTk2dSpriteAnimator.Play(animStr);
			_thisTk2dSpriteAnimator.AnimationCompleted = null;
			_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
		}
	}

	protected override void SetObjectCrash1() {
		base.SetObjectCrash1();
	}

	
	// Animation
	protected override void SetObjectCrash2Animation() {
		base.SetObjectCrash2Animation();
		string animStr = _enemyObjectType.ToString() + "_crash";
		if (!_thisTk2dSpriteAnimator.IsPlaying(animStr)) {
			_thisTk2dSpriteAnimator.Play(animStr);
			_thisTk2dSpriteAnimator.AnimationCompleted = null;
			_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
		}
	}

	protected override void SetObjectCrash2() {
		base.SetObjectCrash2();
	}


	protected override void SetObjectDeadAnimation() {
		base.SetObjectDeadAnimation();
		// Dead plays its own clip, using the same check and callback clearing as the other states.
		string animStr = _enemyObjectType.ToString() + "_dead";
		if (!_thisTk2dSpriteAnimator.IsPlaying(animStr)) {
			_thisTk2dSpriteAnimator.Play(animStr);
			_thisTk2dSpriteAnimator.AnimationCompleted = null;
			_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
		}
	}

	protected override void SetObjectDead() {
		base.SetObjectDead();
	}

	protected override void SetObjectGone() {
		base.SetObjectGone();
	}



	// Check Ground
	protected override bool CheckGround() {
		// The front check runs first because it may flip FlipX, and both ground rays below choose
		// their side from FlipX.
		bool isClash = false;
		
		// Front Check
		CheckFrontClashObject();
		
		RaycastHit[] rays;
		// The first ray starts at the sprite's lower middle, pushed 10% of the width toward the
		// back (FlipX means facing left, so back is +x). It reaches half the height plus 0.02
		// downward, e.g. height 1 with center y 0.5 casts from the transform's y down to 0.52
		// below it.
		if (_thisSprite.FlipX) {
			rays = Physics.RaycastAll(new Vector3(_thisTransform.position.x + SpriteCenter.x + (SpriteSize.x * 0.1f), 
				                                      _thisTransform.position.y + SpriteCenter.y - (SpriteSize.y * 0.5f), 
				                                      _thisTransform.position.z), -Vector3.up, SpriteSize.y * 0.5f + 0.02f);
		} else {
			rays = Physics.RaycastAll(new Vector3(_thisTransform.position.x + SpriteCenter.x - (SpriteSize.x * 0.1f), 
				                                      _thisTransform.position.y + SpriteCenter.y - (SpriteSize.y * 0.5f), 
				                                      _thisTransform.position.z), -Vector3.up, SpriteSize.y * 0.5f + 0.02f);
		}
		for (int i = 0; i < rays.Length; i++) {
			RaycastHit hit = rays[i];
			Collider col = hit.collider;
			if (col.CompareTag("GROUND") || col.CompareTag("PLATFORM1") || col.CompareTag("PLATFORM2") || col.CompareTag("PLATFORM3") || col.CompareTag("STATIC_OBJECT") || col.CompareTag("BROKEN_OBJECT")) {
				// Snap y so the sprite sits on the collider's top: top 2, height 1, center y 0.5
				// give y = 2 + 1 - 0.5 = 2.5. RaycastAll returns hits in no set order, and each
				// matching hit overwrites the position, so with several hits the last matching one
				// decides. The moving-tile branches below apply the same snap.
				_thisTransform.position = new Vector3(_thisTransform.position.x, col.bounds.center.y + col.bounds.extents.y + SpriteSize.y - SpriteCenter.y, _thisTransform.position.z);
				isClash = true;
			} else if (col.CompareTag("GROUND_MOVE_H") || col.CompareTag("PLATFORM_MOVE_H")) {
				_thisTransform.position = new Vector3(_thisTransform.position.x, col.bounds.center.y + col.bounds.extents.y + SpriteSize.y - SpriteCenter.y, _thisTransform.position.z);
				isClash = true;
			} else if (col.CompareTag("GROUND_MOVE_V") || col.CompareTag("PLATFORM_MOVE_V")) {
				_thisTransform.position = new Vector3(_thisTransform.position.x, col.bounds.center.y + col.bounds.extents.y + SpriteSize.y - SpriteCenter.y, _thisTransform.position.z);
				isClash = true;
			}
		}

		// A second ray 30% of the width ahead of the transform is tried only when the first found
		// nothing, so the monkey still stands when its back point is over a gap but its leading
		// side is on ground.
		if (!isClash) {
			if (_thisSprite.FlipX) {
				rays = Physics.RaycastAll(new Vector3(_thisTransform.position.x - (SpriteSize.x * 0.3f),
					                                      _thisTransform.position.y + SpriteCenter.y - (SpriteSize.y * 0.5f),
					                                      _thisTransform.position.z), -Vector3.up, SpriteSize.y * 0.5f + 0.02f);
			} else {
				rays = Physics.RaycastAll(new Vector3(_thisTransform.position.x + (SpriteSize.x * 0.3f),
					                                      _thisTransform.position.y + SpriteCenter.y - (SpriteSize.y * 0.5f),
					                                      _thisTransform.position.z), -Vector3.up, SpriteSize.y * 0.5f + 0.02f);
			}
			for (int i = 0; i < rays.Length; i++) {
				RaycastHit hit = rays[i];
				Collider col = hit.collider;
				if (col.CompareTag("GROUND") || col.CompareTag("PLATFORM1") || col.CompareTag("PLATFORM2") || col.CompareTag("PLATFORM3") || col.CompareTag("STATIC_OBJECT") || col.CompareTag("BROKEN_OBJECT")) {
					_thisTransform.position = new Vector3(_thisTransform.position.x, col.bounds.center.y + col.bounds.extents.y + SpriteSize.y - SpriteCenter.y, _thisTransform.position.z);
					isClash = true;
				} else if (col.CompareTag("GROUND_MOVE_H") || col.CompareTag("PLATFORM_MOVE_H")) {
					_thisTransform.position = new Vector3(_thisTransform.position.x, col.bounds.center.y + col.bounds.extents.y + SpriteSize.y - SpriteCenter.y, _thisTransform.position.z);
					isClash = true;
				} else if (col.CompareTag("GROUND_MOVE_V") || col.CompareTag("PLATFORM_MOVE_V")) {
					_thisTransform.position = new Vector3(_thisTransform.position.x, col.bounds.center.y + col.bounds.extents.y + SpriteSize.y - SpriteCenter.y, _thisTransform.position.z);
					isClash = true;
				}
			}
		}
		// True when either ray hit any of the listed ground, platform or object tags.
		return isClash;
	}



	// Front Check
	protected override bool CheckFrontClashObject() {
		// The ray starts at the sprite's lower middle and reaches 60% of the width in the facing
		// direction; FlipX true pairs with Left and a negative speed.
		bool isClash = false;
		RaycastHit[] rays;
		if (_thisSprite.FlipX) {
			rays = Physics.RaycastAll(new Vector3(_thisTransform.position.x + SpriteCenter.x, 
				_thisTransform.position.y + SpriteCenter.y - (SpriteSize.y * 0.5f), 
				_thisTransform.position.z), -Vector3.right, SpriteSize.x * 0.6f);
		} else {
			rays = Physics.RaycastAll(new Vector3(_thisTransform.position.x - SpriteCenter.x, 
				_thisTransform.position.y + SpriteCenter.y - (SpriteSize.y * 0.5f), 
				_thisTransform.position.z), Vector3.right, SpriteSize.x * 0.6f);
		}
		// The loop stops at the first blocking hit, so two blockers in one ray turn the monkey
		// once instead of flipping it twice back to its old direction.
		for (int i = 0; i < rays.Length && !isClash; i++) {
			RaycastHit hit = rays[i];
			Collider col = hit.collider;
			// 뛰어가지 않을 타일일 경우
			if (col.CompareTag("GROUND") || col.CompareTag("GROUND_MOVE_H") || col.CompareTag("GROUND_MOVE_V")) {
				// If the direction is neither Right nor Left, nothing turns, yet the hit still
				// counts as a clash.
				if (EnemyDirection == EnemyDirectionType.Right) {
					EnemyDirection = EnemyDirectionType.Left;
					_thisSprite.FlipX = true;
					EnemyMoveSpeed = -ObjectMoveSpeed;
				} else if (EnemyDirection == EnemyDirectionType.Left) {
					EnemyDirection = EnemyDirectionType.Right;
					_thisSprite.FlipX = false;
					EnemyMoveSpeed = ObjectMoveSpeed;
				}
				isClash = true;
			} else if (col.CompareTag("STATIC_OBJECT") || col.CompareTag("DONT_MOVE_TILE")) {
				if (EnemyDirection == EnemyDirectionType.Right) {
					EnemyDirection = EnemyDirectionType.Left;
					_thisSprite.FlipX = true;
					EnemyMoveSpeed = -ObjectMoveSpeed;
				} else if (EnemyDirection == EnemyDirectionType.Left) {
					EnemyDirection = EnemyDirectionType.Right;
					_thisSprite.FlipX = false;
					EnemyMoveSpeed = ObjectMoveSpeed;
				}
				isClash = true;
			} else if (col.CompareTag("BROKEN_OBJECT")) {
				// Intact broken-type objects always block; once broken, only the DropEntranceCave
				// type still blocks and any other broken trap is walked through.
				StagePatternObjectBrokenTrap brokenTrap = col.GetComponent<StagePatternObjectBrokenTrap>();
				if (brokenTrap.IsBroken) {
					if (brokenTrap._brokenTrapType == StagePatternObjectBrokenTrap.BrokenTrapType.DropEntranceCave) {
						if (EnemyDirection == EnemyDirectionType.Right) {
							EnemyDirection = EnemyDirectionType.Left;
							_thisSprite.FlipX = true;
							EnemyMoveSpeed = -ObjectMoveSpeed;
						} else if (EnemyDirection == EnemyDirectionType.Left) {
							EnemyDirection = EnemyDirectionType.Right;
							_thisSprite.FlipX = false;
							EnemyMoveSpeed = ObjectMoveSpeed;
						}
						isClash = true;
					}
				} else {
					if (EnemyDirection == EnemyDirectionType.Right) {
						EnemyDirection = EnemyDirectionType.Left;
						_thisSprite.FlipX = true;
						EnemyMoveSpeed = -ObjectMoveSpeed;
					} else if (EnemyDirection == EnemyDirectionType.Left) {
						EnemyDirection = EnemyDirectionType.Right;
						_thisSprite.FlipX = false;
						EnemyMoveSpeed = ObjectMoveSpeed;
					}
					isClash = true;
				}
			} else if (col.CompareTag("DAMAGED_OBJECT")) {
				if (EnemyDirection == EnemyDirectionType.Right) {
					EnemyDirection = EnemyDirectionType.Left;
					_thisSprite.FlipX = true;
					EnemyMoveSpeed = -ObjectMoveSpeed;
				} else if (EnemyDirection == EnemyDirectionType.Left) {
					EnemyDirection = EnemyDirectionType.Right; 
					_thisSprite.FlipX = false;
					EnemyMoveSpeed = ObjectMoveSpeed;
				}
				isClash = true;
			} else if (col.CompareTag("GATE_OBJECT")) {
				if (EnemyDirection == EnemyDirectionType.Right) {
					EnemyDirection = EnemyDirectionType.Left;
					_thisSprite.FlipX = true;
					EnemyMoveSpeed = -ObjectMoveSpeed;
				} else if (EnemyDirection == EnemyDirectionType.Left) {
					EnemyDirection = EnemyDirectionType.Right;
					_thisSprite.FlipX = false;
					EnemyMoveSpeed = ObjectMoveSpeed;
				}
				isClash = true;
			}
		}
		return isClash;
	}



	// Back Check
	protected override bool CheckBackClashObject() {
		// This ray looks 30% of the width behind the monkey and reports blockers with the same tag
		// rules as the front check, but never changes direction or speed.
		bool isClash = false;
		RaycastHit[] rays;
		if (_thisSprite.FlipX) {
			rays = Physics.RaycastAll(new Vector3(_thisTransform.position.x + SpriteCenter.x, 
				                                      _thisTransform.position.y + SpriteCenter.y - (SpriteSize.y * 0.5f),
				                                      _thisTransform.position.z), Vector3.right, SpriteSize.x * 0.3f);
		} else {
			rays = Physics.RaycastAll(new Vector3(_thisTransform.position.x - SpriteCenter.x,
				                                      _thisTransform.position.y + SpriteCenter.y - (SpriteSize.y * 0.5f),
				                                      _thisTransform.position.z), -Vector3.right, SpriteSize.x * 0.3f);
		}
		for (int i = 0; i < rays.Length; i++) {
			RaycastHit hit = rays[i];
			Collider col = hit.collider;
			if (col.CompareTag("GROUND") || col.CompareTag("GROUND_MOVE_H") || col.CompareTag("GROUND_MOVE_V")) {
				isClash = true;
			} else if (col.CompareTag("STATIC_OBJECT") || col.CompareTag("DONT_MOVE_TILE")) {
				isClash = true;
			} else if (col.CompareTag("BROKEN_OBJECT")) {
				StagePatternObjectBrokenTrap brokenTrap = col.GetComponent<StagePatternObjectBrokenTrap>();
				// The same broken-trap rule as the front check: broken traps block only when they
				// are of the DropEntranceCave type.
				if (brokenTrap.IsBroken) {
					if (brokenTrap._brokenTrapType == StagePatternObjectBrokenTrap.BrokenTrapType.DropEntranceCave) {
						isClash = true;
					}
				} else {
					isClash = true;
				}
			} else if (col.CompareTag("DAMAGED_OBJECT")) {
				isClash = true;
			} else if (col.CompareTag("GATE_OBJECT")) {
				isClash = true;
			}
		}
		return isClash;
	}
}
