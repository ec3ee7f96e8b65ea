/*
 * A pattern object that only forwards Awake to PatternObject.
 */
using UnityEngine;

public class StagePatternObjectStaticTrap : PatternObject
{
	#region Unity Engine RunTime Methods
	protected override void Awake()
	{
		base.Awake();
	}
	#endregion
}
