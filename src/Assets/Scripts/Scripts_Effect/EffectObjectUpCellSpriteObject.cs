/*
 * One particle sprite that plays a tk2d clip while sliding by a random offset, then hides itself.
 * Reset positions and shows it and starts Idle; StartMoveAcation switches the state, so Idle
 * launches Move. Move picks an end point from the inspector's min and max gap, lerps there at
 * _moveSpeed and, on arrival, sets Gone. Gone deactivates the object so the spawner can reuse it.
 * Coroutines are started by state name, so enum members and method names must match.
 */
using System.Collections;
using UnityEngine;

public class EffectObjectUpCellSpriteObject : MonoBehaviour
{
	public enum FSMState
	{
		Idle = 0,
		Move = 1,
		Gone = 2,
	}

	protected GameObject _thisGameObject;

	protected Transform _thisTransform;

	public string _animationName;

	public Vector2 _minGapMovePostion;

	public Vector2 _maxGapMovePostion;

	public float _moveSpeed;

	protected tk2dSprite _thisSprite;

	protected tk2dSpriteAnimator _thisTk2dSpriteAnimator;

	protected FSMState _fsmState;

	public GameObject ThisGameObject
	{
		get
		{
			return _thisGameObject;
		}
	}

	public Transform ThisTransform
	{
		get
		{
			return _thisTransform;
		}
	}

	private void Awake()
	{
		_thisGameObject = base.gameObject;
		_thisTransform = base.transform;
		_thisSprite = GetComponent<tk2dSprite>();
		_thisTk2dSpriteAnimator = GetComponent<tk2dSpriteAnimator>();
	}

	public virtual void SetActiveSpriteObject(bool isActiveSpriteObject)
	{
		_thisGameObject.SetActive(isActiveSpriteObject);
	}

	public virtual bool IsActiveSpriteObject()
	{
		return _thisGameObject.activeSelf;
	}

	public virtual void InitEffectObjectUpCellSpriteObject()
	{
		SetActiveSpriteObject(false);
	}

	public virtual void ResetEffectObjectUpCellSpriteObject(Vector3 createPosition)
	{
		_thisTransform.position = createPosition;
		SetActiveSpriteObject(true);
		_fsmState = FSMState.Idle;
		StartCoroutine(_fsmState.ToString());
	}

	public virtual void StartMoveAcation()
	{
		_fsmState = FSMState.Move;
	}

	protected virtual IEnumerator Idle()
	{
		yield return null;
		while (_fsmState == FSMState.Idle)
		{
			yield return null;
		}
		StartCoroutine(_fsmState.ToString());
	}

	protected virtual IEnumerator Move()
	{
		string animationName = "EffectCellSprite_" + _animationName;
		if (!_thisTk2dSpriteAnimator.IsPlaying(animationName))
		{
			_thisTk2dSpriteAnimator.Play(animationName);
			// The completion callback is cleared because this cell's life ends when it reaches its
			// end point, not when the clip ends.
			_thisTk2dSpriteAnimator.AnimationCompleted = null;
			_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
		}
		// Each axis is drawn on its own: with min (-0.2, 0.5) and max (0.2, 1) the end lies 0.5 to
		// 1 unit above the start and up to 0.2 to either side.
		float randomDirectPositionX = Random.Range(_minGapMovePostion.x, _maxGapMovePostion.x);
		float randomDirectPositionY = Random.Range(_minGapMovePostion.y, _maxGapMovePostion.y);
		Vector3 startPosition = _thisTransform.position;
		Vector3 endPosition = new Vector3(startPosition.x + randomDirectPositionX, startPosition.y + randomDirectPositionY, startPosition.z);
		float t = 0f;
		bool isDone = false;
		yield return null;
		while (_fsmState == FSMState.Move)
		{
			if (!isDone)
			{
				// t grows by _moveSpeed per second, so the trip takes 1 / _moveSpeed seconds: a
				// speed of 2 arrives in about half a second, and a speed of 0 never arrives,
				// leaving the cell visible.
				t += Time.deltaTime * _moveSpeed;
				_thisTransform.position = Vector3.Lerp(startPosition, endPosition, t);
				// Vector3.Lerp clamps t to 1, so once t passes 1 the position equals endPosition
				// and this test succeeds.
				if (_thisTransform.position == endPosition)
				{
					isDone = true;
					_fsmState = FSMState.Gone;
				}
			}
			yield return null;
		}
		StartCoroutine(_fsmState.ToString());
	}

	protected virtual IEnumerator Gone()
	{
		SetActiveSpriteObject(false);
		yield return null;
	}
}
