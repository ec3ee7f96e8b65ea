/*
 * Runs a sign object through Idle, Crash, Broken and Gone, each state being a coroutine of the
 * same name that starts the next state's coroutine once the state field changes. A crash call, or
 * damage that drains health, moves it to Crash. Crash disables the collider, runs its hook and
 * passes straight on to Broken, where the collider returns and IsBroken is set. Reset clears
 * IsBroken and returns the object to Idle.
 */
using System.Collections;
using UnityEngine;

public class StagePatternObjectSignsObject : PatternObject
{
	public enum SignsObjectType
	{
		None,
		Brokenable,
		ComeOutEntrance_Swipe,
		ComeOutExit_Swipe,
		ComeOutEntrance_Right,
		ComeOutExit_Right,
		ComeOutEntrance_Left,
		ComeOutExit_Left,
		Entrance_Swipe,
		Exit_Swipe,
		Entrance_Moment,
		Exit_Moment,
		Entrance_Drop
	}

	public enum StateMachine
	{
		Idle,
		Crash,
		Broken,
		Gone
	}

	public StagePatternObjectSignsObject.SignsObjectType _signsObjectType;

	protected StagePatternObjectSignsObject.StateMachine _stateMachine;

	protected bool _isBroken;

	protected float _objectAttackDamage;

	/// <summary>
	/// -9999999 marks an object with no health, which DamageToObject ignores while this value is
	/// kept.
	/// </summary>
	protected float _objectHealth = -9999999f;

	public bool IsBroken
	{
		get
		{
			return this._isBroken;
		}
		set
		{
			this._isBroken = value;
		}
	}

	public float ObjectHealth
	{
		get
		{
			return this._objectHealth;
		}
		set
		{
			this._objectHealth = value;
		}
	}

	public float ObjectAttackDamage
	{
		get
		{
			return this._objectAttackDamage;
		}
	}

	protected override void Awake()
	{
		base.Awake();
	}

	public override void OnPatternObjectVisible()
	{
		base.OnPatternObjectVisible();
		this._isAlreadyWorking = true;
		base.StartCoroutine(this._stateMachine.ToString());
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
		this.IsBroken = false;
		this.SetObjectInit();
		this._isAlreadyWorking = false;
		this._stateMachine = StagePatternObjectSignsObject.StateMachine.Idle;
		base.StartCoroutine(this._stateMachine.ToString());
	}

	public override void CrashPatternObject(int crashType)
	{
		// Forces Crash from any state, including Broken.
		base.CrashPatternObject(crashType);
		this._stateMachine = StagePatternObjectSignsObject.StateMachine.Crash;
	}

	public override void ClashPatternObject(int clashType)
	{
		base.ClashPatternObject(clashType);
	}

	public virtual void DamageToObject(float damage)
	{
		// Example: health 10 takes 4 damage to 6, then 7 more gives -1, clamped to 0, and starts
		// Crash.
		if (this.IsBroken || this.ObjectHealth == -9999999f)
		{
			return;
		}
		this.ObjectHealth -= damage;
		if (this.ObjectHealth > 0f)
		{
		}
		else
		{
			this.ObjectHealth = 0f;
			this._stateMachine = StagePatternObjectSignsObject.StateMachine.Crash;
		}
	}

	protected virtual void SetObjectInit()
	{
	}

	protected virtual void SetObjectIdle()
	{
	}

	protected virtual void SetObjectCrash()
	{
	}

	protected virtual void SetObjectBroken()
	{
	}

	protected virtual IEnumerator Idle()
	{
		if (!this._isAlreadyWorking)
		{
			this.ThisCollider.enabled = true;
			this.SetObjectIdle();
		}
		this._isAlreadyWorking = false;
		yield return null;
		while (this._stateMachine == StagePatternObjectSignsObject.StateMachine.Idle)
		{
			yield return null;
		}
		base.StartCoroutine(this._stateMachine.ToString());
		yield break;
	}

	protected virtual IEnumerator Crash()
	{
		if (!this._isAlreadyWorking)
		{
			this.ThisCollider.enabled = false;
			this.SetObjectCrash();
		}
		this._isAlreadyWorking = false;
		// Crash lasts one frame: Broken is set before yielding, even when resuming skips the
		// collider and hook.
		this._stateMachine = StagePatternObjectSignsObject.StateMachine.Broken;
		yield return null;
		base.StartCoroutine(this._stateMachine.ToString());
		yield break;
	}

	protected virtual IEnumerator Broken()
	{
		if (!this._isAlreadyWorking)
		{
			// The broken object gets its collider back.
			this.ThisCollider.enabled = true;
			this.IsBroken = true;
			this.SetObjectBroken();
		}
		this._isAlreadyWorking = false;
		yield return null;
		while (this._stateMachine == StagePatternObjectSignsObject.StateMachine.Broken)
		{
			yield return null;
		}
		base.StartCoroutine(this._stateMachine.ToString());
		yield break;
	}

	protected virtual IEnumerator Gone()
	{
		if (!this._isAlreadyWorking)
		{
			// Unless resuming, removes the object and starts no further state.
			this.DestroyPatternObject(0);
		}
		this._isAlreadyWorking = false;
		yield return null;
		yield break;
	}
}
