/*
 * Drives the map select scene. Awake resets the time scale, subscribes a handler to each UI panel
 * and initializes the panels, and Start picks what is shown first from how the scene was entered.
 * The panels' integer state codes then route the flow from stage info to item select, purchases,
 * healing and game start. Purchases and healing check prices through UserData and balance data,
 * then refresh the money, potion and item displays. Game start uses the chosen buffs, saves user
 * data and loads the game scene only when the save succeeds.
 */
using System.Collections;
using UnityEngine;

public class MapSelectManager : MonoBehaviour
{
    public MapSelectMainUIPanel _mapSelectMainUIPanel;
    public StageInfoPopUpContainer _stageInfoPopUpContainer;
    public ItemInfoPopUpContainer _itemInfoPopUpContainer;
    public SelectItemInfoPopUpPanel _selectItemInfoPopUpPanel;
    public PaymentUIPanel _paymentUIPanel;
    public SettingUIPanel _settingUIPanel;
    public ExitUIPanel _exitUIPanel;
    public IndicatorIconUIPanel _indicatorIconUIPanel;
    public ToastUIPanel _toastUIPanel;

    /// <summary>
    /// Blocks the Android back key until Start has finished and while a game start is saving; a
    /// failed save turns it back on.
    /// </summary>
    private bool _isAbleExit;
    //--------------------------------- MAP SELECT SCENE UI PART --------------------------------------

    private void MapSelectMainUIPanelEvent(MapSelectMainUIPanel mapSelectMainUIPanel, MapSelectMainUIMapContainer mapSelectMainUIMapContainer, StageInfoInMapContainer stageInfoInMapContainer, int state)
    {
        if (state == 1) {//stage selected on the map
            // The chosen stage is stored in UserData before the stage info popup reads it.
            Managers.UserData.SelectStageLevel = stageInfoInMapContainer.StageIndexNumber;
            StageInfoPopUpContainerAppearAction();
        }
        else if (state == 101) {//ruby
            // The map panel is passed as the payment caller; 1 is for ruby and 2 for coin.
            _paymentUIPanel.AppearPaymentUIPanel(mapSelectMainUIPanel, 1);
        }
        else if (state == 102) {//coin
            _paymentUIPanel.AppearPaymentUIPanel(mapSelectMainUIPanel, 2);
        }
        else if (state == 201) {//settings
            _settingUIPanel.PopUpSettingUIContainer();
        }
    }

    private void StageInfoPopUpContainerEvent(StageInfoPopUpContainer stageInfoPopUpContainer, int state)
    {
        if (state == 101) {//game ready: go on to the item select
            // The stage info closes without animation, so the item select replaces it at once.
            stageInfoPopUpContainer.PopDownNoAnimation();
            ItemInfoPopUpContainerAppearAction();
        }
    }

    private void ItemInfoPopUpContainerEvent(ItemInfoPopUpContainer itemInfoPopUpContainer, int state)
    {
        if (state == 101) {//game start
            StartGamePlay();
        }
        else if (state == 301) {//back: the stage info comes back under the closing item select
            _selectItemInfoPopUpPanel.DisappearSelectItemInfoBallonContainer();
            _selectItemInfoPopUpPanel.DisappearDoneSelectItemInfoBallonContainer();

            // The stage info is refilled before it reappears without animation.
            _stageInfoPopUpContainer.SetStageInfoPopUpContainer();
            _stageInfoPopUpContainer.PopUpNoAnimation();
        }
    }

    private void ItemInfoPopUpContainerShopItemButtonEvent(ItemInfoPopUpContainer itemInfoPopUpContainer, ShopItemButton shopItemButton, int state)
    {
        if (state == 1001) {//item selected: its explanation balloon
            _selectItemInfoPopUpPanel.AppearSelectItemInfoBallonContainer(shopItemButton);
        }
        else if (state == 1002) {//item deselected
            _selectItemInfoPopUpPanel.DisappearSelectItemInfoBallonContainer();
            _selectItemInfoPopUpPanel.DisappearDoneSelectItemInfoBallonContainer();
        }
        else if (state == 2001) {//none owned or not selectable: purchase
            _selectItemInfoPopUpPanel.DisappearSelectItemInfoBallonContainer();
            _selectItemInfoPopUpPanel.PopUpSelectItemInfoPopUpContainer(shopItemButton);
        }
    }

    private void ShopHealItemButtonEvent(ShopItemButton shopItemButton, int state)
    {
        if (state == 2001) {
            // A full gauge stops the heal before any potion is used.
            if (Managers.UserData.CharacterHealthGauge >= _itemInfoPopUpContainer.HealthGaugeMaxAmount) {
                _toastUIPanel.AppearToastUIPanel(Constant.ToastMessageHealthGaugeFullString(Managers.UserData.LanguageCode), 1.0f);
            }
            else if (Managers.UserData.GetGameItemCount(8801) > 0) {//a healing potion
                // The potion's recovery amount from balance data is a percent of the maximum
                // gauge, applied through RecoverCharacterHealthGauge.
                Managers.HealingPotionItemModule.ConsumeHealingPotionItem();

                int recoveryAmount = Managers.GameBalanceData.HealingPotionItemRecoveryAmount;
                RecoverCharacterHealthGauge(recoveryAmount);
                _toastUIPanel.AppearToastUIPanel(Constant.ToastMessageHealthGaugeRecoverySuccessString(Managers.UserData.LanguageCode, recoveryAmount), 1.0f);

                LoadItemInfoDisplay();
            }
            else {//no potion left: healing for coins
                // With no potion, the purchase popup for this button opens instead.
                _selectItemInfoPopUpPanel.DisappearSelectItemInfoBallonContainer();
                _selectItemInfoPopUpPanel.PopUpSelectItemInfoPopUpContainer(shopItemButton);
            }
        }
    }

    private void SelectItemInfoPopUpPanelPopUpContainerEvent(SelectItemInfoPopUpPanel selectItemInfoPopUpPanel, SelectItemInfoPopUpContainer selectItemInfoPopUpContainer, int state)
    {
        // 201 to 203 all close the purchase popup the same way.
        if (state == 201 || state == 202 || state == 203) {
            selectItemInfoPopUpPanel.PopDownDoneSelectItemInfoPopUpContainer();
        }
    }

    private void SelectItemInfoPopUpPanelPopUpContainerItemPurchaseButtonEvent(SelectItemInfoPopUpPanel selectItemInfoPopUpPanel, SelectItemInfoPopUpContainer selectItemInfoPopUpContainer, ItemPurchaseButton itemPurchaseButton, int state)
    {
        if (state == 1001) {
            // The price and what is bought are looked up by item index and purchase option.
            GameBalanceDataManager.GameItemPurchaseBalance gameItemPurchaseBalance = Managers.GameBalanceData.GetGameItemPurchaseBalance(itemPurchaseButton.ItemIndexNumber, itemPurchaseButton.ItemPurchaseIndexNumber);

            int valueType = gameItemPurchaseBalance.ValueType;//1 ruby, 2 coin
            // Only 1 goes on to the purchase; 0 and 2 both send the user to payment with a
            // not-enough toast.
            int checkType = Managers.UserData.CheckUseGameItem(valueType, (int)gameItemPurchaseBalance.ItemValue);

            if (checkType == 0 || checkType == 2) {//not enough: payment
                if (Managers.Audio != null) {
                    Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_Alarm1, false);
                }

                _paymentUIPanel.AppearPaymentUIPanel(selectItemInfoPopUpContainer, valueType);
                if (valueType == 1) {
                    _toastUIPanel.AppearToastUIPanel(Constant.ToastMessageNotEnoughRubyString(Managers.UserData.LanguageCode), 1.0f);
                }
                else {
                    _toastUIPanel.AppearToastUIPanel(Constant.ToastMessageNotEnoughCoinString(Managers.UserData.LanguageCode), 1.0f);
                }
            }
            else if (checkType == 1) {
                int itemType = gameItemPurchaseBalance.ItemType;
                int bulletItemType = Managers.UserData.GetCurrentBulletWeapon().IndexNumber + 1000;

                // A healing purchase pays and adds ItemCount percent of the maximum gauge; with a
                // full gauge nothing is charged.
                if (gameItemPurchaseBalance.ItemCountType == 2) {//healing: ItemCount percent of the health
                    if (Managers.UserData.CharacterHealthGauge >= _itemInfoPopUpContainer.HealthGaugeMaxAmount) {
                        _toastUIPanel.AppearToastUIPanel(Constant.ToastMessageHealthGaugeFullString(Managers.UserData.LanguageCode), 1.0f);
                    }
                    else {
                        if (Managers.Audio != null) {
                            Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_BuyItem1, false);
                        }

                        Managers.UserData.SetUseGameItem(valueType, (int)gameItemPurchaseBalance.ItemValue);
                        RecoverCharacterHealthGauge(gameItemPurchaseBalance.ItemCount);
                        _toastUIPanel.AppearToastUIPanel(Constant.ToastMessageHealthGaugeRecoverySuccessString(Managers.UserData.LanguageCode, gameItemPurchaseBalance.ItemCount), 1.0f);

                        selectItemInfoPopUpPanel.PopDownSelectItemInfoPopUpContainer(1);
                        LoadItemInfoDisplay();
                    }
                }
                else if (itemType == bulletItemType && Managers.UserData.GetGameItemCount(itemType) + gameItemPurchaseBalance.ItemCount > _itemInfoPopUpContainer.MaxBulletWeaponAmount) {
                    _toastUIPanel.AppearToastUIPanel(Constant.ToastMessageRangedWeaponFullString(Managers.UserData.LanguageCode), 1.0f);
                }
                else if (Managers.UserData.CheckPurchaseGameItem(itemType, gameItemPurchaseBalance.ItemCount) == 1) {
                    if (Managers.Audio != null) {
                        Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_BuyItem1, false);
                    }

                    Managers.UserData.SetUseGameItem(valueType, (int)gameItemPurchaseBalance.ItemValue);
                    Managers.UserData.SetPurchaseGameItem(itemType, gameItemPurchaseBalance.ItemCount);
                    _toastUIPanel.AppearToastUIPanel(Constant.ToastMessagePurchaseSuccessString(Managers.UserData.LanguageCode), 1.0f);

                    // The bought item's button is selected, so the buff goes into the next game.
                    selectItemInfoPopUpContainer.SelectShopItemButton.SelectShopItemButton();//a bought buff is taken along
                    selectItemInfoPopUpPanel.PopDownSelectItemInfoPopUpContainer(1);
                    LoadItemInfoDisplay();
                }
                else {
                    _toastUIPanel.AppearToastUIPanel(Constant.ToastMessageNoPurchaseString(Managers.UserData.LanguageCode), 1.0f);
                }
            }
        }
    }

    private void SelectItemInfoPopUpPanelBallonContainerEvent(SelectItemInfoPopUpPanel selectItemInfoPopUpPanel, SelectItemInfoBallonContainer selectItemInfoBallonContainer, int state)
    {
        if (state == 1001) {//more purchase
            selectItemInfoPopUpPanel.DisappearSelectItemInfoBallonContainer();
            selectItemInfoPopUpPanel.PopUpSelectItemInfoPopUpContainer(selectItemInfoBallonContainer.SelectShopItemButton);
        }
        else if (state == 301) {
            selectItemInfoPopUpPanel.DisappearSelectItemInfoBallonContainer();
            selectItemInfoPopUpPanel.DisappearDoneSelectItemInfoBallonContainer();
        }
    }

    private void PaymentUIPanelEvent(PaymentUIPanel paymentUIPanel, int state)
    {
        // 201 and 202 both close payment and refresh the balances.
        if (state == 201 || state == 202) {//closed
            paymentUIPanel.DisappearPaymentUIPanel();
            SetGameMoneyNCoinDisplayInfo();
        }
        else if (state == 1001) {
            // Ruby success (1001) and coin success (2001) refresh the balances; the failure codes
            // only show a toast.
            SetGameMoneyNCoinDisplayInfo();
            _toastUIPanel.AppearToastUIPanel(Constant.ToastMessageGameMoneyPurchaseSuccessString(Managers.UserData.LanguageCode), 1.0f);
        }
        else if (state == 1002) {
            _toastUIPanel.AppearToastUIPanel(Constant.ToastMessageGameMoneyPurchaseFailString(Managers.UserData.LanguageCode), 1.0f);
        }
        else if (state == 2001) {
            SetGameMoneyNCoinDisplayInfo();
            _toastUIPanel.AppearToastUIPanel(Constant.ToastMessageGameCoinPurchaseSuccessString(Managers.UserData.LanguageCode), 1.0f);
        }
        else if (state == 2002) {
            _toastUIPanel.AppearToastUIPanel(Constant.ToastMessageGameCoinPurchaseFailString(Managers.UserData.LanguageCode), 1.0f);
        }
        else if (state == 2003) {
            _toastUIPanel.AppearToastUIPanel(Constant.ToastMessageNotEnoughRubyString(Managers.UserData.LanguageCode), 1.0f);
        }
    }

    private void SettingUIPanelEvent(SettingUIPanel settingUIPanel, int state)
    {
        if (state == 201) {//settings closed
            settingUIPanel.PopDownDoneSettingUIContainer();
        }
        else if (state == 10001) {//thanks reward: saving
            // The indicator stays up from 10001 until 10002 reports the save done.
            _indicatorIconUIPanel.AppearIndicatorIconUIPanel();
        }
        else if (state == 9001) {
            _toastUIPanel.AppearToastUIPanel(Constant.ToastMessageThanksRewardString(Managers.UserData.LanguageCode), 1.0f);
        }
        else if (state == 901) {
            // 901 refreshes only the map's money display.
            _mapSelectMainUIPanel.SetGameMoneyNCoinDisplayInfo();
        }
        else if (state == 10002) {//saved
            _indicatorIconUIPanel.DisappearIndicatorIconUIPanel();
        }
    }

    /// <summary>
    /// Subscribed in Awake with no action.
    /// </summary>
    private void ExitUIPanelEvent(ExitUIPanel exitUIPanel, int state)
    {
    }

    private void IndicatorIconUIPanelEvent(IndicatorIconUIPanel indicatorIconUIPanel, int state)
    {
    }

    private void ToastUIPanelEvent(ToastUIPanel toastUIPanel, int state)
    {
    }

    //================================= MAP SELECT SCENE UI PART ======================================

    private void Awake()
    {
        // the game scene leaves the time stopped (pause) or slowed (game over) when it comes back here
        Time.timeScale = 1.0f;

        //--------------------------- MAP SELECT SCENE UI AWAKE PART --------------------------------
        float screenHeight = 2.0f * Camera.main.orthographicSize;
        // Size of the orthographic view in world units: height is 2 × orthographicSize, width is
        // height × aspect. Example: size 5 at a 16:9 aspect gives 10 by about 17.8.
        float screenWidth = screenHeight * Camera.main.aspect;
        _mapSelectMainUIPanel.MapSelectMainUIPanelEvent += MapSelectMainUIPanelEvent;
        _mapSelectMainUIPanel.InitMapSelectMainUIPanel(new Vector2(screenWidth, screenHeight));

        _stageInfoPopUpContainer.StageInfoPopUpContainerEvent += StageInfoPopUpContainerEvent;
        _stageInfoPopUpContainer.InitStageInfoPopUpContainer();

        _itemInfoPopUpContainer.ItemInfoPopUpContainerEvent += ItemInfoPopUpContainerEvent;
        _itemInfoPopUpContainer.ItemInfoPopUpContainerShopItemButtonEvent += ItemInfoPopUpContainerShopItemButtonEvent;
        _itemInfoPopUpContainer.InitItemInfoPopUpContainer();
        //the heal button is not one of the container's shop item buttons
        _itemInfoPopUpContainer._shopHealItemButton.ShopItemButtonEvent += ShopHealItemButtonEvent;
        // The heal button is wired and initialized after the container's own init.
        _itemInfoPopUpContainer._shopHealItemButton.InitShopItemButton();

        _selectItemInfoPopUpPanel.SelectItemInfoPopUpPanelPopUpContainerEvent += SelectItemInfoPopUpPanelPopUpContainerEvent;
        _selectItemInfoPopUpPanel.SelectItemInfoPopUpPanelPopUpContainerItemPurchaseButtonEvent += SelectItemInfoPopUpPanelPopUpContainerItemPurchaseButtonEvent;
        _selectItemInfoPopUpPanel.SelectItemInfoPopUpPanelBallonContainerEvent += SelectItemInfoPopUpPanelBallonContainerEvent;
        _selectItemInfoPopUpPanel.InitSelectItemInfoPopUpPanel();

        _paymentUIPanel.PaymentUIPanelEvent += PaymentUIPanelEvent;
        _paymentUIPanel.InitPaymentUIPanel();

        _settingUIPanel.SettingUIPanelEvent += SettingUIPanelEvent;
        _settingUIPanel.InitSettingUIPanel();

        _exitUIPanel.ExitUIPanelEvent += ExitUIPanelEvent;
        _exitUIPanel.InitExitUIPanel();

        _indicatorIconUIPanel.IndicatorIconUIPanelEvent += IndicatorIconUIPanelEvent;
        _indicatorIconUIPanel.InitIndicatorIconUIPanel();

        _toastUIPanel.ToastUIPanelEvent += ToastUIPanelEvent;
        _toastUIPanel.InitToastUIPanel();
        //========================== MAP SELECT SCENE UI AWAKE PART ===================================

        _isAbleExit = false;
        // Sound calls are skipped when no audio manager exists.
        if (Managers.Audio != null) {
            Managers.Audio.PlayBGMSound(AudioManager.BGM_SOUND.BGM_Map1, true);
        }
    }

    void Start()
    {
        //0 from the title, 1 select, 2 restart, 3 next stage (from the game scene)
        int mapSelectSceneData = Managers.UserData.MapSelectSceneData;

        // The map shown depends on how the scene was entered and on the stored stage level.
        _mapSelectMainUIPanel.SetCurrentMapContainer(mapSelectSceneData, Managers.UserData.SelectStageLevel);
        _mapSelectMainUIPanel.SetGameMoneyNCoinDisplayInfo();
        _mapSelectMainUIPanel.SetHealingPotionItemDisplayInfo();

        if (mapSelectSceneData == 2) {//restart: the same stage's item select
            ItemInfoPopUpContainerAppearAction();
        }
        else if (mapSelectSceneData == 3) {//next: the next stage's info
            StageInfoPopUpContainerAppearAction();
        }

        // Started by name; it runs once a second for as long as this object lives.
        StartCoroutine("HealingPotionItemDisplayModule");
        // The back key is allowed only once the first popups are set up.
        _isAbleExit = true;
    }

    void Update()
    {
        // Only on Android, and only while _isAbleExit is on.
        if (Application.platform == RuntimePlatform.Android && Input.GetKeyUp(KeyCode.Escape) && _isAbleExit == true) {
            //back: the open popup closes first
            if (_itemInfoPopUpContainer.gameObject.activeSelf == true) {
                // The item select is checked first because it opens over the stage info; its close
                // button handler is run as if tapped.
                _itemInfoPopUpContainer.OnClickStageInfoPopUpContainerCloseButton();
            }
            else if (_stageInfoPopUpContainer.gameObject.activeSelf == true) {
                _stageInfoPopUpContainer.OnClickStageInfoPopUpContainerCloseButton();
            }
            else {
                // With no popup open, back offers to leave the game.
                _exitUIPanel.AppearExitUIPanel();
            }
        }
    }

    private void StageInfoPopUpContainerAppearAction()
    {
        // Fills the popup from the selected stage before its pop-up animation.
        _stageInfoPopUpContainer.SetStageInfoPopUpContainer();
        _stageInfoPopUpContainer.PopUpAnimation();
    }

    private void ItemInfoPopUpContainerAppearAction()
    {
        _itemInfoPopUpContainer.SetItemInfoPopUpContainer();
        // Fills items and potion info before the pop-up animation.
        _itemInfoPopUpContainer.LoadHealingPotionItemInfo();
        _itemInfoPopUpContainer.PopUpAnimation();
    }

    //ruby and coin labels of the map and of the purchase popup that called the payment
    private void SetGameMoneyNCoinDisplayInfo()
    {
        _mapSelectMainUIPanel.SetGameMoneyNCoinDisplayInfo();

        // A purchase popup that opened the payment has its own labels refreshed as well.
        if (_paymentUIPanel.CallObject is SelectItemInfoPopUpContainer) {
            SelectItemInfoPopUpContainer selectItemInfoPopUpContainer = _paymentUIPanel.CallObject as SelectItemInfoPopUpContainer;
            selectItemInfoPopUpContainer.SetGameMoneyNCoinDisplayInfo();
        }
    }

    //the item select after a purchase or a healing
    private void LoadItemInfoDisplay()
    {
        _mapSelectMainUIPanel.SetGameMoneyNCoinDisplayInfo();
        // Called after a purchase or a heal, so money, potions, gauge, ammo and item buttons all
        // show the new values.
        _mapSelectMainUIPanel.SetHealingPotionItemDisplayInfo();

        _itemInfoPopUpContainer.LoadCharacterHealthGaugeBarInfo();
        _itemInfoPopUpContainer.LoadCharacterBulletInfo();
        _itemInfoPopUpContainer.LoadShopItemButton();
        _itemInfoPopUpContainer.LoadHealingPotionItemInfo();
    }

    private void RecoverCharacterHealthGauge(int recoveryPercent)
    {
        float healthGaugeMaxAmount = _itemInfoPopUpContainer.HealthGaugeMaxAmount;
        // Recovery is a percent of the maximum, capped at the maximum. Example: maximum 100, gauge
        // 70 and 50 percent give 120, stored as 100.
        float healthGauge = Managers.UserData.CharacterHealthGauge + healthGaugeMaxAmount * recoveryPercent / 100.0f;
        Managers.UserData.CharacterHealthGauge = Mathf.Min(healthGauge, healthGaugeMaxAmount);
    }

    //game start: the chosen buffs use one item each, then the save with IsGameCorrectDone off before the stage
    private void StartGamePlay()
    {
        // Back is blocked while the save is running.
        _isAbleExit = false;

        // Each buff counts only if its button is selected; each selected buff uses one of its
        // items.
        Managers.UserData.IsGamePlayPowerUP = _itemInfoPopUpContainer.IsSelectShopItemButton(8101);
        Managers.UserData.IsGamePlayDefenseUP = _itemInfoPopUpContainer.IsSelectShopItemButton(8102);
        Managers.UserData.IsGamePlayStaminaUP = _itemInfoPopUpContainer.IsSelectShopItemButton(8103);

        if (Managers.UserData.IsGamePlayPowerUP == true) {
            Managers.UserData.SetUseGameItem(8101, 1);
        }
        if (Managers.UserData.IsGamePlayDefenseUP == true) {
            Managers.UserData.SetUseGameItem(8102, 1);
        }
        if (Managers.UserData.IsGamePlayStaminaUP == true) {
            Managers.UserData.SetUseGameItem(8103, 1);
        }

        if (Managers.Audio != null) {
            Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_GameStart, false);
        }
        // The indicator covers the wait for the save reply.
        _indicatorIconUIPanel.AppearIndicatorIconUIPanel();

        // Only SaveUserData replies matter: 301 loads the game scene, and any other state hides
        // the indicator, shows a connection toast and allows back again.
        Managers.DataStream.DataStreamManagerEvent +=
            (
                string sendMode,
                int state
            ) =>
            {
                if (sendMode.Equals("SaveUserData")) {
                    if (state == 301) {
                        Application.LoadLevel("GamePlayScene");
                    }
                    else {
                        _indicatorIconUIPanel.DisappearIndicatorIconUIPanel();
                        _toastUIPanel.AppearToastUIPanel(Constant.ToastMessageConnectFailString(Managers.UserData.LanguageCode), 1.0f);
                        _isAbleExit = true;
                    }
                }
            };

        // The flag and the server sync time are set before the snapshot is taken, so the save
        // carries them.
        Managers.UserData.IsGameCorrectDone = false;
        Managers.UserData.GameCorrectDoneSyncTime = Managers.UserData.GetSyncServerTime();

        UserDataManager.UserDataStruct userDataStruct = Managers.UserData.GetUserDataStruct();
        // The save runs as a coroutine, and its result comes back through the handler above.
        StartCoroutine(Managers.DataStream.SaveUserData(userDataStruct));
    }

    //potion count and recharge countdown, each second
    private IEnumerator HealingPotionItemDisplayModule()
    {
        // The loop has no exit; the item select's potion info is updated only while it is open.
        while (true) {
            _mapSelectMainUIPanel.SetHealingPotionItemDisplayInfo();

            if (_itemInfoPopUpContainer.gameObject.activeSelf == true) {
                _itemInfoPopUpContainer.LoadHealingPotionItemInfo();
            }

            yield return new WaitForSeconds(1.0f);
        }
    }
}
