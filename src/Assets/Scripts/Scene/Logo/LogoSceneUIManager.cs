/*
 * Loads the scene named TitleScene whenever LogoSpriteTweenAlphaDone is called.
 */
using UnityEngine;

public class LogoSceneUIManager : MonoBehaviour 
{
	#region Process Functions
	
	public void LogoSpriteTweenAlphaDone() 
	{
		Application.LoadLevel("TitleScene");
	}
	
	#endregion
}
