/*
 * Pooled effect that sends moving sprite cells out from a band below a point or below a moving
 * target. Awake creates _cellObjectCreateNumber inactive child cells. A ResetEffectObject overload
 * sets the anchor and size and hides every cell. StartAction then runs EffectStart, which launches
 * a free cell every 0.1 seconds, and CheckDestory, which despawns the whole object after
 * _destroyTime seconds. A cell is free again once it reaches its end point and deactivates.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EffectObjectUpType : DHPoolGameObject
{
	public GameObject _cellGameObject;

	protected List<EffectObjectUpCellSpriteObject> _cellGameObjectList;

	protected Vector2 _baseObjectSpriteSize;

	protected Transform _targetTransform;

	protected bool _isTargetMode;

	public float _destroyTime = 0.5f;

	public int _cellObjectCreateNumber = 1;

	protected override void Awake()
	{
		base.Awake();
		_cellGameObjectList = new List<EffectObjectUpCellSpriteObject>();
		// The cell count is fixed here; with the default of 1, a new cell can only launch after
		// the previous one has finished its move.
		for (int i = 0; i < _cellObjectCreateNumber; i++)
		{
			GameObject cellObject = Object.Instantiate(_cellGameObject) as GameObject;
			EffectObjectUpCellSpriteObject cellSpriteObject = cellObject.GetComponent<EffectObjectUpCellSpriteObject>();
			// Parenting the cells makes them follow this object's transform and activation.
			cellSpriteObject.ThisTransform.parent = _thisTransform;
			cellSpriteObject.InitEffectObjectUpCellSpriteObject();
			_cellGameObjectList.Add(cellSpriteObject);
		}
	}

	public virtual void SetActiveSpriteObject(bool isActiveSpriteObject)
	{
		_thisGameObject.SetActive(isActiveSpriteObject);
	}

	public virtual bool IsActiveSpriteObject()
	{
		return _thisGameObject.activeSelf;
	}

	public virtual void DestroySpriteObject(int destroyType)
	{
		if (destroyType == 0)
		{
			PoolManager.Despawn(_thisGameObject);
		}
	}

	public virtual void ResetEffectObject()
	{
	}

	public virtual void ResetEffectObject(Vector3 createPosition, Vector2 baseObjectSpriteSize)
	{
		_isTargetMode = false;
		_thisTransform.position = createPosition;
		_baseObjectSpriteSize = baseObjectSpriteSize;
		for (int i = 0; i < _cellGameObjectList.Count; i++)
		{
			EffectObjectUpCellSpriteObject effectObjectUpCellSpriteObject = _cellGameObjectList[i];
			if (effectObjectUpCellSpriteObject != null)
			{
				// Hiding each cell also stops its running coroutines, so a reused effect starts
				// with every cell free.
				effectObjectUpCellSpriteObject.InitEffectObjectUpCellSpriteObject();
			}
		}
	}

	public virtual void ResetEffectObject(Transform targetTransform, Vector2 baseObjectSpriteSize, bool isUpMode)
	{
		_isTargetMode = true;
		// The target's position is read again each time a cell launches, so cells follow a moving
		// target.
		_targetTransform = targetTransform;
		_baseObjectSpriteSize = baseObjectSpriteSize;
		for (int i = 0; i < _cellGameObjectList.Count; i++)
		{
			EffectObjectUpCellSpriteObject effectObjectUpCellSpriteObject = _cellGameObjectList[i];
			if (effectObjectUpCellSpriteObject != null)
			{
				effectObjectUpCellSpriteObject.InitEffectObjectUpCellSpriteObject();
			}
		}
	}

	public virtual void StartAction()
	{
		StartCoroutine("EffectStart");
		StartCoroutine("CheckDestory");
	}

	protected virtual IEnumerator EffectStart()
	{
		float t = 0f;
		yield return null;
		while (true)
		{
			t += Time.deltaTime;
			// The launch interval is fixed at 0.1 seconds, and the timer resets only after a cell
			// actually launches; when none is free, the next cell goes out on the first frame one
			// is found.
			if (t >= 0.1f)
			{
				EffectObjectUpCellSpriteObject selectObject = null;
				for (int i = 0; i < _cellGameObjectList.Count; i++)
				{
					EffectObjectUpCellSpriteObject effectObjectUpCellSpriteObject = _cellGameObjectList[i];
					if (!(effectObjectUpCellSpriteObject == null) && !effectObjectUpCellSpriteObject.IsActiveSpriteObject())
					{
						selectObject = effectObjectUpCellSpriteObject;
						break;
					}
				}
				if (selectObject != null)
				{
					// x lies within half the size on each side, and y lies between the full size
					// and half the size below the anchor: with size (2, 1), x falls in [-1, 1] and
					// y in [-1, -0.5].
					float randomPositionX = Random.Range(0f - _baseObjectSpriteSize.x * 0.5f, _baseObjectSpriteSize.x * 0.5f);
					float randomPositionY = Random.Range(0f - _baseObjectSpriteSize.y, 0f - _baseObjectSpriteSize.y * 0.5f);
					if (_isTargetMode)
					{
						selectObject.ResetEffectObjectUpCellSpriteObject(new Vector3(_targetTransform.position.x + randomPositionX, _targetTransform.position.y + randomPositionY, selectObject.ThisTransform.position.z));
					}
					else
					{
						selectObject.ResetEffectObjectUpCellSpriteObject(new Vector3(_thisTransform.position.x + randomPositionX, _thisTransform.position.y + randomPositionY, selectObject.ThisTransform.position.z));
					}
					selectObject.StartMoveAcation();
					t = 0f;
				}
			}
			yield return null;
		}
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
		// Only type 0 returns the object to the pool.
		DestroySpriteObject(0);
	}
}
