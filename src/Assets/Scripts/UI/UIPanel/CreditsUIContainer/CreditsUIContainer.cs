/*
 * Shows and hides the credits popup with a scale tween and reports to one subscriber.
 * InitCreditsUIContainer must run first, because it caches the TweenScale that every pop method
 * depends on. _popUpState records which animated pop last started.
 * CreditsUIContainerTweenScaleDone then acts on it: only a finished pop-down hides the object and
 * reports 201. A reward click reports 101 while IsThanksReward is still false.
 */
using UnityEngine;

public class CreditsUIContainer : MonoBehaviour
{
	[HideInInspector]
	public delegate void CreditsUIContainerDelegate(CreditsUIContainer creditsUIContainer, int state);
	
	private CreditsUIContainerDelegate _creditsUIContainerDelegate = null;
	public event CreditsUIContainerDelegate CreditsUIContainerEvent
	{
		add
		{	
			_creditsUIContainerDelegate = null; if( _creditsUIContainerDelegate == null ) _creditsUIContainerDelegate += value;
		}
		remove
		{
			_creditsUIContainerDelegate -= value;
		}
	}
	
	public UIButton 	_creditsRewardButton;
	
	private TweenScale _creditsUIContainerTweenScale;
	
	/// <summary>
	/// 0 means idle or an instant show or hide, 1 means an animated pop-up, 2 means an animated
	/// pop-down.
	/// </summary>
	private int _popUpState;
	
	public void InitCreditsUIContainer()
	{
		_creditsUIContainerTweenScale = GetComponent<TweenScale>();
		
		NGUITools.SetActive(this.gameObject, false);
		
		_popUpState = 0;
	}
	
	public void SetCreditsUIContainer()
	{
		_popUpState = 0;
		
		if(Managers.UserData != null)
		{
			// The reward button is visible only while IsThanksReward is false. Without user data,
			// the button keeps its current state.
			if(Managers.UserData.IsThanksReward)
			{
				NGUITools.SetActive(_creditsRewardButton.gameObject, false);
			}
			else
			{
				NGUITools.SetActive(_creditsRewardButton.gameObject, true);
			}
		}
	}
	
	public void PopUpAnimation()
	{
		NGUITools.SetActive(this.gameObject, true);
		
		if(_creditsUIContainerTweenScale != null)
		{
			_popUpState = 1;
			_creditsUIContainerTweenScale.duration = 0.2f;
			_creditsUIContainerTweenScale.Play(true);
			
			if(Managers.Audio != null)
				Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_PopUp1, false);
		}
	}
	
	public void PopDownAnimation()
	{
		if(_creditsUIContainerTweenScale != null)
		{
			_popUpState = 2;
			_creditsUIContainerTweenScale.duration = 0.2f;
			_creditsUIContainerTweenScale.Play(false);
			
			if(Managers.Audio != null)
				Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_PopDown1, false);
		}
	}
	
	public void CreditsUIContainerTweenScaleDone()
	{
		// After a pop-up nothing happens. After a pop-down the popup hides and reports 201. State
		// 0 does neither.
		if(_popUpState == 1)
		{
		}
		else if(_popUpState == 2)
		{
			NGUITools.SetActive(this.gameObject, false);

			if(_creditsUIContainerDelegate != null) _creditsUIContainerDelegate( this, 201 );
		}
	}
	
	public void PopUpNoAnimation()
	{
		NGUITools.SetActive(this.gameObject, true);
		
		if(_creditsUIContainerTweenScale != null)
		{
			// The zero duration and state 0 mean the done handler does nothing, so no 201 is
			// reported.
			_popUpState = 0;
			_creditsUIContainerTweenScale.duration = 0.0f;
			_creditsUIContainerTweenScale.Play(true);
		}
	}
	
	public void PopDownNoAnimation()
	{
		if(_creditsUIContainerTweenScale != null)
		{
			_popUpState = 0;
			_creditsUIContainerTweenScale.duration = 0.0f;
			_creditsUIContainerTweenScale.Play(false);
		}
		
		// This hides the popup even without a tween, while PopDownAnimation does nothing in that
		// case.
		NGUITools.SetActive(this.gameObject, false);
	}
	
	public void OnClickCreditsUIContainerCloseButton()
	{
		PopDownAnimation();
	}
	
	public void OnClickCreditsUIContainerRewardButton()
	{
		// This only reports 101 and leaves granting the reward to the subscriber.
		// Managers.UserData must be set here.
		if(!Managers.UserData.IsThanksReward)
		{
			if(_creditsUIContainerDelegate != null) _creditsUIContainerDelegate( this, 101 );
		}
	}
}
