/*
 * Hosts the item pop-up and the item info balloon and relays their events upward. Each child event
 * is wrapped again with this panel as the first argument and passed to one subscriber per event
 * kind. InitSelectItemInfoPopUpPanel subscribes to both children, initializes them and hides the
 * panel, so it has to run before any other call. The show methods switch the panel on before
 * filling and showing a child, and the Done methods switch it off again once a child has finished
 * hiding.
 */
using System;
using UnityEngine;

public class SelectItemInfoPopUpPanel : MonoBehaviour
{
    #region Instance Variable
    [HideInInspector]
    public delegate void SelectItemInfoPopUpPanelPopUpContainerDelegate(SelectItemInfoPopUpPanel selectItemInfoPopUpPanel, SelectItemInfoPopUpContainer selectItemInfoPopUpContainer, int state);

    [HideInInspector]
    public delegate void SelectItemInfoPopUpPanelPopUpContainerItemPurchaseButtonDelegate(SelectItemInfoPopUpPanel selectItemInfoPopUpPanel, SelectItemInfoPopUpContainer selectItemInfoPopUpContainer, ItemPurchaseButton itemPurchaseButton, int state);

    [HideInInspector]
    public delegate void SelectItemInfoPopUpPanelBallonContainerDelegate(SelectItemInfoPopUpPanel selectItemInfoPopUpPanel, SelectItemInfoBallonContainer selectItemInfoBallonContainer, int state);

    /// <summary>
    /// One handler slot per relayed event kind; each event's add replaces whatever is stored in its
    /// slot.
    /// </summary>
    private SelectItemInfoPopUpPanelPopUpContainerDelegate _selectItemInfoPopUpPanelPopUpContainerDelegate;
    private SelectItemInfoPopUpPanelPopUpContainerItemPurchaseButtonDelegate _selectItemInfoPopUpPanelPopUpContainerItemPurchaseButtonDelegate;
    private SelectItemInfoPopUpPanelBallonContainerDelegate _selectItemInfoPopUpPanelBallonContainerDelegate;

    // UI
    public SelectItemInfoPopUpContainer _selectItemInfoPopUpContainer;
    public SelectItemInfoBallonContainer _selectItemInfoBallonContainer;
    #endregion

    #region Get/Set
    /// <summary>
    /// As in the child views, adding a handler discards any earlier one, and remove subtracts
    /// normally.
    /// </summary>
    public new event SelectItemInfoPopUpPanelPopUpContainerDelegate SelectItemInfoPopUpPanelPopUpContainerEvent
    {
        add
        {
            _selectItemInfoPopUpPanelPopUpContainerDelegate = null;
            if (_selectItemInfoPopUpPanelPopUpContainerDelegate == null)
            {
                _selectItemInfoPopUpPanelPopUpContainerDelegate += value;
            }
        }

        remove
        {
            _selectItemInfoPopUpPanelPopUpContainerDelegate -= value;
        }
    }

    public new event SelectItemInfoPopUpPanelPopUpContainerItemPurchaseButtonDelegate SelectItemInfoPopUpPanelPopUpContainerItemPurchaseButtonEvent
    {
        add
        {
            _selectItemInfoPopUpPanelPopUpContainerItemPurchaseButtonDelegate = null;
            if (_selectItemInfoPopUpPanelPopUpContainerItemPurchaseButtonDelegate == null)
            {
                _selectItemInfoPopUpPanelPopUpContainerItemPurchaseButtonDelegate += value;
            }
        }

        remove
        {
            _selectItemInfoPopUpPanelPopUpContainerItemPurchaseButtonDelegate -= value;
        }
    }

    public new event SelectItemInfoPopUpPanelBallonContainerDelegate SelectItemInfoPopUpPanelBallonContainerEvent
    {
        add
        {
            _selectItemInfoPopUpPanelBallonContainerDelegate = null;
            if (_selectItemInfoPopUpPanelBallonContainerDelegate == null)
            {
                _selectItemInfoPopUpPanelBallonContainerDelegate += value;
            }
        }

        remove
        {
            _selectItemInfoPopUpPanelBallonContainerDelegate -= value;
        }
    }

    #endregion

    #region Delegate

    /// <summary>
    /// Passes the container's completion codes (201, 202, 203) up with this panel attached.
    /// </summary>
    private void SelectItemInfoPopUpContainerEvent(SelectItemInfoPopUpContainer selectItemInfoPopUpContainer, int state)
    {
        if (null != _selectItemInfoPopUpPanelPopUpContainerDelegate)
        {
            _selectItemInfoPopUpPanelPopUpContainerDelegate(this, selectItemInfoPopUpContainer, state);
        }
    }

    /// <summary>
    /// Passes purchase-button clicks up with both the panel and the container attached, keeping the
    /// button's state code.
    /// </summary>
    private void SelectItemInfoPopUpContainerItemPurchaseButtonEvent(SelectItemInfoPopUpContainer selectItemInfoPopUpContainer, ItemPurchaseButton itemPurchaseButton, int state)
    {
        if (null != _selectItemInfoPopUpPanelPopUpContainerItemPurchaseButtonDelegate)
        {
            _selectItemInfoPopUpPanelPopUpContainerItemPurchaseButtonDelegate(this, selectItemInfoPopUpContainer, itemPurchaseButton, state);
        }
    }

    /// <summary>
    /// Passes balloon codes, 1001 from the detail button and 301 from close, up with this panel
    /// attached.
    /// </summary>
    private void SelectItemInfoBallonContainerEvent(SelectItemInfoBallonContainer selectItemInfoBallonContainer, int state)
    {
        if (null != _selectItemInfoPopUpPanelBallonContainerDelegate)
        {
            _selectItemInfoPopUpPanelBallonContainerDelegate(this, selectItemInfoBallonContainer, state);
        }
    }
    #endregion

    #region Interface for User

    /// <summary>
    /// Subscribes to each child and then initializes it; the container's Init also wires its three
    /// purchase buttons. The panel deactivates itself last.
    /// </summary>
    public void InitSelectItemInfoPopUpPanel()
    {
        _selectItemInfoPopUpContainer.SelectItemInfoPopUpContainerEvent += new SelectItemInfoPopUpContainer.SelectItemInfoPopUpContainerDelegate(SelectItemInfoPopUpContainerEvent);
        _selectItemInfoPopUpContainer.SelectItemInfoPopUpContainerItemPurchaseButtonEvent += new SelectItemInfoPopUpContainer.SelectItemInfoPopUpContainerItemPurchaseButtonDelegate(SelectItemInfoPopUpContainerItemPurchaseButtonEvent);

        _selectItemInfoPopUpContainer.InitSelectItemInfoPopUpContainer();

        _selectItemInfoBallonContainer.SelectItemInfoBallonContainerEvent += new SelectItemInfoBallonContainer.SelectItemInfoBallonContainerDelegate(SelectItemInfoBallonContainerEvent);

        _selectItemInfoBallonContainer.InitSelectItemInfoBallonContainer();

        NGUITools.SetActiveSelf(this.gameObject, false);
    }

    /// <summary>
    /// Activates the panel if needed, fills the container for the chosen button and then starts the
    /// scale-in, so the new item's data is in place when the tween plays.
    /// </summary>
    public void PopUpSelectItemInfoPopUpContainer(ShopItemButton selectShopItemButton)
    {

        if (false == this.gameObject.activeSelf)
        {
            NGUITools.SetActiveSelf(this.gameObject, true);
        }

        _selectItemInfoPopUpContainer.SetSelectItemInfoPopUpContainer(selectShopItemButton);
        _selectItemInfoPopUpContainer.PopUpAnimation();
    }

    /// <summary>
    /// Only starts the scale-out; the panel stays active until
    /// PopDownDoneSelectItemInfoPopUpContainer is called.
    /// </summary>
    public void PopDownSelectItemInfoPopUpContainer(int popDownType)
    {
        _selectItemInfoPopUpContainer.PopDownAnimation(popDownType);
    }

    /// <summary>
    /// Deactivates the panel without checking the balloon, unlike
    /// DisappearDoneSelectItemInfoBallonContainer.
    /// </summary>
    public void PopDownDoneSelectItemInfoPopUpContainer()
    {
        if (true == this.gameObject.activeSelf)
        {
            NGUITools.SetActiveSelf(this.gameObject, false);
        }
    }

    /// <summary>
    /// Uses the same order as the pop-up: activate the panel, fill the labels, then show the
    /// balloon with its sound.
    /// </summary>
    public void AppearSelectItemInfoBallonContainer(ShopItemButton selectShopItemButton)
    {
        if (false == this.gameObject.activeSelf)
        {
            NGUITools.SetActiveSelf(this.gameObject, true);
        }

        _selectItemInfoBallonContainer.SetSelectItemInfoBallonContainer(selectShopItemButton);
        _selectItemInfoBallonContainer.AppearSelectItemInfoBallonContainer();
    }

    /// <summary>
    /// Hides only the balloon; the panel stays active until
    /// DisappearDoneSelectItemInfoBallonContainer is called.
    /// </summary>
    public void DisappearSelectItemInfoBallonContainer()
    {
        _selectItemInfoBallonContainer.DisappearSelectItemInfoBallonContainer();
    }

    public void DisappearDoneSelectItemInfoBallonContainer()
    {
        // Deactivates the panel only once the balloon itself is inactive, so calling this while
        // the balloon is showing leaves the panel active.
        if ((true == this.gameObject.activeSelf) && (false == _selectItemInfoBallonContainer.gameObject.activeSelf))
        {
            NGUITools.SetActiveSelf(this.gameObject, false);
        }
    }
    #endregion
}
