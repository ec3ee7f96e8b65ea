using UnityEngine;
using System.Collections;

// The smoke of an opened gate: the up effect's cells, rising all over the base object.
public class EffectObjectSmokeType : EffectObjectUpType
{
	public float _nextCellAppearTime = 0.05f;

	// Smoke puffs rise all over the base object (its sprite extents).
	protected override IEnumerator EffectStart()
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
}
