/*
 * Fills one payment item button from game balance data and reports its click.
 * InitPaymentGameMoneyItemButton stores the inspector-set _paymentItemType as
 * PaymentItemIndexNumber. SetPaymentGameMoneyItemButton then chooses ItemIndexNumber from the
 * market and language, looks up the balance entry for that pair, and writes the bonus, icon,
 * count, value icon and price into the NGUI widgets. Both numbers are held only as strings from
 * LoadingWindows.Encrypt and are decrypted and parsed on every read.
 */
using UnityEngine;

public class PaymentGameMoneyItemButton : MonoBehaviour 
{
	[HideInInspector] public delegate void PaymentGameMoneyItemButtonDelegate(PaymentGameMoneyItemButton paymentGameMoneyItemButton, int state);
	/// <summary>
	/// Adding a handler clears the previous one, so only the latest subscriber is called.
	/// </summary>
	public event PaymentGameMoneyItemButtonDelegate PaymentGameMoneyItemButtonEvent { add { _paymentGameMoneyItemButtonDelegate=null; if(_paymentGameMoneyItemButtonDelegate==null) _paymentGameMoneyItemButtonDelegate+=value; } remove { _paymentGameMoneyItemButtonDelegate-=value; } }
	private PaymentGameMoneyItemButtonDelegate _paymentGameMoneyItemButtonDelegate;

	public int _paymentItemType;

	public UILabel _paymentItemBonusLabel;
	public UISprite _paymentItemIconSprite;
	public UISprite _paymentItemLightDecoSprite;
	public UILabel _paymentItemCountLabel;
	public UILabel _paymentItemValueLabel;
	public UISprite _paymentItemValueTypeIconSprite;

	private string _itemIndexNumber;
	private string _paymentItemIndexNumber;

	public int ItemIndexNumber
	{
		get
		{
			// An unset or empty value reads as 0. Any other value is decrypted with
			// Constant.DefalutAppName and passed to int.Parse, which throws if the text is not an
			// integer.
			if(_itemIndexNumber==null || _itemIndexNumber.Equals(string.Empty)) return 0;
			
			string strDecryptString = LoadingWindows.Decrypt(_itemIndexNumber, Constant.DefalutAppName);
			int iDecryptInt = int.Parse(strDecryptString);
			
			return iDecryptInt;
		}
		set
		{
			string strEncryptString = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			_itemIndexNumber = strEncryptString;
		}
	}

	public int PaymentItemIndexNumber
	{
		get
		{
			if(_paymentItemIndexNumber==null || _paymentItemIndexNumber.Equals(string.Empty)) return 0;
			
			string strDecryptString = LoadingWindows.Decrypt(_paymentItemIndexNumber, Constant.DefalutAppName);
			int iDecryptInt = int.Parse(strDecryptString);
			
			return iDecryptInt;
		}
		set
		{
			string strEncryptString = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			_paymentItemIndexNumber = strEncryptString;
		}
	}

	public void InitPaymentGameMoneyItemButton()
	{
		PaymentItemIndexNumber = _paymentItemType;
	}
	
	public void SetPaymentGameMoneyItemButton()
	{
		// Starts at 0, so when Managers.UserData is null the lookup below is skipped and clicks
		// are ignored.
		ItemIndexNumber = 0;
		
		if(Managers.UserData!=null)
		{
			// Market "1" selects 200001 regardless of language. Otherwise LanguageCode "Ko"
			// selects 100002 and any other code selects 100001; the comparison is case-sensitive,
			// so "ko" gets 100001.
			if(Constant.CURRENT_MARKET.Equals("1"))
			{
				ItemIndexNumber = 200001;
			}
			else
			{
				if(Managers.UserData.LanguageCode.Equals("Ko"))
				{
					ItemIndexNumber = 100002;
				}
				else
				{
					ItemIndexNumber = 100001;
				}
			}
		}

		if(ItemIndexNumber!=0 && Managers.GameBalanceData!=null)
		{
			GameBalanceDataManager.GameItemPurchaseBalance gameItemPurchaseBalance = Managers.GameBalanceData.GetGameItemPurchaseBalance(ItemIndexNumber, PaymentItemIndexNumber);

			if(gameItemPurchaseBalance.BonusCount>0)
			{
				NGUITools.SetActive(_paymentItemBonusLabel.gameObject, true);

				string strBonus = "+";

				// Grouping of the bonus depends on ItemCount, not BonusCount. For example,
				// BonusCount 1500, ItemCount 10 and BonusCountType 2 give "+1,500%" where the
				// culture's group separator is a comma.
				if(gameItemPurchaseBalance.ItemCount>0)
				{
					strBonus += gameItemPurchaseBalance.BonusCount.ToString("#,#");
				}
				else
				{
					strBonus += gameItemPurchaseBalance.BonusCount.ToString();
				}

				if(gameItemPurchaseBalance.BonusCountType==1)
				{
				}
				else if(gameItemPurchaseBalance.BonusCountType==2)
				{
					strBonus += "%";
				}

				_paymentItemBonusLabel.text = strBonus;
			}
			else
			{
				NGUITools.SetActive(_paymentItemBonusLabel.gameObject, false);
			}

			// Only types 1 to 5 set an icon; any other value keeps the sprite the widget already
			// had.
			if(PaymentItemIndexNumber==1)
			{
				_paymentItemIconSprite.spriteName = "Img_RubyItem1";
			}
			else if(PaymentItemIndexNumber==2)
			{
				_paymentItemIconSprite.spriteName = "Img_RubyItem2";
			}
			else if(PaymentItemIndexNumber==3)
			{
				_paymentItemIconSprite.spriteName = "Img_RubyItem3";
			}
			else if(PaymentItemIndexNumber==4)
			{
				_paymentItemIconSprite.spriteName = "Img_RubyItem4";
			}
			else if(PaymentItemIndexNumber==5)
			{
				_paymentItemIconSprite.spriteName = "Img_RubyItem5";
			}

			_paymentItemIconSprite.MakePixelPerfect();

			_paymentItemLightDecoSprite.spriteName = "Img_Light_Red1";
			_paymentItemLightDecoSprite.MakePixelPerfect();

			string strItemCount = string.Empty;

			// "#,#" formats zero as an empty string, so counts of 0 or below use plain ToString
			// and 0 shows as "0".
			if(gameItemPurchaseBalance.ItemCount>0)
			{
				strItemCount += gameItemPurchaseBalance.ItemCount.ToString("#,#");
			}
			else
			{
				strItemCount += gameItemPurchaseBalance.ItemCount.ToString();
			}

			_paymentItemCountLabel.text = strItemCount;

			// ValueType values other than 1, 2 or 3 leave the sprite as it was.
			if(gameItemPurchaseBalance.ValueType==1)
			{
				_paymentItemValueTypeIconSprite.spriteName = "Img_GameMoney1";
			}
			else if(gameItemPurchaseBalance.ValueType==2)
			{
				_paymentItemValueTypeIconSprite.spriteName = "Img_GameCoin1";
			}
			else if(gameItemPurchaseBalance.ValueType==3)
			{
				if(ItemIndexNumber==100002)
				{
					_paymentItemValueTypeIconSprite.spriteName = "Img_WonIcon1";
				}
				else
				{
					_paymentItemValueTypeIconSprite.spriteName = "Img_DollarIcon1";
				}
			}

			if(gameItemPurchaseBalance.ItemValue>0.0f)
			{
				// For 100002 the price is truncated to int and grouped, so 1200.7 shows as
				// "1,200". Other items show the float's default text.
				if(ItemIndexNumber==100002)
				{
					_paymentItemValueLabel.text = ((int)gameItemPurchaseBalance.ItemValue).ToString("#,#");
				}
				else
				{
					_paymentItemValueLabel.text = gameItemPurchaseBalance.ItemValue.ToString();
				}
			}
			else
			{
				if(ItemIndexNumber==100002)
				{
					_paymentItemValueLabel.text = ((int)gameItemPurchaseBalance.ItemValue).ToString("#,#");
				}
				else
				{
					_paymentItemValueLabel.text = gameItemPurchaseBalance.ItemValue.ToString();
				}
			}
		}
	}

	public void OnClickPaymentGameMoneyItemButton()
	{
		// A value of 0 means no item was picked in SetPaymentGameMoneyItemButton, so the click is
		// dropped.
		if(ItemIndexNumber!=0)
		{
			if(_paymentGameMoneyItemButtonDelegate!=null)
			{
				_paymentGameMoneyItemButtonDelegate(this, 1001);
			}
		}
	}
}
