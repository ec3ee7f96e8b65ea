/*
 * Runs the item detail pop-up, which shows an item's icon, localized name and description, three
 * ItemPurchaseButton options for that item, and the user's current game money and coin counts.
 * InitSelectItemInfoPopUpContainer must run first, because it fetches the TweenScale that the show
 * and hide methods depend on, subscribes to the three buttons and prepares them. Opening and
 * closing play the scale tween forward or backward, while _popUpState records why the tween was
 * started. SelectItemInfoPopUpContainerTweenScaleDone reads that state to hide the pop-up and
 * report 201, 202 or 203. Purchase-button clicks are passed up unchanged, with this container
 * added.
 */
using System;
using UnityEngine;

public class SelectItemInfoPopUpContainer : MonoBehaviour
{
    #region Instance Variable

    [HideInInspector]
    public delegate void SelectItemInfoPopUpContainerDelegate(SelectItemInfoPopUpContainer selectItemInfoPopUpContainer, int state);

    [HideInInspector]
    public delegate void SelectItemInfoPopUpContainerItemPurchaseButtonDelegate(SelectItemInfoPopUpContainer selectItemInfoPopUpContainer, ItemPurchaseButton itemPurchaseButton, int state);

    /// <summary>
    /// Handler for the pop-down completion codes; each add on its event replaces the previous
    /// handler.
    /// </summary>
    private SelectItemInfoPopUpContainerDelegate _selectItemInfoPopUpContainerDelegate;
    /// <summary>
    /// Handler for purchase-button clicks relayed through ItemPurchaseButtonEvent; each add
    /// replaces the previous handler.
    /// </summary>
    private SelectItemInfoPopUpContainerItemPurchaseButtonDelegate _selectItemInfoPopUpContainerItemPurchaseButtonDelegate;

    /// <summary>
    /// Found by InitSelectItemInfoPopUpContainer. While it is null, PopUpAnimation only activates
    /// the object and PopDownAnimation does nothing at all.
    /// </summary>
    private TweenScale _selectItemInfoPopUpContainerTweenScale = null;

    // Pop Up State
    // 0 : 바텀 사라지기, 1 : 팝 나타나기, 2 : 팝 사라지면서 바텀 윈도 팝 (장바구니에서 '더사기' 용)
    // 3 : 팝 사라지면서 결제창 팝 (장바구니에서 '결제' 용), 4 : 팝 사라지면서 로그인 팝 (장바구니에서 유저 정보 없을 때 로그인 용)
    private int _popUpState;

    // UI
    public UILabel _selectItemInfoPopUpTitleLabel;
    public UILabel _selectItemExplanationTextLabel;

    public UISprite _itemIconBgSprite;
    public UISprite _itemIconSprite;
    public UILabel _gameMoneyInfoLabel;
    public UILabel _gameCoinInfoLabel;

    // 아이템 구매 버튼 (1)
    public ItemPurchaseButton _itemPurchaseButton1;

    // 아이템 구매 버튼 (2)
    public ItemPurchaseButton _itemPurchaseButton2;

    // 아이템 구매 버튼 (3)
    public ItemPurchaseButton _itemPurchaseButton3;

    // 참조
    private ShopItemButton _selectShopItemButton = null;

    /// <summary>
    /// Encrypted item index; reads as 0 while null or empty.
    /// </summary>
    private String _itemIndexNumber = null;
    #endregion

    #region Get/Set
    public new event SelectItemInfoPopUpContainerDelegate SelectItemInfoPopUpContainerEvent
    {
        add
        {
            _selectItemInfoPopUpContainerDelegate = null;
            if (_selectItemInfoPopUpContainerDelegate == null)
            {
                _selectItemInfoPopUpContainerDelegate += value;
            }
        }

        remove
        {
            _selectItemInfoPopUpContainerDelegate -= value;
        }
    }

    public new event SelectItemInfoPopUpContainerItemPurchaseButtonDelegate SelectItemInfoPopUpContainerItemPurchaseButtonEvent
    {
        add
        {
            _selectItemInfoPopUpContainerItemPurchaseButtonDelegate = null;
            if (_selectItemInfoPopUpContainerItemPurchaseButtonDelegate == null)
            {
                _selectItemInfoPopUpContainerItemPurchaseButtonDelegate += value;
            }
        }

        remove
        {
            _selectItemInfoPopUpContainerItemPurchaseButtonDelegate -= value;
        }
    }

    public ShopItemButton SelectShopItemButton
    {
        get
        {
            return _selectShopItemButton;
        }
    }

    public int ItemIndexNumber
    {
        get
        {
            if ((null == _itemIndexNumber) || (_itemIndexNumber.Equals(string.Empty)))
            {
                return 0;
            }
            else
            {
                String decryptItemIndexNumber = LoadingWindows.Decrypt(_itemIndexNumber, Constant.DefalutAppName);
                int retItemIndexNumber = int.Parse(decryptItemIndexNumber);
                return retItemIndexNumber;
            }
        }

        set
        {
            String encryptItemIndexNumber = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
            _itemIndexNumber = encryptItemIndexNumber;
        }
    }
    #endregion

    #region Delegate

    /// <summary>
    /// Shared by all three purchase buttons; the button argument tells the subscriber which one was
    /// clicked.
    /// </summary>
    private void ItemPurchaseButtonEvent(ItemPurchaseButton itemPurchaseButton, int state)
    {
        if (null != _selectItemInfoPopUpContainerItemPurchaseButtonDelegate)
        {
            _selectItemInfoPopUpContainerItemPurchaseButtonDelegate(this, itemPurchaseButton, state);
        }
    }

    #endregion

    #region Interface for User

    /// <summary>
    /// Because a button's event add replaces its handler, this method ends as each button's only
    /// handler. The container ends hidden with state 0, so a tween completion arriving now reports
    /// nothing.
    /// </summary>
    public void InitSelectItemInfoPopUpContainer()
    {
        _selectItemInfoPopUpContainerTweenScale = GetComponent<TweenScale>();

        _itemPurchaseButton1.ItemPurchaseButtonEvent += new ItemPurchaseButton.ItemPurchaseButtonDelegate(ItemPurchaseButtonEvent);
        _itemPurchaseButton2.ItemPurchaseButtonEvent += new ItemPurchaseButton.ItemPurchaseButtonDelegate(ItemPurchaseButtonEvent);
        _itemPurchaseButton3.ItemPurchaseButtonEvent += new ItemPurchaseButton.ItemPurchaseButtonDelegate(ItemPurchaseButtonEvent);

        _itemPurchaseButton1.InitItemPurchaseButton();
        _itemPurchaseButton2.InitItemPurchaseButton();
        _itemPurchaseButton3.InitItemPurchaseButton();

        NGUITools.SetActive(this.gameObject, false);

        _popUpState = 0;
    }

    /// <summary>
    /// Resets _popUpState to 0, so a tween still finishing from an earlier close will not fire a
    /// completion code.
    /// </summary>
    public void SetSelectItemInfoPopUpContainer(ShopItemButton selectShopItemButton)
    {
        _popUpState = 0;

        _selectShopItemButton = selectShopItemButton;

        ItemIndexNumber = SelectShopItemButton.ItemIndexNumber;

        // Only these item indexes set the icon sprite. Any other index gets the green background
        // and keeps the icon sprite from the previous item.
        if (ItemIndexNumber == 8901)
        {
            _itemIconBgSprite.spriteName = "Btn_Item_Red";
            _itemIconSprite.spriteName = "Img_ItemIcon_Heal";
        }
        else if (ItemIndexNumber == 8001)
        {
            _itemIconBgSprite.spriteName = "Btn_Item_Green";
            _itemIconSprite.spriteName = "Img_ItemIcon_Revive";
        }
        else if (ItemIndexNumber == 8101)
        {
            _itemIconBgSprite.spriteName = "Btn_Item_Orange";
            _itemIconSprite.spriteName = "Img_ItemIcon_PowerUp";
        }
        else if (ItemIndexNumber == 8102)
        {
            _itemIconBgSprite.spriteName = "Btn_Item_Orange";
            _itemIconSprite.spriteName = "Img_ItemIcon_DefenseUp";
        }
        else if (ItemIndexNumber == 8103)
        {
            _itemIconBgSprite.spriteName = "Btn_Item_Orange";
            _itemIconSprite.spriteName = "Img_ItemIcon_StaminaUp";
        }
        else if (ItemIndexNumber == 5001)
        {
            _itemIconBgSprite.spriteName = "Btn_Item_Green";
            _itemIconSprite.spriteName = "Img_ItemIcon_Weapon";
        }
        else
        {
            _itemIconBgSprite.spriteName = "Btn_Item_Green";
        }

        // The title and description keep their earlier text if user data or balance data is
        // missing.
        if ((null != Managers.UserData) && (null != Managers.GameBalanceData))
        {
            String languageCode = Managers.UserData.LanguageCode;
            String itemName = Managers.GameBalanceData.GetGameItemName(ItemIndexNumber, languageCode);
            String itemExlanation = Managers.GameBalanceData.GetGameItemMessage(ItemIndexNumber, languageCode);

            _selectItemInfoPopUpTitleLabel.text = itemName;
            _selectItemExplanationTextLabel.text = itemExlanation;
        }
        
        // Each button pairs this item index with its own purchase index to pick its balance row.
        _itemPurchaseButton1.SetItemPurchaseButton(ItemIndexNumber);
        _itemPurchaseButton2.SetItemPurchaseButton(ItemIndexNumber);
        _itemPurchaseButton3.SetItemPurchaseButton(ItemIndexNumber);

        SetGameMoneyNCoinDisplayInfo();
    }

    /// <summary>
    /// Fills the same pop-up for a revive item with no shop button, so SelectShopItemButton reads
    /// null afterwards. Only index 80001 sets the icon; any other index keeps the previous sprites.
    /// </summary>
    public void SetReviveItemInfoPopUpContainer(int reviveIndexNumber)
    {
        _popUpState = 0;

        _selectShopItemButton = null;

        ItemIndexNumber = reviveIndexNumber;

        if (ItemIndexNumber == 80001)
        {
            _itemIconBgSprite.spriteName = "Btn_Item_Green";
            _itemIconSprite.spriteName = "Img_ItemIcon_Revive";
        }

        if ((null != Managers.UserData) && (null != Managers.GameBalanceData))
        {
            String languageCode = Managers.UserData.LanguageCode;
            String itemName = Managers.GameBalanceData.GetGameItemName(ItemIndexNumber, languageCode);
            String itemExlanation = Managers.GameBalanceData.GetGameItemMessage(ItemIndexNumber, languageCode);

            _selectItemInfoPopUpTitleLabel.text = itemName;
            _selectItemExplanationTextLabel.text = itemExlanation;
        }

        _itemPurchaseButton1.SetItemPurchaseButton(ItemIndexNumber);
        _itemPurchaseButton2.SetItemPurchaseButton(ItemIndexNumber);
        _itemPurchaseButton3.SetItemPurchaseButton(ItemIndexNumber);

        SetGameMoneyNCoinDisplayInfo();
    }

    /// <summary>
    /// Shows the user's counts for item indexes 1 and 2 in the money and coin labels. "#,#" is used
    /// only above zero because it renders 0 as an empty string; for example, 12345 shows "12,345".
    /// </summary>
    public void SetGameMoneyNCoinDisplayInfo()
    {
        if ((null != Managers.UserData))
        {
            int gameMoney = Managers.UserData.GetGameItemCount(1);
            if (gameMoney > 0)
            {
                _gameMoneyInfoLabel.text = gameMoney.ToString("#,#"); // 3자리수
            }
            else
            {
                _gameMoneyInfoLabel.text = gameMoney.ToString();
            }

            int gameCoin = Managers.UserData.GetGameItemCount(2);
            if (gameCoin > 0)
            {
                _gameCoinInfoLabel.text = gameCoin.ToString("#,#"); // 3자리수
            }
            else
            {
                _gameCoinInfoLabel.text = gameCoin.ToString();
            }
        }
    }

    /// <summary>
    /// Activates the object before playing the tween forward over 0.2 s. State 1 makes the
    /// completion step do nothing.
    /// </summary>
    public void PopUpAnimation()
    {
        NGUITools.SetActive(this.gameObject, true);

        // Tween Scale의 Play Forward가 참인 경우, Resume 안됨
        if (null != _selectItemInfoPopUpContainerTweenScale)
        {
            _popUpState = 1;

            _selectItemInfoPopUpContainerTweenScale.duration = 0.2f;
            _selectItemInfoPopUpContainerTweenScale.Play(true);

            if ((null != Managers.Audio))
            {
                Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_PopUp1, false);
            }
        }
    }

    /// <summary>
    /// Maps popDownType 1, 2 and 3 to states 2, 3 and 4. Any other type leaves _popUpState as it
    /// was, so the completion step acts on the earlier state. Every type still plays the tween
    /// backward over 0.2 s.
    /// </summary>
    public void PopDownAnimation(int popDownType)
    {
        if (null != _selectItemInfoPopUpContainerTweenScale)
        {
            if (popDownType == 1)
            {
                _popUpState = 2;
            }
            else if (popDownType == 2)
            {
                _popUpState = 3;
            }
            else if (popDownType == 3)
            {
                _popUpState = 4;
            }

            _selectItemInfoPopUpContainerTweenScale.duration = 0.2f;
            _selectItemInfoPopUpContainerTweenScale.Play(false);

            if ((null != Managers.Audio))
            {
                Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_PopDown1, false);
            }
        }
    }

    /// <summary>
    /// Dispatches on _popUpState when the scale tween ends. States 2, 3 and 4 hide the pop-up and
    /// then report 201, 202 and 203, while states 0 and 1 do nothing. The object is already
    /// inactive when the handler runs.
    /// </summary>
    public void SelectItemInfoPopUpContainerTweenScaleDone()
    {
        if (_popUpState == 1)
        {
            // Do Nothing
            // 팝 나타나기가 끝났으면 아무 처리 하지 않음
        }
        else if (_popUpState == 2)
        {
            NGUITools.SetActive(this.gameObject, false);

            // 화면의 Shop Item Button Container에 대체해서, Item Purchase Button Container Appear 이벤트 등록하여 이용
            if (null != _selectItemInfoPopUpContainerDelegate)
            {
                _selectItemInfoPopUpContainerDelegate(this, 201);
            }
        }
        else if (_popUpState == 3)
        {
            NGUITools.SetActive(this.gameObject, false);

            if (null != _selectItemInfoPopUpContainerDelegate)
            {
                _selectItemInfoPopUpContainerDelegate(this, 202);
            }
        }
        else if (_popUpState == 4)
        {
            NGUITools.SetActive(this.gameObject, false);

            if (null != _selectItemInfoPopUpContainerDelegate)
            {
                _selectItemInfoPopUpContainerDelegate(this, 203);
            }
        }
    }

    /// <summary>
    /// Plays the tween with zero duration to jump straight to full size. State 0 keeps the
    /// completion step from reporting anything.
    /// </summary>
    public void PopUpNoAnimation()
    {
        NGUITools.SetActive(this.gameObject, true);

        if (null != _selectItemInfoPopUpContainerTweenScale)
        {
            _popUpState = 0;

            _selectItemInfoPopUpContainerTweenScale.duration = 0.0f;
            _selectItemInfoPopUpContainerTweenScale.Play(true);
        }
    }

    /// <summary>
    /// Unlike PopDownAnimation, this hides the object itself and reports no code, and it hides the
    /// object even when no TweenScale was found.
    /// </summary>
    public void PopDownNoAnimation()
    {
        if (null != _selectItemInfoPopUpContainerTweenScale)
        {
            _popUpState = 0;

            _selectItemInfoPopUpContainerTweenScale.duration = 0.0f;
            _selectItemInfoPopUpContainerTweenScale.Play(false);
        }

        NGUITools.SetActive(this.gameObject, false);
    }
    #endregion

    #region UI Event

    // Close Button의 Event Trigger - OnClick()
    public void OnClickSelectItemInfoPopUpCloseButton()
    {
        // Type 1 leads to state 2, so the subscriber receives 201 once the scale-out ends.
        PopDownAnimation(1);
    }
    #endregion
}
