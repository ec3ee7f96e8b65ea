/*
 * Shows one purchase option for an item. SetItemPurchaseButton looks up the balance row for the
 * pair (item index, purchase index) in Managers.GameBalanceData and writes its count, price,
 * currency sprite and optional bonus into the NGUI widgets wired in the Inspector.
 * InitItemPurchaseButton must run first, because it copies the Inspector's _itemPurchaseType into
 * the purchase index that the lookup uses. Both indexes are held only as strings from
 * LoadingWindows.Encrypt and are decrypted on every read. A click passes this button and the code
 * 1001 to the single subscribed handler.
 */
using System;
using UnityEngine;

public class ItemPurchaseButton : MonoBehaviour
{
    #region Instance Variable

    /// <summary>
    /// Single handler slot behind ItemPurchaseButtonEvent; OnClickItemPurchaseButton calls it.
    /// </summary>
    private ItemPurchaseButtonDelegate _itemPurchaseButtonDelegate;

    /// <summary>
    /// Encrypted text of the item index; null until ItemIndexNumber is first set, and read back as
    /// 0 while null or empty.
    /// </summary>
    private String _itemIndexNumber = null;

    /// <summary>
    /// Purchase option number set in the Inspector, copied into ItemPurchaseIndexNumber by
    /// InitItemPurchaseButton.
    /// </summary>
    public int _itemPurchaseType;
    public UILabel _itemPurchaseCountLabel;
    public UILabel _itemPurchaseValueLabel;
    public UISprite _itemPurchaseValueSprite;
    public UIWidget _itemPurchaseBonusBalloonContainer;
    public UILabel _itemPurchaseBonusBalloonLabel;
    private String _itemPurchaseIndexNumber = null;
    #endregion

    #region Get/Set
    /// <summary>
    /// Each add clears the slot before storing the new handler, so only the most recently added
    /// handler is ever called; remove works as for an ordinary delegate.
    /// </summary>
    public new event ItemPurchaseButtonDelegate ItemPurchaseButtonEvent
    {
        add
        {
            _itemPurchaseButtonDelegate = null;
            if (_itemPurchaseButtonDelegate == null)
            {
                _itemPurchaseButtonDelegate += value;
            }
        }

        remove
        {
            _itemPurchaseButtonDelegate -= value;
        }
    }

    /// <summary>
    /// The getter decrypts the stored text and parses it, and int.Parse throws if the decrypted
    /// text is not an integer. The setter encrypts the decimal string of the value.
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

    public int ItemPurchaseIndexNumber
    {
        get
        {
            if ((null == _itemPurchaseIndexNumber) || (_itemPurchaseIndexNumber.Equals(string.Empty)))
            {
                return 0;
            }
            else
            {
                String decryptItemPurchaseIndexNumber = LoadingWindows.Decrypt(_itemPurchaseIndexNumber, Constant.DefalutAppName);
                int retItemPurchaseIndexNumber = int.Parse(decryptItemPurchaseIndexNumber);
                return retItemPurchaseIndexNumber;
            }
        }

        set
        {
            String encryptItemPurchaseIndexNumber = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
            _itemPurchaseIndexNumber = encryptItemPurchaseIndexNumber;
        }
    }
    #endregion

    #region Interface for User

    /// <summary>
    /// Must run before SetItemPurchaseButton so the balance lookup gets the Inspector's purchase
    /// type instead of 0. It also hides the bonus balloon until a lookup finds a bonus.
    /// </summary>
    public void InitItemPurchaseButton()
    {
        ItemPurchaseIndexNumber = _itemPurchaseType;

        NGUITools.SetActive(_itemPurchaseBonusBalloonContainer.gameObject, false);
    }

    public void SetItemPurchaseButton(int itemIndexNumber)
    {
        ItemIndexNumber = itemIndexNumber;

        // Without balance data no label is touched and the old text stays, though the item index
        // has already been stored.
        if ((null != Managers.GameBalanceData))
        {
            GameBalanceDataManager.GameItemPurchaseBalance getGameItemPurchaseBalance = Managers.GameBalanceData.GetGameItemPurchaseBalance(ItemIndexNumber, ItemPurchaseIndexNumber);

            String purchaseCountText = "+";
            // The "#,#" format turns 0 into an empty string, so non-positive counts use plain
            // ToString. For example, 1500 gives "+1,500" under a comma group separator, and 0
            // gives "+0".
            if (getGameItemPurchaseBalance.ItemCount > 0)
            {
                purchaseCountText += getGameItemPurchaseBalance.ItemCount.ToString("#,#");
            }
            else
            {
                purchaseCountText += getGameItemPurchaseBalance.ItemCount.ToString();
            }

            // Count type 2 marks the amount as a percentage, e.g. "+20%"; type 1 and any other
            // value add no suffix.
            if ((getGameItemPurchaseBalance.ItemCountType == 1))
            {
            }
            else if ((getGameItemPurchaseBalance.ItemCountType == 2))
            {
                purchaseCountText += "%";
            }

            _itemPurchaseCountLabel.text = purchaseCountText;

            // Value types other than 1 and 2 leave the sprite name as it was.
            if ((getGameItemPurchaseBalance.ValueType == 1))
            {
                _itemPurchaseValueSprite.spriteName = "Img_GameMoney1";
            }
            else if ((getGameItemPurchaseBalance.ValueType == 2))
            {
                _itemPurchaseValueSprite.spriteName = "Img_GameCoin1";
            }

            // ItemValue is cast to int before both the test and the formatting, so any fraction is
            // dropped.
            if ((int)getGameItemPurchaseBalance.ItemValue > 0)
            {
                _itemPurchaseValueLabel.text = ((int)getGameItemPurchaseBalance.ItemValue).ToString("#,#");
            }
            else
            {
                _itemPurchaseValueLabel.text = ((int)getGameItemPurchaseBalance.ItemValue).ToString();
            }

            // Puts the currency sprite 20 units left of the label's left edge, treating the
            // label's x as its centre. A label at x 100 with width 60 gives sprite x 100 - 30 - 20
            // = 50, while y and z are kept.
            Bounds purchaseValueLabelBounds = _itemPurchaseValueLabel.CalculateBounds();
            _itemPurchaseValueSprite.transform.localPosition = new Vector3(_itemPurchaseValueLabel.transform.localPosition.x -
                                                                          purchaseValueLabelBounds.size.x * 0.5f - 20.0f,
                                                                          _itemPurchaseValueSprite.transform.localPosition.y,
                                                                          _itemPurchaseValueSprite.transform.localPosition.z); // 수량에 따라 가격의 x위치 가변 (정렬의 기준)

            // The balloon is shown only for a positive bonus, and the bonus is formatted like the
            // count, with type 2 adding "%".
            if ((getGameItemPurchaseBalance.BonusCount > 0))
            {
                NGUITools.SetActive(_itemPurchaseBonusBalloonContainer.gameObject, true);

                String purchaseBonusText = "+";
                if (getGameItemPurchaseBalance.BonusCount > 0)
                {
                    purchaseBonusText += getGameItemPurchaseBalance.BonusCount.ToString("#,#");
                }
                else
                {
                    purchaseBonusText += getGameItemPurchaseBalance.BonusCount.ToString();
                }

                if ((getGameItemPurchaseBalance.BonusCountType == 1))
                {
                }
                else if ((getGameItemPurchaseBalance.BonusCountType == 2))
                {
                    purchaseBonusText += "%";
                }

                _itemPurchaseBonusBalloonLabel.text = purchaseBonusText;
            }
            else
            {
                NGUITools.SetActive(_itemPurchaseBonusBalloonContainer.gameObject, false);
            }
        }
    }
    #endregion

    #region UI Event
    // Item Purchase Button의 Send Message로 호출
    public void OnClickItemPurchaseButton()
    {
        // With no handler subscribed, the click is ignored.
        if (null != _itemPurchaseButtonDelegate)
        {
            _itemPurchaseButtonDelegate(this, 1001);
        }
    }
    #endregion

    #region Delegate
    public delegate void ItemPurchaseButtonDelegate(ItemPurchaseButton itemPurchaseButton, int state);
    #endregion
}
