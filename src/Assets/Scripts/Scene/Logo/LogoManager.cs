/*
 * Makes sure the logo scene's UI object is active when this component wakes.
 */
using UnityEngine;

public class LogoManager : MonoBehaviour
{
	#region Vars
	
	public LogoSceneUIManager _logoSceneUIManager;
	
	#endregion
	
	#region Process Functions
	
	private void Awake() 
	{
		if (!this._logoSceneUIManager.gameObject.activeSelf) {
			NGUITools.SetActiveSelf(this._logoSceneUIManager.gameObject, true);
		}
	}
	
	#endregion
}
