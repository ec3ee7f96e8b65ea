/*
 * Shows a pop-up holding five payment item buttons, and reports both its own closing and its
 * buttons' clicks to one listener each. InitPaymentGameMoneyContainer must run first: it caches
 * the TweenScale, subscribes to and initialises each button, and hides the pop-up.
 * SetPaymentGameMoneyContainer then refreshes the buttons. The Pop methods set _popUpState and
 * play the scale tween forward or in reverse, and PaymentGameMoneyContainerTweenScaleDone reads
 * that state to decide whether to hide and which code to send.
 */
using UnityEngine;

public class PaymentGameMoneyContainer : MonoBehaviour 
{
	[HideInInspector] public delegate void PaymentGameMoneyContainerDelegate(PaymentGameMoneyContainer paymentGameMoneyContainer, int state);
	/// <summary>
	/// Each add clears the stored delegate first, so only the most recently added handler is kept
	/// and a second subscriber drops the first.
	/// </summary>
	public event PaymentGameMoneyContainerDelegate PaymentGameMoneyContainerEvent { add { _paymentGameMoneyContainerDelegate=null; if(_paymentGameMoneyContainerDelegate==null) _paymentGameMoneyContainerDelegate+=value; } remove { _paymentGameMoneyContainerDelegate-=value; } }
	private PaymentGameMoneyContainerDelegate _paymentGameMoneyContainerDelegate;

	[HideInInspector] public delegate void PaymentGameMoneyContainerPaymentGameMoneyItemButtonDelegate(PaymentGameMoneyContainer paymentGameMoneyContainer, PaymentGameMoneyItemButton paymentGameMoneyItemButton, int state);
	/// <summary>
	/// Same single-handler rule as the event above.
	/// </summary>
	public event PaymentGameMoneyContainerPaymentGameMoneyItemButtonDelegate PaymentGameMoneyContainerPaymentGameMoneyItemButtonEvent { add { _paymentGameMoneyContainerPaymentGameMoneyItemButtonDelegate=null; if(_paymentGameMoneyContainerPaymentGameMoneyItemButtonDelegate==null) _paymentGameMoneyContainerPaymentGameMoneyItemButtonDelegate+=value; } remove { _paymentGameMoneyContainerPaymentGameMoneyItemButtonDelegate-=value; } }
	private PaymentGameMoneyContainerPaymentGameMoneyItemButtonDelegate _paymentGameMoneyContainerPaymentGameMoneyItemButtonDelegate;

	private TweenScale _paymentGameMoneyContainerTweenScale;
	/// <summary>
	/// 0 means no follow-up when the tween ends, 1 means popping up, and 2 or 3 mean closing, with
	/// 201 or 202 sent when the tween ends.
	/// </summary>
	private int _popUpState;

	public PaymentGameMoneyItemButton _paymentGameMoneyItemButton1;
	public PaymentGameMoneyItemButton _paymentGameMoneyItemButton2;
	public PaymentGameMoneyItemButton _paymentGameMoneyItemButton3;
	public PaymentGameMoneyItemButton _paymentGameMoneyItemButton4;
	public PaymentGameMoneyItemButton _paymentGameMoneyItemButton5;

	/// <summary>
	/// Passes each button's state through unchanged and adds this container, so a click sent with
	/// 1001 arrives as (this, button, 1001).
	/// </summary>
	void PaymentGameMoneyItemButtonEvent(PaymentGameMoneyItemButton paymentGameMoneyItemButton, int state)
	{
		if(_paymentGameMoneyContainerPaymentGameMoneyItemButtonDelegate!=null)
		{
			_paymentGameMoneyContainerPaymentGameMoneyItemButtonDelegate(this, paymentGameMoneyItemButton, state);
		}
	}

	public void InitPaymentGameMoneyContainer()
	{
		_paymentGameMoneyContainerTweenScale = GetComponent<TweenScale>();

		_paymentGameMoneyItemButton1.PaymentGameMoneyItemButtonEvent += PaymentGameMoneyItemButtonEvent;
		_paymentGameMoneyItemButton2.PaymentGameMoneyItemButtonEvent += PaymentGameMoneyItemButtonEvent;
		_paymentGameMoneyItemButton3.PaymentGameMoneyItemButtonEvent += PaymentGameMoneyItemButtonEvent;
		_paymentGameMoneyItemButton4.PaymentGameMoneyItemButtonEvent += PaymentGameMoneyItemButtonEvent;
		_paymentGameMoneyItemButton5.PaymentGameMoneyItemButtonEvent += PaymentGameMoneyItemButtonEvent;

		_paymentGameMoneyItemButton1.InitPaymentGameMoneyItemButton();
		_paymentGameMoneyItemButton2.InitPaymentGameMoneyItemButton();
		_paymentGameMoneyItemButton3.InitPaymentGameMoneyItemButton();
		_paymentGameMoneyItemButton4.InitPaymentGameMoneyItemButton();
		_paymentGameMoneyItemButton5.InitPaymentGameMoneyItemButton();

		NGUITools.SetActive(gameObject, false);
		
		_popUpState = 0;
	}

	public void SetPaymentGameMoneyContainer()
	{
		// Clearing the state means a tween that finishes afterwards sends no close code until a
		// Pop method sets the state again.
		_popUpState = 0;

		_paymentGameMoneyItemButton1.SetPaymentGameMoneyItemButton();
		_paymentGameMoneyItemButton2.SetPaymentGameMoneyItemButton();
		_paymentGameMoneyItemButton3.SetPaymentGameMoneyItemButton();
		_paymentGameMoneyItemButton4.SetPaymentGameMoneyItemButton();
		_paymentGameMoneyItemButton5.SetPaymentGameMoneyItemButton();
	}
	
	public void PopUpAnimation()
	{
		// The object is shown even when no TweenScale was cached, but then the state is left
		// unchanged and no sound plays.
		NGUITools.SetActive(gameObject, true);
		
		if(_paymentGameMoneyContainerTweenScale!=null)
		{
			_popUpState = 1;
			_paymentGameMoneyContainerTweenScale.duration = 0.2f;
			_paymentGameMoneyContainerTweenScale.Play(true);

			if(Managers.Audio!=null) Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_PopUp1, false);
		}
	}
	
	public void PopDownAnimation(int popDownType)
	{
		// Without a TweenScale nothing happens here, so the pop-up stays visible and no close code
		// is sent. A popDownType other than 1 or 2 keeps the current state, for example 1 after a
		// pop-up, so the end of the tween hides nothing.
		if(_paymentGameMoneyContainerTweenScale!=null)
		{
			if(popDownType==1)
			{
				_popUpState = 2;
			}
			else if(popDownType==2)
			{
				_popUpState = 3;
			}
			
			_paymentGameMoneyContainerTweenScale.duration = 0.2f;
			_paymentGameMoneyContainerTweenScale.Play(false);

			if(Managers.Audio!=null) Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_PopDown1, false);
		}
	}

	/// <summary>
	/// Acts on the state left by the last Pop call: 2 hides the pop-up and sends 201, 3 hides it
	/// and sends 202, and 0 or 1 do nothing.
	/// </summary>
	public void PaymentGameMoneyContainerTweenScaleDone()
	{
		if(_popUpState==1)
		{

		}
		else if(_popUpState==2)
		{
			NGUITools.SetActive(gameObject, false);
			
			if(_paymentGameMoneyContainerDelegate!=null)
			{
				_paymentGameMoneyContainerDelegate(this, 201);
			}
		}
		else if(_popUpState==3)
		{
			NGUITools.SetActive(gameObject, false);
			
			if(_paymentGameMoneyContainerDelegate!=null)
			{
				_paymentGameMoneyContainerDelegate(this, 202);
			}
		}
	}
	
	public void PopUpNoAnimation()
	{
		NGUITools.SetActive(gameObject, true);
		
		if(_paymentGameMoneyContainerTweenScale!=null)
		{
			_popUpState = 0;
			// A zero duration combined with state 0 makes the tween jump to its end without any
			// work in the done handler.
			_paymentGameMoneyContainerTweenScale.duration = 0.0f;
			_paymentGameMoneyContainerTweenScale.Play(true);
		}
	}
	
	public void PopDownNoAnimation()
	{
		if(_paymentGameMoneyContainerTweenScale!=null)
		{
			_popUpState = 0;
			_paymentGameMoneyContainerTweenScale.duration = 0.0f;
			_paymentGameMoneyContainerTweenScale.Play(false);
		}
		
		// Hides the object directly, because state 0 makes the done handler do nothing.
		NGUITools.SetActive(gameObject, false);
	}

	public void OnClickPaymentGameMoneyPopUpCloseButton()
	{
		// Type 1, so the listener receives 201 once the shrink finishes.
		PopDownAnimation(1);
	}
}
