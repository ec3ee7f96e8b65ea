/*
 * Asks for confirmation before quitting the application. AppearExitUIPanel fills the message and
 * button labels in the player's language and shows the panel; the OK button quits, and the close
 * and cancel buttons hide the panel again through DisappearExitUIPanel. Appearing plays one sound
 * and hiding plays another, so every path that hides the panel plays the hide sound.
 */
using UnityEngine;

public class ExitUIPanel : MonoBehaviour
{
	[HideInInspector]
	public delegate void ExitUIPanelDelegate(ExitUIPanel exitUIPanel, int state);
	
	private ExitUIPanelDelegate				_exitUIPanelDelegate = null;
	
	public event ExitUIPanelDelegate ExitUIPanelEvent 
	{
		// As in the other panels, adding a handler replaces any existing one rather than adding to
		// it.
		add { _exitUIPanelDelegate = null; if (_exitUIPanelDelegate == null) _exitUIPanelDelegate += value; }
		remove { _exitUIPanelDelegate -= value; }
	}

	public UILabel							_exitMessageLabel = null;
	public UILabel							_exitUIPanelOKButtonLabel = null;
	public UILabel							_exitUIPanelCancelButtonLabel = null;
	
	//======================================

	public void InitExitUIPanel()
	{
		NGUITools.SetActive(gameObject, false);	
	}
	
	public void SetExitUIPanel()
	{
		// With no user data the labels keep their previous text, but the panel is still shown.
		if(Managers.UserData != null)
		{
			string languageCode = Managers.UserData.LanguageCode;
			
			// 메세지 업데이트
			_exitMessageLabel.text = Constant.ExitUIPanelExitMessageLabelString(languageCode);
			_exitUIPanelOKButtonLabel.text = Constant.ButtonTitleExitString(languageCode);
			_exitUIPanelCancelButtonLabel.text = Constant.ButtonTitleCancelString(languageCode);
		}
	}

	//======================================================
	// 창 나타나기
	public void AppearExitUIPanel() 
	{
		// 사운드
		if(Managers.Audio != null)
		{
			Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_Alarm1);			
		}
		
		// ExitUIPanel 설정
		SetExitUIPanel();
		NGUITools.SetActive(gameObject, true);	
	}
	
	//======================================================
	// 창 사라지기
	public void DisappearExitUIPanel() 
	{
		// 사운드
		if(Managers.Audio != null)
		{
			Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_Doong1);			
		}
		
		NGUITools.SetActive(gameObject, false);
	}

	//======================================================
	// 경고창 닫기버튼
	public void OnClickExitUIPanelCloseButton() 
	{
		DisappearExitUIPanel();
	}
	
	//======================================================
	// 경고창 확인버튼 클릭
	public void OnClickExitUIPanelOKButton() 
	{
		// 사운드
		if(Managers.Audio != null)
		{
			Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_Doong1);			
		}

		// Application.Quit is ignored inside the Unity editor, so this only ends the app in a
		// build. The panel is not hidden first.
		Application.Quit();
	}

	//======================================================
	// 경고창 취소버튼 클릭
	public void OnClickExitUIPanelCancelButton() 
	{
		// 창 사라지기
		DisappearExitUIPanel();
	}	
}
