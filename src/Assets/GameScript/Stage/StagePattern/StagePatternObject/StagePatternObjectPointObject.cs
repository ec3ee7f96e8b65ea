/*
 * Runs a save or end point as a two-state machine, each state being a coroutine of the same name.
 * Idle keeps the collider on until a clash, and ClashPatternObject then moves it to Clash, which
 * turns the collider off so the point triggers once per reset. For SavePoint, each state plays an
 * animation named from the type plus a suffix, and the clash plays a save sound.
 */
using System.Collections;
using UnityEngine;

public class StagePatternObjectPointObject : PatternObject
{
	public enum PointObjectType
	{
		None,
		SavePoint,
		EndPoint
	}

	public enum StateMachine
	{
		Idle,
		Clash
	}

	public StagePatternObjectPointObject.PointObjectType _pointObjectType;

	protected StagePatternObjectPointObject.StateMachine _stateMachine;

	protected override void Awake()
	{
		base.Awake();
	}

	public override void OnPatternObjectVisible()
	{
		base.OnPatternObjectVisible();
		// Resuming after visibility skips the SetObject hooks once.
		this._isAlreadyWorking = true;
		base.StartCoroutine(this._stateMachine.ToString());
	}

	public override void OnPatternObjectInvisible()
	{
		base.OnPatternObjectInvisible();
	}

	public override void ResetPatternObject(float settingValue)
	{
		base.ResetPatternObject(settingValue);
		this.SetObjectInit();
		this._isAlreadyWorking = false;
		this._stateMachine = StagePatternObjectPointObject.StateMachine.Idle;
		base.StartCoroutine(this._stateMachine.ToString());
	}

	public override void ClashPatternObject(int clashType)
	{
		base.ClashPatternObject(clashType);
		// Only a clash from Idle counts, so the save sound plays at most once until a reset
		// returns the object to Idle.
		if (this._stateMachine == StagePatternObjectPointObject.StateMachine.Idle)
		{
			this._stateMachine = StagePatternObjectPointObject.StateMachine.Clash;
			if (this._pointObjectType == StagePatternObjectPointObject.PointObjectType.SavePoint && Managers.Audio != null)
			{
				Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_Save1, false);
			}
		}
	}

	protected virtual void SetObjectInit()
	{
	}

	protected virtual void SetObjectIdle()
	{
	}

	protected virtual void SetObjectClash()
	{
	}

	protected virtual IEnumerator Idle()
	{
		if (this._pointObjectType == StagePatternObjectPointObject.PointObjectType.SavePoint)
		{
			// Builds names such as SavePoint_idle; the IsPlaying check keeps a resumed coroutine
			// from restarting the animation, and completion and event callbacks are cleared after
			// Play.
			string animationName = this._pointObjectType.ToString() + "_idle";
			if (!this._thisTk2dSpriteAnimator.IsPlaying(animationName))
			{
				this._thisTk2dSpriteAnimator.Play(animationName);
				this._thisTk2dSpriteAnimator.AnimationCompleted = null;
				this._thisTk2dSpriteAnimator.AnimationEventTriggered = null;
			}
		}
		// Enabled regardless of the resume flag, so the point is clashable again after a reset.
		this.ThisCollider.enabled = true;
		if (!this._isAlreadyWorking)
		{
			this.SetObjectIdle();
		}
		this._isAlreadyWorking = false;
		yield return null;
		while (this._stateMachine == StagePatternObjectPointObject.StateMachine.Idle)
		{
			yield return null;
		}
		base.StartCoroutine(this._stateMachine.ToString());
		yield break;
	}

	protected virtual IEnumerator Clash()
	{
		if (this._pointObjectType == StagePatternObjectPointObject.PointObjectType.SavePoint)
		{
			string animationName = this._pointObjectType.ToString() + "_move";
			if (!this._thisTk2dSpriteAnimator.IsPlaying(animationName))
			{
				this._thisTk2dSpriteAnimator.Play(animationName);
				this._thisTk2dSpriteAnimator.AnimationCompleted = null;
				this._thisTk2dSpriteAnimator.AnimationEventTriggered = null;
			}
		}
		this.ThisCollider.enabled = false;
		if (!this._isAlreadyWorking)
		{
			this.SetObjectClash();
		}
		this._isAlreadyWorking = false;
		yield return null;
		// Stays here until the state is changed elsewhere, such as by ResetPatternObject.
		while (this._stateMachine == StagePatternObjectPointObject.StateMachine.Clash)
		{
			yield return null;
		}
		base.StartCoroutine(this._stateMachine.ToString());
		yield break;
	}
}
