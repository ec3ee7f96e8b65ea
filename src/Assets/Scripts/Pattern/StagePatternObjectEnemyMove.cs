/*
 * Drives an enemy through a coroutine state machine. Each state is an IEnumerator method named
 * exactly like its StateMachine value; it loops while _stateMachine still holds that value, then
 * starts the coroutine named by the new value. Becoming visible starts the chain at Down unless a
 * crash or death state is pending; landing leads to Run or the AngryReady hop, and AngryReady
 * leads to Angry and back to Run. CrashPatternObject, ClashPatternObject and DamageToObject only
 * rewrite _stateMachine, so the running coroutine notices on its next frame and hands over. Dead
 * reports to the pattern delegate and rolls a weighted drop, and after a short delay Gone destroys
 * the object.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Extends PatternObject with enemy stats, a facing direction, virtual animation and setup hooks,
/// virtual ground and clash probes, and the coroutine states listed in StateMachine.
/// </summary>
public class StagePatternObjectEnemyMove : PatternObject
{
	/// <summary>
	/// Only Right and Left are assigned in this class, and the movement code tests only those two,
	/// so None, Up or Down would leave speed and facing unchanged.
	/// </summary>
	public enum EnemyDirectionType
	{
		None = 0,
		Right,
		Left,
		Up,
		Down,
	}

	/// <summary>
	/// Read in Angry to pick a speed multiplier: Monkey1 triples the speed, Monkey2 doubles it, and
	/// every other value keeps normal speed.
	/// </summary>
	public enum EnemyObjectType
	{
		None = 0,
		Monkey1,
		Monkey2,
		Monkey3,
		Monkey4,
	}

	/// <summary>
	/// Each value's name is passed to StartCoroutine as a string, so renaming a value or its
	/// coroutine method breaks the hand-over between states.
	/// </summary>
	public enum StateMachine
	{
		Idle = 0,
		Wait,
		Run,
		AngryReady,
		Angry,
		Jump,
		Down,
		Attack1,
		Attack2,
		Crash1,
		Crash2,
		Clash,
		Dead,

		Gone,
	}

	/// <summary>
	/// Cleared after the first SetObjectOnVisible, so later visibility calls keep the first
	/// recorded base position and do not re-initialise the health gauge.
	/// </summary>
	protected bool _isFirst = true;

	public EnemyObjectType _enemyObjectType;
	/// <summary>
	/// Shared between the running coroutine and the external crash, clash and damage calls; writing
	/// it is how any caller requests a state change.
	/// </summary>
	protected StateMachine _stateMachine;

	protected int 		EnemyType
	{
		get { return _enemyType; }
		set { _enemyType = value; }
	}

	protected int 		EnemyLevel
	{
		get { return _enemyLevel; }
		set { _enemyLevel = value; }
	}

	/// <summary>
	/// Initialised with full health on first visibility, refreshed on each surviving hit and hidden
	/// on death.
	/// </summary>
	public DHHealthGaugeObject _healthGaugeObject; 

	protected EnemyDirectionType	EnemyDirection
	{
		get { return _enemyDirection; }
		set { _enemyDirection = value; }
	}
	
	/// <summary>
	/// Recorded on first visibility; Down teleports the enemy back here if it falls more than 10
	/// units below it.
	/// </summary>
	protected Vector3 		_baseTransformPosition = Vector3.zero;
	public bool 			IsRevive
	{
		get { return _isRevive; }
		set { _isRevive = value; }
	}
	
	/// <summary>
	/// Signed walking speed: positive moves toward +x and negative toward -x; direction changes
	/// always reset it to plus or minus ObjectMoveSpeed.
	/// </summary>
	protected float 		EnemyMoveSpeed
	{
		get { return _enemyMoveSpeed; }
		set { _enemyMoveSpeed = value; }
	}

	/// <summary>
	/// Rate at which Down reduces the falling velocity per second while the enemy is airborne.
	/// </summary>
	protected float			_jumpGravity = 9f;
	public float			JumpGravity
	{
		get { return _jumpGravity; }
		set { _jumpGravity = value; } 
	}
	
	/// <summary>
	/// Only the y component changes in this class; it is the falling velocity used by Down, pinned
	/// at -5.
	/// </summary>
	protected Vector2      _jumpMoveDirection = Vector2.zero;

	protected float 		_objectHealth = 0f;
	public	  float			ObjectHealth
	{
		get { return _objectHealth; }
		set { _objectHealth = value; }
	}
	
	protected float 		_objectAttackDamage = 0f;
	public	  float 		ObjectAttackDamage
	{
		get { return _objectAttackDamage; }
		set { _objectAttackDamage = value; }
	}
	
	protected float 		_objectMoveSpeed = 0f;
	public 	  float 		ObjectMoveSpeed
	{
		get { return _objectMoveSpeed; }
		set { _objectMoveSpeed = value; }
	}

	/// <summary>
	/// Percent chance, compared against Random.Range(0,100), that a landing, a finished knock-back
	/// or a Run timer tick becomes AngryReady; 0 never triggers it and 100 or more always does.
	/// </summary>
	protected int 			_enemyAngryProbability = 0; 
	public	  int 			EnemyAngryProbability
	{
		get { return _enemyAngryProbability; }
		set { _enemyAngryProbability = value; }
	}

	protected int 			_reviveCount = 0;
	public 	  int 			ReviveCount
	{
		get { return _reviveCount; }
		set { _reviveCount = value; }
	}
	
	/// <summary>
	/// Holds the score only as the string returned by LoadingWindows.Encrypt; ObjectScore converts
	/// in both directions.
	/// </summary>
	protected string		_objectScore;
	
	/// <summary>
	/// Null or empty storage reads as 0. Otherwise the stored string goes through
	/// LoadingWindows.Decrypt and int.Parse, which throws if the result is not an integer. The
	/// setter passes the value's decimal text to Encrypt, so 150 is stored from "150".
	/// </summary>
	public 	  int 			ObjectScore
	{
		get 
		{
			if( _objectScore == null || _objectScore.Equals(string.Empty) )
			{
				return 0;
			}
			
			else
			{
				string score = LoadingWindows.Decrypt(_objectScore, Constant.DefalutAppName);
				int scoreInt = int.Parse(score);				
				return scoreInt;
			}
		}
		
		set 
		{ 
			string score = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			_objectScore = score;
		}
	}
	
	protected override void Awake()
	{
		base.Awake();
	}
	
	/// <summary>
	/// Sets up position and facing, and marks the next coroutine as already working so it skips its
	/// setup hook once. It forces Down unless a crash, death or removal is pending, so a newly
	/// visible enemy first drops to the ground.
	/// </summary>
	public override void OnPatternObjectVisible()
	{
		base.OnPatternObjectVisible();
		
		SetObjectOnVisible();	
		
		_isAlreadyWorking = true;
		
		if( _stateMachine != StateMachine.Crash1 && 
			_stateMachine != StateMachine.Crash2 && 
			_stateMachine != StateMachine.Dead   && 
			_stateMachine != StateMachine.Gone    )
		{
			_stateMachine = StateMachine.Down;
		}
		
		StartCoroutine(_stateMachine.ToString());
	}
	
	public override void OnPatternObjectInvisible()
	{
		base.OnPatternObjectInvisible();
	}
	
	public override void OnPatternObjectRevive()
	{
		base.OnPatternObjectRevive();
	}
	
	public override void ResetPatternObject(float settingValue)
	{
		base.ResetPatternObject(settingValue);
	}
	
	/// <summary>
	/// Ignored while AngryReady or Angry. Crash type 11 pushes toward -x and type 21 toward +x.
	/// Facing Right, 11 selects Crash2 (pushed against facing); facing Left, it selects Crash1
	/// (pushed along facing). Other types, or a None direction, leave the state unchanged. The
	/// current coroutine exits its loop on its next frame and starts the chosen crash coroutine.
	/// </summary>
	public override void CrashPatternObject(int crashType)
	{
		base.CrashPatternObject(crashType);
		
		if( _stateMachine != StateMachine.AngryReady && 
			_stateMachine != StateMachine.Angry )
		{
			if( crashType == 11 )
			{
				if( EnemyDirection == EnemyDirectionType.Right )
				{
					_stateMachine = StateMachine.Crash2;
				}
				
				else if( EnemyDirection == EnemyDirectionType.Left )
				{
					_stateMachine = StateMachine.Crash1;
				}
			}
			
			else if( crashType == 21 )
			{
				if( EnemyDirection == EnemyDirectionType.Right )
				{
					_stateMachine = StateMachine.Crash1;
				}
				
				else if( EnemyDirection == EnemyDirectionType.Left )
				{
					_stateMachine = StateMachine.Crash2;
				}
			}
		}
	}
	
	/// <summary>
	/// Uses the same 11 and 21 mapping as CrashPatternObject, but returns early when Dead or Gone
	/// and is ignored only during AngryReady, so it can interrupt Angry.
	/// </summary>
	public override void ClashPatternObject(int clashType)
	{
		base.ClashPatternObject(clashType);
		
		if( _stateMachine == StateMachine.Dead || _stateMachine == StateMachine.Gone )
		{
			return ;
		}
		
		if( _stateMachine != StateMachine.AngryReady )
		{
			if( clashType == 11 )
			{
				if( EnemyDirection == EnemyDirectionType.Right )
				{
					_stateMachine = StateMachine.Crash2;
				}
				
				else if( EnemyDirection == EnemyDirectionType.Left )
				{
					_stateMachine = StateMachine.Crash1;
				}
			}
			
			else if( clashType == 21 )
			{
				if( EnemyDirection == EnemyDirectionType.Right )
				{
					_stateMachine = StateMachine.Crash1;
				}
				
				else if( EnemyDirection == EnemyDirectionType.Left )
				{
					_stateMachine = StateMachine.Crash2;
				}
			}
		}
	}
	
	
	/// <summary>
	/// Health exactly equal to -9.999999e+06f makes the object ignore damage. Otherwise the hit is
	/// subtracted and a damage number is spawned. Health at or below zero is clamped to 0 and
	/// switches the state to Dead.
	/// </summary>
	public virtual void DamageToObject(float damage)
	{
		if( ObjectHealth == -9.999999e+06f )
		{
			return ;
		}
		
		ObjectHealth -= damage;

		// The popup shows the damage truncated toward zero, so 12.7 displays as "12".
		string damageString = ((int)damage).ToString();

		GameObject goFontEffectObjectDamagedType1 = PoolManager.Spawn("FontEffectObjectDamagedType1_1");
		FontEffectObjectDamagedType1 script_FontEffectObjectDamagedType1 
			= goFontEffectObjectDamagedType1.GetComponent<FontEffectObjectDamagedType1>();
		// Takes x and y from the enemy but keeps the popup's own z.
		script_FontEffectObjectDamagedType1.ResetFontEffectObject(new Vector3(ThisTransform.position.x, ThisTransform.position.y, script_FontEffectObjectDamagedType1.ThisTransform.position.z), damageString);
		script_FontEffectObjectDamagedType1.StartAction();
		
		if( ObjectHealth > 0 )
		{
			_healthGaugeObject.ShowHealthGauge(ObjectHealth);
		}
		
		else
		{
			_healthGaugeObject.HideHealthGauge();
			ObjectHealth = 0f;
			
			_stateMachine = StateMachine.Dead;
		}
	}

	/// <summary>
	/// Picks a fresh random direction on every visibility, while the base position and gauge are
	/// set only the first time.
	/// </summary>
	protected virtual void SetObjectOnVisible()
	{
		if( _isFirst == true )
		{
			_baseTransformPosition = ThisTransform.position;

			_healthGaugeObject.InitHealthGaugeObject(ObjectHealth, ObjectHealth);

			
			_isFirst = false;
		}

        // Random.Range with int arguments excludes the upper bound, so this yields 0 or 1, an even
        // chance of each direction.
        int ranDir = Random.Range(0, 2);
        if( ranDir == 0 )
        {
            EnemyDirection = EnemyDirectionType.Right;
        }
        else
        {
            EnemyDirection = EnemyDirectionType.Left;
        }

        // Right leaves the sprite unflipped and moves at +ObjectMoveSpeed; Left flips it and moves
        // at -ObjectMoveSpeed.
        if( EnemyDirection == EnemyDirectionType.Right )
        {
            _thisSprite.FlipX = false;
            EnemyMoveSpeed = ObjectMoveSpeed;
        }

        else if( EnemyDirection == EnemyDirectionType.Left )
        {
            _thisSprite.FlipX = true;
            EnemyMoveSpeed = -ObjectMoveSpeed;
        }
    }
	
	/// <summary>
	/// Chooses a random facing and the matching signed speed the same way SetObjectOnVisible does.
	/// </summary>
	protected virtual void SetObjectInit(float stageLevel)
	{
        int ranDir = Random.Range(0, 2);
        if( ranDir == 0 )
        {
            EnemyDirection = EnemyDirectionType.Right;
        }
        else
        {
            EnemyDirection = EnemyDirectionType.Left;
        }

        if( EnemyDirection == EnemyDirectionType.Right )
        {
            _thisSprite.FlipX = false;
            EnemyMoveSpeed = ObjectMoveSpeed;
        }

        else if( EnemyDirection == EnemyDirectionType.Left )
        {
            _thisSprite.FlipX = true;
            EnemyMoveSpeed = -ObjectMoveSpeed;
        }            
	}

	protected virtual void SetObjectIdleAnimation()
	{
	}
	
	protected virtual void SetObjectIdle()
	{
	}
	
	protected virtual void SetObjectRunAnimation()
	{
	}
	
	protected virtual void SetObjectRun()
	{
	}

	protected virtual void SetObjectAngryReadyAnimation()
	{
	}
	
	protected virtual void SetObjectAngryReady()
	{
	}
	
	protected virtual void SetObjectAngryAnimation()
	{
	}
	
	protected virtual void SetObjectAngry()
	{
	}

	protected virtual void SetObjectDownAnimation()
	{
	}
	
	protected virtual void SetObjectDown()
	{
	}
	
	protected virtual void SetObjectCrash1Animation()
	{
	}
	
	protected virtual void SetObjectCrash1()
	{
	}
	
	protected virtual void SetObjectCrash2Animation()
	{
	}
	
	protected virtual void SetObjectCrash2()
	{
	}
	
	protected virtual void SetObjectDeadAnimation()
	{
	}

	/// <summary>
	/// Reports code 11001 to the pattern delegate and shows the score popup, then sends at most one
	/// drop event chosen from the weighted table.
	/// </summary>
	protected virtual void SetObjectDead()
	{
		if( _patternObjectStateDelegate != null )
		{
			_patternObjectStateDelegate(this, 11001);
		}

        string scoreString = ObjectScore.ToString();

        GameObject goFontEffectObjectScoreType1 = PoolManager.Spawn("FontEffectObjectScoreType1");
        FontEffectObjectScoreType1 script_FontEffectObjectScoreType1 = goFontEffectObjectScoreType1.GetComponent<FontEffectObjectScoreType1>();
        script_FontEffectObjectScoreType1.ResetFontEffectObject(new Vector3(ThisTransform.position.x, ThisTransform.position.y, script_FontEffectObjectScoreType1.ThisTransform.position.z), scoreString);
        script_FontEffectObjectScoreType1.StartAction();
        // A drop roll happens only when balance data exists and both type and level are nonzero;
        // otherwise no drop event is sent.
        if (Managers.GameBalanceData != null)
        {
            if (EnemyType != 0)
            {
                if (EnemyLevel != 0)
                {
                    GameBalanceDataManager.EnemyMoveData enemyMoveData;
                    enemyMoveData = Managers.GameBalanceData.GetEnemyMoveData(EnemyType, EnemyLevel);

                    // Weighted pick: the roll falls in [0, sum of the six weights), and each
                    // branch tests one cumulative band in the order coin, bullet, none, low,
                    // middle, high food. With weights 10, 20, 70, 0, 0, 0 the sum is 100: rolls
                    // 0–9 send 900001, 10–29 send 900002 and 30–99 send 900003, and zero-width
                    // bands are never hit.
                    int dropProbability = Random.Range(0, (enemyMoveData.DropProbability.CoinDropProbability + enemyMoveData.DropProbability.BulletDropProbability + enemyMoveData.DropProbability.NoneDropProbability + enemyMoveData.DropProbability.LowFoodDropProbability + enemyMoveData.DropProbability.MiddleFoodDropProbability + enemyMoveData.DropProbability.HighFoodDropProbability));
                    if (0 <= dropProbability && dropProbability < enemyMoveData.DropProbability.CoinDropProbability)
                    {
                        if (_patternObjectStateDelegate != null)
                        {
                            _patternObjectStateDelegate(this, 900001);
                        }
                    }
                    else if (enemyMoveData.DropProbability.CoinDropProbability <= dropProbability && dropProbability < (enemyMoveData.DropProbability.CoinDropProbability + enemyMoveData.DropProbability.BulletDropProbability))
                    {
                        if (_patternObjectStateDelegate != null)
                        {
                            _patternObjectStateDelegate(this, 900002);
                        }
                    }
                    else if ((enemyMoveData.DropProbability.CoinDropProbability + enemyMoveData.DropProbability.BulletDropProbability) <= dropProbability && dropProbability < (enemyMoveData.DropProbability.CoinDropProbability + enemyMoveData.DropProbability.BulletDropProbability + enemyMoveData.DropProbability.NoneDropProbability))
                    {
                        if (_patternObjectStateDelegate != null)
                        {
                            _patternObjectStateDelegate(this, 900003);
                        }
                    }
                    else if ((enemyMoveData.DropProbability.CoinDropProbability + enemyMoveData.DropProbability.BulletDropProbability + enemyMoveData.DropProbability.NoneDropProbability) <= dropProbability && dropProbability < (enemyMoveData.DropProbability.CoinDropProbability + enemyMoveData.DropProbability.BulletDropProbability + enemyMoveData.DropProbability.NoneDropProbability + enemyMoveData.DropProbability.LowFoodDropProbability))
                    {
                        if (_patternObjectStateDelegate != null)
                        {
                            _patternObjectStateDelegate(this, 900004);
                        }
                    }
                    else if ((enemyMoveData.DropProbability.CoinDropProbability + enemyMoveData.DropProbability.BulletDropProbability + enemyMoveData.DropProbability.NoneDropProbability + enemyMoveData.DropProbability.LowFoodDropProbability) <= dropProbability && dropProbability < (enemyMoveData.DropProbability.CoinDropProbability + enemyMoveData.DropProbability.BulletDropProbability + enemyMoveData.DropProbability.NoneDropProbability + enemyMoveData.DropProbability.LowFoodDropProbability + enemyMoveData.DropProbability.MiddleFoodDropProbability))
                    {
                        if (_patternObjectStateDelegate != null)
                        {
                            _patternObjectStateDelegate(this, 900005);
                        }
                    }
                    else if ((enemyMoveData.DropProbability.CoinDropProbability + enemyMoveData.DropProbability.BulletDropProbability + enemyMoveData.DropProbability.NoneDropProbability + enemyMoveData.DropProbability.LowFoodDropProbability + enemyMoveData.DropProbability.MiddleFoodDropProbability) <= dropProbability && dropProbability < (enemyMoveData.DropProbability.CoinDropProbability + enemyMoveData.DropProbability.BulletDropProbability + enemyMoveData.DropProbability.NoneDropProbability + enemyMoveData.DropProbability.LowFoodDropProbability + enemyMoveData.DropProbability.MiddleFoodDropProbability + enemyMoveData.DropProbability.HighFoodDropProbability))
                    {
                        if (_patternObjectStateDelegate != null)
                        {
                            _patternObjectStateDelegate(this, 900006);
                        }
                    }

                }
            }
        }	
	}

	protected virtual void SetObjectGone()
	{
	}
	
	/// <summary>
	/// Stays in place, doing nothing each frame, until something else changes the state.
	/// </summary>
	protected virtual IEnumerator Idle()
	{
		SetObjectIdleAnimation();
		
		ThisCollider.enabled = true;
		
		// The setup hook runs only on a normal transition; the first state after becoming visible
		// skips it because OnPatternObjectVisible set _isAlreadyWorking.
		if( _isAlreadyWorking == false )
		{
			SetObjectIdle();
		}	
		
		_isAlreadyWorking = false;
		
		// Yields once before the loop, so the new state starts acting on the next frame.
		yield return null;
		
		while( _stateMachine == StateMachine.Idle )
		{
			yield return null;
		}
		
		StartCoroutine(_stateMachine.ToString());
	}

	/// <summary>
	/// Walks at EnemyMoveSpeed and turns around wherever CheckGround fails. While grounded, it
	/// rolls for anger every 4 to 8 seconds.
	/// </summary>
	protected virtual IEnumerator Run()
	{
		SetObjectRunAnimation();
		
		ThisCollider.enabled = true;
		
		if( _isAlreadyWorking == false )
		{
			SetObjectRun();
		}	
		
		_isAlreadyWorking = false;

		float t = 0f;
		float angryTime = Random.Range(4f, 8f);

		yield return null;

		while( _stateMachine == StateMachine.Run )
		{
			float amtMove = EnemyMoveSpeed * Time.deltaTime;
			ThisTransform.Translate(Vector3.right * amtMove, Space.World);		

			// With no ground, the enemy reverses its speed and facing and is nudged 0.01 units the
			// other way.
			if( CheckGround() == false )
			{
				if( EnemyDirection == EnemyDirectionType.Right )
				{
					EnemyDirection = EnemyDirectionType.Left;
					
					_thisSprite.FlipX = true;
					EnemyMoveSpeed = -ObjectMoveSpeed;

					ThisTransform.position = new Vector3(ThisTransform.position.x - 0.01f, ThisTransform.position.y, ThisTransform.position.z);
				}
				
				else if( EnemyDirection == EnemyDirectionType.Left )
				{
					EnemyDirection = EnemyDirectionType.Right;
					
					_thisSprite.FlipX = false;
					EnemyMoveSpeed = ObjectMoveSpeed;

					ThisTransform.position = new Vector3(ThisTransform.position.x + 0.01f, ThisTransform.position.y, ThisTransform.position.z);
				}
			}

			else
			{
				// The anger timer advances only on grounded frames. A failed roll restarts it with
				// a new random interval, so with probability 25 each roll has a one-in-four
				// chance.
				t += Time.deltaTime;

				if( t >= angryTime )
				{
					int enemyAngryRandom = Random.Range(0,100);
					
					if( enemyAngryRandom < EnemyAngryProbability )  
					{
						_stateMachine = StateMachine.AngryReady; 
					}

					else 
					{
						t = 0f;
						angryTime = Random.Range(4f, 8f);
					}
				}
			}

			yield return null;
		}
		
		StartCoroutine(_stateMachine.ToString());
	}

	/// <summary>
	/// Makes two small hops in place before Angry. Each leg lerps 0.1 units up or down with t
	/// growing at 7 per second, so a leg takes about 1/7 s.
	/// </summary>
	protected virtual IEnumerator AngryReady()
	{
		SetObjectAngryReadyAnimation();
		
		ThisCollider.enabled = true;
		
		if( _isAlreadyWorking == false )
		{
			SetObjectAngryReady();
		}	
		
		_isAlreadyWorking = false;

		Vector3 currentPosition = ThisTransform.position;
		Vector3 endPosition = new Vector3(ThisTransform.position.x	
		                                 ,ThisTransform.position.y + 0.1f
		                                 ,ThisTransform.position.z);
		float t = 0f;
		bool _isMoveUp = true;
		int jumpCount = 0;

		yield return null;

		while( _stateMachine == StateMachine.AngryReady )
		{	
			t += Time.deltaTime * 7f;
			
			ThisTransform.position = Vector3.Lerp(currentPosition, endPosition, t );	
			
			// Vector3.Lerp clamps t to 1, so the position lands exactly on endPosition and this
			// equality is reached.
			if( ThisTransform.position == endPosition )
			{
				if( _isMoveUp == true )
				{
					endPosition = new Vector3(ThisTransform.position.x	
					                          ,ThisTransform.position.y - 0.1f
					                          ,ThisTransform.position.z);
				}
				
				else
				{					
					endPosition = new Vector3(ThisTransform.position.x	
					                          ,ThisTransform.position.y + 0.1f
					                          ,ThisTransform.position.z);
					// Counted after each downward leg, so up, down, up, down gives jumpCount 2 and
					// switches to Angry after about 4/7 s.
					jumpCount ++;
				}

				t = 0f;

				currentPosition = ThisTransform.position;
				
				_isMoveUp = !_isMoveUp;
				
				if( jumpCount >= 2 )
				{
					_stateMachine = StateMachine.Angry;	
				}
			}	
			
			yield return null;
		}
		
		StartCoroutine(_stateMachine.ToString());
	}

	/// <summary>
	/// Moves for a random 0.5 to 4 seconds at a type-based multiple of EnemyMoveSpeed, reversing at
	/// ground edges, then returns to Run.
	/// </summary>
	protected virtual IEnumerator Angry()
	{
		SetObjectAngryAnimation();
		
		ThisCollider.enabled = true;
		
		if( _isAlreadyWorking == false )
		{
			SetObjectAngry();
		}	
		
		_isAlreadyWorking = false;

		float angryTime = Random.Range(0.5f, 4f);
		float t         = 0f;

		float angryMoveSpeedWeight = 1f;

		if( _enemyObjectType == EnemyObjectType.Monkey1 )
		{
			angryMoveSpeedWeight = 3f;
		}
		
		else if( _enemyObjectType == EnemyObjectType.Monkey2 )
		{
			angryMoveSpeedWeight = 2f;
		}

		yield return null;

		while( _stateMachine == StateMachine.Angry )
		{
			t += Time.deltaTime;
			
			if( t <= angryTime )
			{
				// Example: ObjectMoveSpeed 2 while facing Left gives EnemyMoveSpeed -2, so Monkey1
				// moves at -6 units per second.
				float amtMove = EnemyMoveSpeed * angryMoveSpeedWeight * Time.deltaTime;
				ThisTransform.Translate(Vector3.right * amtMove, Space.World);		
				
				if( CheckGround() == false )
				{
					if( EnemyDirection == EnemyDirectionType.Right )
					{
						EnemyDirection = EnemyDirectionType.Left;
						
						_thisSprite.FlipX = true;
						// Reversing resets only the base speed; the multiplier still applies on
						// the next frame.
						EnemyMoveSpeed = -ObjectMoveSpeed;

						ThisTransform.position = new Vector3(ThisTransform.position.x - 0.01f, ThisTransform.position.y, ThisTransform.position.z);
					}
					
					else if( EnemyDirection == EnemyDirectionType.Left )
					{
						EnemyDirection = EnemyDirectionType.Right;
						
						_thisSprite.FlipX = false;
						EnemyMoveSpeed = ObjectMoveSpeed;

						ThisTransform.position = new Vector3(ThisTransform.position.x + 0.01f, ThisTransform.position.y, ThisTransform.position.z);
					}	
				}
			}
			
			else
			{
				_stateMachine = StateMachine.Run;
			}
			
			yield return null;
		}
		
		StartCoroutine(_stateMachine.ToString());
	}

	/// <summary>
	/// Falls under gravity until CheckGround succeeds, then lands into AngryReady or Run by the
	/// anger roll. The setup hook and the velocity reset are skipped when this is the first state
	/// after becoming visible.
	/// </summary>
	protected virtual IEnumerator Down()
	{	
		ThisCollider.enabled = true;
		
		if( _isAlreadyWorking == false )
		{
			SetObjectDown();
			_jumpMoveDirection.y = 0f;
		}	
		
		_isAlreadyWorking = false;

		yield return null;

		while( _stateMachine == StateMachine.Down )
		{
			float deltaTime = Time.deltaTime;

			// Frames of 0.034 s or longer are simulated as one 0.01667 s step, so a long frame
			// does not move the enemy far at once.
			if( deltaTime >= 0.034f )
			{
				deltaTime = 0.01667f;
			}
			
			if( CheckGround() == false )
			{
                // Velocity drops by JumpGravity per second until it passes -5, then is pinned at
                // -5. With gravity 9 and 0.01667 s steps, that takes about 34 frames.
                if (_jumpMoveDirection.y > -5f)
                {
                    _jumpMoveDirection.y -= (JumpGravity * deltaTime);
                }
                else
                {
                    _jumpMoveDirection.y = -5f;
                }

				// The Vector2 converts to a Vector3 with z 0, and Translate without a Space
				// argument moves in local space.
				_thisTransform.Translate(_jumpMoveDirection * deltaTime);

                // A fall of more than 10 units below the recorded base returns the enemy to its
                // base and restarts the fall from rest.
                if (ThisTransform.position.y < _baseTransformPosition.y - 10f)
                {
                    ThisTransform.position = _baseTransformPosition;
                    SetObjectDown();
                    _jumpMoveDirection.y = 0f;
                }
			}
			
			else
			{
				int enemyAngryRandom = Random.Range(0,100);

				if( enemyAngryRandom < EnemyAngryProbability )  
				{
					_stateMachine = StateMachine.AngryReady; 
				}
				
				else 
				{
					_stateMachine = StateMachine.Run; 
				}
			} 
			
			yield return null;
		}
		
		StartCoroutine(_stateMachine.ToString());
	}

	/// <summary>
	/// Knocks the enemy back in its facing direction by one sprite width over about 1/6 s, with the
	/// collider off. Losing ground or a clash probe hit ends it at the previous position. Losing
	/// ground or reaching the full distance also turns the enemy around. Every ending rolls
	/// AngryReady or Run.
	/// </summary>
	protected virtual IEnumerator Crash1()
	{
		SetObjectCrash1Animation();
		
		float boundDistance = 0f;
		
		ThisCollider.enabled = false;
		
		if( _isAlreadyWorking == false )
		{
			SetObjectCrash1();
			
			if( EnemyDirection == EnemyDirectionType.Right )
			{
				boundDistance = SpriteSize.x;
			}
			
			else if( EnemyDirection == EnemyDirectionType.Left )
			{
				boundDistance = -SpriteSize.x;
			}
		}	
		
		_isAlreadyWorking = false;
		
		// If this state was entered with _isAlreadyWorking set, boundDistance stays 0, endPosition
		// equals the start, and the first step with no probe hit finishes the knock-back.
		Vector3 startPosition = ThisTransform.position;
		Vector3 endPosition = new Vector3(ThisTransform.position.x + boundDistance
										  ,ThisTransform.position.y
		                                  ,ThisTransform.position.z);
		
		float t = 0f;
		
		bool isDone = false;

		yield return null;

		while( _stateMachine == StateMachine.Crash1 )
		{
			// Saved so a step that leaves the ground or runs into something can be undone.
			Vector3 previousPosition = _thisTransform.position;

			t += Time.deltaTime * 6f;
			
			_thisTransform.position = Vector3.Lerp(startPosition, endPosition, t );
			
			if( CheckGround() == false )
			{
				_thisTransform.position = previousPosition;

				if( EnemyDirection == EnemyDirectionType.Right )
				{
					EnemyDirection = EnemyDirectionType.Left;
					_thisSprite.FlipX = true;
					EnemyMoveSpeed = -ObjectMoveSpeed;
				}
				
				else if( EnemyDirection == EnemyDirectionType.Left )
				{
					EnemyDirection = EnemyDirectionType.Right;
					_thisSprite.FlipX = false;
					EnemyMoveSpeed = ObjectMoveSpeed;
				}
				
				int enemyAngryRandom = Random.Range(0,100);
				
				if( enemyAngryRandom < EnemyAngryProbability )  
				{
					_stateMachine = StateMachine.AngryReady; 
				}
				
				else 
				{
					_stateMachine = StateMachine.Run; 
				}
				
				isDone = true;
			}

			else if( CheckFrontClashObject() == false && CheckBackClashObject() == false )
			{
				if( _thisTransform.position == endPosition )
				{
					if( EnemyDirection == EnemyDirectionType.Right )
					{
						EnemyDirection = EnemyDirectionType.Left;
						_thisSprite.FlipX = true;
						EnemyMoveSpeed = -ObjectMoveSpeed;
					}
					
					else if( EnemyDirection == EnemyDirectionType.Left )
					{
						EnemyDirection = EnemyDirectionType.Right;
						_thisSprite.FlipX = false;
						EnemyMoveSpeed = ObjectMoveSpeed;
					}

					int enemyAngryRandom = Random.Range(0,100);
					
					if( enemyAngryRandom < EnemyAngryProbability )  
					{
						_stateMachine = StateMachine.AngryReady; 
					}
					
					else 
					{
						_stateMachine = StateMachine.Run; 
					}
					
					isDone = true;	
				}	
			}
			
			else
			{
				_thisTransform.position = previousPosition;
				
				int enemyAngryRandom = Random.Range(0,100);
				
				if( enemyAngryRandom < EnemyAngryProbability )  
				{
					_stateMachine = StateMachine.AngryReady; 
				}
				
				else 
				{
					_stateMachine = StateMachine.Run; 
				}
				
				isDone = true;
			}			
			
			yield return null;
		}
		
		StartCoroutine(_stateMachine.ToString());
	}

	/// <summary>
	/// Knocks the enemy back against its facing direction by one sprite width, keeping its facing;
	/// otherwise it ends the same ways as Crash1.
	/// </summary>
	protected virtual IEnumerator Crash2()
	{
		SetObjectCrash2Animation();
		
		float boundDistance = 0f;
		
		ThisCollider.enabled = false;
		
		if( _isAlreadyWorking == false )
		{
			SetObjectCrash2();

			if( EnemyDirection == EnemyDirectionType.Right )
			{
				boundDistance = -SpriteSize.x;
			}
			
			else if( EnemyDirection == EnemyDirectionType.Left )
			{
				boundDistance = SpriteSize.x;
			}
		}	
		
		_isAlreadyWorking = false;
		
		Vector3 startPosition = ThisTransform.position;
		Vector3 endPosition = new Vector3(ThisTransform.position.x + boundDistance	
										 ,ThisTransform.position.y
		                                 ,ThisTransform.position.z);
		
		float t = 0f;
		
		bool isDone = false;
		
		yield return null;

		while( _stateMachine == StateMachine.Crash2 )
		{				
			Vector3 previousPosition = _thisTransform.position;
			
			t += Time.deltaTime * 6f;
			
			_thisTransform.position = Vector3.Lerp(startPosition, endPosition, t );

			if( CheckGround() == false )
			{
				_thisTransform.position = previousPosition;

				int enemyAngryRandom = Random.Range(0,100);
				
				if( enemyAngryRandom < EnemyAngryProbability )  
				{
					_stateMachine = StateMachine.AngryReady; 
				}
				
				else 
				{
					_stateMachine = StateMachine.Run; 
				}
				
				isDone = true;
			}

			else if( CheckFrontClashObject() == false && CheckBackClashObject() == false )
			{
				if( _thisTransform.position == endPosition )
				{
					int enemyAngryRandom = Random.Range(0,100);
					
					if( enemyAngryRandom < EnemyAngryProbability )  
					{
						_stateMachine = StateMachine.AngryReady; 
					}
					
					else 
					{
						_stateMachine = StateMachine.Run; 
					}
					
					isDone = true;	
				}	
			}

			else
			{
				_thisTransform.position = previousPosition;
				
				int enemyAngryRandom = Random.Range(0,100);
				
				if( enemyAngryRandom < EnemyAngryProbability )  
				{
					_stateMachine = StateMachine.AngryReady; 
				}
				
				else 
				{
					_stateMachine = StateMachine.Run; 
				}
				
				isDone = true;
			}			
			
			yield return null;
		}
		
		StartCoroutine(_stateMachine.ToString());
	}

	/// <summary>
	/// Turns the collider off and runs the death hooks once; after 0.6 s the state becomes Gone.
	/// </summary>
	protected virtual IEnumerator Dead()
	{
		ThisCollider.enabled = false;
		
		if( _isAlreadyWorking == false )
		{
			SetObjectDeadAnimation();
			SetObjectDead();
		}	
		
		_isAlreadyWorking = false;
		
		float t = 0f;
		
		yield return null;
		
		while( _stateMachine == StateMachine.Dead )
		{
			t += Time.deltaTime;
			
			if( t >= 0.6f )
			{
				_stateMachine = StateMachine.Gone; 
			}
			
			yield return null;
		}
		
		StartCoroutine(_stateMachine.ToString());
	}
	
	/// <summary>
	/// Final state: removes the pattern object through DestroyPatternObject(0) and starts no
	/// further coroutine.
	/// </summary>
	protected virtual IEnumerator Gone()
	{			
		if( _isAlreadyWorking == false )
		{
			DestroyPatternObject(0);
		}	
		
		_isAlreadyWorking = false;
		
		yield return null;
	}
	
	/// <summary>
	/// Returns false in this class. The states read false as no ground: Run and Angry reverse, Down
	/// keeps falling, and a crash ends.
	/// </summary>
	protected virtual bool CheckGround()
	{
		bool isHit = false;
		
		return isHit;
	}
	
	/// <summary>
	/// Returns false in this class; a true result from this or CheckBackClashObject stops a crash
	/// knock-back at its previous position.
	/// </summary>
	protected virtual bool CheckFrontClashObject()
	{
		bool isHit = false;
		
		return isHit;
	}
	
	protected virtual bool CheckBackClashObject()
	{
		bool isHit = false;
		
		return isHit;
	}
	
	/// <summary>
	/// Backing fields for the properties declared above.
	/// </summary>
	protected EnemyDirectionType 	_enemyDirection;			
	protected bool 					_isRevive;					
	protected float 				_enemyMoveSpeed;
	protected int 					_enemyType;
	protected int 					_enemyLevel;
}
