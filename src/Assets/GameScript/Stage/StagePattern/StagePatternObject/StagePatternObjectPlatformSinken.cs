/*
 * Platform variant adding a Cliff, DeepWater or Lava type field and otherwise deferring setup and
 * reset to the base platform.
 */
using UnityEngine;

public class StagePatternObjectPlatformSinken : StagePatternObjectPlatform
{
	public enum PlatformSinkenType
	{
		None,
		Cliff,
		DeepWater,
		Lava
	}

	public StagePatternObjectPlatformSinken.PlatformSinkenType _platformSinkenType;

	protected override void Awake()
	{
		base.Awake();
	}

	public override void ResetPatternObject(float settingValue)
	{
		base.ResetPatternObject(settingValue);
		if (this._thisTk2dSpriteAnimator != null)
		{
		}
	}
}
