/*
 * A single twinkle sprite that a spawner positions, plays once and then hides. Reset places and
 * shows it and starts the Idle coroutine; StartMoveAcation then switches the state, so Idle
 * launches Move, which plays the tk2d clip and waits. The clip's completion callback sets Gone,
 * Move then launches Gone, and hiding the object marks the cell as free for the spawner again.
 * Coroutines are started by the state's name, so enum members and coroutine method names must
 * match.
 */
using System.Collections;
using UnityEngine;

public class EffectObjectTwinkleCellSpriteObject : MonoBehaviour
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

	protected tk2dSprite _thisSprite;

	protected tk2dSpriteAnimator _thisTk2dSpriteAnimator;

	protected FSMState _fsmState;

	protected float randomPositionX;

	protected float randomPositionY;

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

	public virtual void InitEffectObjectTwinkleCellSpriteObject()
	{
		SetActiveSpriteObject(false);
	}

	public virtual void ResetEffectObjectTwinkleCellSpriteObject(Vector3 createPosition)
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
		// Polls once per frame; the state is changed from outside, normally by StartMoveAcation in
		// the same frame as the reset.
		while (_fsmState == FSMState.Idle)
		{
			yield return null;
		}
		StartCoroutine(_fsmState.ToString());
	}

	private void AnimationCompleted(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip)
	{
		_fsmState = FSMState.Gone;
	}

	protected virtual IEnumerator Move()
	{
		string animationName = "EffectCellSprite_" + _animationName;
		// If the clip is already playing it is not restarted and the completion callback is left
		// as it was; the callback is assigned rather than added, so only this handler runs on
		// completion.
		if (!_thisTk2dSpriteAnimator.IsPlaying(animationName))
		{
			_thisTk2dSpriteAnimator.Play(animationName);
			_thisTk2dSpriteAnimator.AnimationCompleted = AnimationCompleted;
			_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
		}
		yield return null;
		while (_fsmState == FSMState.Move)
		{
			yield return null;
		}
		StartCoroutine(_fsmState.ToString());
	}

	protected virtual IEnumerator Gone()
	{
		// Going inactive is what lets the spawner's free-cell search pick this cell again.
		SetActiveSpriteObject(false);
		yield return null;
	}
}
