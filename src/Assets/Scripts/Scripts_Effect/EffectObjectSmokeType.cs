using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EffectObjectSmokeType : DHPoolGameObject
{
	public GameObject _cellGameObject;

	protected List<EffectObjectUpCellSpriteObject> _cellGameObjectList;

	protected Vector2 _baseObjectSpriteSize;

	public float _destroyTime = 0.5f;

	public float _nextCellAppearTime = 0.05f;

	public int _cellObjectCreateNumber = 1;

	protected override void Awake()
	{
		base.Awake();
		_cellGameObjectList = new List<EffectObjectUpCellSpriteObject>();
		for (int i = 0; i < _cellObjectCreateNumber; i++)
		{
			GameObject gameObject = Object.Instantiate(_cellGameObject) as GameObject;
			EffectObjectUpCellSpriteObject component = gameObject.GetComponent<EffectObjectUpCellSpriteObject>();
			component.ThisTransform.parent = _thisTransform;
			component.InitEffectObjectUpCellSpriteObject();
			_cellGameObjectList.Add(component);
		}
	}

	public virtual void DestroySpriteObject(int destroyType)
	{
		if (destroyType == 0)
		{
			PoolManager.Despawn(_thisGameObject);
		}
	}

	public virtual void ResetEffectObject(Vector3 createPosition, Vector2 baseObjectSpriteSize)
	{
		_thisTransform.position = createPosition;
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

	// Smoke puffs rise all over the base object (its sprite extents).
	protected virtual IEnumerator EffectStart()
	{
		float t = 0f;
		yield return null;
		while (true)
		{
			t += Time.deltaTime;
			if (t >= _nextCellAppearTime)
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
					float randomPositionX = Random.Range(0f - _baseObjectSpriteSize.x, _baseObjectSpriteSize.x);
					float randomPositionY = Random.Range(0f - _baseObjectSpriteSize.y, _baseObjectSpriteSize.y);
					selectObject.ResetEffectObjectUpCellSpriteObject(new Vector3(_thisTransform.position.x + randomPositionX, _thisTransform.position.y + randomPositionY, selectObject.ThisTransform.position.z));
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
		DestroySpriteObject(0);
	}
}
