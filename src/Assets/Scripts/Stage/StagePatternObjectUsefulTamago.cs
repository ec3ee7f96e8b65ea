/*
 * Drives a breakable egg object with a coroutine state machine whose Idle, Dead and Gone
 * coroutines are started by the name of the current StateMachine value. ResetPatternObject loads
 * health, revive count, drop direction and six drop weights from inspector fields, then enters
 * Idle. DamageToObject lowers health and, at zero, switches to Dead, which the Idle loop picks up
 * on its next frame. Dead rolls a weighted item drop, reported through
 * _patternObjectStateDelegate, then either revives into Idle or signals removal and moves to Gone,
 * which destroys the object. The drop weights are kept only as encrypted strings and decrypted on
 * each read.
 */
using UnityEngine;
using System.Collections;

public class StagePatternObjectUsefulTamago : StagePatternObjectUseful
{
	public enum StateMachine
	{
		Idle = 0,
		Dead,
		Gone
	}
	
	protected StateMachine	_stateMachine;
	/// <summary>
	/// When true, Idle spawns no twinkle effects.
	/// </summary>
	public bool		_isHiddenObject;
	public float	_tamagoObjectHealth;
	public int		_dropDirection	= 3;
	/// <summary>
	/// Number of times the object returns to full health before it is removed. 0 means the first
	/// death is final.
	/// </summary>
	public int		_tamagoObjectReviveCount;
	/// <summary>
	/// Relative weights, not percentages: SetObjectDead rolls against the sum of all six.
	/// </summary>
	public int		_coinProbability;
	public int		_bulletProbability;
	public int		_noneProbability;
	public int		_lowFoodProbability;
	public int		_middleFoodProbability;
	public int		_highFoodProbability;
	protected int			_dropItemDirection;
	protected float			_objectHealth;
	protected float			_objectInitHealth;
	protected int			_reviveCount;
	/// <summary>
	/// Encrypted text of each weight, written and read only through the matching properties below.
	/// </summary>
	private string	_coinDropProbability;
	private string	_bulletDropProbability;
	private string	_noneDropProbability;
	private string	_lowFoodDropProbability;
	private string	_middleFoodDropProbability;
	private string	_highFoodDropProbability;
	
	public int DropItemDirection
	{
		get { return _dropItemDirection; }
		set { _dropItemDirection	= value; }
	}
	
	public float ObjectHealth
	{
		get { return _objectHealth; }
		set { _objectHealth	= value; }
	}
	
	public float ObjectInitHealth
	{
		get { return _objectInitHealth; }
		set { _objectInitHealth	= value; }
	}
	
	public int ReviveCount
	{
		get { return _reviveCount; }
		set { _reviveCount = value; }
	}
	
	public int CoinDropProbability
	{
		get
		{
			// An unset weight counts as 0. Otherwise the string is decrypted with
			// Constant.DefalutAppName and parsed on every read.
			if (_coinDropProbability == null || _coinDropProbability.Equals (string.Empty))
			{
				return	0;
			}
			
			string	strValue	= LoadingWindows.Decrypt (_coinDropProbability, Constant.DefalutAppName);
			int		intValue	= int.Parse (strValue);
			
			return	intValue;
		}
		
		set
		{
			// Stores the encrypted decimal text of the value, which the getter turns back into the
			// same integer.
			string	strValue	= LoadingWindows.Encrypt (value.ToString (), Constant.DefalutAppName);
			_coinDropProbability	= strValue;
		}
	}
	
	public int BulletDropProbability
	{
		get
		{
			// Same encrypted storage as CoinDropProbability.
			if (_bulletDropProbability == null || _bulletDropProbability.Equals (string.Empty))
			{
				return	0;
			}
			
			string	strValue	= LoadingWindows.Decrypt (_bulletDropProbability, Constant.DefalutAppName);
			int		intValue	= int.Parse (strValue);
			
			return	intValue;
		}
		
		set
		{
			string	strValue	= LoadingWindows.Encrypt (value.ToString (), Constant.DefalutAppName);
			_bulletDropProbability	= strValue;
		}
	}
	
	public int NoneDropProbability
	{
		get
		{
			// Same encrypted storage as CoinDropProbability.
			if (_noneDropProbability == null || _noneDropProbability.Equals (string.Empty))
			{
				return	0;
			}
			
			string	strValue	= LoadingWindows.Decrypt (_noneDropProbability, Constant.DefalutAppName);
			int		intValue	= int.Parse (strValue);
			
			return	intValue;
		}
		
		set
		{
			string	strValue	= LoadingWindows.Encrypt (value.ToString (), Constant.DefalutAppName);
			_noneDropProbability	= strValue;
		}
	}
	
	public int LowFoodDropProbability
	{
		get
		{
			// Same encrypted storage as CoinDropProbability.
			if (_lowFoodDropProbability == null || _lowFoodDropProbability.Equals (string.Empty))
			{
				return	0;
			}
			
			string	strValue	= LoadingWindows.Decrypt (_lowFoodDropProbability, Constant.DefalutAppName);
			int		intValue	= int.Parse (strValue);
			
			return	intValue;
		}
		
		set
		{
			string	strValue	= LoadingWindows.Encrypt (value.ToString (), Constant.DefalutAppName);
			_lowFoodDropProbability	= strValue;
		}
	}
	
	public int MiddleFoodDropProbability
	{
		get
		{
			// Same encrypted storage as CoinDropProbability.
			if (_middleFoodDropProbability == null || _middleFoodDropProbability.Equals (string.Empty))
			{
				return	0;
			}
			
			string	strValue	= LoadingWindows.Decrypt (_middleFoodDropProbability, Constant.DefalutAppName);
			int		intValue	= int.Parse (strValue);
			
			return	intValue;
		}
		
		set
		{
			string	strValue	= LoadingWindows.Encrypt (value.ToString (), Constant.DefalutAppName);
			_middleFoodDropProbability	= strValue;
		}
	}
	
	public int HighFoodDropProbability
	{
		get
		{
			// Same encrypted storage as CoinDropProbability.
			if (_highFoodDropProbability == null || _highFoodDropProbability.Equals (string.Empty))
			{
				return	0;
			}
			
			string	strValue	= LoadingWindows.Decrypt (_highFoodDropProbability, Constant.DefalutAppName);
			int		intValue	= int.Parse (strValue);
			
			return	intValue;
		}
		
		set
		{
			string	strValue	= LoadingWindows.Encrypt (value.ToString (), Constant.DefalutAppName);
			_highFoodDropProbability	= strValue;
		}
	}

	#region Unity Engine RunTime Methods
	protected override void Awake()
	{
		base.Awake();
	}
	#endregion

	#region PatternObject Abstract Methods
	public override void OnPatternObjectVisible ()
	{
		base.OnPatternObjectVisible ();
		
		// Subclass hook that runs before the current state coroutine is restarted with setup
		// skipped.
		SetObjectOnVisible ();
		
		_isAlreadyWorking	= true;
		StartCoroutine (_stateMachine.ToString ());
	}
	
	public override void OnPatternObjectInvisible ()
	{
		base.OnPatternObjectInvisible ();
	}

	/// <param name="settingValue">Setting value.</param>
	public override void ResetPatternObject (float settingValue)
	{
		base.ResetPatternObject (settingValue);
		
		// Runtime values are copied from inspector fields on every reset, so a reused object
		// starts with full health and its full revive count.
		DropItemDirection			= 	_dropDirection;
		
		ObjectInitHealth			=	_tamagoObjectHealth;
		ReviveCount					=	_tamagoObjectReviveCount;
		// Must follow ObjectInitHealth, which it copies.
		ObjectHealth				=	ObjectInitHealth;
		CoinDropProbability			=	_coinProbability;
		BulletDropProbability		=	_bulletProbability;
		NoneDropProbability			=	_noneProbability;
		LowFoodDropProbability		=	_lowFoodProbability;
		MiddleFoodDropProbability	=	_middleFoodProbability;
		HighFoodDropProbability		=	_highFoodProbability;
		
		// Subclasses receive settingValue as a stage level.
		SetObjectInit (settingValue);
		_isAlreadyWorking	= false;
		_stateMachine	= StateMachine.Idle;
		StartCoroutine (_stateMachine.ToString ());
	}
	
	/// <param name="crashType">Crash type.</param>
	public override void CrashPatternObject (int crashType)
	{
		base.CrashPatternObject (crashType);
	}
	#endregion
	
	#region Virtual Methods
	/// <param name="damage">Damage.</param>
	public virtual void DamageToObject (float damage)
	{
		// A health of exactly -9999999 makes the object ignore damage.
		if (ObjectHealth == -9999999.0f)
		{
			return;
		}

		// Example: health 10 takes 4, leaving 6; a further 7 leaves -1, which is clamped to 0 and
		// switches to Dead.
		ObjectHealth -= damage;
		
		if (ObjectHealth <= 0.0f)
		{
			ObjectHealth = 0.0f;
			_stateMachine = StateMachine.Dead;
		}
	}
	
	protected virtual void SetObjectOnVisible ()
	{
		
	}
	
	/// <param name="stageLevel">Stage level.</param>
	protected virtual void SetObjectInit (float stageLevel)
	{
		
	}
	
	protected virtual void SetObjectIdle ()
	{
		
	}
	
	protected virtual void SetObjectCrash ()
	{
		
	}
	
	protected virtual void SetObjectDead ()
	{
		// Random.Range with ints excludes the upper bound. For example, weights coin 50, bullet
		// 30, none 20 and the rest 0 give 0 to 99. Then 0–49 picks coin, 50–79 bullet, and 80–99
		// none. If all weights are 0 the roll is 0 and no band matches, so nothing is reported.
		int	randValue	= Random.Range (0, CoinDropProbability + BulletDropProbability +
										NoneDropProbability + LowFoodDropProbability +
										MiddleFoodDropProbability + HighFoodDropProbability);
		
		if (0 <= randValue && randValue < CoinDropProbability)
		{
			if (_patternObjectStateDelegate != null)
			{
				// Each band reports its own code, 900001 through 900006, in the order coin,
				// bullet, none, low, middle and high food.
				_patternObjectStateDelegate (this, 900001);
			}
		}
		else if (CoinDropProbability <= randValue && randValue < (CoinDropProbability + BulletDropProbability))
		{
			if (_patternObjectStateDelegate != null)
			{
				_patternObjectStateDelegate (this, 900002);
			}
		}
		else if ((CoinDropProbability + BulletDropProbability) <= randValue &&
				 randValue < (CoinDropProbability + BulletDropProbability + NoneDropProbability))
		{
			if (_patternObjectStateDelegate != null)
			{
				_patternObjectStateDelegate (this, 900003);
			}
		}
		else if ((CoinDropProbability + BulletDropProbability + NoneDropProbability) <= randValue &&
				 randValue < (CoinDropProbability + BulletDropProbability + NoneDropProbability + LowFoodDropProbability))
		{
			if (_patternObjectStateDelegate != null)
			{
				_patternObjectStateDelegate (this, 900004);
			}
		}
		else if ((CoinDropProbability + BulletDropProbability + NoneDropProbability + LowFoodDropProbability) <= randValue &&
				 randValue < (CoinDropProbability + BulletDropProbability + NoneDropProbability + LowFoodDropProbability +
							  MiddleFoodDropProbability))
		{
			if (_patternObjectStateDelegate != null)
			{
				_patternObjectStateDelegate (this, 900005);
			}
		}
		else if ((CoinDropProbability + BulletDropProbability + NoneDropProbability + LowFoodDropProbability +
				  MiddleFoodDropProbability) <= randValue &&
				 randValue < (CoinDropProbability + BulletDropProbability + NoneDropProbability + LowFoodDropProbability +
							  MiddleFoodDropProbability + HighFoodDropProbability))
		{
			if (_patternObjectStateDelegate != null)
			{
				_patternObjectStateDelegate (this, 900006);
			}
		}
	}

	protected virtual void SetObjectGone ()
	{
		
	}
	#endregion
	
	#region StateMachine
	protected virtual IEnumerator Idle ()
	{
		if (_isAlreadyWorking == false)
		{
			SetObjectIdle ();
		}

		_isAlreadyWorking = false;
		
		float t	= 0.0f;
		
		yield return null;
		
		while (_stateMachine == StateMachine.Idle)
		{
			// Spawns a pooled twinkle effect on the object every two seconds while it stays
			// visible and idle.
			if (!_isHiddenObject)
			{
				t += Time.deltaTime;
				if (t >= 2.0f)
				{
					t	= 0.0f;
					GameObject _goEffect	= PoolManager.Spawn ("EffectObjectTwinkleType2");
					EffectObjectTwinkleType	effectObjectTwinkleType	= _goEffect.GetComponent<EffectObjectTwinkleType> ();
					effectObjectTwinkleType.ResetEffectObject (ThisTransform, new Vector2 (SpriteSize.x, SpriteSize.y), false);
					effectObjectTwinkleType.StartAction ();
				}
			}
			
			yield return null;
		}
		
		StartCoroutine (_stateMachine.ToString ());
	}
	
	protected virtual IEnumerator Dead ()
	{
		if (_isAlreadyWorking == false)
		{
			// The drop is rolled on every death, including those followed by a revive.
			SetObjectDead ();
		}

		_isAlreadyWorking = false;

		// Example: a revive count of 2 gives three deaths, and three drop rolls, before the object
		// is removed.
		if (ReviveCount > 0)
		{
			--ReviveCount;
			ObjectHealth = ObjectInitHealth;
			_stateMachine = StateMachine.Idle;
		}
		else
		{
			ReviveCount = 0;
			
			if (_patternObjectStateDelegate != null)
			{
				// Reported only on the final death, just before the state becomes Gone.
				_patternObjectStateDelegate (this, 91001);
			}
			
			_stateMachine = StateMachine.Gone;
		}
		
		yield return null;

		// Starts Idle again after a revive, or Gone otherwise.
		StartCoroutine (_stateMachine.ToString ());
	}
	
	protected virtual IEnumerator Gone ()
	{
		if (_isAlreadyWorking == false)
		{
			// Destroys the object, unless Gone was re-entered through a visibility restart.
			DestroyPatternObject (0);
		}

		_isAlreadyWorking = false;

		yield return null;
	}
	#endregion
}
