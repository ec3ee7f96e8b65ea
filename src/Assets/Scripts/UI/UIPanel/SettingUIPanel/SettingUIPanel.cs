/*
 * Hosts the settings and credits popups and switches between them. InitSettingUIPanel wires both
 * containers' events and runs their init methods. A credits request (101) instantly hides settings
 * and pops credits. A credits close (201) instantly restores settings and restarts BGM_Map1. A
 * settings close is passed upward as 201. A reward claim grants the item, saves user data through
 * DataStream, and reports progress codes to the panel's single subscriber.
 */
using UnityEngine;

public class SettingUIPanel : MonoBehaviour
{
	[HideInInspector]
	public delegate void SettingUIPanelDelegate(SettingUIPanel settingUIPanel, int state);
	
	private SettingUIPanelDelegate _settingUIPanelDelegate = null;
	public event SettingUIPanelDelegate SettingUIPanelEvent
	{
		add
		{	
			_settingUIPanelDelegate = null; if( _settingUIPanelDelegate == null ) _settingUIPanelDelegate += value;
		}
		remove
		{
			_settingUIPanelDelegate -= value;
		}
	}
	
	public	SettingUIContainer 	_settingUIContainer;
	public	CreditsUIContainer 	_creditsUIContainer;
	
	private void SettingUIContainerEvent( SettingUIContainer settingUIContainer, int state )
	{
		// PopDownNoAnimation sets state 0, so settings does not report 201 and the panel stays
		// open for credits.
		if(state == 101)
		{
			_settingUIContainer.PopDownNoAnimation();
			
			PopUpCreditsUIContainer();
		}
		else if( state == 201 )
		{
			if(_settingUIPanelDelegate != null) _settingUIPanelDelegate( this, 201 );
		}
	}
	
	private void CreditsUIContainerEvent( CreditsUIContainer creditsUIContainer, int state )
	{
		if(state == 101)
		{
			if(Managers.UserData != null)
			{
				// The reward is marked as taken before the grant, so a repeated click fails
				// CreditsUIContainer's IsThanksReward check and reports nothing.
				Managers.UserData.IsThanksReward = true;
				Managers.UserData.SetGainGameItem(2, 500);
				
				if(Managers.Audio != null)
					Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_Bless1, false);
				
				// 10001 is reported before the save starts, and 10002 after the save reports 301.
				if(_settingUIPanelDelegate != null) _settingUIPanelDelegate( this, 10001 );
				
				if(Managers.UserData != null)
				{
					// A new anonymous handler is attached on each claim and is never removed here.
					// Only a "SaveUserData" report with state 301 refreshes credits, hiding the
					// reward button, and then reports 9001, 901 and 10002 in that order.
					Managers.DataStream.DataStreamManagerEvent += delegate(string sendMode, int dataStreamState)
					{
						if(sendMode.Equals("SaveUserData") && dataStreamState == 301)
						{
							_creditsUIContainer.SetCreditsUIContainer();
							
							if(_settingUIPanelDelegate != null) _settingUIPanelDelegate( this, 9001 );
							
							if(_settingUIPanelDelegate != null) _settingUIPanelDelegate( this, 901 );
							
							if(_settingUIPanelDelegate != null) _settingUIPanelDelegate( this, 10002 );
						}
						else
						{
						}
					};
					
					// Marked with the server sync time before the snapshot is taken, so the saved
					// struct includes both values.
					Managers.UserData.IsGameCorrectDone = true;
					Managers.UserData.GameCorrectDoneSyncTime = Managers.UserData.GetSyncServerTime();
					
					UserDataManager.UserDataStruct userDataStruct = Managers.UserData.GetUserDataStruct();
					// The coroutine runs on this panel, so deactivating its GameObject before the
					// save finishes would stop the coroutine.
					StartCoroutine(Managers.DataStream.SaveUserData(userDataStruct));
				}
			}
		}
		else if( state == 201 )
		{
			// PopUpNoAnimation sets state 0, so settings keeps _isFirst set and its confirmation
			// sounds stay silent.
			_settingUIContainer.PopUpNoAnimation();
			
			if(Managers.Audio != null)
				Managers.Audio.PlayBGMSound(AudioManager.BGM_SOUND.BGM_Map1, true);
		}
	}
	
	public void InitSettingUIPanel()
	{
		_settingUIContainer.SettingUIContainerEvent += SettingUIContainerEvent;
		_settingUIContainer.InitSettingUIContainer();
		
		_creditsUIContainer.CreditsUIContainerEvent += CreditsUIContainerEvent;
		_creditsUIContainer.InitCreditsUIContainer();
		
		NGUITools.SetActive(this.gameObject, false);
	}
	
	public void PopUpSettingUIContainer()
	{
		// The panel is activated only when inactive, then the contents are refreshed before the
		// pop-up starts.
		if(!this.gameObject.activeSelf)
		{
			NGUITools.SetActiveSelf(this.gameObject, true);
		}
		
		_settingUIContainer.SetSettingUIContainer();
		_settingUIContainer.PopUpAnimation();
	}
	
	public void PopDownSettingUIContainer()
	{
		_settingUIContainer.PopDownAnimation();
	}
	
	/// <summary>
	/// Hides the whole panel. The containers' own pop-down methods do not call it.
	/// </summary>
	public void PopDownDoneSettingUIContainer()
	{
		if(this.gameObject.activeSelf)
		{
			NGUITools.SetActiveSelf(this.gameObject, false);
		}
	}
	
	public void PopUpCreditsUIContainer()
	{
		if(!this.gameObject.activeSelf)
		{
			NGUITools.SetActiveSelf(this.gameObject, true);
		}
		
		_creditsUIContainer.SetCreditsUIContainer();
		_creditsUIContainer.PopUpAnimation();
	}
	
	public void PopDownCreditsUIContainer()
	{
		_creditsUIContainer.PopDownAnimation();
	}
}
