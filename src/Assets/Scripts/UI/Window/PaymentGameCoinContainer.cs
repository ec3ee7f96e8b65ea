/*
 * Runs a pop-up of five coin-purchase buttons with a scale tween and tells a listener when the
 * pop-up has closed. InitPaymentGameCoinContainer must run first: it caches the TweenScale, routes
 * all five buttons' events through one forwarding handler, initializes the buttons and hides the
 * container. _popUpState records why the tween was last started.
 * PaymentGameCoinContainerTweenScaleDone reads that state to decide whether to hide and which
 * close code to send.
 */
using UnityEngine;

public class PaymentGameCoinContainer : MonoBehaviour
{
	[HideInInspector]
	public delegate void PaymentGameCoinContainerDelegate(PaymentGameCoinContainer paymentGameCoinContainer, int state);
	
	private PaymentGameCoinContainerDelegate  			_paymentGameCoinContainerDelegate = null;
	
	public event PaymentGameCoinContainerDelegate PaymentGameCoinContainerEvent 
	{
		// Both events in this class keep only their latest handler, because adding clears the
		// field first.
		add { _paymentGameCoinContainerDelegate = null; if (_paymentGameCoinContainerDelegate == null) _paymentGameCoinContainerDelegate += value; }
		remove { _paymentGameCoinContainerDelegate -= value; }
	}
	
	[HideInInspector]
	public delegate void PaymentGameCoinContainerPaymentGameCoinItemButtonDelegate(PaymentGameCoinContainer paymentGameCoinContainer, PaymentGameCoinItemButton paymentGameCoinItemButton, int state);
	
	private PaymentGameCoinContainerPaymentGameCoinItemButtonDelegate _paymentGameCoinContainerPaymentGameCoinItemButtonDelegate = null;
	
	public event PaymentGameCoinContainerPaymentGameCoinItemButtonDelegate PaymentGameCoinContainerPaymentGameCoinItemButtonEvent 
	{
		add { _paymentGameCoinContainerPaymentGameCoinItemButtonDelegate = null; if (_paymentGameCoinContainerPaymentGameCoinItemButtonDelegate == null) _paymentGameCoinContainerPaymentGameCoinItemButtonDelegate += value; }
		remove { _paymentGameCoinContainerPaymentGameCoinItemButtonDelegate -= value; }
	}

	//================================================
	
	private TweenScale						_paymentGameCoinContainerTweenScale = null;
		
	//=======================================
	
	private int								_popUpState = 0;

	//=======================================
	
	public PaymentGameCoinItemButton		_paymentGameCoinItemButton1 = null;
	public PaymentGameCoinItemButton		_paymentGameCoinItemButton2 = null;
	public PaymentGameCoinItemButton		_paymentGameCoinItemButton3 = null;
	public PaymentGameCoinItemButton		_paymentGameCoinItemButton4 = null;
	public PaymentGameCoinItemButton		_paymentGameCoinItemButton5 = null;

	//============================
	
	private void PaymentGameCoinItemButtonEvent(PaymentGameCoinItemButton paymentGameCoinItemButton, int state) 
	{
		// All five buttons share this handler. The button argument tells which one was pressed,
		// and its state (1001 for a press) is passed on unchanged with the container added. With
		// no listener the press is dropped.
		if(_paymentGameCoinContainerPaymentGameCoinItemButtonDelegate != null)
		{
			_paymentGameCoinContainerPaymentGameCoinItemButtonDelegate(this, paymentGameCoinItemButton, state);
		}
	}

	//====================================

	public void InitPaymentGameCoinContainer()
	{
		// 컴포넌트
		_paymentGameCoinContainerTweenScale = GetComponent<TweenScale>();

		// 이벤트 핸들러
		_paymentGameCoinItemButton1.PaymentGameCoinItemButtonEvent += new PaymentGameCoinItemButton.PaymentGameCoinItemButtonDelegate(PaymentGameCoinItemButtonEvent);
		// Like the line above, each of these lines replaces whatever handler the button had, which
		// leaves this container as the button's only listener.
		_paymentGameCoinItemButton2.PaymentGameCoinItemButtonEvent += new PaymentGameCoinItemButton.PaymentGameCoinItemButtonDelegate(PaymentGameCoinItemButtonEvent);
		_paymentGameCoinItemButton3.PaymentGameCoinItemButtonEvent += new PaymentGameCoinItemButton.PaymentGameCoinItemButtonDelegate(PaymentGameCoinItemButtonEvent);
		_paymentGameCoinItemButton4.PaymentGameCoinItemButtonEvent += new PaymentGameCoinItemButton.PaymentGameCoinItemButtonDelegate(PaymentGameCoinItemButtonEvent);
		_paymentGameCoinItemButton5.PaymentGameCoinItemButtonEvent += new PaymentGameCoinItemButton.PaymentGameCoinItemButtonDelegate(PaymentGameCoinItemButtonEvent);
						
		// 초기화
		_paymentGameCoinItemButton1.InitPaymentGameCoinItemButton();
		// Each button gets its PaymentItemIndexNumber from its Inspector value here. This must
		// happen before SetPaymentGameCoinContainer asks the buttons to load their balance data.
		_paymentGameCoinItemButton2.InitPaymentGameCoinItemButton();
		_paymentGameCoinItemButton3.InitPaymentGameCoinItemButton();
		_paymentGameCoinItemButton4.InitPaymentGameCoinItemButton();
		_paymentGameCoinItemButton5.InitPaymentGameCoinItemButton();

		NGUITools.SetActive(gameObject, false);
		// State 0 means no close is pending, so a later tween-finished call does nothing.
		_popUpState = 0;
	}
	
	public void SetPaymentGameCoinContainer()
	{
		_popUpState = 0;

		// 초기화
		_paymentGameCoinItemButton1.SetPaymentGameCoinItemButton();
		// These calls refresh every button's texts and icons from the balance data. Run them
		// before popping up so the shown values are current.
		_paymentGameCoinItemButton2.SetPaymentGameCoinItemButton();
		_paymentGameCoinItemButton3.SetPaymentGameCoinItemButton();
		_paymentGameCoinItemButton4.SetPaymentGameCoinItemButton();
		_paymentGameCoinItemButton5.SetPaymentGameCoinItemButton();
	}
	
	//===============================================================
	// Container 상시 보이기
	public void PopUpAnimation()
	{
		NGUITools.SetActive(gameObject, true);

		if(_paymentGameCoinContainerTweenScale!=null)
		{
			_popUpState = 1;
			_paymentGameCoinContainerTweenScale.duration = 0.2f;
			_paymentGameCoinContainerTweenScale.Play(true);
			
			if(Managers.Audio != null)
			{
				Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_PopUp1);			
			}
		}
	}
	
	/// <summary>
	/// The close button passes 1, which sets state 2 and later code 201; passing 2 sets state 3 and
	/// later code 202. Any other value keeps the current state. Without a TweenScale nothing
	/// happens and the pop-up stays open.
	/// </summary>
	public void PopDownAnimation(int popDownType)
	{
		if(_paymentGameCoinContainerTweenScale!=null)
		{
			if(popDownType == 1)
			{
				_popUpState = 2;
			}
			else if(popDownType == 2)
			{
				_popUpState = 3;	// 강제 종료시
			}
				
			_paymentGameCoinContainerTweenScale.duration = 0.2f;
			_paymentGameCoinContainerTweenScale.Play(false);
			
			if(Managers.Audio != null)
			{
				Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_PopDown1);			
			}
		}
	}
	
	/// <summary>
	/// Only states 2 and 3 act: each one hides the object and sends the listener 201 or 202. States
	/// 0 and 1 are ignored, so no code follows an open or either no-animation method.
	/// </summary>
	public void PaymentGameCoinContainerTweenScaleDone()
	{
		if(_popUpState == 1)
		{
			// 팝업 상태
		}
		else if(_popUpState == 2)
		{
			// 팝업닫힘 상태
			NGUITools.SetActive(gameObject, false);

			// PaymentGameCoinContainer 상태 알림
			if(_paymentGameCoinContainerDelegate != null)
			{
				_paymentGameCoinContainerDelegate(this, 201);
			}
		}
		else if(_popUpState == 3)
		{
			// 팝업닫힘 상태
			NGUITools.SetActive(gameObject, false);

			// PaymentGameCoinContainer 상태 알림
			if(_paymentGameCoinContainerDelegate != null)
			{
				_paymentGameCoinContainerDelegate(this, 202);
			}
		}
	}

	public void PopUpNoAnimation()
	{
		NGUITools.SetActive(gameObject, true);

		if(_paymentGameCoinContainerTweenScale!=null)
		{
			// A duration of 0 applies the scale at once. State 0 ensures that if the finished
			// callback runs, it sends no close code.
			_popUpState = 0;
			_paymentGameCoinContainerTweenScale.duration = 0.0f;
			_paymentGameCoinContainerTweenScale.Play(true);
		}
	}
	
	public void PopDownNoAnimation()
	{
		if(_paymentGameCoinContainerTweenScale!=null)
		{
			_popUpState = 0;
			_paymentGameCoinContainerTweenScale.duration = 0.0f;
			_paymentGameCoinContainerTweenScale.Play(false);
		}

		// The object is hidden directly and the listener is not notified, unlike PopDownAnimation.
		NGUITools.SetActive(gameObject, false);
	}

	//================================
	// 창닫기 버튼 클릭
	public void OnClickPaymentGameCoinPopUpCloseButton()
	{
		PopDownAnimation(1);
	}
}
