/*
 * One purchase entry in the coin pop-up. It keeps two index numbers in encrypted string form, uses
 * them to fetch a GameItemPurchaseBalance, and writes the bonus, icon, count and price into its
 * labels and sprites. InitPaymentGameCoinItemButton copies _paymentItemType into
 * PaymentItemIndexNumber. SetPaymentGameCoinItemButton then sets ItemIndexNumber to 2 and reads
 * the balance entry for that pair. A click reports 1001 to the single subscribed handler.
 */
using UnityEngine;

public class PaymentGameCoinItemButton : MonoBehaviour
{
	[HideInInspector]
	public delegate void PaymentGameCoinItemButtonDelegate(PaymentGameCoinItemButton paymentGameCoinItemButton, int state);

	private PaymentGameCoinItemButtonDelegate  			_paymentGameCoinItemButtonDelegate = null;
	
	public event PaymentGameCoinItemButtonDelegate PaymentGameCoinItemButtonEvent 
	{
		add { _paymentGameCoinItemButtonDelegate = null; if (_paymentGameCoinItemButtonDelegate == null) _paymentGameCoinItemButtonDelegate += value; }
		remove { _paymentGameCoinItemButtonDelegate -= value; }
	}

	/// <summary>
	/// This value is set in the Inspector and becomes PaymentItemIndexNumber, which picks the icon.
	/// Values 1 to 5 have a sprite; any other value keeps the current one.
	/// </summary>
	public int								_paymentItemType = 0;
	
	public UILabel							_paymentItemBonusLabel = null;
	public UISprite							_paymentItemIconSprite = null;
	public UISprite							_paymentItemLightDecoSprite = null;
	public UILabel							_paymentItemCountLabel = null;
	public UILabel							_paymentItemValueLabel = null;
	public UISprite							_paymentItemValueTypeIconSprite = null;
	
	/// <summary>
	/// Both fields hold the output of LoadingWindows.Encrypt rather than the plain number; read and
	/// write them through the properties below.
	/// </summary>
	private string							_itemIndexNumber = null;
	private string							_paymentItemIndexNumber = null;

	public int ItemIndexNumber
	{
		get
		{
			// An unset or empty field reads as 0. Otherwise the decrypted text must parse as an
			// int, or Int32.Parse throws.
			if( _itemIndexNumber == null || _itemIndexNumber.Equals( string.Empty ) ) 
				return 0;
			
			string i = LoadingWindows.Decrypt(_itemIndexNumber, Constant.DefalutAppName);
			int result = System.Int32.Parse(i);
			
			return result;
		}

		set 
		{
			// The value is turned into its decimal text before it is encrypted, which is why the
			// getter parses decimal text after decrypting.
			string i = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			_itemIndexNumber = i;
		}
	}
	
	public int PaymentItemIndexNumber
	{
		get
		{
			if( _paymentItemIndexNumber == null || _paymentItemIndexNumber.Equals( string.Empty ) ) 
				return 0;
			
			string i = LoadingWindows.Decrypt(_paymentItemIndexNumber, Constant.DefalutAppName);
			int result = System.Int32.Parse(i);
			
			return result;
		}
		
		set 
		{
			string i = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			_paymentItemIndexNumber = i;
		}
	}
	
	//=========================================	
	// 초기화 
	public void InitPaymentGameCoinItemButton()
	{
		// 아이템 인덱스 넘버
		PaymentItemIndexNumber = _paymentItemType;
	}
	
	// 보상 초기화
	public void SetPaymentGameCoinItemButton()
	{
		// 아이템 인덱스 넘버
		ItemIndexNumber = 2;

		// Without balance data, nothing on the button is updated.
		if(Managers.GameBalanceData != null)
		{
			// 게임밸런스 데이터
			GameBalanceDataManager.GameItemPurchaseBalance gameItemPurchaseBalance = Managers.GameBalanceData.GetGameItemPurchaseBalance(ItemIndexNumber, PaymentItemIndexNumber);
			
			// 보너스 카운트
			if(gameItemPurchaseBalance.BonusCount > 0)
			{
				NGUITools.SetActive(_paymentItemBonusLabel.gameObject, true);
				
				// Example: a BonusCount of 1500 with BonusCountType 2 gives "+1,500%", with a
				// culture-dependent group separator; with type 1 the % is left off. BonusCount is
				// positive here, and it gets the separator only when ItemCount is also positive.
				string tempString = "+";
				
				if(gameItemPurchaseBalance.ItemCount > 0)
				{
					tempString += gameItemPurchaseBalance.BonusCount.ToString("#,#");
				}
				else
				{
					tempString += gameItemPurchaseBalance.BonusCount.ToString();
				}
				
				// 보너스 타입 체크
				if(gameItemPurchaseBalance.BonusCountType == 1)
				{
					// 숫자 그대로
				}
				else if(gameItemPurchaseBalance.BonusCountType == 2)
				{
					// 퍼센트
					tempString += "%";
				}
				
				_paymentItemBonusLabel.text = tempString;				
			}
			else
			{
				NGUITools.SetActive(_paymentItemBonusLabel.gameObject, false);
			}
			
			// 아이템 인덱스 넘버
			if(PaymentItemIndexNumber == 1)
			{
				// 아이템 아이콘
				_paymentItemIconSprite.spriteName = "Img_CoinItem1";
			}
			else if(PaymentItemIndexNumber == 2)
			{
				// 아이템 아이콘
				_paymentItemIconSprite.spriteName = "Img_CoinItem2";
			}
			else if(PaymentItemIndexNumber == 3)
			{
				// 아이템 아이콘
				_paymentItemIconSprite.spriteName = "Img_CoinItem3";
			}			
			else if(PaymentItemIndexNumber == 4)
			{
				// 아이템 아이콘
				_paymentItemIconSprite.spriteName = "Img_CoinItem4";
			}			
			else if(PaymentItemIndexNumber == 5)
			{
				// 아이템 아이콘
				_paymentItemIconSprite.spriteName = "Img_CoinItem5";
			}
			
			_paymentItemIconSprite.MakePixelPerfect();
			
			// 아이템 반짝반짝거림
			_paymentItemLightDecoSprite.spriteName = "Img_Light_Yellow1";
			_paymentItemLightDecoSprite.MakePixelPerfect();
			
			// 아이템 갯수
			string itemCount = string.Empty;
			
			// "#,#" prints 0 as an empty string, so counts that are not positive use plain
			// ToString. For example, 12000 shows as "12,000" and 0 shows as "0".
			if(gameItemPurchaseBalance.ItemCount > 0)
			{
				itemCount += gameItemPurchaseBalance.ItemCount.ToString("#,#");
			}
			else
			{
				itemCount += gameItemPurchaseBalance.ItemCount.ToString();
			}	

			_paymentItemCountLabel.text = itemCount;

			// ValueType 1 or 2 picks the price icon; any other value leaves the previous sprite in
			// place.
			if(gameItemPurchaseBalance.ValueType == 1)
			{
				// 값 타입을 실버 아이템으로 설정
				_paymentItemValueTypeIconSprite.spriteName = "Img_GameMoney1";
			}
			else if(gameItemPurchaseBalance.ValueType == 2)
			{
				// 값 타입을 골드 아이템으로 설정
				_paymentItemValueTypeIconSprite.spriteName = "Img_GameCoin1";
			}
			
			// The test and the text use the same int conversion, so a value that converts to 0
			// prints "0" instead of the empty string that "#,#" would give.
			if((int)gameItemPurchaseBalance.ItemValue > 0)
			{
				_paymentItemValueLabel.text = ((int)gameItemPurchaseBalance.ItemValue).ToString("#,#");
			}
			else
			{
				_paymentItemValueLabel.text = ((int)gameItemPurchaseBalance.ItemValue).ToString();
			}
		}
	}
		
	//=========================================
	// 확인 버튼 누르기
	public void OnClickPaymentGameCoinItemButton() 
	{
		// 창 상태 알림
		if(_paymentGameCoinItemButtonDelegate != null)
		{
			// The button hides nothing itself. The container forwards 1001, with itself attached,
			// to its own listener.
			_paymentGameCoinItemButtonDelegate(this, 1001);
		}
	}
}
