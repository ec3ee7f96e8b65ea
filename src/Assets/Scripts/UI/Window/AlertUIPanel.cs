/*
 * Shows a modal alert whose text and buttons depend on an AlertType, and reports the OK press to
 * one listener as a numeric code. A caller runs InitAlertUIPanel once to hide the panel, then
 * AppearAlertUIPanel with a type. That call stores the type in _alertType, fills the labels
 * through SetAlertUIPanel in the player's language, and activates the panel.
 * OnClickAlertUIPanelOKButton reads the same stored type to pick the code it sends, and it leaves
 * the panel open, so hiding the panel after OK is up to the listener or a call to
 * DisappearAlertUIPanel.
 */
using UnityEngine;

public class AlertUIPanel : MonoBehaviour
{
	[HideInInspector]
	public delegate void AlertUIPanelDelegate(AlertUIPanel alertUIPanel, int state);

	/// <summary>
	/// Members are only compared one by one in this class. None and Error1 have no branch in
	/// SetAlertUIPanel or in the OK handler, so showing them leaves the previous texts in place and
	/// OK then sends nothing.
	/// </summary>
	[HideInInspector]
	public enum AlertType : int
	{
		None = 0,
		Update,
		CRC_Error,
		Connect_Fail,
		Error1,
		Purchase_Error,
		Data_Error,
		Purchase_Cancel,
		Purchase_System_Error,
		Purchase_System_Recover,
	}

	private AlertUIPanelDelegate			_alertUIPanelDelegate = null;

	public event AlertUIPanelDelegate AlertUIPanelEvent 
	{
		// Clearing the field first means a second += replaces the earlier handler instead of
		// joining it. Removing a handler that is not the current one leaves the field unchanged.
		add { _alertUIPanelDelegate = null; if (_alertUIPanelDelegate == null) _alertUIPanelDelegate += value; }
		remove { _alertUIPanelDelegate -= value; }
	}

	/// <summary>
	/// Only AppearAlertUIPanel sets this, and both SetAlertUIPanel and the OK handler read it, so
	/// the OK code matches the alert that was last shown.
	/// </summary>
	private AlertType 						_alertType;

	/// <summary>
	/// These six Inspector references are used without null checks whenever a branch in
	/// SetAlertUIPanel runs.
	/// </summary>
	public UILabel							_alertMessageLabel = null;
	public UILabel							_alertUIPanelOKButtonLabel = null;
	public UILabel							_alertUIPanelCancelButtonLabel = null;
	
	public UIButton							_alertUIPanelOKButton = null;
	public UIButton							_alertUIPanelCancelButton = null;
	public UIButton							_alertUICloseButton = null;	

	public void InitAlertUIPanel()
	{
		NGUITools.SetActive(gameObject, false);	
	}
	
	public void SetAlertUIPanel()
	{
		// Without user data nothing is changed, so the labels and buttons keep their state from
		// the last alert, and the panel is still activated afterwards.
		if(Managers.UserData != null)
		{
			string languageCode = Managers.UserData.LanguageCode;
			
			// Every handled type takes the same steps: hide the close button, hide the cancel
			// button and its label, set the type's message, title the OK button and move it.
			// Nothing in this class turns the hidden buttons back on.
			if(_alertType == AlertType.Update)
			{
				// 닫기버튼 끄기
				NGUITools.SetActive(_alertUICloseButton.gameObject, false);
				
				// 취소버튼 끄기
				NGUITools.SetActive(_alertUIPanelCancelButton.gameObject, false);
				NGUITools.SetActive(_alertUIPanelCancelButtonLabel.gameObject, false);
				
				// 메세지 업데이트
				_alertMessageLabel.text = Constant.AlertUIPanelUpdateMessageLabelString(languageCode);
				
				// 확인버튼 타이틀
				_alertUIPanelOKButtonLabel.text = Constant.ButtonTitleOkString(languageCode);
				// Moves the OK button and its label together to local (0, -60, 0), so with cancel
				// hidden the single button sits at x 0 of the panel.
				_alertUIPanelOKButton.transform.localPosition = new Vector3(0, -60, 0);
				_alertUIPanelOKButtonLabel.transform.localPosition = new Vector3(0, -60, 0);				
			}
			else if(_alertType == AlertType.CRC_Error)
			{
				// 닫기버튼 끄기
				NGUITools.SetActive(_alertUICloseButton.gameObject, false);
				
				// 취소버튼 끄기
				NGUITools.SetActive(_alertUIPanelCancelButton.gameObject, false);
				NGUITools.SetActive(_alertUIPanelCancelButtonLabel.gameObject, false);
				
				// 메세지 업데이트
				_alertMessageLabel.text = Constant.AlertUIPanelCRCErrorMessageLabelString(languageCode);
				
				// 확인버튼 타이틀
				_alertUIPanelOKButtonLabel.text = Constant.ButtonTitleOkString(languageCode);
				_alertUIPanelOKButton.transform.localPosition = new Vector3(0, -60, 0);
				_alertUIPanelOKButtonLabel.transform.localPosition = new Vector3(0, -60, 0);				
			}
			else if(_alertType == AlertType.Connect_Fail)
			{
				// 닫기버튼 끄기
				NGUITools.SetActive(_alertUICloseButton.gameObject, false);
				
				// 취소버튼 끄기
				NGUITools.SetActive(_alertUIPanelCancelButton.gameObject, false);
				NGUITools.SetActive(_alertUIPanelCancelButtonLabel.gameObject, false);
				
				// 메세지 업데이트
				_alertMessageLabel.text = Constant.AlertUIPanelConnectFailMessageLabelString(languageCode);
				
				// 확인버튼 타이틀
				_alertUIPanelOKButtonLabel.text = Constant.ButtonTitleOkString(languageCode);
				_alertUIPanelOKButton.transform.localPosition = new Vector3(0, -60, 0);
				_alertUIPanelOKButtonLabel.transform.localPosition = new Vector3(0, -60, 0);				
			}
			else if(_alertType == AlertType.Purchase_Error)
			{
				// 닫기버튼 끄기
				NGUITools.SetActive(_alertUICloseButton.gameObject, false);
				
				// 취소버튼 끄기
				NGUITools.SetActive(_alertUIPanelCancelButton.gameObject, false);
				NGUITools.SetActive(_alertUIPanelCancelButtonLabel.gameObject, false);
				
				// 메세지 업데이트
				_alertMessageLabel.text = Constant.AlertUIPanelPurchaseErrorMessageLabelString(languageCode);
				
				// 확인버튼 타이틀
				_alertUIPanelOKButtonLabel.text = Constant.ButtonTitleOkString(languageCode);
				_alertUIPanelOKButton.transform.localPosition = new Vector3(0, -60, 0);
				_alertUIPanelOKButtonLabel.transform.localPosition = new Vector3(0, -60, 0);
			}
			else if(_alertType == AlertType.Purchase_Cancel)
			{
				// 닫기버튼 끄기
				NGUITools.SetActive(_alertUICloseButton.gameObject, false);
				
				// 취소버튼 끄기
				NGUITools.SetActive(_alertUIPanelCancelButton.gameObject, false);
				NGUITools.SetActive(_alertUIPanelCancelButtonLabel.gameObject, false);
				
				// 메세지 업데이트
				_alertMessageLabel.text = Constant.AlertUIPanelPurchaseCancelMessageLabelString(languageCode);
				
				// 확인버튼 타이틀
				_alertUIPanelOKButtonLabel.text = Constant.ButtonTitleOkString(languageCode);
				_alertUIPanelOKButton.transform.localPosition = new Vector3(0, -60, 0);
				_alertUIPanelOKButtonLabel.transform.localPosition = new Vector3(0, -60, 0);
			}
			else if(_alertType == AlertType.Purchase_System_Error)
			{
				// 닫기버튼 끄기
				NGUITools.SetActive(_alertUICloseButton.gameObject, false);
				
				// 취소버튼 끄기
				NGUITools.SetActive(_alertUIPanelCancelButton.gameObject, false);
				NGUITools.SetActive(_alertUIPanelCancelButtonLabel.gameObject, false);
				
				// 메세지 업데이트
				_alertMessageLabel.text = Constant.AlertUIPanelPurchaseSystemErrorMessageLabelString(languageCode);
				
				// 확인버튼 타이틀
				_alertUIPanelOKButtonLabel.text = Constant.ButtonTitleOkString(languageCode);
				_alertUIPanelOKButton.transform.localPosition = new Vector3(0, -60, 0);
				_alertUIPanelOKButtonLabel.transform.localPosition = new Vector3(0, -60, 0);
			}
			else if(_alertType == AlertType.Purchase_System_Recover )
			{
				// 닫기버튼 끄기
				NGUITools.SetActive(_alertUICloseButton.gameObject, false);
				
				// 취소버튼 끄기
				NGUITools.SetActive(_alertUIPanelCancelButton.gameObject, false);
				NGUITools.SetActive(_alertUIPanelCancelButtonLabel.gameObject, false);
				
				// 메세지 업데이트
				_alertMessageLabel.text = Constant.AlertUIPanelPurchaseSystemRecoverMessageLabelString(languageCode);
				
				// 확인버튼 타이틀
				_alertUIPanelOKButtonLabel.text = Constant.ButtonTitleOkString(languageCode);
				_alertUIPanelOKButton.transform.localPosition = new Vector3(0, -60, 0);
				_alertUIPanelOKButtonLabel.transform.localPosition = new Vector3(0, -60, 0);
			}
			else if(_alertType == AlertType.Data_Error)
			{
				// 닫기버튼 끄기
				NGUITools.SetActive(_alertUICloseButton.gameObject, false);
				
				// 취소버튼 끄기
				NGUITools.SetActive(_alertUIPanelCancelButton.gameObject, false);
				NGUITools.SetActive(_alertUIPanelCancelButtonLabel.gameObject, false);
				
				// 메세지 업데이트
				_alertMessageLabel.text = Constant.AlertUIPanelDataErrorMessageLabelString(languageCode);
				
				// 확인버튼 타이틀
				_alertUIPanelOKButtonLabel.text = Constant.ButtonTitleOkString(languageCode);

				_alertUIPanelOKButton.transform.localPosition = new Vector3(0, -60, 0);
				_alertUIPanelOKButtonLabel.transform.localPosition = new Vector3(0, -60, 0);
			}
		}
	}

	/// <summary>
	/// Order matters here: the type must be stored before SetAlertUIPanel reads it, and the labels
	/// are filled before the panel is activated, so it is shown with the new text already set.
	/// </summary>
	public void AppearAlertUIPanel(AlertType alertType)
	{
		if(Managers.Audio != null)
		{
			Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_Alarm1);			
		}

		_alertType = alertType;
				
		// AlertUIPanel 설정
		SetAlertUIPanel();
		NGUITools.SetActive(gameObject, true);
	}

	public void DisappearAlertUIPanel()
	{	
		NGUITools.SetActive(gameObject, false);
	}

	//======================================================
	// 경고창 닫기버튼
	public void OnClickAlertUIPanelCloseButton()
	{
		// Close and cancel behave the same way: they play a sound and hide the panel, and the
		// listener receives no code for either dismissal.
		if(Managers.Audio != null)
		{
			Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_Doong1);			
		}

		DisappearAlertUIPanel();
	}
	
	//======================================================
	// 경고창 확인버튼 클릭
	public void OnClickAlertUIPanelOKButton()
	{
		if(Managers.Audio != null)
		{
			Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_Doong1);			
		}

		// Each type maps to a fixed code: Update 1001, CRC_Error 1002, Connect_Fail 1003,
		// Data_Error 1004, Purchase_Error 1011, Purchase_Cancel 1021, Purchase_System_Error 2011,
		// Purchase_System_Recover 2021. With no listener, or with None or Error1, the press only
		// plays the sound.
		if(_alertType == AlertType.Update)
		{
			if(_alertUIPanelDelegate != null)
			{
				_alertUIPanelDelegate(this, 1001);
			}
		}
		else if(_alertType == AlertType.CRC_Error)
		{
			if(_alertUIPanelDelegate != null)
			{
				_alertUIPanelDelegate(this, 1002);
			}
		}
		else if(_alertType == AlertType.Connect_Fail)
		{
			if(_alertUIPanelDelegate != null)
			{
				_alertUIPanelDelegate(this, 1003);
			}
		}
		else if(_alertType == AlertType.Purchase_Error)
		{
			if(_alertUIPanelDelegate != null)
			{
				_alertUIPanelDelegate(this, 1011);
			}
		}
		else if(_alertType == AlertType.Purchase_Cancel)
		{
			if(_alertUIPanelDelegate != null)
			{
				_alertUIPanelDelegate(this, 1021);
			}
		}
		else if(_alertType == AlertType.Purchase_System_Error)
		{
			if(_alertUIPanelDelegate != null)
			{
				_alertUIPanelDelegate(this, 2011);
			}
		}
		else if(_alertType == AlertType.Purchase_System_Recover)
		{
			if(_alertUIPanelDelegate != null)
			{
				_alertUIPanelDelegate(this, 2021);
			}
		}
		else if(_alertType == AlertType.Data_Error)
		{
			if(_alertUIPanelDelegate != null)
			{
				_alertUIPanelDelegate(this, 1004);
			}
		}
	}

	//======================================================
	// 경고창 취소버튼 클릭
	public void OnClickAlertUIPanelCancelButton()
	{
		if(Managers.Audio != null)
		{
			Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_Doong1);			
		}

		DisappearAlertUIPanel();
	}	
}
