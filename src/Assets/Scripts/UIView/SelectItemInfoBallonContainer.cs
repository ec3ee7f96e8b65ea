/*
 * Drives a small info balloon for a shop item. SetSelectItemInfoBallonContainer stores the chosen
 * ShopItemButton, copies its item index (kept encrypted) and fills the name, description and
 * detail-button labels in the user's language from Managers.GameBalanceData. Appear and Disappear
 * only toggle the GameObject, and appearing also plays a pop-up sound. The detail button reports
 * state 1001, and the close button plays a pop-down sound and reports 301 to the one subscribed
 * handler; neither click hides the balloon by itself.
 */
using System;
using UnityEngine;

public class SelectItemInfoBallonContainer : MonoBehaviour
{
    #region Instance Variable

    [HideInInspector]
    public delegate void SelectItemInfoBallonContainerDelegate(SelectItemInfoBallonContainer selectItemInfoBallonContainer, int state);

    /// <summary>
    /// Single handler slot; each add on SelectItemInfoBallonContainerEvent replaces whatever
    /// handler is already stored.
    /// </summary>
    private SelectItemInfoBallonContainerDelegate _selectItemInfoBallonContainerDelegate;

    public UILabel _selectItemNameTextLabel;
    public UILabel _selectItemExplanationTextLabel;
    public UILabel _selectItemInfoDetailButtonLabel;

    // 참조
    private ShopItemButton _selectShopItemButton = null;

    private String _itemIndexNumber = null;
    #endregion

    #region Get/Set
    public new event SelectItemInfoBallonContainerDelegate SelectItemInfoBallonContainerEvent
    {
        add
        {
            _selectItemInfoBallonContainerDelegate = null;
            if (_selectItemInfoBallonContainerDelegate == null)
            {
                _selectItemInfoBallonContainerDelegate += value;
            }
        }

        remove
        {
            _selectItemInfoBallonContainerDelegate -= value;
        }
    }

    /// <summary>
    /// The button passed to the last SetSelectItemInfoBallonContainer call, or null before any
    /// call.
    /// </summary>
    public ShopItemButton SelectShopItemButton
    {
        get
        {
            return _selectShopItemButton;
        }
    }

    /// <summary>
    /// Stored as encrypted text; reads as 0 when unset, otherwise it is decrypted and parsed with
    /// int.Parse.
    /// </summary>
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

    #region Interface for User

    /// <summary>
    /// Leaves the balloon hidden until AppearSelectItemInfoBallonContainer is called.
    /// </summary>
    public void InitSelectItemInfoBallonContainer()
    {
        NGUITools.SetActive(this.gameObject, false);
    }

    /// <summary>
    /// A null argument is stored first, and then reading ItemIndexNumber through
    /// SelectShopItemButton throws NullReferenceException. The labels are rewritten only when both
    /// user data and balance data exist.
    /// </summary>
    public void SetSelectItemInfoBallonContainer(ShopItemButton selectShopItemButton)
    {
        _selectShopItemButton = selectShopItemButton;

        ItemIndexNumber = SelectShopItemButton.ItemIndexNumber;

        if ((null != Managers.UserData) && (null != Managers.GameBalanceData))
        {
            String languageCode = Managers.UserData.LanguageCode;
            String itemName = Managers.GameBalanceData.GetGameItemName(ItemIndexNumber, languageCode);
            String itemExlanation = Managers.GameBalanceData.GetGameItemMessage(ItemIndexNumber, languageCode);

            _selectItemNameTextLabel.text = itemName;
            _selectItemExplanationTextLabel.text = itemExlanation;
            _selectItemInfoDetailButtonLabel.text = Constant.ButtonTitleMorePurchaseString(languageCode);
        }
    }

    /// <summary>
    /// The sound is skipped when there is no audio manager, but the balloon is still shown.
    /// </summary>
    public void AppearSelectItemInfoBallonContainer()
    {
        NGUITools.SetActive(this.gameObject, true);

        if ((null != Managers.Audio))
        {
            Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_PopUp1, false);
        }
    }
    public void DisappearSelectItemInfoBallonContainer()
    {
        NGUITools.SetActive(this.gameObject, false);
    }
    #endregion

    #region UI Event
    // ButtonMorePurchase Event 
    public void OnClickSelectItemInfoBallonDetailButton()
    {
        if (null != _selectItemInfoBallonContainerDelegate)
        {
            _selectItemInfoBallonContainerDelegate(this, 1001);
        }
    }

    // ButtonSelectItemInfoBallonClose Event 
    public void OnClickSelectItemInfoBallonCloseButton()
    {
        // The sound plays even when no handler is subscribed to receive the close code.
        if ((null != Managers.Audio))
        {
            Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_PopDown1, false);
        }

        if (null != _selectItemInfoBallonContainerDelegate)
        {
            _selectItemInfoBallonContainerDelegate(this, 301);
        }
    }
    #endregion
}
