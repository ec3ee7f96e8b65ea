/*
 * Base class for useful stage objects. Every override here only forwards to PatternObject. The
 * class adds _usefulObjectType, an inspector tag naming the kind of object, for code to check.
 * Subclasses such as the egg object build their behaviour on top.
 */
using UnityEngine;

public class StagePatternObjectUseful : PatternObject
{
	public enum UsefulObjectType
	{
		None = 0,
		Tamago
	}
	
	public UsefulObjectType _usefulObjectType;
	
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
	}
	
	/// <param name="crashType">Crash type.</param>
	public override void CrashPatternObject (int crashType)
	{
		base.CrashPatternObject (crashType);
	}

	/// <param name="clashType">Clash type.</param>
	public override void ClashPatternObject (int clashType)
	{
		base.ClashPatternObject (clashType);
	}
	#endregion
}
