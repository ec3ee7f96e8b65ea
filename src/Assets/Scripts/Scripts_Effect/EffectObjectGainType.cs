using System.Collections;
using UnityEngine;

public class EffectObjectGainType : DHPoolGameObject
{
	public string _animationName;

	public float _destroyTime = 0.5f;

	protected tk2dSpriteAnimator _thisTk2dSpriteAnimator;

	protected override void Awake()
	{
		base.Awake();
		_thisTk2dSpriteAnimator = GetComponent<tk2dSpriteAnimator>();
	}

	public virtual void DestroySpriteObject(int destroyType)
	{
		if (destroyType == 0)
		{
			PoolManager.Despawn(_thisGameObject);
		}
	}

	public virtual void ResetEffectObject(Vector3 createPosition)
	{
		_thisTransform.position = createPosition;
	}

	public virtual void StartAction()
	{
		_thisTk2dSpriteAnimator.Play(_animationName);
		_thisTk2dSpriteAnimator.AnimationCompleted = null;
		_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
		StartCoroutine("CheckDestory");
	}

	protected virtual IEnumerator CheckDestory()
	{
		float t2 = 0f;
		bool isDone = false;
		yield return null;
		while (!isDone)
		{
			t2 += Time.deltaTime;
			if (t2 >= _destroyTime)
			{
				isDone = true;
			}
			yield return null;
		}
		DestroySpriteObject(0);
	}
}
