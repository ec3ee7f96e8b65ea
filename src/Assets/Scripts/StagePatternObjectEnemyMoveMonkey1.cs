/*
 * A walking enemy variant that loads its stats from balance data for enemy type 1001, plays tk2d
 * clips named from its object type, and uses raycasts to snap onto tagged ground and turn around
 * at tagged obstacles. ResetPatternObject sets stats and the level, then starts the Idle
 * coroutine. OnPatternObjectRevive brings the enemy back from Gone while revives remain, raising
 * its level and restarting at Down. The current state lives in _stateMachine, and its enum name is
 * passed to StartCoroutine, so each started state needs a coroutine method of the same name.
 * CheckGround runs the front clash check first, so the facing can flip before the ground probes
 * pick their side.
 */
using UnityEngine;

public class StagePatternObjectEnemyMoveMonkey1 : StagePatternObjectEnemyMove
{
	public StagePatternObjectEnemyMoveMonkey1()
	{
	}

	protected override void	Awake()
	{
		base.Awake();
	}

	public override void	OnPatternObjectRevive()
	{
		base.OnPatternObjectRevive();
		// Revival happens only from the Gone state and only while ReviveCount is positive, and
		// each revive uses up one count.
		if (this._stateMachine == StagePatternObjectEnemyMove.StateMachine.Gone && this.ReviveCount > 0)
		{
			this.ReviveCount--;
			this.SetActivePatternObject(true);
			this.IsRevive = true;
			// Stats are looked up for the raised level, so a level 2 enemy comes back with level 3
			// data. ReviveCount is not reloaded here, so the count loaded at reset limits every
			// revive after it.
			this.EnemyLevel++;
			if (Managers.GameBalanceData != null && this.EnemyType != 0 && this.EnemyLevel != 0)
			{
				GameBalanceDataManager.EnemyMoveData enemyMoveData = Managers.GameBalanceData.GetEnemyMoveData(this.EnemyType, this.EnemyLevel);
				this.ObjectHealth = enemyMoveData.ObjectHealth;
				this.ObjectAttackDamage = enemyMoveData.ObjectAttackDamage;
				this.ObjectMoveSpeed = enemyMoveData.ObjectMoveSpeed;
				this.EnemyAngryProbability = enemyMoveData.EnemyAngryProbability;
				this.ObjectScore = enemyMoveData.ObjectScore;
				// The gauge gets the new health for both arguments, so it restarts from the new
				// level's value. This happens only when the data lookup ran.
				this._healthGaugeObject.InitHealthGaugeObject(this.ObjectHealth, this.ObjectHealth);
			}
			// Clearing the flag and moving back to the stored base position lets the Down
			// coroutine start from the spawn point instead of from where the enemy was removed.
			this._isAlreadyWorking = false;
			base.ThisTransform.position = this._baseTransformPosition;
			this._stateMachine = StagePatternObjectEnemyMove.StateMachine.Down;
			base.StartCoroutine(this._stateMachine.ToString());
		}
	}

	public override void	ResetPatternObject(float settingValue)
	{
		base.ResetPatternObject(settingValue);
		this.EnemyType	= 1001;
		// Level is (settingValue - 1) / 5, truncated, plus 1. Values from 1 up to just under 6
		// give level 1, 6 gives 2, and 11 gives 3. The cast truncates toward zero, so 0.5 also
		// gives 1, while -4 gives 0, and the guard below then skips the lookup.
		this.EnemyLevel	= (int)((settingValue - 1f) / 5f) + 1;
		// With no balance manager or a level of 0, the stats from earlier stay unchanged. This
		// includes ReviveCount, which is loaded only on this path.
		if (Managers.GameBalanceData != null && this.EnemyType != 0 && this.EnemyLevel != 0)
		{
			GameBalanceDataManager.EnemyMoveData enemyMoveData = Managers.GameBalanceData.GetEnemyMoveData(this.EnemyType, this.EnemyLevel);
			this.ObjectHealth			= enemyMoveData.ObjectHealth;
			this.ObjectAttackDamage		= enemyMoveData.ObjectAttackDamage;
			this.ObjectMoveSpeed		= enemyMoveData.ObjectMoveSpeed;
			this.EnemyAngryProbability	= enemyMoveData.EnemyAngryProbability;
			this.ReviveCount			= enemyMoveData.ReviveCount;
			this.ObjectScore			= enemyMoveData.ObjectScore;
		}
		// SetObjectInit runs after the stats are assigned and receives the raw setting value.
		this.SetObjectInit(settingValue);
		// A reset always ends the revived status and restarts the cycle at Idle.
		this.IsRevive			= false;
		this._isAlreadyWorking	= false;
		this._stateMachine		= StagePatternObjectEnemyMove.StateMachine.Idle;
		base.StartCoroutine(this._stateMachine.ToString());
	}

	protected override void	SetObjectIdleAnimation()
	{
		base.SetObjectIdleAnimation();
		// The clip name is the enum name of _enemyObjectType plus a suffix, so the tk2d library
		// needs a clip with exactly that name. The IsPlaying check stops repeated calls from
		// restarting the clip at its first frame. Completion and event callbacks are cleared only
		// when a new clip starts.
		string	animationName = this._enemyObjectType.ToString() + "_idle";
		if (!this._thisTk2dSpriteAnimator.IsPlaying(animationName))
		{
			this._thisTk2dSpriteAnimator.Play(animationName);
		    this._thisTk2dSpriteAnimator.AnimationCompleted = null;
		    this._thisTk2dSpriteAnimator.AnimationEventTriggered = null;
		}
	}

	protected override void	SetObjectIdle()
	{
		base.SetObjectIdle();
		// This replaces whatever state the base idle setup chose, so after idling the next state
		// is Down.
		this._stateMachine = StagePatternObjectEnemyMove.StateMachine.Down;
	}

	protected override void	SetObjectRunAnimation()
	{
		base.SetObjectRunAnimation();
		string	animationName = this._enemyObjectType.ToString() + "_move";
		if (!this._thisTk2dSpriteAnimator.IsPlaying(animationName))
		{
			this._thisTk2dSpriteAnimator.Play(animationName);
		    this._thisTk2dSpriteAnimator.AnimationCompleted = null;
		    this._thisTk2dSpriteAnimator.AnimationEventTriggered = null;
		}
	}

	protected override void	SetObjectRun()
	{
		base.SetObjectRun();
	}

	protected override void	SetObjectAngryReadyAnimation()
	{
		base.SetObjectAngryReadyAnimation();
		string	animationName = this._enemyObjectType.ToString() + "_angryReady";
		if (!this._thisTk2dSpriteAnimator.IsPlaying(animationName))
		{
			this._thisTk2dSpriteAnimator.Play(animationName);
		    this._thisTk2dSpriteAnimator.AnimationCompleted = null;
		    this._thisTk2dSpriteAnimator.AnimationEventTriggered = null;
		}
	}

	protected override void	SetObjectAngryReady()
	{
		base.SetObjectAngryReady();
	}

	protected override void	SetObjectAngryAnimation()
	{
		base.SetObjectAngryAnimation();
		string	animationName = this._enemyObjectType.ToString() + "_angry";
		if (!this._thisTk2dSpriteAnimator.IsPlaying(animationName))
		{
			this._thisTk2dSpriteAnimator.Play(animationName);
		    this._thisTk2dSpriteAnimator.AnimationCompleted = null;
		    this._thisTk2dSpriteAnimator.AnimationEventTriggered = null;
		}
	}

	protected override void	SetObjectAngry()
	{
		base.SetObjectAngry();
	}

	protected override void	SetObjectDownAnimation()
	{
		// Down has no clip of its own here; only the base behaviour runs.
		base.SetObjectDownAnimation();
	}

	protected override void	SetObjectDown()
	{
		base.SetObjectDown();
	}

	protected override void	SetObjectCrash1Animation()
	{
		base.SetObjectCrash1Animation();
		// Both crash states use the same "_crash" clip. Because of the IsPlaying check, moving
		// from Crash1 to Crash2 lets the clip keep playing without restarting.
		string	animationName = this._enemyObjectType.ToString() + "_crash";
		if (!this._thisTk2dSpriteAnimator.IsPlaying(animationName))
		{
			this._thisTk2dSpriteAnimator.Play(animationName);
		    this._thisTk2dSpriteAnimator.AnimationCompleted = null;
		    this._thisTk2dSpriteAnimator.AnimationEventTriggered = null;
		}
	}

	protected override void	SetObjectCrash1()
	{
		base.SetObjectCrash1();
	}

	protected override void	SetObjectCrash2Animation()
	{
		base.SetObjectCrash2Animation();
		string	animationName = this._enemyObjectType.ToString() + "_crash";
		if (!this._thisTk2dSpriteAnimator.IsPlaying(animationName))
		{
			this._thisTk2dSpriteAnimator.Play(animationName);
		    this._thisTk2dSpriteAnimator.AnimationCompleted = null;
		    this._thisTk2dSpriteAnimator.AnimationEventTriggered = null;
		}
	}

	protected override void	SetObjectCrash2()
	{
		base.SetObjectCrash2();
	}

	protected override void	SetObjectDeadAnimation()
	{
		base.SetObjectDeadAnimation();
		string	animationName = this._enemyObjectType.ToString() + "_dead";
		if (!this._thisTk2dSpriteAnimator.IsPlaying(animationName))
		{
			this._thisTk2dSpriteAnimator.Play(animationName);
		    this._thisTk2dSpriteAnimator.AnimationCompleted = null;
		    this._thisTk2dSpriteAnimator.AnimationEventTriggered = null;
		}
	}

	protected override void	SetObjectDead()
	{
		base.SetObjectDead();
	}

	protected override void	SetObjectGone()
	{
		base.SetObjectGone();
	}

	protected override bool	CheckGround()
	{
		// The front check runs first and its result is ignored; it is called only so the facing
		// and speed can flip before the probes below read FlipX.
		bool	isCollision = false;
		this.CheckFrontClashObject();
	    RaycastHit[] raycastHitArray;
		// The ray starts at the bottom edge of the sprite, offset by 10% of the width: right of
		// the center when flipped, left otherwise. It reaches half the height plus 0.02 down.
		if (this._thisSprite.FlipX)
		{
			raycastHitArray = Physics.RaycastAll(new Vector3(this._thisTransform.position.x + this.SpriteCenter.x + this.SpriteSize.x * 0.1f, this._thisTransform.position.y + this.SpriteCenter.y - this.SpriteSize.y * 0.5f, this._thisTransform.position.z), Vector3.down, this.SpriteSize.y * 0.5f + 0.02f);
		}
		else
		{
			raycastHitArray = Physics.RaycastAll(new Vector3(this._thisTransform.position.x + this.SpriteCenter.x - this.SpriteSize.x * 0.1f, this._thisTransform.position.y + this.SpriteCenter.y - this.SpriteSize.y * 0.5f, this._thisTransform.position.z), Vector3.down, this.SpriteSize.y * 0.5f + 0.02f);
		}
		for (int index = 0; index < raycastHitArray.Length; index++)
		{
			RaycastHit temp			= raycastHitArray[index];
			Collider temp_Collider	= temp.collider;
			if (temp_Collider.CompareTag("GROUND") || temp_Collider.CompareTag("PLATFORM1") || temp_Collider.CompareTag("PLATFORM2") || temp_Collider.CompareTag("PLATFORM3") || temp_Collider.CompareTag("STATIC_OBJECT") || temp_Collider.CompareTag("BROKEN_OBJECT"))
			{
				// Snapping puts the transform at the collider top plus SpriteSize.y minus
				// SpriteCenter.y. For example, a top of 2, a height of 1 and a center y of 0.5
				// give 2.5. Every matching hit writes the position again, and RaycastAll results
				// are not sorted, so with several hits any one of them can decide the final
				// height.
				this._thisTransform.position = new Vector3(this._thisTransform.position.x, temp_Collider.bounds.center.y + temp_Collider.bounds.extents.y + this.SpriteSize.y - this.SpriteCenter.y, this._thisTransform.position.z);
				isCollision = true;
			}
			else if (temp_Collider.CompareTag("GROUND_MOVE_H") || temp_Collider.CompareTag("PLATFORM_MOVE_H"))
			{
				this._thisTransform.position = new Vector3(this._thisTransform.position.x, temp_Collider.bounds.center.y + temp_Collider.bounds.extents.y + this.SpriteSize.y - this.SpriteCenter.y, this._thisTransform.position.z);
				isCollision = true;
			}
			else if (temp_Collider.CompareTag("GROUND_MOVE_V") || temp_Collider.CompareTag("PLATFORM_MOVE_V"))
			{
				this._thisTransform.position = new Vector3(this._thisTransform.position.x, temp_Collider.bounds.center.y + temp_Collider.bounds.extents.y + this.SpriteSize.y - this.SpriteCenter.y, this._thisTransform.position.z);
				isCollision = true;
			}
		}
		// If nothing was found, a second probe goes down from 30% of the width to the side. This x
		// ignores SpriteCenter.x, and it is the left side when flipped and the right side
		// otherwise. It uses the same tags and the same snapping.
		if (!isCollision)
		{
		    RaycastHit[] raycastHitArray2;
			if (this._thisSprite.FlipX)
			{
				raycastHitArray2 = Physics.RaycastAll(new Vector3(this._thisTransform.position.x - this.SpriteSize.x * 0.3f, this._thisTransform.position.y + this.SpriteCenter.y - this.SpriteSize.y * 0.5f, this._thisTransform.position.z), Vector3.down, this.SpriteSize.y * 0.5f + 0.02f);
			}
			else
			{
				raycastHitArray2 = Physics.RaycastAll(new Vector3(this._thisTransform.position.x + this.SpriteSize.x * 0.3f, this._thisTransform.position.y + this.SpriteCenter.y - this.SpriteSize.y * 0.5f, this._thisTransform.position.z), Vector3.down, this.SpriteSize.y * 0.5f + 0.02f);
			}
			for (int index = 0; index < raycastHitArray2.Length; index++)
			{
				RaycastHit temp			= raycastHitArray2[index];
				Collider temp_Collider	= temp.collider;
				if (temp_Collider.CompareTag("GROUND") || temp_Collider.CompareTag("PLATFORM1") || temp_Collider.CompareTag("PLATFORM2") || temp_Collider.CompareTag("PLATFORM3") || temp_Collider.CompareTag("STATIC_OBJECT") || temp_Collider.CompareTag("BROKEN_OBJECT"))
				{
					this._thisTransform.position = new Vector3(this._thisTransform.position.x, temp_Collider.bounds.center.y + temp_Collider.bounds.extents.y + this.SpriteSize.y - this.SpriteCenter.y, this._thisTransform.position.z);
					isCollision = true;
				}
				else if (temp_Collider.CompareTag("GROUND_MOVE_H") || temp_Collider.CompareTag("PLATFORM_MOVE_H"))
				{
					this._thisTransform.position = new Vector3(this._thisTransform.position.x, temp_Collider.bounds.center.y + temp_Collider.bounds.extents.y + this.SpriteSize.y - this.SpriteCenter.y, this._thisTransform.position.z);
					isCollision = true;
				}
				else if (temp_Collider.CompareTag("GROUND_MOVE_V") || temp_Collider.CompareTag("PLATFORM_MOVE_V"))
				{
					this._thisTransform.position = new Vector3(this._thisTransform.position.x, temp_Collider.bounds.center.y + temp_Collider.bounds.extents.y + this.SpriteSize.y - this.SpriteCenter.y, this._thisTransform.position.z);
					isCollision = true;
				}
			}
		}
		// True when either probe hit a tagged surface.
		return isCollision;
	}

	protected override bool	CheckFrontClashObject()
	{
		bool isCollision = false;
	    RaycastHit[] raycastHitArray;
		if (this._thisSprite.FlipX)
		{
			// The ray runs from the center at the sprite's bottom edge, in the facing direction
			// given by FlipX, for 60% of the width.
			raycastHitArray = Physics.RaycastAll(new Vector3(this._thisTransform.position.x + this.SpriteCenter.x, this._thisTransform.position.y + this.SpriteCenter.y - this.SpriteSize.y * 0.5f, this._thisTransform.position.z), -Vector3.right, this.SpriteSize.x * 0.6f);
		}
		else
		{
			raycastHitArray = Physics.RaycastAll(new Vector3(this._thisTransform.position.x - this.SpriteCenter.x, this._thisTransform.position.y + this.SpriteCenter.y - this.SpriteSize.y * 0.5f, this._thisTransform.position.z), Vector3.right, this.SpriteSize.x * 0.6f);
		}
		// The loop stops at the first hit that turns the enemy. Without that stop, a second
		// blocking hit in the same call would turn it back again.
		for (int index = 0; index < raycastHitArray.Length && !isCollision; index++)
		{
			RaycastHit temp			= raycastHitArray[index];
			Collider temp_Collider	= temp.collider;
			if (temp_Collider.CompareTag("GROUND") || temp_Collider.CompareTag("GROUND_MOVE_H") || temp_Collider.CompareTag("GROUND_MOVE_V"))
			{
				// Turning sets direction, FlipX and speed together: Left means FlipX is true and
				// the speed is the negative of ObjectMoveSpeed. A direction that is neither Right
				// nor Left only sets isCollision.
				if (this.EnemyDirection == StagePatternObjectEnemyMove.EnemyDirectionType.Right)
				{
					this.EnemyDirection = StagePatternObjectEnemyMove.EnemyDirectionType.Left;
					this._thisSprite.FlipX = true;
					this.EnemyMoveSpeed = -this.ObjectMoveSpeed;
				}
				else if (this.EnemyDirection == StagePatternObjectEnemyMove.EnemyDirectionType.Left)
				{
					this.EnemyDirection = StagePatternObjectEnemyMove.EnemyDirectionType.Right;
					this._thisSprite.FlipX = false;
					this.EnemyMoveSpeed = this.ObjectMoveSpeed;
				}
				isCollision = true;
			}
			else if (temp_Collider.CompareTag("STATIC_OBJECT") || temp_Collider.CompareTag("DONT_MOVE_TILE"))
			{
				if (this.EnemyDirection == StagePatternObjectEnemyMove.EnemyDirectionType.Right)
				{
					this.EnemyDirection = StagePatternObjectEnemyMove.EnemyDirectionType.Left;
					this._thisSprite.FlipX = true;
					this.EnemyMoveSpeed = -this.ObjectMoveSpeed;
				}
				else if (this.EnemyDirection == StagePatternObjectEnemyMove.EnemyDirectionType.Left)
				{
					this.EnemyDirection = StagePatternObjectEnemyMove.EnemyDirectionType.Right;
					this._thisSprite.FlipX = false;
					this.EnemyMoveSpeed = this.ObjectMoveSpeed;
				}
				isCollision = true;
			}
			else if (temp_Collider.CompareTag("BROKEN_OBJECT"))
			{
			    // Every BROKEN_OBJECT collider is expected to carry a
			    // StagePatternObjectBrokenTrap. When the trap is broken, the enemy turns only for
			    // the DropEntranceCave type, and other broken traps let it pass. When the trap is
			    // not broken, it always turns the enemy.
			    StagePatternObjectBrokenTrap brokenTrapObject = temp_Collider.GetComponent<StagePatternObjectBrokenTrap>();
				if (brokenTrapObject.IsBroken)
				{
					if (brokenTrapObject._brokenTrapType == StagePatternObjectBrokenTrap.BrokenTrapType.DropEntranceCave)
					{
						if (this.EnemyDirection == StagePatternObjectEnemyMove.EnemyDirectionType.Right)
						{
							this.EnemyDirection = StagePatternObjectEnemyMove.EnemyDirectionType.Left;
							this._thisSprite.FlipX = true;
							this.EnemyMoveSpeed = -this.ObjectMoveSpeed;
						}
						else if (this.EnemyDirection == StagePatternObjectEnemyMove.EnemyDirectionType.Left)
						{
							this.EnemyDirection = StagePatternObjectEnemyMove.EnemyDirectionType.Right;
							this._thisSprite.FlipX = false;
							this.EnemyMoveSpeed = this.ObjectMoveSpeed;
						}
						isCollision = true;
					}
				}
				else
				{
					if (this.EnemyDirection == StagePatternObjectEnemyMove.EnemyDirectionType.Right)
					{
						this.EnemyDirection = StagePatternObjectEnemyMove.EnemyDirectionType.Left;
						this._thisSprite.FlipX = true;
						this.EnemyMoveSpeed = -this.ObjectMoveSpeed;
					}
					else if (this.EnemyDirection == StagePatternObjectEnemyMove.EnemyDirectionType.Left)
					{
						this.EnemyDirection = StagePatternObjectEnemyMove.EnemyDirectionType.Right;
						this._thisSprite.FlipX = false;
						this.EnemyMoveSpeed = this.ObjectMoveSpeed;
					}
					isCollision = true;
				}
			}
			else if (temp_Collider.CompareTag("DAMAGED_OBJECT"))
			{
				if (this.EnemyDirection == StagePatternObjectEnemyMove.EnemyDirectionType.Right)
				{
					this.EnemyDirection = StagePatternObjectEnemyMove.EnemyDirectionType.Left;
					this._thisSprite.FlipX = true;
					this.EnemyMoveSpeed = -this.ObjectMoveSpeed;
				}
				else if (this.EnemyDirection == StagePatternObjectEnemyMove.EnemyDirectionType.Left)
				{
					this.EnemyDirection = StagePatternObjectEnemyMove.EnemyDirectionType.Right;
					this._thisSprite.FlipX = false;
					this.EnemyMoveSpeed = this.ObjectMoveSpeed;
				}
				isCollision = true;
			}
			else if (temp_Collider.CompareTag("GATE_OBJECT"))
			{
				if (this.EnemyDirection == StagePatternObjectEnemyMove.EnemyDirectionType.Right)
				{
					this.EnemyDirection = StagePatternObjectEnemyMove.EnemyDirectionType.Left;
					this._thisSprite.FlipX = true;
					this.EnemyMoveSpeed = -this.ObjectMoveSpeed;
				}
				else if (this.EnemyDirection == StagePatternObjectEnemyMove.EnemyDirectionType.Left)
				{
					this.EnemyDirection = StagePatternObjectEnemyMove.EnemyDirectionType.Right;
					this._thisSprite.FlipX = false;
					this.EnemyMoveSpeed = this.ObjectMoveSpeed;
				}
				isCollision = true;
			}
		}
		// True when the enemy turned around during this call.
		return isCollision;
	}

	protected override bool	CheckBackClashObject()
	{
		// The back check uses the same tag rules as the front check but casts behind the sprite
		// for only 30% of the width. It only reports a blocking hit and never changes direction or
		// speed, so scanning every hit without stopping early has no side effects.
		bool isCollision = false;
	    RaycastHit[] raycastHitArray;
		if (this._thisSprite.FlipX)
		{
			// When flipped, the ray starts at x plus SpriteCenter.x and goes right; otherwise it
			// starts at x minus SpriteCenter.x and goes left.
			raycastHitArray = Physics.RaycastAll(new Vector3(this._thisTransform.position.x + this.SpriteCenter.x, this._thisTransform.position.y + this.SpriteCenter.y - this.SpriteSize.y * 0.5f, this._thisTransform.position.z), Vector3.right, this.SpriteSize.x * 0.3f);
		}
		else
		{
			raycastHitArray = Physics.RaycastAll(new Vector3(this._thisTransform.position.x - this.SpriteCenter.x, this._thisTransform.position.y + this.SpriteCenter.y - this.SpriteSize.y * 0.5f, this._thisTransform.position.z), -Vector3.right, this.SpriteSize.x * 0.3f);
		}
		for (int index = 0; index < raycastHitArray.Length; index++)
		{
			RaycastHit temp			= raycastHitArray[index];
			Collider temp_Collider	= temp.collider;
			if (temp_Collider.CompareTag("GROUND") || temp_Collider.CompareTag("GROUND_MOVE_H") || temp_Collider.CompareTag("GROUND_MOVE_V"))
			{
				isCollision = true;
			}
			else if (temp_Collider.CompareTag("STATIC_OBJECT") || temp_Collider.CompareTag("DONT_MOVE_TILE"))
			{
				isCollision = true;
			}
			else if (temp_Collider.CompareTag("BROKEN_OBJECT"))
			{
			    StagePatternObjectBrokenTrap brokenTrapObject = temp_Collider.GetComponent<StagePatternObjectBrokenTrap>();
				if (brokenTrapObject.IsBroken)
				{
					// A broken trap blocks behind only when it is a DropEntranceCave, which
					// matches the front check.
					if (brokenTrapObject._brokenTrapType == StagePatternObjectBrokenTrap.BrokenTrapType.DropEntranceCave)
					{
						isCollision = true;
					}
				}
				else
				{
					isCollision = true;
				}
			}
			else if (temp_Collider.CompareTag("DAMAGED_OBJECT"))
			{
				isCollision = true;
			}
			else if (temp_Collider.CompareTag("GATE_OBJECT"))
			{
				isCollision = true;
			}
		}
		// True if any hit behind has a blocking tag.
		return isCollision;
	}
}
