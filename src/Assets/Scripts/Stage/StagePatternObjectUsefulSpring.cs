/*
 * Shared base for springs, holding their type tag and the stem sprite that subclasses stretch.
 * StartSpringAction does nothing here, and DoSpringAction only waits one frame. Subclasses
 * override both.
 */
using UnityEngine;
using System.Collections;

public class StagePatternObjectUsefulSpring : PatternObject
{
	public enum SpringObjectType
	{
		None = 0,
		BigSpring,
		SmallSpring,
		ExitCaveSpring,
	}

	public SpringObjectType	_springObjectType;
	public tk2dSprite		_stemSpringSprite;
	
	#region Unity Engine RunTime Methods
	protected override void Awake()
	{
		base.Awake();
	}
	#endregion

	#region PatternObject Abstract Methods
	/// <param name="settingValue">Setting value.</param>
	public override void ResetPatternObject (float settingValue)
	{
		base.ResetPatternObject (settingValue);
	}
	#endregion

	#region StagePatternObjectUsefulSpring Virtual Methods
	public virtual void StartSpringAction ()
	{

	}

	/// <summary>
	/// Subclasses start this coroutine by name, so overrides must keep the name DoSpringAction.
	/// </summary>
	protected virtual IEnumerator DoSpringAction ()
	{
		yield return null;
	}
	#endregion
}
