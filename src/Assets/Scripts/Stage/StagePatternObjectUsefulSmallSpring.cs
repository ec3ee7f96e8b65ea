/*
 * A spring that plays a short bounce on request. It rises 0.1 units while stretching its stem
 * sprite to 1.7 in y, then returns to rest. The rest position is the local position captured on
 * the first reset. Later resets snap back to it, so an interrupted bounce never leaves the spring
 * displaced when the spring is reused.
 */
using UnityEngine;
using System.Collections;

public class StagePatternObjectUsefulSmallSpring : StagePatternObjectUsefulSpring
{
	protected Vector3	_initPosition;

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
		
		// Vector3.zero marks a position not yet captured. A spring whose true rest position is
		// zero is captured again on every reset.
		if (_initPosition == Vector3.zero)
		{
			_initPosition	= ThisTransform.localPosition;
		}
		else
		{
			ThisTransform.localPosition	= _initPosition;
		}
	}
	#endregion

	#region StagePatternObjectUsefulSpring Virtual Methods
	public override void StartSpringAction ()
	{
		base.StartSpringAction ();
		
		// Stopping by name first means a second trigger restarts the bounce from _initPosition
		// instead of running two bounces at once.
		StopCoroutine ("DoSpringAction");
		StartCoroutine ("DoSpringAction");
	}

	protected override IEnumerator DoSpringAction ()
	{
		// Both phases start from _initPosition, not from the current position.
		float	startPositionY	= _initPosition.y;
		float	endPositionY	= _initPosition.y + 0.1f;
		float	startScaleY		= 1.0f;
		float	endScaleY		= 1.7f;
		float	t				= 0.0f;
		float	movePositionY	= 0.0f;
		float	moveScaleY		= 1.0f;
		bool	isDone			= false;

		yield return null;

		while (!isDone)
		{
			// t gains 10 per second, so each phase lasts about 0.1 s. For example, at 60 fps t
			// rises about 0.167 per frame and needs about 6 frames.
			t += Time.deltaTime * 10.0f;
			movePositionY = Mathf.Lerp (startPositionY, endPositionY, t);
			ThisTransform.localPosition = new Vector3 (ThisTransform.localPosition.x, movePositionY, ThisTransform.localPosition.z);

			moveScaleY = Mathf.Lerp (startScaleY, endScaleY, t);
			_stemSpringSprite.scale = new Vector3 (1.0f, moveScaleY, 1.0f);

			// Mathf.Lerp clamps t at 1, so movePositionY equals endPositionY exactly once t
			// reaches 1, and the loop ends.
			if (movePositionY == endPositionY)
			{
				_stemSpringSprite.scale = new Vector3 (1.0f, endScaleY, 1.0f);
				isDone = true;
			}

			yield return null;
		}

		// The second phase reverses the first, back to rest height and scale 1.
		startPositionY	= _initPosition.y + 0.1f;
		endPositionY	= _initPosition.y;
		startScaleY		= 1.7f;
		endScaleY		= 1.0f;
		t				= 0.0f;
		movePositionY	= 0.0f;
		moveScaleY		= 1.0f;
		isDone			= false;

		while (!isDone)
		{
			t += Time.deltaTime * 10.0f;
			movePositionY = Mathf.Lerp (startPositionY, endPositionY, t);
			ThisTransform.localPosition = new Vector3 (ThisTransform.localPosition.x, movePositionY, ThisTransform.localPosition.z);

			moveScaleY = Mathf.Lerp (startScaleY, endScaleY, t);
			_stemSpringSprite.scale = new Vector3 (1.0f, moveScaleY, 1.0f);

			if (movePositionY == endPositionY)
			{
				_stemSpringSprite.scale = new Vector3 (1.0f, endScaleY, 1.0f);
				isDone = true;
			}

			yield return null;
		}
	}
	#endregion
}
