using UnityEngine;
using System.Collections;

/// <summary>
/// Extend tk2dSprite function.
/// </summary>
[RequireComponent (typeof(tk2dSprite))]
public class DHSpriteExtend : MonoBehaviour
{	
	private tk2dSprite thisSprite;
	
	//=============================================================================//
	// MonoBehaviour.


	void  Start ()
	{
		// The sprite is only fetched in Start, so the fade coroutines must not run before Start
		// has.
		thisSprite = GetComponent<tk2dSprite>();
	}


	//=============================================================================//
	// Public Define Methods.
    /// <summary>
    /// Change displayed sprite image by degree over fade in time.
    /// </summary>
    /// <param name="fadeInTime">Fade in time.</param>
	public IEnumerator FadeInFunction(float fadeInTime)
	{
		bool isFadeInDone = false;
		float remainSeconds = 0f;
		// Alpha is rebuilt from zero whatever its current value. With fadeInTime 0.5 at about 60
		// fps it reaches 1 after about 30 frames. A zero time gives infinity and ends on the first
		// frame.
		while(!isFadeInDone)
		{
			remainSeconds += Time.smoothDeltaTime;
			//Change Alpha Color By Degree.
			Color changeAlphaColor = thisSprite.color;
			changeAlphaColor.a = remainSeconds / fadeInTime;
			if(changeAlphaColor.a >= 1)
			{
				// Clamped so the last step lands exactly on fully opaque.
				changeAlphaColor.a = 1;
				isFadeInDone = true;
			}
			thisSprite.color = changeAlphaColor;
			
			yield return null;
		}
	}

    /// <summary>
    /// Change displayed sprite image by degree over fade-out-time.
    /// </summary>
    /// <param name="fadeOutTime">Fade out time.</param>
    /// <returns></returns>
	public IEnumerator FadeOutFunction(float fadeOutTime)
	{
		bool isFadeOutDone = false;
		float remainSeconds = 0f;
		while(!isFadeOutDone)
		{
			remainSeconds += Time.smoothDeltaTime;
			//Sprite Transparent Action.
			Color changeAlphaColor = thisSprite.color;
			// Mirrors the fade in: alpha runs from 1 down to 0, and with fadeOutTime 0.5 it is
			// about 0.5 after 0.25 seconds.
			changeAlphaColor.a = 1 - remainSeconds / fadeOutTime;
			if(changeAlphaColor.a <= 0)
			{
				changeAlphaColor.a = 0;
				isFadeOutDone = true;
			}
			thisSprite.color = changeAlphaColor;
			
			yield return null;
		}
	}
}
