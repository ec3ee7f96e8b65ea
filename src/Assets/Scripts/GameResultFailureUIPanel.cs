/*
 * Drives the failure result popup through a chain of tweens whose finish callbacks start each next
 * step: the background fades in, then the revive widget scales in. Declining the revive shows the
 * mission results, whose state 101 brings in the main widget and then the bouncing menu. Child
 * containers (mission result, item info popup, payment panel) report back through int states, and
 * this panel forwards its own int states to one subscriber. Menu and revive actions save user data
 * first and raise their result state only when the save reports completion; 9001 is raised before
 * the save and 9002 after it.
 */
using UnityEngine;
using System;

public class GameResultFailureUIPanel : MonoBehaviour
{
    #region Variable Declare

    /// <summary>
    /// Holds the single subscriber set through GameResultFailureUIPanelEvent; every notification
    /// below checks it for null before invoking.
    /// </summary>
    protected GameResultFailureUIPanelDelegate _gameResultFailureUIPanelDelegate;
    /// <summary>
    /// The int state tells the subscriber which step or outcome happened; the values used are the
    /// literals passed at each call site in this class.
    /// </summary>
    public delegate void GameResultFailureUIPanelDelegate(GameResultFailureUIPanel gameResultFailureUIPanel, int state);

    /// <summary>
    /// Dimming background behind the popup; its depth is raised above the payment panel's content
    /// while that panel is open and restored afterwards.
    /// </summary>
    public UISprite _popupUICommonBgSprite;
    public UIWidget _reviveContainer;

    public UILabel _reviveItemCountLabel;
    public UILabel _reviveExplanationLabel;
    public UIButton _reviveOkButton;
    public UILabel _reviveContainerOkButtonLabel;
    public UIButton _reviveCancelButton;

    public UIWidget _mainContainer;

    public UISprite _balloonMessageFrameSprite;
    public UILabel _balloonMessageLabel;
    public UIWidget _menuContainer;
    public UIButton _nextStageButton;
    public UIButton _restartStageButton;
    public UIButton _selectStageButton;

    /// <summary>
    /// Child containers each raise their own int-state events, which this panel subscribes to in
    /// InitGameResultFailureUIPanel.
    /// </summary>
    public MissionResultContainer _missionResultContainer;
    public SelectItemInfoPopUpContainer _selectItemInfoPopUpContainer;
    public PaymentUIPanel _paymentUIPanel;

    #endregion Variable Declare


    #region Init

    /// <summary>
    /// Adding a handler first clears the field, so a second subscription replaces the first rather
    /// than adding to it; only the most recent handler is ever notified.
    /// </summary>
    public event GameResultFailureUIPanelDelegate GameResultFailureUIPanelEvent
    {
        add { _gameResultFailureUIPanelDelegate = null; _gameResultFailureUIPanelDelegate += value; }
        remove { _gameResultFailureUIPanelDelegate -= value; }
    }

    #endregion Init


    #region Common

    /// <summary>
    /// Hides the background without touching its alpha; GameResultFailureUIPanelDisappearAction
    /// also zeroes the alpha.
    /// </summary>
    private void InitPopupUICommonBgSprite()
    {
        NGUITools.SetActive(_popupUICommonBgSprite.gameObject, false);
    }

    /// <summary>
    /// Finish callback of the background fade; it starts the revive widget, so the revive choice
    /// appears only once the fade has completed.
    /// </summary>
    private void PopupUICommonBgSpriteTweenAlphaDone()
    {
        GameResultFailureUIReviveWidgetAppearAction();
    }

    /// <summary>
    /// Fades the background alpha from 0 to 0.5 over 2 seconds, ignoring time scale so it still
    /// runs while the game is paused; if the sprite has no TweenAlpha, the revive widget is never
    /// shown by this path.
    /// </summary>
    private void PopupUICommonBgSpriteAppearAction()
    {
        NGUITools.SetActive(_popupUICommonBgSprite.gameObject, true);
        TweenAlpha tweenAlpha = _popupUICommonBgSprite.GetComponent<TweenAlpha>();
        if (tweenAlpha != null)
        {
            // ResetToBeginning comes before the new from/to values so a replayed tween starts
            // again from alpha 0 rather than where it last stopped.
            tweenAlpha.ResetToBeginning();
            tweenAlpha.style = UITweener.Style.Once;
            tweenAlpha.from = 0.0f;
            tweenAlpha.to = 0.5f;
            tweenAlpha.duration = 2.0f;
            tweenAlpha.ignoreTimeScale = true;
            tweenAlpha.onFinished.Add(new EventDelegate(PopupUICommonBgSpriteTweenAlphaDone));
            tweenAlpha.Play(true);
        }
    }

    private void PopupUICommonBgSpriteDisappearAction()
    {
        _popupUICommonBgSprite.alpha = 0.0f;
        NGUITools.SetActive(_popupUICommonBgSprite.gameObject, false);
    }

    /// <summary>
    /// Call before GameResultFailureUIPanelAppearAction: it hides every widget, disables all
    /// buttons so none can be pressed mid-animation, and wires the three child containers' events.
    /// </summary>
    public void InitGameResultFailureUIPanel()
    {
        InitPopupUICommonBgSprite();

        NGUITools.SetActive(_reviveContainer.gameObject, false);
        _reviveOkButton.isEnabled = false;
        _reviveCancelButton.isEnabled = false;

        // Placeholder values; SetGameResultFailureIReviveWidget overwrites both when the revive
        // widget is shown.
        _reviveItemCountLabel.text = "0";
        _reviveExplanationLabel.text = string.Empty;

        NGUITools.SetActive(_mainContainer.gameObject, false);

        NGUITools.SetActive(_balloonMessageFrameSprite.gameObject, false);
        NGUITools.SetActive(_menuContainer.gameObject, false);
        _nextStageButton.isEnabled = false;
        _restartStageButton.isEnabled = false;
        _selectStageButton.isEnabled = false;

        InitSelectItemInfoPopUpContainer();
        InitPaymentUIPanel();

        // Subscribed before the container is initialised so that its state 101 reaches
        // MissionResultContainerEvent.
        _missionResultContainer.MissionResultContainerEvent += MissionResultContainerEvent;
        _missionResultContainer.InitMissionResultContainer();
    }

    /// <summary>
    /// Entry point of the appear sequence; everything after the fade follows from tween finish
    /// callbacks.
    /// </summary>
    public void GameResultFailureUIPanelAppearAction()
    {
        PopupUICommonBgSpriteAppearAction();
    }

    /// <summary>
    /// Hides every stage at once, whatever point of the sequence was reached, and leaves the
    /// buttons disabled.
    /// </summary>
    public void GameResultFailureUIPanelDisappearAction()
    {
        PopupUICommonBgSpriteDisappearAction();
        GameResultFailureUIReviveWidgetDisappearAction();
        GameResultFailureUIMainWidgetDisappearAction();
        GameResultFailureUIMenuWidgetDisappearAction();
    }

    #endregion Common


    #region Revive

    /// <summary>
    /// Buttons stay disabled until the scale-in ends so a tap cannot land on a half-grown widget.
    /// </summary>
    private void ReviveWidgetTweenScaleDone()
    {
        _reviveOkButton.isEnabled = true;
        _reviveCancelButton.isEnabled = true;
    }

    /// <summary>
    /// Fills the labels before activating the container so its first visible frame already shows
    /// current values, then grows it from zero scale to full size over 0.35 seconds.
    /// </summary>
    private void GameResultFailureUIReviveWidgetAppearAction()
    {
        SetGameResultFailureIReviveWidget();
        NGUITools.SetActive(_reviveContainer.gameObject, true);
        TweenScale tweenScale = _reviveContainer.GetComponent<TweenScale>();
        if (tweenScale != null)
        {
            tweenScale.ResetToBeginning();
            tweenScale.style = UITweener.Style.Once;
            // The z component stays at 1 while x and y start at 0, so the widget grows flat
            // without a zero depth scale.
            tweenScale.from = new Vector3(0.0f, 0.0f, 1.0f);
            tweenScale.to = new Vector3(1.0f, 1.0f, 1.0f);
            tweenScale.duration = 0.35f;
            tweenScale.ignoreTimeScale = true;
            tweenScale.onFinished.Add(new EventDelegate(ReviveWidgetTweenScaleDone));
            tweenScale.Play(true);
        }
    }

    private void GameResultFailureUIReviveWidgetDisappearAction()
    {
        NGUITools.SetActive(_reviveContainer.gameObject, false);
        _reviveOkButton.isEnabled = false;
        _reviveCancelButton.isEnabled = false;
    }

    /// <summary>
    /// Same content as the animated appear but shown at once with buttons live; used when returning
    /// from the item info popup (state 201).
    /// </summary>
    private void GameResultFailureUIReviveWidgetAppearActionNoPopUp()
    {
        SetGameResultFailureIReviveWidget();
        NGUITools.SetActive(_reviveContainer.gameObject, true);
        _reviveOkButton.isEnabled = true;
        _reviveCancelButton.isEnabled = true;
    }

    /// <summary>
    /// Nothing is updated when either manager is missing, so the labels keep whatever they last
    /// showed.
    /// </summary>
    private void SetGameResultFailureIReviveWidget()
    {
        if (Managers.UserData != null && Managers.GameBalanceData != null)
        {
            int itemCount = Managers.UserData.GetGameItemCount(8001);
            // A positive count gets group separators, e.g. 12345 becomes "12,345" in a culture
            // that uses commas; zero is sent to the else branch because the "#,#" format prints an
            // empty string for 0.
            if (itemCount > 0)
            {
                _reviveItemCountLabel.text = itemCount.ToString("#,#");
            }
            else
            {
                _reviveItemCountLabel.text = itemCount.ToString();
            }

            // The cost grows with the number of revives already used in this play and is capped by
            // the balance data, e.g. with a cap of 3: 0 used gives 1, 1 gives 2, and 4 used gives
            // 5, which is clamped to 3.
            int reviveCount = Managers.UserData.GamePlayReviveCount + 1;

            if (reviveCount >= Managers.GameBalanceData.RequireReviveItemMaxCount)
            {
                reviveCount = Managers.GameBalanceData.RequireReviveItemMaxCount;
            }

            // Both labels are built from the same clamped count, so they agree with what
            // OnClickReviveOkButton will charge.
            _reviveContainerOkButtonLabel.text = Constant.GameResultFailureUIPanelReviveContainerOkButtonLabelString(Managers.UserData.LanguageCode, reviveCount);

            _reviveExplanationLabel.text = Constant.GameResultFailureUIPanelReviveContainerReviveExplanationLabelString(Managers.UserData.LanguageCode, reviveCount);
        }
    }

    /// <summary>
    /// Re-enables the revive buttons only if the container is currently active; a hidden revive
    /// widget is left disabled.
    /// </summary>
    public void SetPauseGameResultFailureUIReviveWidget()
    {
        if (_reviveContainer.gameObject.activeSelf == true)
        {
            _reviveOkButton.isEnabled = true;
            _reviveCancelButton.isEnabled = true;
        }
    }

    #endregion Revive


    #region MissionResult

    /// <summary>
    /// Only state 101 is handled; it starts the main widget, which in turn chains to the menu.
    /// </summary>
    private void MissionResultContainerEvent(MissionResultContainer missionResultContainer, int state)
    {
        if (state == 101)
        {
            GameResultFailureUIMainWidgetAppearAction();
        }
    }

    /// <summary>
    /// Fills the mission result content and plays its pop-up; the main widget follows only once the
    /// container raises 101.
    /// </summary>
    private void GameResultFailureUIMissionResultContainerAppearAction()
    {
        _missionResultContainer.SetMissionResultContainer();
        _missionResultContainer.PopUpAnimation();
    }

    /// <summary>
    /// Shows the mission result container without animation.
    /// </summary>
    private void GameResultFailureUIMissionResultContainerDisppearAction()
    {
        _missionResultContainer.PopUpNoAnimation();
    }

    public void SetPauseGameResultFailureUIMissionResultContainerWidget()
    {
        _missionResultContainer.SetPauseGameResultFailureUIMissionResultContainerWidget();
    }

    #endregion MissionResult


    #region Main

    /// <summary>
    /// Finish callback of the main widget scale-in; it starts the menu slide.
    /// </summary>
    private void MainWidgetTweenScaleDone()
    {
        GameResultFailureUIMenuWidgetAppearAction();
    }

    /// <summary>
    /// Stops the background music and plays the popup sound, then scales the main container in over
    /// 0.35 seconds; without a TweenScale the menu never appears by this path.
    /// </summary>
    private void GameResultFailureUIMainWidgetAppearAction()
    {
        if (Managers.Audio != null)
        {
            Managers.Audio.StopBGMSound();
        }

        if (Managers.Audio != null)
        {
            Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_PopUp1, false);
        }

        NGUITools.SetActive(_mainContainer.gameObject, true);
        TweenScale tweenScale = _mainContainer.GetComponent<TweenScale>();
        if (tweenScale != null)
        {
            tweenScale.ResetToBeginning();
            tweenScale.style = UITweener.Style.Once;
            tweenScale.from = new Vector3(0.0f, 0.0f, 1.0f);
            tweenScale.to = new Vector3(1.0f, 1.0f, 1.0f);
            tweenScale.duration = 0.35f;
            tweenScale.ignoreTimeScale = true;
            tweenScale.onFinished.Add(new EventDelegate(MainWidgetTweenScaleDone));
            tweenScale.Play(true);
        }
    }

    /// <summary>
    /// The balloon frame is hidden here as well, since MenuWidgetTweenPositionDone is what shows
    /// it.
    /// </summary>
    private void GameResultFailureUIMainWidgetDisappearAction()
    {
        NGUITools.SetActive(_mainContainer.gameObject, false);
        NGUITools.SetActive(_balloonMessageFrameSprite.gameObject, false);
    }

    #endregion Main


    #region Menu

    /// <summary>
    /// Runs after the menu has landed: the balloon text comes from the balance data for the user's
    /// language, and the navigation buttons are enabled only now.
    /// </summary>
    private void MenuWidgetTweenPositionDone()
    {
        if (Managers.GameBalanceData != null && Managers.GameBalanceData.IsNoInterstitialAds == false && Managers.DHAdmobBanner != null)
        {
            Managers.DHAdmobBanner.ShowInterstitial();
        }

        if (Managers.UserData != null && Managers.GameBalanceData != null)
        {
            string gameOverMessage = Managers.GameBalanceData.GetGameOverMessage(Managers.UserData.LanguageCode);
            _balloonMessageLabel.text = gameOverMessage;
        }
        // The balloon frame is shown even when the managers are missing, in which case the label
        // keeps its previous text.
        NGUITools.SetActive(_balloonMessageFrameSprite.gameObject, true);

        if (Managers.UserData != null && Managers.GameBalanceData != null)
        {
            // Next stage is offered only when play info exists for the stage after the selected
            // one, e.g. selected level 7 enables the button only if level 8 has play info.
            int nextStageLevel = Managers.UserData.SelectStageLevel + 1;
            if (Managers.UserData.CheckExistStagePlayInfo(nextStageLevel))
            {
                _nextStageButton.isEnabled = true;
            }
            else
            {
                _nextStageButton.isEnabled = false;
            }
        }
        // Restart and stage select are always enabled once the menu lands, independent of the
        // managers.
        _restartStageButton.isEnabled = true;
        _selectStageButton.isEnabled = true;
    }

    /// <summary>
    /// Shows an interstitial ad unless the balance data disables them, then drops the menu 95 units
    /// down with a bounce over 1 second after a 0.5 second delay, ignoring time scale.
    /// </summary>
    private void GameResultFailureUIMenuWidgetAppearAction()
    {
        if (Managers.GameBalanceData != null && Managers.GameBalanceData.IsNoInterstitialAds == false && Managers.DHAdmobBanner != null)
        {
            Managers.DHAdmobBanner.ShowInterstitial();
        }

        NGUITools.SetActive(_menuContainer.gameObject, true);
        TweenPosition tweenPosition = _menuContainer.GetComponent<TweenPosition>();
        if (tweenPosition != null)
        {
            tweenPosition.ResetToBeginning();
            tweenPosition.style = UITweener.Style.Once;
            tweenPosition.from = new Vector3(0.0f, 0.0f, 0.0f);
            tweenPosition.to = new Vector3(0.0f, -95.0f, 0.0f);
            tweenPosition.duration = 1.0f;
            tweenPosition.delay = 0.5f;
            tweenPosition.method = UITweener.Method.BounceIn;
            tweenPosition.ignoreTimeScale = true;
            tweenPosition.onFinished.Add(new EventDelegate(MenuWidgetTweenPositionDone));
            tweenPosition.Play(true);
        }
    }

    /// <summary>
    /// Resets the container to the origin so the next appear tween starts from the same place as
    /// its from value.
    /// </summary>
    private void GameResultFailureUIMenuWidgetDisappearAction()
    {
        _menuContainer.transform.position = new Vector3(0.0f, 0.0f, 0.0f);
        NGUITools.SetActive(_menuContainer.gameObject, false);
    }

    #endregion Menu


    #region SelectItemInfoPopUpContainer

    /// <summary>
    /// State 201 returns to the revive widget with its buttons enabled at once, without replaying
    /// the scale-in.
    /// </summary>
    private void SelectItemInfoPopUpContainerEvent(SelectItemInfoPopUpContainer selectItemInfoPopUpContainer, int state)
    {
        if (state == 201)
        {
            GameResultFailureUIReviveWidgetAppearActionNoPopUp();
        }
    }

    /// <summary>
    /// Handles a purchase tap in the item info popup: the purchase's cost kind (ValueType 1 or 2)
    /// is checked first, then the item grant. Any other ValueType leaves valueType at 0 and the tap
    /// does nothing.
    /// </summary>
    private void SelectItemInfoPopUpContainerItemPurchaseButtonEvent(SelectItemInfoPopUpContainer selectItemInfoPopUpContainer, ItemPurchaseButton itemPurchaseButton, int state)
    {
        if (Managers.UserData != null && Managers.GameBalanceData != null)
        {
            GameBalanceDataManager.GameItemPurchaseBalance gameItemPurchaseBalance = Managers.GameBalanceData.GetGameItemPurchaseBalance(itemPurchaseButton.ItemIndexNumber, itemPurchaseButton.ItemPurchaseIndexNumber);

            int valueType = 0;
            if (gameItemPurchaseBalance.ValueType == 1)
            {
                valueType = 1;
            }
            else if (gameItemPurchaseBalance.ValueType == 2)
            {
                valueType = 2;
            }

            if (valueType != 0)
            {
                // A result of 0 or 2 opens the payment panel for that cost kind; 1 goes on to the
                // purchase check; any other result does nothing.
                int checkType = Managers.UserData.CheckUseGameItem(valueType, (int)gameItemPurchaseBalance.ItemValue);

                if (checkType == 0 || checkType == 2)
                {
                    if (Managers.Audio != null)
                    {
                        Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_Alarm1, false);
                    }

                    if (valueType == 1)
                    {
                        // The item info popup is handed to the payment panel as its caller so
                        // PaymentUIPanelEvent can refresh that popup's money display afterwards.
                        PaymentUIPanelAppearAction(selectItemInfoPopUpContainer, 1);
                        if (_gameResultFailureUIPanelDelegate != null)
                        {
                            _gameResultFailureUIPanelDelegate(this, 3003);
                        }
                    }
                    else if (valueType == 2)
                    {
                        PaymentUIPanelAppearAction(selectItemInfoPopUpContainer, 2);
                        if (_gameResultFailureUIPanelDelegate != null)
                        {
                            _gameResultFailureUIPanelDelegate(this, 3004);
                        }
                    }
                }
                else if (checkType == 1)
                {
                    int itemType = 0;
                    // Item type 80001 from the balance data is treated as 8001 before checking and
                    // granting; other types pass through unchanged.
                    if (gameItemPurchaseBalance.ItemType == 80001)
                    {
                        itemType = 8001;
                    }
                    else
                    {
                        itemType = gameItemPurchaseBalance.ItemType;
                    }

                    int checkPurchase = Managers.UserData.CheckPurchaseGameItem(itemType, gameItemPurchaseBalance.ItemCount);

                    // Only a purchase result of 1 for item type 8001 acts; other items or results
                    // leave the popup open and nothing changes.
                    if (checkPurchase == 1)
                    {
                        if (itemType == 8001)
                        {
                            if (Managers.Audio != null)
                            {
                                Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_BuyItem1, false);
                            }

                            // The cost is deducted before the items are granted; the subscriber
                            // gets 3002 and the popup then closes.
                            Managers.UserData.SetUseGameItem(valueType, (int)gameItemPurchaseBalance.ItemValue);
                            Managers.UserData.SetPurchaseGameItem(itemType, gameItemPurchaseBalance.ItemCount);
                            if (_gameResultFailureUIPanelDelegate != null)
                            {
                                _gameResultFailureUIPanelDelegate(this, 3002);
                            }
                            SelectItemInfoPopUpContainerDisappearAction();
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Subscribes both popup events before initialising the popup, as InitGameResultFailureUIPanel
    /// does for the other containers.
    /// </summary>
    public void InitSelectItemInfoPopUpContainer()
    {
        _selectItemInfoPopUpContainer.SelectItemInfoPopUpContainerEvent += SelectItemInfoPopUpContainerEvent;
        _selectItemInfoPopUpContainer.SelectItemInfoPopUpContainerItemPurchaseButtonEvent += SelectItemInfoPopUpContainerItemPurchaseButtonEvent;
        _selectItemInfoPopUpContainer.InitSelectItemInfoPopUpContainer();
    }

    /// <summary>
    /// Hides the revive widget and disables its buttons first so they cannot be pressed behind the
    /// popup; the popup is filled for item 80001 and animated in.
    /// </summary>
    public void SelectItemInfoPopUpContainerAppearAction()
    {
        GameResultFailureUIReviveWidgetDisappearAction();
        _selectItemInfoPopUpContainer.SetReviveItemInfoPopUpContainer(80001);
        _selectItemInfoPopUpContainer.PopUpAnimation();
    }

    /// <summary>
    /// The argument 1 is passed through to the popup's PopDownAnimation unchanged.
    /// </summary>
    public void SelectItemInfoPopUpContainerDisappearAction()
    {
        _selectItemInfoPopUpContainer.PopDownAnimation(1);
    }

    #endregion SelectItemInfoPopUpContainer


    #region Click Event Methods

    /// <summary>
    /// Uses the same clamped cost as SetGameResultFailureIReviveWidget, e.g. a second revive with a
    /// cap of 3 spends 2; the spend happens here, before any result check.
    /// </summary>
    public void OnClickReviveOkButton()
    {
        if (Managers.UserData != null && Managers.GameBalanceData != null)
        {
            int reviveCount = Managers.UserData.GamePlayReviveCount + 1;

            if (reviveCount >= Managers.GameBalanceData.RequireReviveItemMaxCount)
            {
                reviveCount = Managers.GameBalanceData.RequireReviveItemMaxCount;
            }

            int useItem = Managers.UserData.SetUseGameItem(8001, reviveCount);

            // A result of 0 or 2 opens the item info popup and raises 3001; 1 goes on to save the
            // user data; any other result does nothing.
            if (useItem == 0 || useItem == 2)
            {
                SelectItemInfoPopUpContainerAppearAction();
                if (_gameResultFailureUIPanelDelegate != null)
                {
                    _gameResultFailureUIPanelDelegate(this, 3001);
                }
            }
            else if (useItem == 1)
            {
                if (_gameResultFailureUIPanelDelegate != null)
                {
                    _gameResultFailureUIPanelDelegate(this, 9001);
                }

                if (Managers.UserData != null)
                {
                    // The handler reacts only to a SaveUserData completion with state 301; any
                    // other send mode or state is ignored, so no 1004 or 9002 follows a failed
                    // save.
                    Managers.DataStream.DataStreamManagerEvent += delegate (string sendMode, int dataStreamState)
                    {
                        if (sendMode.Equals("SaveUserData") == true && dataStreamState == 301)
                        {
                            if (_gameResultFailureUIPanelDelegate != null)
                            {
                                // The revive widget is hidden only when a subscriber exists, just
                                // before 1004 is raised.
                                GameResultFailureUIReviveWidgetDisappearAction();
                                _gameResultFailureUIPanelDelegate(this, 1004);
                            }
                            if (_gameResultFailureUIPanelDelegate != null)
                            {
                                _gameResultFailureUIPanelDelegate(this, 9002);
                            }
                        }
                    };

                    // The sync time is stamped before the struct is taken so the saved data
                    // carries it; IsGameCorrectDone is not set on this path, unlike the menu
                    // buttons.
                    Managers.UserData.GameCorrectDoneSyncTime = Managers.UserData.GetSyncServerTime();

                    UserDataManager.UserDataStruct userDataStruct = Managers.UserData.GetUserDataStruct();
                    StartCoroutine(Managers.DataStream.SaveUserData(userDataStruct));
                }
            }
        }
    }

    /// <summary>
    /// Declining the revive leads to the mission results, which continue the sequence to the main
    /// widget and menu through state 101.
    /// </summary>
    public void OnClickReviveCancelButton()
    {
        GameResultFailureUIReviveWidgetDisappearAction();
        GameResultFailureUIMissionResultContainerAppearAction();
    }

    /// <summary>
    /// 9001 is raised before the next-stage check; when no play info exists for the next level the
    /// method returns without saving.
    /// </summary>
    public void OnClickNextStageButton()
    {
        if (_gameResultFailureUIPanelDelegate != null)
        {
            _gameResultFailureUIPanelDelegate(this, 9001);
        }

        if (Managers.UserData != null && Managers.GameBalanceData != null)
        {
            int nextStageLevel = Managers.UserData.SelectStageLevel + 1;
            if (Managers.UserData.CheckExistStagePlayInfo(nextStageLevel))
            {
                if (Managers.UserData != null)
                {
                    Managers.DataStream.DataStreamManagerEvent += delegate (string sendMode, int dataStreamState)
                    {
                        if (sendMode.Equals("SaveUserData") == true && dataStreamState == 301)
                        {
                            // The selected level advances only after the save completes, so the
                            // saved struct still holds the current level.
                            Managers.UserData.SelectStageLevel = nextStageLevel;

                            if (_gameResultFailureUIPanelDelegate != null)
                            {
                                _gameResultFailureUIPanelDelegate(this, 101);
                            }
                            if (_gameResultFailureUIPanelDelegate != null)
                            {
                                _gameResultFailureUIPanelDelegate(this, 9002);
                            }
                        }
                    };

                    // Stamped before GetUserDataStruct so the saved snapshot includes both the
                    // completion flag and the sync time.
                    Managers.UserData.IsGameCorrectDone = true;
                    Managers.UserData.GameCorrectDoneSyncTime = Managers.UserData.GetSyncServerTime();

                    UserDataManager.UserDataStruct userDataStruct = Managers.UserData.GetUserDataStruct();
                    StartCoroutine(Managers.DataStream.SaveUserData(userDataStruct));
                }
            }
        }
    }

    /// <summary>
    /// Saves the user data first; 301 is raised to the subscriber only after the save reports
    /// completion, followed by 9002.
    /// </summary>
    public void OnClickRestartStageButton()
    {
        if (_gameResultFailureUIPanelDelegate != null)
        {
            _gameResultFailureUIPanelDelegate(this, 9001);
        }

        if (Managers.UserData != null)
        {
            Managers.DataStream.DataStreamManagerEvent += delegate (string sendMode, int dataStreamState)
            {
                if (sendMode.Equals("SaveUserData") == true && dataStreamState == 301)
                {
                    if (_gameResultFailureUIPanelDelegate != null)
                    {
                        _gameResultFailureUIPanelDelegate(this, 301);
                    }
                    if (_gameResultFailureUIPanelDelegate != null)
                    {
                        _gameResultFailureUIPanelDelegate(this, 9002);
                    }
                }
            };

            Managers.UserData.IsGameCorrectDone = true;
            Managers.UserData.GameCorrectDoneSyncTime = Managers.UserData.GetSyncServerTime();

            UserDataManager.UserDataStruct userDataStruct = Managers.UserData.GetUserDataStruct();
            StartCoroutine(Managers.DataStream.SaveUserData(userDataStruct));
        }
    }

    /// <summary>
    /// Same save-then-notify pattern as restart; 201 is raised after the save completes, followed
    /// by 9002.
    /// </summary>
    public void OnClickSelectStageButton()
    {
        if (_gameResultFailureUIPanelDelegate != null)
        {
            _gameResultFailureUIPanelDelegate(this, 9001);
        }

        if (Managers.UserData != null)
        {
            Managers.DataStream.DataStreamManagerEvent += delegate (string sendMode, int dataStreamState)
            {
                if (sendMode.Equals("SaveUserData") == true && dataStreamState == 301)
                {
                    if (_gameResultFailureUIPanelDelegate != null)
                    {
                        _gameResultFailureUIPanelDelegate(this, 201);
                    }
                    if (_gameResultFailureUIPanelDelegate != null)
                    {
                        _gameResultFailureUIPanelDelegate(this, 9002);
                    }
                }
            };

            Managers.UserData.IsGameCorrectDone = true;
            Managers.UserData.GameCorrectDoneSyncTime = Managers.UserData.GetSyncServerTime();

            UserDataManager.UserDataStruct userDataStruct = Managers.UserData.GetUserDataStruct();
            StartCoroutine(Managers.DataStream.SaveUserData(userDataStruct));
        }
    }

    #endregion Click Event Methods


    #region PaymentUIPanel

    /// <summary>
    /// Maps payment panel states to this panel's states: 1001 to 1003 become 3011 to 3013 and 2001
    /// to 2003 become 3021 to 3023; 201 closes the payment panel. States 201, 1001 and 2001 also
    /// refresh the money display of the popup that opened the panel.
    /// </summary>
    private void PaymentUIPanelEvent(PaymentUIPanel paymentUIPanel, int state)
    {
        if (state == 201)
        {
            // The refresh applies only when the payment panel was opened from an item info popup;
            // any other caller is skipped.
            if (_paymentUIPanel != null && _paymentUIPanel.CallObject is SelectItemInfoPopUpContainer)
            {
                SelectItemInfoPopUpContainer selectItemInfoPopUpContainer = _paymentUIPanel.CallObject as SelectItemInfoPopUpContainer;
                selectItemInfoPopUpContainer.SetGameMoneyNCoinDisplayInfo();
            }

            PaymentUIPanelDisappearAction();
        }
        else if (state == 1001)
        {
            if (_paymentUIPanel != null && _paymentUIPanel.CallObject is SelectItemInfoPopUpContainer)
            {
                SelectItemInfoPopUpContainer selectItemInfoPopUpContainer = _paymentUIPanel.CallObject as SelectItemInfoPopUpContainer;
                selectItemInfoPopUpContainer.SetGameMoneyNCoinDisplayInfo();
            }

            if (_gameResultFailureUIPanelDelegate != null)
            {
                _gameResultFailureUIPanelDelegate(this, 3011);
            }
        }
        else if (state == 1002)
        {
            if (_gameResultFailureUIPanelDelegate != null)
            {
                _gameResultFailureUIPanelDelegate(this, 3012);
            }
        }
        else if (state == 1003)
        {
            if (_gameResultFailureUIPanelDelegate != null)
            {
                _gameResultFailureUIPanelDelegate(this, 3013);
            }
        }
        else if (state == 2001)
        {
            if (_paymentUIPanel != null && _paymentUIPanel.CallObject is SelectItemInfoPopUpContainer)
            {
                SelectItemInfoPopUpContainer selectItemInfoPopUpContainer = _paymentUIPanel.CallObject as SelectItemInfoPopUpContainer;
                selectItemInfoPopUpContainer.SetGameMoneyNCoinDisplayInfo();
            }

            if (_gameResultFailureUIPanelDelegate != null)
            {
                _gameResultFailureUIPanelDelegate(this, 3021);
            }
        }
        else if (state == 2002)
        {
            if (_gameResultFailureUIPanelDelegate != null)
            {
                _gameResultFailureUIPanelDelegate(this, 3022);
            }
        }
        else if (state == 2003)
        {
            if (_gameResultFailureUIPanelDelegate != null)
            {
                _gameResultFailureUIPanelDelegate(this, 3023);
            }
        }
    }

    public void InitPaymentUIPanel()
    {
        _paymentUIPanel.PaymentUIPanelEvent += PaymentUIPanelEvent;
        _paymentUIPanel.InitPaymentUIPanel();
    }

    /// <summary>
    /// Raising the background depth to 60000 keeps it drawn above everything else while the payment
    /// panel is shown.
    /// </summary>
    public void PaymentUIPanelAppearAction(UnityEngine.Object callObject, int paymentType)
    {
        _paymentUIPanel.AppearPaymentUIPanel(callObject, paymentType);
        _popupUICommonBgSprite.depth = 60000;
    }

    /// <summary>
    /// Depth goes back to 3001, the value used while the payment panel is closed, so the rest of
    /// the popup draws above the background again.
    /// </summary>
    public void PaymentUIPanelDisappearAction()
    {
        _paymentUIPanel.DisappearPaymentUIPanel();
        _popupUICommonBgSprite.depth = 3001;
    }

    #endregion PaymentUIPanel
}
