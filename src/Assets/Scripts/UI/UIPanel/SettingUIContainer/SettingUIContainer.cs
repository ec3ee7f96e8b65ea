/*
 * Runs the settings popup: BGM and FX volume radio buttons, a language toggle, and a credits
 * button. InitSettingUIContainer subscribes to every radio button and caches the tween.
 * SetSettingUIContainer then turns on the toggles that match the saved volumes and sets _isFirst.
 * _isFirst silences the confirmation sound until the animated pop-up completes. Pop methods and
 * the done handler follow the same state scheme as the credits popup, reporting 201 after an
 * animated close and 101 for credits.
 */
using UnityEngine;
using System.Collections.Generic;

public class SettingUIContainer : MonoBehaviour
{
	[HideInInspector]
	public delegate void SettingUIContainerDelegate(SettingUIContainer settingUIContainer, int state);
	
	private SettingUIContainerDelegate _settingUIContainerDelegate = null;
	public event SettingUIContainerDelegate SettingUIContainerEvent
	{
		add
		{	
			_settingUIContainerDelegate = null; if( _settingUIContainerDelegate == null ) _settingUIContainerDelegate += value;
		}
		remove
		{
			_settingUIContainerDelegate -= value;
		}
	}
	
	private TweenScale _settingUIContainerTweenScale;
	private int _popUpState;
	
	/// <summary>
	/// Assigned in the Inspector. Each button's RadioButtonIndexNumber is the value saved as the
	/// volume type.
	/// </summary>
	public DHRadioButton[] _DHRadioBGMButtons;
	public DHRadioButton[] _DHRadioFXButtons;
	private List<DHRadioButton> _DHRadioBGMButtonList;
	private List<DHRadioButton> _DHRadioFXButtonList;
	
	public UILabel		_settingUIContainerLanguageSelectLabel;
	
	/// <summary>
	/// True from SetSettingUIContainer until the animated pop-up finishes, which keeps restored
	/// toggles from playing the confirmation sound.
	/// </summary>
	private bool _isFirst;
	
	private void DHRadioButtonEvent( DHRadioButton dhRadioButton, int state )
	{
		if(Managers.UserData != null)
		{
			// Only the toggle that is now on is handled. Notifications for a toggle turning off
			// are ignored.
			if(dhRadioButton.ThisToggle.value)
			{
				// Group 11 is the BGM set. After saving, it restarts BGM_Map1 whether or not
				// _isFirst is set.
				if(dhRadioButton.ThisToggle.group.Equals(11))
				{
					// BGM
					Managers.UserData.SaveBGMSoundVolume(dhRadioButton.RadioButtonIndexNumber.ToString());
					if(Managers.Audio != null)
						Managers.Audio.PlayBGMSound(AudioManager.BGM_SOUND.BGM_Map1, true);
					
					if(!_isFirst)
					{
						if(Managers.Audio != null)
							Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_Bless1, false);	
					}
				}
				else if(dhRadioButton.ThisToggle.group.Equals(21))
				{
					// FX
					Managers.UserData.SaveFXSoundVolume(dhRadioButton.RadioButtonIndexNumber.ToString());
					// FX saves the volume, then plays a sample unless _isFirst is set or the saved
					// FX type is "0".
					if( !_isFirst && !Managers.UserData.GetFXSoundVolumeType().Equals("0") )
					{
						if(Managers.Audio != null)
							Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_Bless1, false);
					}
				}
			}
		}
	}
	
	public void InitSettingUIContainer()
	{
		_settingUIContainerTweenScale = GetComponent<TweenScale>();
		
		// BGM
		_DHRadioBGMButtonList = new List<DHRadioButton>();
		
		for(int ii=0; ii < _DHRadioBGMButtons.Length; ii++)
		{
			DHRadioButton dhRadioButton = _DHRadioBGMButtons[ii];
			// Every button in both arrays shares this one handler, which separates BGM from FX by
			// toggle group, not by array.
			dhRadioButton.DHRadioButtonEvent += DHRadioButtonEvent;
			
			dhRadioButton.InitDHRadioButton();
			
			_DHRadioBGMButtonList.Add(dhRadioButton);
		}
		
		// FX
		_DHRadioFXButtonList = new List<DHRadioButton>();
		
		for(int ii=0; ii < _DHRadioFXButtons.Length; ii++)
		{
			DHRadioButton dhRadioButton = _DHRadioFXButtons[ii];
			dhRadioButton.DHRadioButtonEvent += DHRadioButtonEvent;
			
			dhRadioButton.InitDHRadioButton();
			
			_DHRadioFXButtonList.Add(dhRadioButton);
		}
		
		// Language
		_settingUIContainerLanguageSelectLabel.text = string.Empty;
		
		NGUITools.SetActive(this.gameObject, false);
		
		_popUpState = 0;
	}
	
	public void SetSettingUIContainer()
	{
		if(Managers.UserData != null)
		{
			_popUpState = 0;
			// Set before the toggles are restored, so any change events they raise skip the
			// confirmation sound.
			_isFirst = true;
			
			// int.Parse throws FormatException if the saved type is not an integer. The first
			// button whose index equals the saved value is turned on. If no index matches, no
			// toggle is set.
			int bgmSoundVolume = int.Parse(Managers.UserData.GetBGMSoundVolumeType());
			for(int ii=0; ii < _DHRadioBGMButtonList.Count; ii++)
			{
				DHRadioButton dhRadioButton = _DHRadioBGMButtonList[ii];
				
				if(dhRadioButton.RadioButtonIndexNumber == bgmSoundVolume)
				{
					dhRadioButton.SetToggleState(true);
					break;
				}
			}
			
			int fxSoundVolume = int.Parse(Managers.UserData.GetFXSoundVolumeType());
			for(int ii=0; ii < _DHRadioFXButtonList.Count; ii++)
			{
				DHRadioButton dhRadioButton = _DHRadioFXButtonList[ii];
				
				if(dhRadioButton.RadioButtonIndexNumber == fxSoundVolume)
				{
					dhRadioButton.SetToggleState(true);
					break;
				}
			}
			
			_settingUIContainerLanguageSelectLabel.text = Constant.SettingPopupViewSelectLanguageString(Managers.UserData.LanguageCode);
		}
	}
	
	public void PopUpAnimation()
	{
		NGUITools.SetActive(this.gameObject, true);
		
		if(_settingUIContainerTweenScale != null)
		{
			_popUpState = 1;
			_settingUIContainerTweenScale.duration = 0.2f;
			_settingUIContainerTweenScale.Play(true);
			
			if(Managers.Audio != null)
				Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_PopUp1, false);
		}
	}
	
	public void PopDownAnimation()
	{
		if(_settingUIContainerTweenScale != null)
		{
			_popUpState = 2;
			_settingUIContainerTweenScale.duration = 0.2f;
			_settingUIContainerTweenScale.Play(false);
			
			if(Managers.Audio != null)
				Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_PopDown1, false);
		}
	}
	
	public void SettingUIContainerTweenScaleDone()
	{
		if(_popUpState == 1)
		{
			// The end of an animated pop-up re-enables the confirmation sounds.
			_isFirst = false;
		}
		else if(_popUpState == 2)
		{
			NGUITools.SetActive(this.gameObject, false);

			if(_settingUIContainerDelegate != null) _settingUIContainerDelegate( this, 201 );
		}
	}
	
	public void PopUpNoAnimation()
	{
		NGUITools.SetActive(this.gameObject, true);
		
		if(_settingUIContainerTweenScale != null)
		{
			// State 0 keeps _isFirst set, because only an animated pop-up clears it.
			_popUpState = 0;
			_settingUIContainerTweenScale.duration = 0.0f;
			_settingUIContainerTweenScale.Play(true);
		}
	}
	
	public void PopDownNoAnimation()
	{
		if(_settingUIContainerTweenScale != null)
		{
			_popUpState = 0;
			_settingUIContainerTweenScale.duration = 0.0f;
			_settingUIContainerTweenScale.Play(false);
		}
		
		NGUITools.SetActive(this.gameObject, false);
	}
	
	public void OnClickSettingUIContainerCloseButton()
	{
		PopDownAnimation();
	}
	
	/// <summary>
	/// Reports 101. SettingUIPanel answers it by hiding this popup and showing credits.
	/// </summary>
	public void OnClickSettingUIContainerCreditsButton()
	{
		if(_settingUIContainerDelegate != null) _settingUIContainerDelegate( this, 101 );
	}
	
	public void OnClickSettingUIContainerLanguageLeftArrowButton()
	{
		if(Managers.UserData != null)
		{
			// This swaps "En" and "Ko". Any other code is left unchanged, but the label is still
			// refreshed and the sound still plays.
			string languageCode = Managers.UserData.LanguageCode;
			
			if(languageCode.Equals("En"))
			{
				Managers.UserData.SaveLangueCode("Ko");
			}
			else if(languageCode.Equals("Ko"))
			{
				Managers.UserData.SaveLangueCode("En");
			}
			
			_settingUIContainerLanguageSelectLabel.text = Constant.SettingPopupViewSelectLanguageString(Managers.UserData.LanguageCode);
			
			if(Managers.Audio != null)
				Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_Bless1, false);
		}
	}
	
	public void OnClickSettingUIContainerLanguageRightArrowButton()
	{
		if(Managers.UserData != null)
		{
			// This does the same as the left arrow. With two languages, both directions swap.
			string languageCode = Managers.UserData.LanguageCode;
			
			if(languageCode.Equals("En"))
			{
				Managers.UserData.SaveLangueCode("Ko");
			}
			else if(languageCode.Equals("Ko"))
			{
				Managers.UserData.SaveLangueCode("En");
			}
			
			_settingUIContainerLanguageSelectLabel.text = Constant.SettingPopupViewSelectLanguageString(Managers.UserData.LanguageCode);
			
			if(Managers.Audio != null)
				Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_Bless1, false);
		}
	}
}
