/*
 * Runs a gate trap as a coroutine state machine. Each state is an IEnumerator named after a
 * StateMachine value and is started by name with _stateMachine.ToString(). Each state loops until
 * that field changes, then starts the coroutine for the new state. ResetPatternObject loads the
 * key index and enters Idle. CheckKeyIndexNumber, called while Idle, asks the user data whether
 * the matching key is held and moves the gate to Clash, whose coroutine sinks it and hands over to
 * Open. The _isAlreadyWorking flag is set before the current state is restarted on visibility, and
 * makes that state skip its one-off setup.
 */
using UnityEngine;
using System.Collections;

public class StagePatternObjectGateTrap : PatternObject
{
	public enum GateTrapType
	{
		None = 0,
		Gate1,
		Gate2,
	}
	
	/// <summary>
	/// StateMachine
	/// </summary>
	public enum StateMachine
	{
		Idle = 0,
		Clash,
		Open,
		Gone,
	}
	
	/// <summary>
	/// Inspector value that ResetPatternObject copies into KeyIndexNumber each time the gate is
	/// reused.
	/// </summary>
	public int _keyIndexNumber;
	public GateTrapType _gateTrapType;
	protected StateMachine _stateMachine;
	protected int _indexNumber;
	/// <summary>
	/// Controls whether CheckKeyIndexNumber may return 2. MessageTimer clears it for five seconds,
	/// and becoming visible sets it again.
	/// </summary>
	protected bool _isDisplayMessage = true;
	
	/// <summary>
	/// KeyIndex Number
	/// </summary>
	public int KeyIndexNumber
	{
		// Backed by _indexNumber, not by the inspector field _keyIndexNumber.
		get { return _indexNumber; }
		set { _indexNumber	= value; }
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
		
		_isDisplayMessage = true;
		
		// Set before restarting the current state, so its coroutine skips the SetObject* call that
		// already ran for this state.
		_isAlreadyWorking = true;
		StartCoroutine (_stateMachine.ToString ());
	}

	public override void OnPatternObjectInvisible ()
	{
		base.OnPatternObjectInvisible ();
	}

	public override void OnPatternObjectRevive ()
	{
		base.OnPatternObjectRevive ();
	}

	/// <param name="settingValue">Setting value.</param>
	public override void ResetPatternObject (float settingValue)
	{
		base.ResetPatternObject (settingValue);
		
		KeyIndexNumber			= _keyIndexNumber;
		SetObjectInit ();
		// Cleared so that this fresh Idle start runs SetObjectIdle.
		_isAlreadyWorking	= false;
		_stateMachine	= StateMachine.Idle;
		StartCoroutine (_stateMachine.ToString ());
	}

	/// <param name="clashType">Clash type.</param>
	public override void ClashPatternObject (int clashType)
	{
		base.ClashPatternObject (clashType);
		
		// Only switches the state. The running Idle coroutine sees the change on its next frame
		// and starts Clash.
		_stateMachine	= StateMachine.Clash;
	}
	#endregion
	
	#region PatternObject Virtual Methods
	/// <summary>
	/// Check KeyIndexNumber.
	/// </summary>
	/// <returns>0:nothing, 1:clashed, 2:show message</returns>
	public virtual int CheckKeyIndexNumber ()
	{
		// Returns 1 after starting the clash when the key is held. Returns 2 when the key is not
		// held and the message is not suppressed. Returns 0 in any other state, when no user data
		// exists, or while suppressed.
		int	returnValue	= 0;
		
		if (_stateMachine == StateMachine.Idle && Managers.UserData != null)
		{
			if (Managers.UserData.CheckGamePlayKeyCollections (KeyIndexNumber))
			{
				ClashPatternObject (0);
				returnValue	= 1;
			}
			else if (_isDisplayMessage)
			{
				returnValue	= 2;
				StartCoroutine ("MessageTimer");
			}
		}
		
		return	returnValue;
	}
	
	/// <summary>
	/// Suppresses the message for a while.
	/// </summary>
	protected virtual IEnumerator MessageTimer ()
	{
		// Repeated checks during the next five seconds return 0 instead of 2.
		_isDisplayMessage	= false;
		
		yield return new WaitForSeconds (5.0f);
		
		_isDisplayMessage	= true;
	}
	#endregion
	
	#region Control Object
	protected virtual void SetObjectInit ()
	{
		
	}

	protected virtual void SetObjectIdle ()
	{
		
	}
	
	protected virtual void SetObjectClash ()
	{
		// Spawns a pooled smoke effect at the gate's x and y, keeping the effect's own z, sized to
		// the gate sprite. The quake sound plays only if an audio manager exists.
		GameObject	smokeObject	= PoolManager.Spawn ("EffectObjectSmokeType1");
		EffectObjectSmokeType	smokeEffect	= smokeObject.GetComponent<EffectObjectSmokeType> ();
		smokeEffect.ResetEffectObject (new Vector3 (ThisTransform.position.x, ThisTransform.position.y,
											  smokeEffect.ThisTransform.position.z), SpriteSize);
		smokeEffect.StartAction ();
		
		if (Managers.Audio != null)
		{
			Managers.Audio.PlayFXSound (AudioManager.FX_SOUND.FX_Quake1, false);
		}
	}
	
	protected virtual void SetObjectOpen ()
	{
		
	}
	#endregion
	
	#region StateMachine
	protected virtual IEnumerator Idle ()
	{
		// Idle and Clash keep the collider on; Open turns it off.
		ThisCollider.enabled			= true;
		
		if (_isAlreadyWorking == false)
		{
			SetObjectIdle ();
		}
		
		_isAlreadyWorking	= false;
		
		yield return null;
		
		while (_stateMachine == StateMachine.Idle)
		{
			yield return null;
		}
		
		StartCoroutine (_stateMachine.ToString ());
	}

	protected virtual IEnumerator Clash ()
	{
		ThisCollider.enabled			= true;
		
		if (_isAlreadyWorking == false)
		{
			SetObjectClash ();
		}
		
		_isAlreadyWorking	= false;
		
		Vector3	startPosition	= ThisTransform.position;
		// The gate sinks by twice its sprite height.
		Vector3	endPosition		= new Vector3 (ThisTransform.position.x, ThisTransform.position.y - (SpriteSize.y * 2.0f),
											   ThisTransform.position.z);
		// t grows by 0.5 per second, so the sink takes two seconds. Vector3.Lerp clamps t at 1, so
		// y lands exactly on endPosition.y and the equality test below can succeed.
		float	currentMoveSpeed	= 0.5f;
		bool	isDone				= false;
		float	t					= 0.0f;
		
		yield return null;

		while (_stateMachine == StateMachine.Clash)
		{
			if (!isDone)
			{
				t += Time.deltaTime * currentMoveSpeed;
				ThisTransform.position = Vector3.Lerp (startPosition, endPosition, t);
				// Up to 0.03 of horizontal jitter is added after the lerp. The next frame
				// recomputes from startPosition, so jitter never builds up, and y is left alone.
				Vector3	shakeRandom	= Random.insideUnitSphere * 0.03f;
				ThisTransform.position = new Vector3 (ThisTransform.position.x + shakeRandom.x, ThisTransform.position.y,
													  ThisTransform.position.z);

				if (ThisTransform.position.y == endPosition.y)
				{
					// Restores the start x and z so that no jitter remains once the gate rests.
					ThisTransform.position = new Vector3 (startPosition.x, endPosition.y, startPosition.z);
					t = 0.0f;
					isDone = true;
					
					_stateMachine	= StateMachine.Open;
				}
			}
			
			yield return null;
		}
		
		StartCoroutine (_stateMachine.ToString ());
	}

	protected virtual IEnumerator Open ()
	{
		// With the collider off, the open gate no longer collides.
		ThisCollider.enabled			= false;
		
		if (_isAlreadyWorking == false)
		{
			SetObjectOpen ();
		}
		
		_isAlreadyWorking	= false;
		
		yield return null;
		
		while (_stateMachine == StateMachine.Open)
		{
			yield return null;
		}
		
		StartCoroutine (_stateMachine.ToString ());
	}

	protected virtual IEnumerator Gone ()
	{
		if (_isAlreadyWorking == false)
		{
			// Destroys the object, unless Gone was re-entered through a visibility restart.
			DestroyPatternObject (0);
		}
		
		_isAlreadyWorking	= false;
		
		yield return null;
	}
	#endregion
}
