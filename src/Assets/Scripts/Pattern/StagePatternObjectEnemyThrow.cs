/*
 * Drives a throwing enemy through a chain of coroutines, one per StateMachine value. Each
 * coroutine runs its entry hooks, loops once per frame while _stateMachine still holds its own
 * state, and then starts the coroutine whose name matches the new state. OnPatternObjectVisible
 * begins the chain, and CrashPatternObject, ClashPatternObject and DamageToObject switch states
 * from outside; the running loop notices the change on its next frame. _waitTime carries over
 * between Wait, Run and crashes and decides when _isAttackAble turns on. On death the enemy
 * reports its score and a weighted random drop through _patternObjectStateDelegate before Gone
 * destroys it.
 */
using UnityEngine;
using System.Collections;

public class StagePatternObjectEnemyThrow : PatternObject
{
	public enum EnemyObjectType : int
	{
		None,
		
		MonkeyThrow1,
		MonkeyThrow2,
	}

	/// <summary>
	/// Each value's name is passed to StartCoroutine as a string, so a value and its coroutine
	/// method must keep matching names. Renaming either one breaks that transition.
	/// </summary>
	public enum StateMachine : int
	{
		Idle,
		Wait,
		Run,
		AngryReady,
		Angry,
		Jump,
		Down,
		Attack1,
		Attack2,
		AttackDone,
		Crash1,
		Crash2,
		Clash,
		Dead,
		Gone,
	}

	public enum EnemyDirectionType : int
	{
		None,

		Right,
		Left,
		Up,
		Down,
	}

	/// <summary>
	/// Sentinel health value: while ObjectHealth equals it, DamageToObject ignores every hit.
	/// </summary>
	private const float NOT_ALIVE										= -9999999f;
	/// <summary>
	/// Collider type IDs that crash and clash callbacks compare against. Any other ID leaves the
	/// state unchanged.
	/// </summary>
	private const int COLLIDER_TYPE_BOUND_ID							= 11;
	private const int COLLIDER_TYPE_JUMP_MONKEY_THROW_ID				= 21;
	/// <summary>
	/// Event IDs sent through _patternObjectStateDelegate: one for the score on death and one for
	/// each possible drop outcome.
	/// </summary>
	private const int PATTERN_OBJECT_STATE_ENEMY_SCORE_ID				= 14001;
	private const int PATTERN_OBJECT_STATE_ENEMY_DROP_COIN_ID			= 900001;
	private const int PATTERN_OBJECT_STATE_ENEMY_DROP_BULLET_ID			= 900002;
	private const int PATTERN_OBJECT_STATE_ENEMY_DROP_NONE_ID			= 900003;
	private const int PATTERN_OBJECT_STATE_ENEMY_DROP_LOW_FOOD_ID		= 900004;
	private const int PATTERN_OBJECT_STATE_ENEMY_DROP_MIDDLE_FOOD_ID	= 900005;
	private const int PATTERN_OBJECT_STATE_ENEMY_DROP_HIGH_FOOD_ID		= 900006;

	public EnemyObjectType	_enemyObjectType;

	protected StateMachine	_stateMachine;

	/// <summary>
	/// Inspector inputs; Awake copies them into the protected runtime flags below.
	/// </summary>
	public bool _inputCannonMode	= true;
	protected bool _isCannonMode;
	protected bool IsCannonMode
	{
		get { return _isCannonMode; }
		set { _isCannonMode = value; }
	}

	public bool _inputSniperMode;
	protected bool _isSniperMode;
	protected bool IsSniperMode
	{
		get { return _isSniperMode; }
		set { _isSniperMode = value; }
	}

	public bool _inputDirectionRandom	= true;
	protected bool _isDirectionRandom;
	protected bool IsDirectionRandom
	{
		get { return _isDirectionRandom; }
		set { _isDirectionRandom = value; }
	}

	protected int _enemyType;
	protected int EnemyType
	{
		get { return _enemyType; }
		set { _enemyType = value; }
	}

	protected int _enemyLevel;
	protected int EnemyLevel
	{
		get { return _enemyLevel; }
		set { _enemyLevel = value; }
	}

	protected EnemyDirectionType	_enemyDirection;
	protected EnemyDirectionType EnemyDirection
	{
		get { return _enemyDirection; }
		set { _enemyDirection = value; }
	}
	public EnemyDirectionType	_inputEnemyDirection;

	public DHHealthGaugeObject		_healthGaugeObject;

	/// <summary>
	/// Position captured the first time the enemy becomes visible. Down teleports back here after a
	/// fall of more than 10 units.
	/// </summary>
	protected Vector3 _baseTransformPosition;

	/// <summary>
	/// Lets SetObjectOnVisible capture the base position and initialise the gauge only once, even
	/// after later visibility events.
	/// </summary>
	protected bool _isFirst			= true;

	protected bool _isRevive;
	public bool IsRevive
	{
		get { return _isRevive; }
		set { _isRevive = value; }
	}

	protected float _enemyMoveSpeed;
	protected float EnemyMoveSpeed
	{
		get { return _enemyMoveSpeed; }
		set { _enemyMoveSpeed = value; }
	}

	protected Vector2	_jumpMoveDirection;
	/// <summary>
	/// Downward acceleration in units per second squared, applied by Down while the enemy is
	/// airborne.
	/// </summary>
	protected float _jumpGravity	= 9f;
	public float JumpGravity
	{
		get { return _jumpGravity; }
		set { _jumpGravity = value; }
	}

	/// <summary>
	/// Seconds accumulated toward the 5-second threshold that sets _isAttackAble. The field
	/// persists across states, and each crash adds 1 to 4 seconds to it.
	/// </summary>
	protected float _waitTime;
	protected bool _isAttackAble;

	protected float	_objectHealth;
	public float ObjectHealth
	{
		get { return _objectHealth; }
		set
		{
			_objectHealth = value;
		}
	}

	protected float _objectAttackDamage;
	public float ObjectAttackDamage
	{
		get { return _objectAttackDamage; }
		set { _objectAttackDamage = value; }
	}

	protected float _objectBulletAttackDamage;
	public float ObjectBulletAttackDamage
	{
		get { return _objectBulletAttackDamage; }
		set { _objectBulletAttackDamage = value; }
	}

	protected float _objectMoveSpeed;
	public float ObjectMoveSpeed
	{
		get { return _objectMoveSpeed; }
		set { _objectMoveSpeed = value; }
	}

	protected int _reviveCount;
	public int ReviveCount
	{
		get { return _reviveCount; }
		set { _reviveCount = value; }
	}

	/// <summary>
	/// The score is kept as the string returned by LoadingWindows.Encrypt, not as a plain int.
	/// </summary>
	protected string	_objectScore;
	public int ObjectScore
	{
		get
		{
			// An unset or empty score reads as 0. Otherwise the string is decrypted and parsed
			// with int.Parse, which throws if the decrypted text is not an integer.
			if (_objectScore == null || _objectScore.Equals(string.Empty) == true)
			{
				return 0;
			}

			string temp = LoadingWindows.Decrypt(_objectScore, Constant.DefalutAppName);
			int intScore = int.Parse(temp);
			return intScore;
		}
		set
		{
			string temp = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			_objectScore = temp;
		}
	}

	/// <summary>
	/// Copies the inspector settings into runtime flags once, before any state coroutine runs.
	/// </summary>
	protected override void Awake()
	{
		base.Awake();

		IsCannonMode			= _inputCannonMode;
		IsSniperMode			= _inputSniperMode;
		IsDirectionRandom		= _inputDirectionRandom;
	}

	public override void FrameUpdate(float deltaTime, Vector3 characterPosition)
	{
		base.FrameUpdate(deltaTime, characterPosition);
	}

	/// <summary>
	/// Entry point of the state chain. Setting _isAlreadyWorking makes the first coroutine skip its
	/// SetObjectX hook while still playing its animation hook.
	/// </summary>
	public override void OnPatternObjectVisible()
	{
		base.OnPatternObjectVisible();

		SetObjectOnVisible();

		_isAlreadyWorking		= true;
		// An enemy that is mid-crash or dying keeps that state so the chain resumes where it was.
		// Any other state restarts at Down, so the enemy falls to the ground first.
		if (_stateMachine		!= StateMachine.Crash1 && _stateMachine != StateMachine.Crash2 && _stateMachine != StateMachine.Dead && _stateMachine != StateMachine.Gone)
		{
			_stateMachine			= StateMachine.Down;
		}
		_isAttackAble			= false;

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
	/// Bound hits (ID 11) push the enemy toward negative x whichever way it faces: facing Right
	/// maps to Crash2 (minus SpriteSize.x) and facing Left maps to Crash1 (also minus). ID 21
	/// pushes toward positive x the same way. Nothing changes during Attack1.
	/// </summary>
	public override void CrashPatternObject(int crashType)
	{
		base.CrashPatternObject(crashType);

		if (_stateMachine != StateMachine.Attack1)
		{
			if (crashType == COLLIDER_TYPE_BOUND_ID)
			{
				if (EnemyDirection == EnemyDirectionType.Right)
				{
					_stateMachine = StateMachine.Crash2;
				}
				else if (EnemyDirection == EnemyDirectionType.Left)
				{
					_stateMachine = StateMachine.Crash1;
				}
			}
			else if (crashType == COLLIDER_TYPE_JUMP_MONKEY_THROW_ID)
			{
				if (EnemyDirection == EnemyDirectionType.Right)
				{
					_stateMachine = StateMachine.Crash1;
				}
				else if (EnemyDirection == EnemyDirectionType.Left)
				{
					_stateMachine = StateMachine.Crash2;
				}
			}

			// Random.Range with float bounds gives a value from 1 to 4, so a crash brings the next
			// attack readiness closer. For example, a _waitTime of 2.5 plus a roll of 3 reaches
			// the threshold as soon as Wait or Run next ticks.
			_waitTime += Random.Range(1f, 4f);
		}
	}

	/// <summary>
	/// Uses the same collider-to-crash mapping as CrashPatternObject, but adds no wait time and is
	/// ignored once the enemy is Dead or Gone.
	/// </summary>
	public override void ClashPatternObject(int clashType)
	{
		base.ClashPatternObject(clashType);

		if (_stateMachine == StateMachine.Dead || _stateMachine == StateMachine.Gone)
		{
			return;
		}

		if (_stateMachine != StateMachine.Attack1)
		{
			if (clashType == COLLIDER_TYPE_BOUND_ID)
			{
				if (EnemyDirection == EnemyDirectionType.Right)
				{
					_stateMachine = StateMachine.Crash2;
				}
				else if (EnemyDirection == EnemyDirectionType.Left)
				{
					_stateMachine = StateMachine.Crash1;
				}
			}
			else if (clashType == COLLIDER_TYPE_JUMP_MONKEY_THROW_ID)
			{
				if (EnemyDirection == EnemyDirectionType.Right)
				{
					_stateMachine = StateMachine.Crash1;
				}
				else if (EnemyDirection == EnemyDirectionType.Left)
				{
					_stateMachine = StateMachine.Crash2;
				}
			}
		}
	}

	/// <summary>
	/// Subtracts damage, then shows a floating number truncated to an int (12.7 is shown as "12").
	/// The number is spawned from the pool at the enemy's x and y while keeping the effect's own z.
	/// </summary>
	public virtual void DamageToObject(float damage)
	{
		if (ObjectHealth == NOT_ALIVE)
		{
			return;
		}
		
		ObjectHealth -= damage;

		// Font Effect
		string tempString = ((int)damage).ToString();
		GameObject damageFontObject = PoolManager.Spawn("FontEffectObjectDamagedType1_1");
		FontEffectObjectDamagedType1 effectObject = damageFontObject.GetComponent<FontEffectObjectDamagedType1>();
		effectObject.ResetFontEffectObject(new Vector3(ThisTransform.position.x, ThisTransform.position.y, effectObject.ThisTransform.position.z), tempString);
		effectObject.StartAction();

		// Positive health updates the gauge. Zero or below hides the gauge, clamps health to 0 and
		// sets Dead, and the running coroutine switches to Dead on its next frame.
		if (ObjectHealth > 0f)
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
	/// On the first call, records the base position used by Down's fall reset and initialises the
	/// gauge with the current health as both values.
	/// </summary>
	protected virtual void SetObjectOnVisible()
	{
		if (_isFirst == true)
		{
			_baseTransformPosition	= ThisTransform.position;
			_healthGaugeObject.InitHealthGaugeObject(ObjectHealth, ObjectHealth);
			_isFirst				= false;
		}

		if (IsDirectionRandom == true)
		{
			// The int overload of Random.Range excludes its upper bound, so this yields 0 or 1,
			// giving a 50/50 split between Right and Left.
			int randomValue = Random.Range(0, 2);

			if (randomValue == 0)
			{
				EnemyDirection = EnemyDirectionType.Right;
			}
			else
			{
				EnemyDirection = EnemyDirectionType.Left;
			}
		}
		else
		{
			EnemyDirection = _inputEnemyDirection;
		}

		// Right means an unflipped sprite and positive speed, and Left means a flipped sprite and
		// negative speed. Up, Down or None leave EnemyMoveSpeed as it was.
		if (EnemyDirection == EnemyDirectionType.Right)
		{
			_thisSprite.FlipX	= false;
			EnemyMoveSpeed		= ObjectMoveSpeed;
		}
		else if (EnemyDirection == EnemyDirectionType.Left)
		{
			_thisSprite.FlipX	= true;
			EnemyMoveSpeed		= -ObjectMoveSpeed;
		}
	}
	
	/// <summary>
	/// Always picks a random direction, ignoring both IsDirectionRandom and stageLevel.
	/// </summary>
	protected virtual void SetObjectInit(float stageLevel)
	{
		int randValue	= Random.Range(0, 2);
		
		if(randValue == 0)
		{
			EnemyDirection		= EnemyDirectionType.Right;
		}
		else
		{
			EnemyDirection		= EnemyDirectionType.Left;
		}
		
		if(EnemyDirection == EnemyDirectionType.Right)
		{
			_thisSprite.FlipX	= false;
			EnemyMoveSpeed		= ObjectMoveSpeed;
		}
		else if(EnemyDirection == EnemyDirectionType.Left)
		{
			_thisSprite.FlipX	= true;
			EnemyMoveSpeed		= -ObjectMoveSpeed;
		}
	}
	
	/// <summary>
	/// The SetObjectXAnimation hooks run on every entry into a state. The plain SetObjectX hooks
	/// run only when _isAlreadyWorking is false.
	/// </summary>
	protected virtual void SetObjectIdleAnimation()
	{

	}
	
	protected virtual void SetObjectIdle()
	{

	}

	protected virtual void SetObjectWaitAnimation()
	{

	}
	
	protected virtual void SetObjectWait()
	{

	}

	protected virtual void SetObjectRunAnimation()
	{

	}
	
	protected virtual void SetObjectRun()
	{

	}

	protected virtual void SetObjectDownAnimation()
	{

	}
	
	protected virtual void SetObjectDown()
	{

	}
	
	protected virtual void SetObjectAttack1Animation()
	{

	}
	
	protected virtual void SetObjectAttack1()
	{

	}
	
	protected virtual void SetObjectAttackDoneAnimation()
	{

	}
	
	protected virtual void SetObjectAttackDone()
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
	/// Reports the score event, shows the score popup, and then rolls for a drop if balance data
	/// exists for a non-None type with a non-zero level.
	/// </summary>
	protected virtual void SetObjectDead()
	{
		if(_patternObjectStateDelegate != null)
		{
			_patternObjectStateDelegate(this, PATTERN_OBJECT_STATE_ENEMY_SCORE_ID);
		}

		// Font Effect
		string tempString = ObjectScore.ToString();
		GameObject scoreFontObject = PoolManager.Spawn("FontEffectObjectScoreType1");
		FontEffectObjectScoreType1 effectObject = scoreFontObject.GetComponent<FontEffectObjectScoreType1>();
		effectObject.ResetFontEffectObject(new Vector3(ThisTransform.position.x, ThisTransform.position.y, effectObject.ThisTransform.position.z), tempString);
		effectObject.StartAction();

		if (Managers.GameBalanceData != null)
		{
			if (EnemyType != (int)EnemyObjectType.None && EnemyLevel != 0)
			{
				GameBalanceDataManager.EnemyThrowData enemyThrowData = Managers.GameBalanceData.GetEnemyThrowData(EnemyType, EnemyLevel);

				// The roll covers the sum of the six weights, and each branch claims the next
				// contiguous band. With weights 10, 5, 50, 20, 10 and 5, the total is 100: a roll
				// of 12 falls in 10 to 14 (bullet) and a roll of 97 falls in 95 to 99 (high food).
				// If all weights are 0, Random.Range(0, 0) returns 0, no band matches, and no drop
				// event fires.
				int probabilityRandomValue = Random.Range(0, enemyThrowData.DropProbability.CoinDropProbability + enemyThrowData.DropProbability.BulletDropProbability + enemyThrowData.DropProbability.NoneDropProbability +
				                                          enemyThrowData.DropProbability.LowFoodDropProbability + enemyThrowData.DropProbability.MiddleFoodDropProbability + enemyThrowData.DropProbability.HighFoodDropProbability);

				if ((0 <= probabilityRandomValue) && (probabilityRandomValue < enemyThrowData.DropProbability.CoinDropProbability))
				{
					if(_patternObjectStateDelegate != null)
					{
						_patternObjectStateDelegate(this, PATTERN_OBJECT_STATE_ENEMY_DROP_COIN_ID);
					}
				}
				else if ((enemyThrowData.DropProbability.CoinDropProbability <= probabilityRandomValue) && (probabilityRandomValue < (enemyThrowData.DropProbability.CoinDropProbability + enemyThrowData.DropProbability.BulletDropProbability)))
				{
					if(_patternObjectStateDelegate != null)
					{
						_patternObjectStateDelegate(this, PATTERN_OBJECT_STATE_ENEMY_DROP_BULLET_ID);
					}
				}
				else if (((enemyThrowData.DropProbability.CoinDropProbability + enemyThrowData.DropProbability.BulletDropProbability) <= probabilityRandomValue) && (probabilityRandomValue < (enemyThrowData.DropProbability.CoinDropProbability + enemyThrowData.DropProbability.BulletDropProbability + enemyThrowData.DropProbability.NoneDropProbability)))
				{
					if(_patternObjectStateDelegate != null)
					{
						_patternObjectStateDelegate(this, PATTERN_OBJECT_STATE_ENEMY_DROP_NONE_ID);
					}
				}
				else if (((enemyThrowData.DropProbability.CoinDropProbability + enemyThrowData.DropProbability.BulletDropProbability + enemyThrowData.DropProbability.NoneDropProbability) <= probabilityRandomValue) && (probabilityRandomValue < (enemyThrowData.DropProbability.CoinDropProbability + enemyThrowData.DropProbability.BulletDropProbability + enemyThrowData.DropProbability.NoneDropProbability + enemyThrowData.DropProbability.LowFoodDropProbability)))
				{
					if(_patternObjectStateDelegate != null)
					{
						_patternObjectStateDelegate(this, PATTERN_OBJECT_STATE_ENEMY_DROP_LOW_FOOD_ID);
					}
				}
				else if (((enemyThrowData.DropProbability.CoinDropProbability + enemyThrowData.DropProbability.BulletDropProbability + enemyThrowData.DropProbability.NoneDropProbability + enemyThrowData.DropProbability.LowFoodDropProbability) <= probabilityRandomValue) && (probabilityRandomValue < (enemyThrowData.DropProbability.CoinDropProbability + enemyThrowData.DropProbability.BulletDropProbability + enemyThrowData.DropProbability.NoneDropProbability + enemyThrowData.DropProbability.LowFoodDropProbability + enemyThrowData.DropProbability.MiddleFoodDropProbability)))
				{
					if(_patternObjectStateDelegate != null)
					{
						_patternObjectStateDelegate(this, PATTERN_OBJECT_STATE_ENEMY_DROP_MIDDLE_FOOD_ID);
					}
				}
				else if (((enemyThrowData.DropProbability.CoinDropProbability + enemyThrowData.DropProbability.BulletDropProbability + enemyThrowData.DropProbability.NoneDropProbability + enemyThrowData.DropProbability.LowFoodDropProbability + enemyThrowData.DropProbability.MiddleFoodDropProbability) <= probabilityRandomValue) && (probabilityRandomValue < (enemyThrowData.DropProbability.CoinDropProbability + enemyThrowData.DropProbability.BulletDropProbability + enemyThrowData.DropProbability.NoneDropProbability + enemyThrowData.DropProbability.LowFoodDropProbability + enemyThrowData.DropProbability.MiddleFoodDropProbability + enemyThrowData.DropProbability.HighFoodDropProbability)))
				{
					if(_patternObjectStateDelegate != null)
					{
						_patternObjectStateDelegate(this, PATTERN_OBJECT_STATE_ENEMY_DROP_HIGH_FOOD_ID);
					}
				}
			}
		}
	}

	protected virtual void SetObjectGone()
	{

	}

	/// <summary>
	/// Does nothing each frame. It only waits for outside code to change the state.
	/// </summary>
	protected virtual IEnumerator Idle()
	{
		SetObjectIdleAnimation();
		ThisCollider.enabled		= true;
		if(_isAlreadyWorking == false)
		{
			SetObjectIdle();
		}
		_isAlreadyWorking			= false;
		
		yield return null;
		
		while (_stateMachine == StateMachine.Idle)
		{
			yield return null;
		}
		
		StartCoroutine(_stateMachine.ToString());
	}
	
	/// <summary>
	/// Wait is stationary. _waitTime grows each frame until it reaches 5, then resets and sets
	/// _isAttackAble. The local isDone limits this to once per entry into Wait.
	/// </summary>
	protected virtual IEnumerator Wait()
	{
		SetObjectWaitAnimation();
		ThisCollider.enabled		= true;
		if(_isAlreadyWorking == false)
		{
			ThisCollider.enabled	= true;
			SetObjectWait();
		}
		_isAlreadyWorking			= false;
		
		bool isDone					= false;

		yield return null;
		
		while (_stateMachine == StateMachine.Wait)
		{
			if(isDone == false)
			{
				_waitTime			+= Time.deltaTime;			
				if(_waitTime		>= 5f)
				{
					isDone			= true;
					_waitTime		= 0f;
					_isAttackAble	= true;
				}
			}
			
			yield return null;
		}
		
		StartCoroutine(_stateMachine.ToString());
	}
	
	/// <summary>
	/// Moves horizontally by EnemyMoveSpeed each frame. Losing ground reverses direction and steps
	/// 0.01 units back. The attack timer advances only on frames where the ground check passes.
	/// </summary>
	protected virtual IEnumerator Run()
	{
		SetObjectRunAnimation();
		ThisCollider.enabled		= true;
		if(_isAlreadyWorking == false)
		{
			SetObjectRun();
		}
		_isAlreadyWorking			= false;
		
		bool isDone					= false;
		
		yield return null;
		
		while (_stateMachine == StateMachine.Run)
		{
			// EnemyMoveSpeed already carries the sign of the facing, so translating along
			// Vector3.right moves left when it is negative.
			float amtMove = EnemyMoveSpeed * Time.deltaTime;
			ThisTransform.Translate(Vector3.right * amtMove);
			
			if (CheckGround() == false)
			{
				if (EnemyDirection == EnemyDirectionType.Right)
				{
					EnemyDirection	= EnemyDirectionType.Left;
					_thisSprite.FlipX	= true;
					EnemyMoveSpeed	= -ObjectMoveSpeed;
					ThisTransform.position	= new Vector3(ThisTransform.position.x - 0.01f, ThisTransform.position.y, ThisTransform.position.z);
				}
				else if (EnemyDirection == EnemyDirectionType.Left)
				{
					EnemyDirection	= EnemyDirectionType.Right;
					_thisSprite.FlipX	= false;
					EnemyMoveSpeed	= ObjectMoveSpeed;
					ThisTransform.position	= new Vector3(ThisTransform.position.x + 0.01f, ThisTransform.position.y, ThisTransform.position.z);
				}
			}
			else
			{
				if(isDone == false)
				{
					_waitTime			+= Time.deltaTime;			
					if(_waitTime		>= 5f)
					{
						isDone			= true;
						_waitTime		= 0f;
						_isAttackAble	= true;
					}
				}
			}
			
			yield return null;
		}
		
		StartCoroutine(_stateMachine.ToString());
	}
	
	/// <summary>
	/// Falls under gravity until CheckGround reports ground, then goes to Wait in sniper mode and
	/// to Run otherwise.
	/// </summary>
	protected virtual IEnumerator Down()
	{
		SetObjectDownAnimation();
		ThisCollider.enabled		= true;
		if(_isAlreadyWorking == false)
		{
			SetObjectDown();
			
			_jumpMoveDirection.y	= 0f;
		}
		_isAlreadyWorking			= false;
		
		yield return null;
		
		while (_stateMachine == StateMachine.Down)
		{
			if (CheckGround() == false)
			{
				float tempTime		= Time.deltaTime;
				
				// Frame steps of 0.034 s or more are replaced with about one 60 fps frame, so a
				// hitch cannot make the enemy jump far in a single step.
				if(tempTime >= 0.034f)
				{
					tempTime		= 0.01667f;
				}

				// Downward speed is capped at 5. With gravity 9 and 0.01667 s steps, it drops by
				// about 0.15 per frame and reaches the cap after roughly 33 frames.
				if(_jumpMoveDirection.y> -5f)
				{
					_jumpMoveDirection.y -= JumpGravity * tempTime;
				}
				else
				{
					_jumpMoveDirection.y = -5f;
				}

				_thisTransform.Translate(_jumpMoveDirection * tempTime);
				
				// After falling more than 10 units below the base position, the enemy is put back
				// there with zero vertical speed and falls again.
				if(ThisTransform.position.y < _baseTransformPosition.y - 10f)
				{
					ThisTransform.position = _baseTransformPosition;
					SetObjectDown();
					_jumpMoveDirection.y	= 0f;
				}
			}
			else
			{
				if(IsSniperMode == true)
				{
					_stateMachine		= StateMachine.Wait;
				}
				else
				{
					_stateMachine		= StateMachine.Run;
				}
			}
			
			yield return null;
		}
		
		StartCoroutine(_stateMachine.ToString());
	}
	
	/// <summary>
	/// Clears _isAttackAble on entry so the 5-second timer must fill again. After that it waits for
	/// outside code to change the state.
	/// </summary>
	protected virtual IEnumerator Attack1()
	{
		_isAttackAble			= false;
		
		SetObjectAttack1Animation();
		ThisCollider.enabled		= true;
		if(_isAlreadyWorking == false)
		{
			SetObjectAttack1();
		}
		_isAlreadyWorking			= false;

		yield return null;
		
		while (_stateMachine == StateMachine.Attack1)
		{
			yield return null;
		}
		
		StartCoroutine(_stateMachine.ToString());
	}
	
	/// <summary>
	/// In sniper mode goes straight to Wait. Otherwise, after 1 second it reverses facing and speed
	/// and then moves to Run.
	/// </summary>
	protected virtual IEnumerator AttackDone()
	{
		SetObjectAttackDoneAnimation();
		ThisCollider.enabled		= true;
		if(_isAlreadyWorking == false)
		{
			SetObjectAttackDone();
		}
		_isAlreadyWorking			= false;
		
		bool isDone					= false;
		float waitTime				= 0f;
		
		yield return null;

		while (_stateMachine == StateMachine.AttackDone)
		{
			if(IsSniperMode == true)
			{
				_stateMachine		= StateMachine.Wait;
			}
			else
			{
				if(isDone == false)
				{
					waitTime			+= Time.deltaTime;
					if(waitTime			>= 1f)
					{
						isDone			= true;
						waitTime		= 0f;
						
						if(EnemyDirection == EnemyDirectionType.Right)
						{
							EnemyDirection	= EnemyDirectionType.Left;
							_thisSprite.FlipX	= true;
							EnemyMoveSpeed	= -ObjectMoveSpeed;
							_stateMachine	= StateMachine.Attack1;
						}
						else if(EnemyDirection == EnemyDirectionType.Left)
						{
							EnemyDirection	= EnemyDirectionType.Right;
							_thisSprite.FlipX	= false;
							EnemyMoveSpeed	= ObjectMoveSpeed;
						}

						_stateMachine		= StateMachine.Run;
					}
				}
			}
			
			yield return null;
		}
		
		StartCoroutine(_stateMachine.ToString());
	}
	
	/// <summary>
	/// Sets up a push of one sprite width in the facing direction, with the collider off so the
	/// crash cannot retrigger. If _isAlreadyWorking was set, boundDistance stays 0, so the end
	/// point equals the start.
	/// </summary>
	protected virtual IEnumerator Crash1()
	{
		SetObjectCrash1Animation();

		float boundDistance			= 0f;
		ThisCollider.enabled 		= false;
		
		if(_isAlreadyWorking == false)
		{
			SetObjectCrash1();
			
			if(EnemyDirection == EnemyDirectionType.Right)
			{
				boundDistance		= SpriteSize.x;
			}
			else if(EnemyDirection == EnemyDirectionType.Left)
			{
				boundDistance		= -SpriteSize.x;
			}
		}
		_isAlreadyWorking			= false;

		Vector3 startPosition		= ThisTransform.position;
		Vector3 endPosition			= new Vector3 ( ThisTransform.position.x + boundDistance , ThisTransform.position.y , ThisTransform.position.z);
		
		float lerpValue				= 0f;
		
		bool isDone					= false;
		
		yield return null;
		
		while (_stateMachine == StateMachine.Crash1)
		{
			// Sniper enemies are not pushed. They pause for 0.16 s and then go to Wait.
			if(IsSniperMode == true)
			{

				lerpValue				+= Time.deltaTime;
				if(lerpValue			>= 0.16f)
				{
					_stateMachine		= StateMachine.Wait;
					isDone					= true;
				}
			}
			else
			{
				Vector3 prevPosition		= _thisTransform.position;
				
				// Multiplying by 6 covers the push in about 1/6 s. Vector3.Lerp clamps t at 1, so
				// the position lands exactly on endPosition and the equality test below can
				// succeed.
				lerpValue					+= Time.deltaTime * 6f;
				
				_thisTransform.position		= Vector3.Lerp(startPosition, endPosition, lerpValue);
	
				// Stepping off the ground undoes this frame's move, reverses facing and resumes
				// Run. Hitting a clash object in front or behind undoes the move and resumes Run
				// without turning.
				if(CheckGround() == false)
				{
					_thisTransform.position	= prevPosition;

					if(EnemyDirection == EnemyDirectionType.Right)
					{
						EnemyDirection	= EnemyDirectionType.Left;
						_thisSprite.FlipX	= true;
						EnemyMoveSpeed	= -ObjectMoveSpeed;
					}
					else if(EnemyDirection == EnemyDirectionType.Left)
					{
						EnemyDirection	= EnemyDirectionType.Right;
						_thisSprite.FlipX	= false;
						EnemyMoveSpeed	= ObjectMoveSpeed;
					}

					_stateMachine		= StateMachine.Run;
					isDone				= true;
				}
				else if(CheckFrontClashObject() == false && CheckBackClashObject() == false)
				{
					if(_thisTransform.position == endPosition)
					{
						_stateMachine		= StateMachine.Run;
						isDone				= true;
					}
				}
				else
				{
					_thisTransform.position	= prevPosition;
					_stateMachine		= StateMachine.Run;
					isDone				= true;
				}
			}
			
			yield return null;
		}
		
		StartCoroutine(_stateMachine.ToString());
	}
	
	/// <summary>
	/// Like Crash1, but pushes one sprite width against the facing, and turns the enemy around only
	/// when it reaches the end point.
	/// </summary>
	protected virtual IEnumerator Crash2()
	{
		SetObjectCrash2Animation();
		
		float boundDistance				= 0f;
		ThisCollider.enabled 			= false;
		
		if(_isAlreadyWorking == false)
		{
			SetObjectCrash2();
			
			if(EnemyDirection == EnemyDirectionType.Right)
			{
				boundDistance			= -SpriteSize.x;
			}
			else if(EnemyDirection == EnemyDirectionType.Left)
			{
				boundDistance			= SpriteSize.x;
			}
		}
		_isAlreadyWorking				= false;

		Vector3 startPosition			= ThisTransform.position;
		Vector3 endPosition				= new Vector3 ( ThisTransform.position.x + boundDistance , ThisTransform.position.y , ThisTransform.position.z);
		
		float lerpValue					= 0f;
		
		bool isDone						= false;
		
		yield return null;
		
		while (_stateMachine == StateMachine.Crash2)
		{
			if(IsSniperMode == true)
			{
				lerpValue				+= Time.deltaTime;
				if(lerpValue			>= 0.16f)
				{
					_stateMachine		= StateMachine.Wait;
					isDone				= true;
				}
			}
			else
			{
				Vector3 prevPosition	= _thisTransform.position;
				
				lerpValue				+= Time.deltaTime * 6f;
				
				_thisTransform.position	= Vector3.Lerp(startPosition, endPosition, lerpValue);
				
				// Losing ground here undoes the step and resumes Run with the facing unchanged.
				if(CheckGround() == false)
				{
					_thisTransform.position	= prevPosition;
					_stateMachine		= StateMachine.Run;
					isDone				= true;
				}
				else if(CheckFrontClashObject() == false && CheckBackClashObject() == false)
				{
					if(_thisTransform.position == endPosition)
					{
						if(EnemyDirection == EnemyDirectionType.Right)
						{
							EnemyDirection	= EnemyDirectionType.Left;
							_thisSprite.FlipX	= true;
							EnemyMoveSpeed	= -ObjectMoveSpeed;
						}
						else if(EnemyDirection == EnemyDirectionType.Left)
						{
							EnemyDirection	= EnemyDirectionType.Right;
							_thisSprite.FlipX	= false;
							EnemyMoveSpeed	= ObjectMoveSpeed;
						}
						
						_stateMachine		= StateMachine.Run;
						isDone				= true;
					}
				}
				else
				{
					_thisTransform.position	= prevPosition;
					_stateMachine		= StateMachine.Run;
					isDone				= true;
				}
			}

			yield return null;
		}
		
		StartCoroutine(_stateMachine.ToString());
	}
	
	/// <summary>
	/// Disables the collider at once so no more hits register. The death hooks, including the score
	/// and drop events, run only when _isAlreadyWorking is false. The enemy goes to Gone after 0.6
	/// s.
	/// </summary>
	protected virtual IEnumerator Dead()
	{
		ThisCollider.enabled		= false;
		
		if(_isAlreadyWorking == false)
		{
			SetObjectDeadAnimation();
			SetObjectDead();
		}
		_isAlreadyWorking			= false;
		
		float lerpValue 			= 0f;
		
		yield return null;
		
		while (_stateMachine == StateMachine.Dead)
		{
			lerpValue		+= Time.deltaTime;
			
			if(lerpValue	>= 0.6f)
			{
				_stateMachine		= StateMachine.Gone;
			}
			
			yield return null;
		}
		
		StartCoroutine(_stateMachine.ToString());
	}
	
	/// <summary>
	/// Ends the chain, since no further coroutine is started. The object is destroyed only when
	/// _isAlreadyWorking is false.
	/// </summary>
	protected virtual IEnumerator Gone()
	{
		if(_isAlreadyWorking == false)
		{
			DestroyPatternObject(0);
		}
		_isAlreadyWorking			= false;
		
		yield return null;
	}

	/// <summary>
	/// Base ground test, which always returns false. Run, Down and both Crash states call it every
	/// frame to decide turning, falling and push cancellation.
	/// </summary>
	protected virtual bool CheckGround()
	{
		bool checkGround			= false;
		return checkGround;
	}

	/// <summary>
	/// Front and back clash tests used only by the Crash states; both base versions return false.
	/// </summary>
	protected virtual bool CheckFrontClashObject()
	{
		bool checkFrontClashObject	= false;
		
		return checkFrontClashObject;
	}
	
	protected virtual bool CheckBackClashObject()
	{
		bool checkBackClashObject	= false;
		
		return checkBackClashObject;
	}
}
