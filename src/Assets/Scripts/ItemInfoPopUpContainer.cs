/*
 * Drives a pop-up that shows the selected stage, the current character's health gauge and
 * bullet-weapon stock, a row of shop item buttons and a heal-item recharge timer.
 * InitItemInfoPopUpContainer must run once first: it caches the TweenScale, hides the object and
 * subscribes to every entry in _shopItemButtons. SetItemInfoPopUpContainer then fills the labels
 * from Managers.UserData and Managers.GameBalanceData. Showing and hiding go through the
 * TweenScale, and _popUpState tells ItemInfoPopUpContainerTweenScaleDone whether to animate the
 * health bar or to deactivate and report 201. Clicks and shop-button events go to one subscriber
 * each through the two events.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class ItemInfoPopUpContainer : MonoBehaviour
{
	/// <summary>
	/// The state value is 101 for the start button, 301 for the close button, and 201 once an
	/// animated hide has finished.
	/// </summary>
	[HideInInspector] public delegate void ItemInfoPopUpContainerDelegate(ItemInfoPopUpContainer itemInfoPopUpContainer, int state);
	private ItemInfoPopUpContainerDelegate _itemInfoPopUpContainerDelegate = null;
	public event ItemInfoPopUpContainerDelegate ItemInfoPopUpContainerEvent
	{
		// Each add drops whatever handler was stored before, so only the most recent subscriber is
		// ever called.
		add
		{
			_itemInfoPopUpContainerDelegate = null;
			if(_itemInfoPopUpContainerDelegate == null)  _itemInfoPopUpContainerDelegate += value;
		}
		remove { _itemInfoPopUpContainerDelegate -= value; }
	}

	/// <summary>
	/// The state passed here is the shop button's own state, forwarded unchanged by
	/// ShopItemButtonEvent.
	/// </summary>
	[HideInInspector] public delegate void ItemInfoPopUpContainerShopItemButtonDelegate(ItemInfoPopUpContainer itemInfoPopUpContainer, ShopItemButton shopItemButton, int state);
	private ItemInfoPopUpContainerShopItemButtonDelegate _itemInfoPopUpContainerShopItemButtonDelegate = null;
	public event ItemInfoPopUpContainerShopItemButtonDelegate ItemInfoPopUpContainerShopItemButtonEvent
	{
		add
		{
			_itemInfoPopUpContainerShopItemButtonDelegate = null;
			if(_itemInfoPopUpContainerShopItemButtonDelegate == null)  _itemInfoPopUpContainerShopItemButtonDelegate += value;
		}
		remove { _itemInfoPopUpContainerShopItemButtonDelegate -= value; }
	}

	private TweenScale _itemInfoPopUpContainerTweenScale = null;

	/// <summary>
	/// 0 means no pending action, 1 means an animated show is running, and 2 means an animated hide
	/// is running; the tween-finished callback reads it.
	/// </summary>
	private int _popUpState = 0;

	public UILabel _itemInfoPopUpStageInfoTitleLabel;

	public UISprite _healthGaugeBarSignSprite;

	public UISprite _bulletWeaponInfoImageSprite;
	public UILabel _bulletWeaponCountInfoLabel;
	public UILabel _bulletWeaponMaxCountInfoLabel;

	public UILabel _itemExplanation1TitleLabel;
	public UILabel _itemExplanation2TitleLabel;

	public ShopItemButton[] _shopItemButtons;
	private List<ShopItemButton> _shopItemButtonList;

	public UIWidget _rechargeTimeInfoContainer;
	public UILabel _rechargeTimeInfoLabel;

	public ShopItemButton _shopHealItemButton;

	/// <summary>
	/// Both maximums are kept only as encrypted strings and converted on every property access.
	/// </summary>
	private string _healthGaugeMaxAmount;

	private string _maxBulletWeaponAmount;

	/// <summary>
	/// The getter returns 0 when nothing is stored; otherwise it decrypts and parses on each read.
	/// The setter stores the encrypted text of value.ToString().
	/// </summary>
	public float HealthGaugeMaxAmount
	{
		get
		{
			if(_healthGaugeMaxAmount == null || _healthGaugeMaxAmount.Equals(string.Empty) == true) return 0.0f;

			string loadDataString = LoadingWindows.Decrypt(_healthGaugeMaxAmount, Constant.DefalutAppName);
			float loadData = float.Parse(loadDataString);
			return loadData;
		}
		set
		{
			string saveDataString = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			_healthGaugeMaxAmount = saveDataString;
		}
	}

	/// <summary>
	/// Uses the same encrypt-on-set, decrypt-and-parse-on-get scheme as HealthGaugeMaxAmount, with
	/// 0 when empty.
	/// </summary>
	public int MaxBulletWeaponAmount
	{
		get
		{
			if(_maxBulletWeaponAmount == null || _maxBulletWeaponAmount.Equals(string.Empty) == true) return 0;

			string loadDataString = LoadingWindows.Decrypt(_maxBulletWeaponAmount, Constant.DefalutAppName);
			int loadData = int.Parse(loadDataString);
			return loadData;
		}
		set
		{
			string saveDataString = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			_maxBulletWeaponAmount = saveDataString;
		}
	}

	public void InitItemInfoPopUpContainer()
	{
		_itemInfoPopUpContainerTweenScale = GetComponent<TweenScale>();
		NGUITools.SetActive(this.gameObject, false);

		_shopItemButtonList = new List<ShopItemButton>();
		for(int i = 0; i < _shopItemButtons.Length; i++)
		{
			ShopItemButton shopItemButton = _shopItemButtons[i];
			// The button forwards its events through ShopItemButtonEvent. It is also copied into
			// _shopItemButtonList, which every later loop walks.
			shopItemButton.ShopItemButtonEvent += ShopItemButtonEvent;
			shopItemButton.InitShopItemButton();
			_shopItemButtonList.Add(shopItemButton);
		}

		_popUpState = 0;
	}

	/// <summary>
	/// Init must have run first, because LoadInitShopItemButton walks _shopItemButtonList.
	/// </summary>
	public void SetItemInfoPopUpContainer()
	{
		if(Managers.UserData != null && Managers.GameBalanceData != null)
		{
			_popUpState = 0;

			int selectStageLevel = Managers.UserData.SelectStageLevel;
			_itemInfoPopUpStageInfoTitleLabel.text = "Stage " + selectStageLevel;

			UserDataManager.GameCharacter gameCharacter = Managers.UserData.GetCurrentGameCharacter();
			GameBalanceDataManager.GameCharacterLevelData gameCharacterLevelData = Managers.GameBalanceData.GetGameCharacterLevelData(gameCharacter.IndexNumber, gameCharacter.Level);

			// The bar starts empty so that the fill coroutine, run after the pop-up finishes,
			// animates it up from zero.
			_healthGaugeBarSignSprite.fillAmount = 0.0f;
			HealthGaugeMaxAmount = gameCharacterLevelData.HealthGaugeAmount;
			// This raises the stored health gauge to the balance minimum when it is below that
			// minimum, and writes the new value back into user data.
			if(Managers.UserData.CharacterHealthGauge < Managers.GameBalanceData.GamePlayHealthGaugeBarMinAmount) Managers.UserData.CharacterHealthGauge = Managers.GameBalanceData.GamePlayHealthGaugeBarMinAmount;

			// This must be set before LoadCharacterBulletInfo, which prints this maximum.
			MaxBulletWeaponAmount = gameCharacterLevelData.MaxBulletWeaponAmount;
			LoadCharacterBulletInfo();

			_itemExplanation1TitleLabel.text = Constant.MapSelectSceneUIStageInfoUIPanelItemInfoPopUpContainerItemExplanation1TitleLabelString(Managers.UserData.LanguageCode);
			_itemExplanation2TitleLabel.text = Constant.MapSelectSceneUIStageInfoUIPanelItemInfoPopUpContainerItemExplanation2TitleLabelString(Managers.UserData.LanguageCode);

			LoadInitShopItemButton();

			// The recharge timer stays hidden until LoadHealingPotionItemInfo decides to show it.
			NGUITools.SetActive(_rechargeTimeInfoContainer.gameObject, false);

			_shopHealItemButton.SetItemCountBadge();
		}
	}

	public void PopUpAnimation()
	{
		// The object is activated before the tween plays. Without a TweenScale it is shown with no
		// state change and no sound.
		NGUITools.SetActive(this.gameObject, true);

		if(_itemInfoPopUpContainerTweenScale != null)
		{
			_popUpState = 1;
			_itemInfoPopUpContainerTweenScale.duration = 0.2f;
			_itemInfoPopUpContainerTweenScale.Play(true);

			if(Managers.Audio != null) Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_PopUp1, false);
		}
	}

	public void PopDownAnimation()
	{
		if(_itemInfoPopUpContainerTweenScale != null)
		{
			_popUpState = 2;
			_itemInfoPopUpContainerTweenScale.duration = 0.2f;
			_itemInfoPopUpContainerTweenScale.Play(false);

			if(Managers.Audio != null) Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_PopDown1, false);
		}
	}

	/// <summary>
	/// When an animated show ends, this fills the health bar. When an animated hide ends, it
	/// deactivates the object and then notifies 201. In state 0 it does nothing.
	/// </summary>
	public void ItemInfoPopUpContainerTweenScaleDone()
	{
		if(_popUpState == 1)
		{
			if(Managers.UserData != null)
			{
				// 이펙트 효과 적용
				LoadCharacterHealthGaugeBarInfo();
			}
		}
		else if(_popUpState == 2)
		{
			NGUITools.SetActive(this.gameObject, false);

			if(_itemInfoPopUpContainerDelegate != null) _itemInfoPopUpContainerDelegate(this, 201);
		}
	}

	/// <summary>
	/// Duration 0 jumps the tween to its end, and state 0 keeps the finished callback from acting.
	/// </summary>
	public void PopUpNoAnimation()
	{
		NGUITools.SetActive(this.gameObject, true);

		if(_itemInfoPopUpContainerTweenScale != null)
		{
			_popUpState = 0;
			_itemInfoPopUpContainerTweenScale.duration = 0.0f;
			_itemInfoPopUpContainerTweenScale.Play(true);
		}
	}

	public void PopDownNoAnimation()
	{
		if(_itemInfoPopUpContainerTweenScale != null)
		{
			_popUpState = 0;
			_itemInfoPopUpContainerTweenScale.duration = 0.0f;
			_itemInfoPopUpContainerTweenScale.Play(false);
		}

		// The object is deactivated even when there is no TweenScale.
		NGUITools.SetActive(this.gameObject, false);
	}

	public void OnClickStageInfoPopUpContainerGameStartButton()
	{
		if(_itemInfoPopUpContainerDelegate != null) _itemInfoPopUpContainerDelegate(this, 101);
	}

	// 뒤로가기 Key Event
	public void OnClickStageInfoPopUpContainerCloseButton()
	{
		// The 301 notice goes out before the hide starts; a 201 notice follows once the tween
		// finishes.
		if(_itemInfoPopUpContainerDelegate != null) _itemInfoPopUpContainerDelegate(this, 301);

		PopDownAnimation();
	}

	// 캐릭터 애니메이션
	public void LoadCharacterAnimation()
	{

	}

	public void LoadCharacterHealthGaugeBarInfo()
	{
		// For example, a gauge of 50 against a maximum of 200 gives a fill of 0.25.
		float currentCharacterHealthGaugeFillAmount = Managers.UserData.CharacterHealthGauge / HealthGaugeMaxAmount;

		// A coroutine cannot start on an inactive object, so a hidden pop-up gets the fill set
		// directly instead.
		if(this.gameObject.activeSelf == true)
		{
			StartEffectCharacterHealthGaugeBarInfo(currentCharacterHealthGaugeFillAmount);
		}
		else
		{
			_healthGaugeBarSignSprite.fillAmount = currentCharacterHealthGaugeFillAmount;
		}
	}

	private void StartEffectCharacterHealthGaugeBarInfo(float currentCharacterHealthGaugeFillAmount)
	{
		// Starting the coroutine by name lets this name-based StopCoroutine cancel any fill still
		// running before a new one begins.
		StopCoroutine("EffectCharacterHealthGaugeBarInfoModule");
		StartCoroutine("EffectCharacterHealthGaugeBarInfoModule", currentCharacterHealthGaugeFillAmount);
	}

	private IEnumerator EffectCharacterHealthGaugeBarInfoModule(float currentCharacterHealthGaugeFillAmount)
	{
		float beforeHealthGaugeFillAmount = _healthGaugeBarSignSprite.fillAmount;
		float afterHealthGaugeFillAmount = currentCharacterHealthGaugeFillAmount;

		float t = 0.0f;

		bool isDone = false;

		// The fill waits one frame before it starts moving.
		yield return null;

		while(isDone == false)
		{
			// Doubling deltaTime makes the move take about half a second. Lerp clamps t at 1, so
			// the fill lands exactly on the target and the loop ends.
			t = t + Time.deltaTime * 2;
			float healthGaugeFillAmount = Mathf.Lerp(beforeHealthGaugeFillAmount, afterHealthGaugeFillAmount, t);

			_healthGaugeBarSignSprite.fillAmount = healthGaugeFillAmount;

			if(healthGaugeFillAmount == afterHealthGaugeFillAmount)
			{
				t = 0.0f;
				isDone = true;
			}

			yield return null;
		}
	}

	public void LoadCharacterBulletInfo()
	{
		int selectBulletWeaponIndexNumber = Managers.UserData.GetCurrentBulletWeapon().IndexNumber;
		// The bullet stock is the item whose index is the weapon index plus 1000; weapon 3, for
		// example, reads item 1003.
		int itemIndexNumber = selectBulletWeaponIndexNumber + 1000;
		int itemCount = Managers.UserData.GetGameItemCount(itemIndexNumber);

		_bulletWeaponCountInfoLabel.text = itemCount.ToString();

		Bounds bulletWeaponBounds;
		// The bounds are measured after the new text is set, so the width matches the current
		// count.
		bulletWeaponBounds = _bulletWeaponCountInfoLabel.CalculateBounds();

		_bulletWeaponMaxCountInfoLabel.text =
								"[753416]/[-]" + MaxBulletWeaponAmount.ToString();

		// The max-count label's x is set to the count label's x plus its measured width plus 5, so
		// it follows a count of any length.
		_bulletWeaponMaxCountInfoLabel.transform.localPosition = new Vector3(_bulletWeaponCountInfoLabel.transform.localPosition.x + bulletWeaponBounds.size.x + 5.0f, _bulletWeaponMaxCountInfoLabel.transform.localPosition.y, _bulletWeaponMaxCountInfoLabel.transform.localPosition.z);
	}

	private void ShopItemButtonEvent(ShopItemButton shopItemButton, int state)
	{
		if(_itemInfoPopUpContainerShopItemButtonDelegate != null) _itemInfoPopUpContainerShopItemButtonDelegate(this, shopItemButton, state);
	}

	public void LoadInitShopItemButton()
	{
		for(int i = 0; i < _shopItemButtonList.Count; i++)
		{
			ShopItemButton shopItemButton = _shopItemButtonList[i];
			shopItemButton.InitShopItemButton();
		}
	}

	public void LoadShopItemButton()
	{
		for(int i = 0; i < _shopItemButtonList.Count; i++)
		{
			ShopItemButton shopItemButton = _shopItemButtonList[i];
			shopItemButton.SetShopItemButton();
			shopItemButton.SetItemCountBadge();
		}
	}

	/// <summary>
	/// Returns IsSelectItem of the first button whose ItemIndexNumber matches, or false when no
	/// button matches.
	/// </summary>
	public bool IsSelectShopItemButton(int itemIndexNumber)
	{
		bool isSelectItem = false;

		for(int i = 0; i < _shopItemButtonList.Count; i++)
		{
			ShopItemButton shopItemButton = _shopItemButtonList[i];

			if(shopItemButton.ItemIndexNumber == itemIndexNumber)
			{
				isSelectItem = shopItemButton.IsSelectItem;
				break;
			}
		}

		return isSelectItem;
	}

	public void LoadHealingPotionItemInfo()
	{
		if(Managers.UserData != null)
		{
			// GameItemData
			int healingPotionItemCount = Managers.UserData.GetGameItemCount(8801);

			// When the heal item is at or above its maximum count, the timer is hidden. The badge
			// is refreshed in both branches.
			if(healingPotionItemCount >= Managers.GameBalanceData.HealingPotionItemMaxCount)
			{
				NGUITools.SetActive(_rechargeTimeInfoContainer.gameObject, false);

				_shopHealItemButton.SetItemCountBadge();
			}
			else
			{
				NGUITools.SetActive(_rechargeTimeInfoContainer.gameObject, true);

				_shopHealItemButton.SetItemCountBadge();

				// A countdown is computed only when the server-to-local gap is above -1400000000;
				// otherwise the label reads "Load".
				if(Managers.UserData.ServerTimeToLocalTimeGap > -1400000000)
				{
					int diffTime = Managers.UserData.HealingPotionItemRechargeNextTime - Managers.UserData.GetSyncServerTime();

					// A past recharge time is clamped to 0, which shows "0:00".
					if(diffTime < 0) diffTime = 0;

					if(diffTime > 0)
					{
						// For example, 125 seconds gives 2 minutes and 5 seconds, shown as "2:05".
						int minuteTime = Mathf.FloorToInt(diffTime / 60);
						int secondTime = diffTime % 60;

						_rechargeTimeInfoLabel.text = string.Format("{0:0}:{1:00}", minuteTime, secondTime);
					}
					else
					{
						_rechargeTimeInfoLabel.text = "0:00";
					}
				}
				else
				{
					_rechargeTimeInfoLabel.text = "Load";
				}
			}
		}
	}
}
