/*
 * Runs a shop panel with two child containers: one buys currency packs through the OnePF in-app
 * billing calls on Managers.Payment, and the other spends owned currency on game items. Each
 * container reports button presses to this panel. The panel reads balance data, performs the
 * purchase, credits the player through Managers.UserData, saves with a Managers.DataStream
 * coroutine and then reports a numeric state to its one listener. A loading indicator covers
 * pending steps and is hidden as results arrive, and failures are shown through the alert panel.
 * InitPaymentUIPanel must run once before AppearPaymentUIPanel, since it wires the child events
 * and leaves the panel inactive.
 */
using UnityEngine;

public class PaymentUIPanel : MonoBehaviour
{
    [HideInInspector]
    public delegate void PaymentUIPanelDelegate(PaymentUIPanel paymentUIPanel, int state);
    /// <summary>
    /// Holds the one listener for this panel's state reports; the event's add accessor replaces it
    /// instead of combining.
    /// </summary>
    private PaymentUIPanelDelegate _paymentUIPanelDelegate;

    public PaymentGameMoneyContainer                              _paymentGameMoneyContainer;
    public PaymentGameCoinContainer                               _paymentGameCoinContainer;
    public UILabel                                                _gameMoneyDisplayInfoLabel;
    public UILabel                                                _gameCoinDisplayInfoLabel;

    public IndicatorIconContainer                                 _indicatorIconContainer;

    public AlertUIPanel                                           _alertUIPanel;

    private Object                                                _callObject;

///////////////////////////////////////////////////////////////////////////////
//
//   PaymentUIPanel Delegate Event
//
///////////////////////////////////////////////////////////////////////////////

	public event PaymentUIPanelDelegate PaymentUIPanelEvent
    {
        add
        {
            // Clearing first means each add drops any earlier handler, so only the most recently
            // added subscriber is notified, and the null check that follows is always true.
            _paymentUIPanelDelegate = null;
            if(_paymentUIPanelDelegate == null)
            {
                _paymentUIPanelDelegate += value;
            }
        }
        remove
        {
            _paymentUIPanelDelegate -= value;
        }
    }

    /// <summary>
    /// Read-only view of the caller stored by AppearPaymentUIPanel; nothing here clears it, so it
    /// keeps the last caller after the panel hides.
    /// </summary>
    public Object CallObject
    {
        get	{ return _callObject; }
    }

///////////////////////////////////////////////////////////////////////////////
//
//   PaymentUIPanel Event Method
//
///////////////////////////////////////////////////////////////////////////////

    void PaymentGameMoneyContainerEvent(PaymentGameMoneyContainer paymentGameMoneyContainer, int state)
    {
        // Forwards the money container's state unchanged, so listeners get container states and
        // this panel's own purchase states (1001, 1002) through the same delegate.
        if(_paymentUIPanelDelegate != null)
        {
            _paymentUIPanelDelegate(this, state);
        }
    }

    /// <summary>
    /// Buys a currency pack through store billing as a chain of callbacks: purchase, then (per
    /// store) inventory query, consume and receipt validation, then credit and save. Each stage
    /// attaches its success and error handlers on Managers.Payment before starting the call that
    /// reports to them. The locals productSKU, itemType and gameItemPurchaseBalance are captured by
    /// the lambdas and read when the callbacks fire, not when they are attached.
    /// </summary>
    void PaymentGameMoneyContainerPaymentGameMoneyItemButtonEvent(PaymentGameMoneyContainer paymentGameMoneyContainer, PaymentGameMoneyItemButton paymentGameMoneyItemButton, int state)
    {
        // Only state 1001 from the container starts a purchase; any other state does nothing here.
        if(state == 1001)
        {
            if(Managers.Audio != null)
            {
                Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_ButtonClick1, false);
            }

            // The indicator stays up until a save result, an alert or an error handler hides it.
            _indicatorIconContainer.AppearIndicatorIconContainer();

            if(Managers.GameBalanceData != null)
            {
        	    // The balance row is looked up by the button's item index and payment index
        	    // together.
        	    GameBalanceDataManager.GameItemPurchaseBalance gameItemPurchaseBalance = Managers.GameBalanceData.GetGameItemPurchaseBalance(paymentGameMoneyItemButton.ItemIndexNumber, paymentGameMoneyItemButton.PaymentItemIndexNumber);
                
                int purchaseResult = 0;

                int itemType = 0;
        	    // ItemType 100001, 100002 and 200001 all map to itemType 1, the id later passed to
        	    // CheckPurchaseGameItem and SetPurchaseGameItem; any other ItemType leaves 0 and
        	    // falls through to the system-error alert at the end of this method.
        	    if(gameItemPurchaseBalance.ItemType == 100001)
        	    {
                    itemType = 1;
                }
                else if(gameItemPurchaseBalance.ItemType == 100002)
                {
                    itemType = 1;
        	    }
                else if(gameItemPurchaseBalance.ItemType == 200001)
                {
                    itemType = 1;
        	    }

                if(itemType != 0)
                {
                    // Only a result of 1 continues to the store purchase.
                    purchaseResult =  Managers.UserData.CheckPurchaseGameItem(itemType, gameItemPurchaseBalance.ItemCount);

                    if(purchaseResult == 1)
                    {
                        string productSKU = string.Empty;

                        // Payment index 1 to 5 each selects one store SKU string; any other index
                        // leaves productSKU as string.Empty.
                        if(paymentGameMoneyItemButton.PaymentItemIndexNumber == 1)
                        {
                            productSKU = "sku_ruby_10";
                        }
                        else if(paymentGameMoneyItemButton.PaymentItemIndexNumber == 2)
                        {
                            productSKU = "sku_ruby_55";
                        }
                        else if(paymentGameMoneyItemButton.PaymentItemIndexNumber == 3)
                        {
                            productSKU = "sku_ruby_120";
                        }
                        else if(paymentGameMoneyItemButton.PaymentItemIndexNumber == 4)
                        {
                            productSKU = "sku_ruby_390";       
                        }
                        else if(paymentGameMoneyItemButton.PaymentItemIndexNumber == 5)
                        {
                            productSKU = "sku_ruby_750";       
                        }

                        if(Managers.Payment != null)
                        {
                            // Runs when the store reports a finished purchase. The result is acted
                            // on only if its Sku equals the SKU requested above; a mismatch hides
                            // the indicator and shows Purchase_Error.
                            Managers.Payment.PaymentManagerOkEvent += (OnePF.Purchase returnPurchase) =>
                            {
                                if(productSKU.Equals(returnPurchase.Sku))
                        	    {
                                    // Google Play purchases are fetched from the inventory and
                                    // consumed before the receipt is validated. Other stores take
                                    // the else branch, which validates first and consumes
                                    // afterwards.
                                    if(returnPurchase.AppstoreName.Equals(OnePF.OpenIAB_Android.STORE_GOOGLE))
                        	        {
                                        Managers.Payment.PaymentManagerQueryInventoryOkEvent += (OnePF.Inventory inventoryPurchases) =>
                                        {
                                            // A purchase that is missing from the inventory ends
                                            // the flow with a system-error alert.
                                            if(inventoryPurchases.HasPurchase(returnPurchase.Sku))
                        	                {
                                                OnePF.Purchase receiptItemPurchase = inventoryPurchases.GetPurchase(returnPurchase.Sku);
                        
                        		                // After consumption, validation runs on the consumed
                        		                // purchase object, not on the one returned by the
                        		                // purchase call.
                        		                Managers.Payment.PaymentManagerConsumeOkEvent += (OnePF.Purchase consumePurchase) => 
                                                {
                                                    // The credit-and-save step is hooked to
                                                    // PaymentManagerOkEvent before ValidateReceipt is
                                                    // called below.
                                                    Managers.Payment.PaymentManagerOkEvent += (OnePF.Purchase receiptPurchase) =>
                                                    {
                                                        if(Managers.Audio != null)
                                                        {
                                                            Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_BuyItem1, false);
                                                        }

                                                        // Credits ItemCount of item type 1 in memory; the
                                                        // save below persists it.
                                                        Managers.UserData.SetPurchaseGameItem(itemType, gameItemPurchaseBalance.ItemCount);

                                                        if(Managers.UserData != null)
                                                        {
                                                            // Only reports tagged "SaveUserData" are handled.
                                                            // State 301 sends 1001 to the listener and any other
                                                            // state sends 1002; both refresh the labels and hide
                                                            // the indicator.
                                                            Managers.DataStream.DataStreamManagerEvent += (string sendMode, int dataStreamState) =>
                                                            {
                                                                if(sendMode.Equals("SaveUserData") == true)
                                                                {
                                                                    if(dataStreamState == 301)
                                                                    {
                                                                        if(_paymentUIPanelDelegate != null)
                                                                        {
                                                                            _paymentUIPanelDelegate(this, 1001);      
                                                                        }

                                                                        SetGameMoneyNCoinDisplayInfo();

                                                                        _indicatorIconContainer.DisappearIndicatorIconContainer();
                                                                    }
                                                                    else
                                                                    {
                                                                        if(_paymentUIPanelDelegate != null)
                                                                        {
                                                                            _paymentUIPanelDelegate(this, 1002);      
                                                                        }

                                                                        SetGameMoneyNCoinDisplayInfo();

                                                                        _indicatorIconContainer.DisappearIndicatorIconContainer();
                                                                    }
                                                                }
                                                            };

                                                            // The sync time is set before the snapshot is taken,
                                                            // so the saved struct carries it.
                                                            Managers.UserData.GameCorrectDoneSyncTime = Managers.UserData.GetSyncServerTime();

                                                            UserDataManager.UserDataStruct userDataStruct = Managers.UserData.GetUserDataStruct();

                                                            // The save runs as a coroutine owned by this
                                                            // MonoBehaviour, and its result arrives later
                                                            // through DataStreamManagerEvent. Unity stops
                                                            // coroutines when their GameObject is deactivated,
                                                            // so hiding this panel mid-save stops the save.
                                                            StartCoroutine(Managers.DataStream.SaveUserData(userDataStruct));
                                                        }
                                    	            };
                                                    // At the validation stage only errorState 3 is
                                                    // handled; it hides the indicator and shows
                                                    // Purchase_Error.
                                                    Managers.Payment.PaymentManagerErrorEvent += (string errorMessage, int errorState) => 
                                                    {
                        	                            if(errorState == 3)
                        	                            {
                                                            _indicatorIconContainer.DisappearIndicatorIconContainer();

                        		                            _alertUIPanel.AppearAlertUIPanel(AlertUIPanel.AlertType.Purchase_Error);
                        	                            }        	
                                                    };
                                                    Managers.Payment.ValidateReceipt(consumePurchase);
                                                };
                                                // A failed consume shows Purchase_System_Error
                                                // rather than Purchase_Error.
                                                Managers.Payment.PaymentManagerConsumeErrorEvent += () =>
                                                {
                                                    _indicatorIconContainer.DisappearIndicatorIconContainer();

                        		                    _alertUIPanel.AppearAlertUIPanel(AlertUIPanel.AlertType.Purchase_System_Error);
                                                };
                                                // Consumes the purchase taken from the inventory;
                                                // its success handler above continues to validation.
                                                Managers.Payment.ConsumeProduct(receiptItemPurchase);
                                            }
                                            else
                        	                {
                                                _indicatorIconContainer.DisappearIndicatorIconContainer();

                        		                _alertUIPanel.AppearAlertUIPanel(AlertUIPanel.AlertType.Purchase_System_Error);
                        	                }
                                        };
                                        // A failed inventory query hides the indicator and shows
                                        // Purchase_Error.
                                        Managers.Payment.PaymentManagerQueryInventoryErrorEvent += () =>
                                        {
                                            _indicatorIconContainer.DisappearIndicatorIconContainer();

                                            _alertUIPanel.AppearAlertUIPanel(AlertUIPanel.AlertType.Purchase_Error);
                                        };
                                        Managers.Payment.QueryInventoryProduct();
                                    }
                                    else
                                    {
                                        // On the non-Google path, the next PaymentManagerOkEvent
                                        // report continues to consume and then credit, with no
                                        // inventory query.
                                        Managers.Payment.PaymentManagerOkEvent += (OnePF.Purchase receiptPurchase) =>
                                        {
                                            Managers.Payment.PaymentManagerConsumeOkEvent += (OnePF.Purchase consumePurchase) => 
                                            {
                                                // Unlike the Google branch, crediting here follows
                                                // consumption success directly, with no validation
                                                // step after it.
                                                if(Managers.Audio != null)
                                                {
                                                    Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_BuyItem1, false);
                                                }

                                                Managers.UserData.SetPurchaseGameItem(itemType, gameItemPurchaseBalance.ItemCount);

                                                if(Managers.UserData != null)
                                                {
                                                    Managers.DataStream.DataStreamManagerEvent += (string sendMode, int dataStreamState) =>
                                                    {
                                                        if(sendMode.Equals("SaveUserData") == true)
                                                        {
                                                            if(dataStreamState == 301)
                                                            {
                                                                if(_paymentUIPanelDelegate != null)
                                                                {
                                                                    _paymentUIPanelDelegate(this, 1001);      
                                                                }

                                                                SetGameMoneyNCoinDisplayInfo();

                                                                _indicatorIconContainer.DisappearIndicatorIconContainer();
                                                            }
                                                            else
                                                            {
                                                                if(_paymentUIPanelDelegate != null)
                                                                {
                                                                    _paymentUIPanelDelegate(this, 1002);      
                                                                }

                                                                SetGameMoneyNCoinDisplayInfo();

                                                                _indicatorIconContainer.DisappearIndicatorIconContainer();
                                                            }
                                                        }
                                                    };

                                                    Managers.UserData.GameCorrectDoneSyncTime = Managers.UserData.GetSyncServerTime();

                                                    UserDataManager.UserDataStruct userDataStruct = Managers.UserData.GetUserDataStruct();

                                                    StartCoroutine(Managers.DataStream.SaveUserData(userDataStruct));
                                                }
                                    	    };
                                            Managers.Payment.PaymentManagerConsumeErrorEvent += () =>
                                            {
                                                _indicatorIconContainer.DisappearIndicatorIconContainer();

                        		                _alertUIPanel.AppearAlertUIPanel(AlertUIPanel.AlertType.Purchase_System_Error);
                                            };
                                            // Consumes the purchase object delivered with the OK
                                            // report that follows validation.
                                            Managers.Payment.ConsumeProduct(receiptPurchase);
                                        };
                                        Managers.Payment.PaymentManagerErrorEvent += (string errorMessage, int errorState) => 
                                        {
                            	            if(errorState == 3)
                            	            {
                                                _indicatorIconContainer.DisappearIndicatorIconContainer();

                            		            _alertUIPanel.AppearAlertUIPanel(AlertUIPanel.AlertType.Purchase_Error);
                            	            }        	
                                        };
                                        // Validation runs on the purchase object returned by the
                                        // original purchase call.
                                        Managers.Payment.ValidateReceipt(returnPurchase);
                                    }
                                }
                                else
                        	    {
                                    _indicatorIconContainer.DisappearIndicatorIconContainer();

                        		    _alertUIPanel.AppearAlertUIPanel(AlertUIPanel.AlertType.Purchase_Error);
                        	    }
                            };
                            // Purchase-stage errors: state 1 or 3 shows Purchase_Error and state 2
                            // shows Purchase_Cancel, each after hiding the indicator. Any other
                            // state leaves the indicator showing.
                            Managers.Payment.PaymentManagerErrorEvent += (string errorMessage, int errorState) => 
                            {
                                if(errorState == 1)
                                {
                                    _indicatorIconContainer.DisappearIndicatorIconContainer();

                                    _alertUIPanel.AppearAlertUIPanel(AlertUIPanel.AlertType.Purchase_Error);
                                }
                                else if(errorState == 2)
                                {
                                    _indicatorIconContainer.DisappearIndicatorIconContainer();

                                    _alertUIPanel.AppearAlertUIPanel(AlertUIPanel.AlertType.Purchase_Cancel);
                                }
                                else if(errorState == 3)
                                {
                                    _indicatorIconContainer.DisappearIndicatorIconContainer();

                                    _alertUIPanel.AppearAlertUIPanel(AlertUIPanel.AlertType.Purchase_Error);
                                }
                            };
                            // All handlers are attached before this call, so a report raised
                            // during or after it reaches them.
                            Managers.Payment.PurchaseProduct(productSKU);
                        }
                    }
                    else
                    { 
                    }
                }
                else
        	    {
                    // Reached when ItemType matched none of the three ids. The indicator was shown
                    // before the lookup, so it is hidden here.
                    _indicatorIconContainer.DisappearIndicatorIconContainer();

                    _alertUIPanel.AppearAlertUIPanel(AlertUIPanel.AlertType.Purchase_System_Error);
                }
            }
        }
    }

    /// <summary>
    /// Forwards the coin container's state unchanged, through the same delegate as the panel's own
    /// 2001 to 2003 reports.
    /// </summary>
    void PaymentGameCoinContainerEvent(PaymentGameCoinContainer paymentGameCoinContainer, int state)
    {
        if(_paymentUIPanelDelegate != null)
        {
            _paymentUIPanelDelegate(this, state);
        }
    }

    /// <summary>
    /// Spends owned currency on an item with no store call: it checks the balance, deducts the
    /// price, credits the item and saves. It reports 2001 on a saved exchange and 2002 on a failed
    /// save or an unknown ValueType. It reports 2003 when the use check refuses, after switching to
    /// the money container.
    /// </summary>
    void PaymentGameCoinContainerPaymentGameCoinItemButtonEvent(PaymentGameCoinContainer paymentGameCoinContainer, PaymentGameCoinItemButton paymentGameCoinItemButton, int state)
    {
        // Only state 1001 starts an exchange.
        if(state == 1001)
        {
            if(Managers.GameBalanceData != null)
            {
                GameBalanceDataManager.GameItemPurchaseBalance gameItemPurchaseBalance = Managers.GameBalanceData.GetGameItemPurchaseBalance(paymentGameCoinItemButton.ItemIndexNumber, paymentGameCoinItemButton.PaymentItemIndexNumber);

                int itemType = 0;
                // ValueType 1 or 2 becomes itemType, the id whose count pays ItemValue; any other
                // value ends with state 2002.
                if(gameItemPurchaseBalance.ValueType == 1)
                {
                    itemType = 1;
                }
                else if(gameItemPurchaseBalance.ValueType == 2)
                {
                    itemType = 2;
                }

                if(itemType != 0)
                {
                    // ItemValue is cast to int both here and in the deduction below, so the check
                    // and the charge use the same amount.
                    int useResult =  Managers.UserData.CheckUseGameItem(itemType, (int)gameItemPurchaseBalance.ItemValue);                 
                        
                    // Results 0 and 2 are both treated as a refusal: an alarm plays, the money
                    // container is brought forward if hidden, and the listener gets 2003.
                    if(useResult == 0 || useResult == 2)
                    {
                        if(Managers.Audio != null)
                        {
                            Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_Alarm1, false);
                        }

                        // The money container pops up only if it is inactive, and the coin
                        // container is closed without animation so only one shows.
                        if(_paymentGameMoneyContainer.gameObject.activeSelf == false)
                        {
                            PopUpPaymentGameMoneyContainer();

                            _paymentGameCoinContainer.PopDownNoAnimation();
                        }

                        if(_paymentUIPanelDelegate != null)
                        {
                            _paymentUIPanelDelegate(this, 2003);
                        }
                    }
                    else if(useResult == 1)
                    {
                        if(Managers.Audio != null)
                        {
                            // The buy sound plays once the use check passes, before
                            // CheckPurchaseGameItem runs.
                            Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_BuyItem1, false);
                        }

                        // Unlike the money path, the raw ItemType from the balance data is passed
                        // here, not a mapped id.
                        int purchaseItemResult = Managers.UserData.CheckPurchaseGameItem(gameItemPurchaseBalance.ItemType, gameItemPurchaseBalance.ItemCount);

                        if(purchaseItemResult == 1)
                        {
                            // The price is deducted before the item is credited, both in memory;
                            // only then is the indicator shown for the save.
                            Managers.UserData.SetUseGameItem(itemType, (int)gameItemPurchaseBalance.ItemValue);
                            Managers.UserData.SetPurchaseGameItem(gameItemPurchaseBalance.ItemType, gameItemPurchaseBalance.ItemCount);

                            _indicatorIconContainer.AppearIndicatorIconContainer();

                            if(Managers.UserData != null)
                            {
                                Managers.DataStream.DataStreamManagerEvent += (string sendMode, int dataStreamState) =>
                                {
                                    if(sendMode.Equals("SaveUserData") == true)
                                    {
                                        // State 301 reports 2001 and any other state reports 2002;
                                        // both refresh the labels and hide the indicator.
                                        if(dataStreamState == 301)
                                        {
                                            if(_paymentUIPanelDelegate != null)
                                            {
                                                _paymentUIPanelDelegate(this, 2001);      
                                            }

                                            SetGameMoneyNCoinDisplayInfo();

                                            _indicatorIconContainer.DisappearIndicatorIconContainer();
                                        }
                                        else
                                        {
                                            if(_paymentUIPanelDelegate != null)
                                            {
                                                _paymentUIPanelDelegate(this, 2002);      
                                            }

                                            SetGameMoneyNCoinDisplayInfo();

                                            _indicatorIconContainer.DisappearIndicatorIconContainer();
                                        }
                                    }
                                };

                                // Same order as the money path: the sync time is stamped, then the
                                // snapshot is taken, then the save coroutine starts.
                                Managers.UserData.GameCorrectDoneSyncTime = Managers.UserData.GetSyncServerTime();

                                UserDataManager.UserDataStruct userDataStruct = Managers.UserData.GetUserDataStruct();

                                StartCoroutine(Managers.DataStream.SaveUserData(userDataStruct));
                            }
                        }
                        else
                        {
                        }
                    }
                    else
                    {                      
                    }
                }
                else
                {
                    if(_paymentUIPanelDelegate != null)
                    {
                        _paymentUIPanelDelegate(this, 2002);
                    }
                }
            }
        }
    }

    void IndicatorIconContainerEvent(IndicatorIconContainer indicatorIconContainer, int state)
    {
    }

    /// <summary>
    /// Alert states 1003, 1011, 1021 and 2011 close the alert; 1001, 1002 and any other state leave
    /// it open.
    /// </summary>
    void AlertUIPanelEvent(AlertUIPanel alertUIPanel, int state)
    {
        if(state == 1001)
        {
        }
        else if(state == 1002)
        {
        }
        else if(state == 1003)
        {
            alertUIPanel.DisappearAlertUIPanel();
        }
        else if(state == 1011)
        {
            alertUIPanel.DisappearAlertUIPanel();
        }
        else if(state == 1021)
        {
            alertUIPanel.DisappearAlertUIPanel();
        }
        else if(state == 2011)
        {
            alertUIPanel.DisappearAlertUIPanel();
        }
    }

    /// <summary>
    /// Wires each child's events to this panel before calling that child's Init, and sets both
    /// labels to "0" until SetGameMoneyNCoinDisplayInfo runs. It ends with the panel inactive.
    /// </summary>
    public void InitPaymentUIPanel()
    {
        _alertUIPanel.AlertUIPanelEvent += AlertUIPanelEvent;
        _alertUIPanel.InitAlertUIPanel();

       	_paymentGameMoneyContainer.PaymentGameMoneyContainerEvent += PaymentGameMoneyContainerEvent;
       	_paymentGameMoneyContainer.PaymentGameMoneyContainerPaymentGameMoneyItemButtonEvent += PaymentGameMoneyContainerPaymentGameMoneyItemButtonEvent;

       	_paymentGameMoneyContainer.InitPaymentGameMoneyContainer();

       	_paymentGameCoinContainer.PaymentGameCoinContainerEvent += PaymentGameCoinContainerEvent;
       	_paymentGameCoinContainer.PaymentGameCoinContainerPaymentGameCoinItemButtonEvent += PaymentGameCoinContainerPaymentGameCoinItemButtonEvent;

        _paymentGameCoinContainer.InitPaymentGameCoinContainer();

        _gameMoneyDisplayInfoLabel.text = "0";
        _gameCoinDisplayInfoLabel.text = "0";

        _indicatorIconContainer.IndicatorIconContainerEvent += IndicatorIconContainerEvent;

        _indicatorIconContainer.InitIndicatorIconContainer();

        // Left inactive so that AppearPaymentUIPanel's activeSelf check refreshes the labels on
        // first show.
        NGUITools.SetActiveSelf(gameObject, false);
    }

    /// <summary>
    /// Reads item type 1 into the money label and type 2 into the coin label, the same ids the
    /// purchase handlers credit and spend. Nothing changes when Managers.UserData is null.
    /// </summary>
    public void SetGameMoneyNCoinDisplayInfo()
    {
        if(Managers.UserData != null)
        {
            int gameMoneyRuby = Managers.UserData.GetGameItemCount(1);
            // The "#,#" format adds group separators, e.g. 1234567 becomes "1,234,567" under a
            // culture that groups with commas. It renders 0 as an empty string, so zero and below
            // use plain ToString and show "0" or the signed number.
            if(gameMoneyRuby > 0)
        	{
                _gameMoneyDisplayInfoLabel.text = gameMoneyRuby.ToString("#,#");
            }
            else
        	{
        	    _gameMoneyDisplayInfoLabel.text = gameMoneyRuby.ToString();
            }

            int gameMoneyCoint = Managers.UserData.GetGameItemCount(2);
            if(gameMoneyCoint > 0)
        	{
                _gameCoinDisplayInfoLabel.text = gameMoneyCoint.ToString("#,#");
            }
            else
        	{
        	    _gameCoinDisplayInfoLabel.text = gameMoneyCoint.ToString();
            }
        }
    }

    /// <summary>
    /// Labels are refreshed only when the panel goes from inactive to active, while callObject is
    /// stored on every call. paymentType 1 opens the money container, 2 opens the coin container,
    /// and any other value shows the panel and pops up neither.
    /// </summary>
    public void AppearPaymentUIPanel(Object callObject, int paymentType)
    {
        if(gameObject.activeSelf == false)
        {
            SetGameMoneyNCoinDisplayInfo();
            NGUITools.SetActiveSelf(gameObject, true);
        }

        _callObject = callObject;

        if(paymentType == 1)
        {
       	    PopUpPaymentGameMoneyContainer();
        }
        else if(paymentType == 2)
        {
       	    PopUpPaymentGameCoinContainer();
        }
    }

    public void DisappearPaymentUIPanel()
    {
        if(gameObject.activeSelf == true)
        {
            // Both PopDownDone calls deactivate this whole panel rather than a container. After
            // the first call the panel is already inactive, so the calls after it change nothing
            // more.
            PopDownDonePaymentGameMoneyContainer();
            PopDownDonePaymentGameCoinContainer();

            NGUITools.SetActiveSelf(gameObject, false);
        }
    }

    /// <summary>
    /// Refreshes the container's content before its pop-up animation starts.
    /// </summary>
    public void PopUpPaymentGameMoneyContainer()
    {
        _paymentGameMoneyContainer.SetPaymentGameMoneyContainer();
        _paymentGameMoneyContainer.PopUpAnimation();
    }

    public void PopDownPaymentGameMoneyContainer(int popDownType)
    {
        _paymentGameMoneyContainer.PopDownAnimation(popDownType);
    }

    /// <summary>
    /// Deactivates this panel's GameObject, not the money container's.
    /// </summary>
    public void PopDownDonePaymentGameMoneyContainer()
    {
        if(gameObject.activeSelf == true)
        {
            NGUITools.SetActiveSelf(gameObject, false);
        }
    }

    public void PopUpPaymentGameCoinContainer()
    {
        _paymentGameCoinContainer.SetPaymentGameCoinContainer();
        _paymentGameCoinContainer.PopUpAnimation();
    }

    public void PopDownPaymentGameCoinContainer(int popDownType)
    {
        _paymentGameCoinContainer.PopDownAnimation(popDownType);
    }

    /// <summary>
    /// Like the money variant, this deactivates the whole panel, not the coin container.
    /// </summary>
    public void PopDownDonePaymentGameCoinContainer()
    {
        if(gameObject.activeSelf == true)
        {
            NGUITools.SetActiveSelf(gameObject, false);
        }
    }

///////////////////////////////////////////////////////////////////////////////
//
//   PaymentUIPanel UI Click Event Method
//
///////////////////////////////////////////////////////////////////////////////

    public void OnClickGameMoneyDisplayInfoButton()
    {
        // Swaps to the money container only if it is not already showing, closing the coin
        // container without animation.
        if(_paymentGameMoneyContainer.gameObject.activeSelf == false)
        {
            PopUpPaymentGameMoneyContainer();

            _paymentGameCoinContainer.PopDownNoAnimation();
        }
    }

    public void OnClickGameCoinDisplayInfoButton()
    {
        // Mirror of the money button: opens the coin container and closes the money container
        // without animation.
        if(_paymentGameCoinContainer.gameObject.activeSelf == false)
        {
            PopUpPaymentGameCoinContainer();

            _paymentGameMoneyContainer.PopDownNoAnimation();
        }
    }
}
