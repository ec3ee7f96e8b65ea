/*
 * Runs the in-game pause popup: a dimmed background, a scaled-in button box and handlers for
 * resume, restart and stage select. Callers use InitGamePauseUIPanel to hide everything, and the
 * appear and disappear actions to show or hide the background and the button box together. Button
 * presses play a sound and report integer state codes to one listener through
 * GamePauseUIPanelEvent. Restart and stage select also settle mission retry and stamina data, then
 * save user data. They raise their final codes (201 or 301, then 9002) only when the data stream
 * reports the save with state 301.
 */
using UnityEngine;

public class GamePauseUIPanel : MonoBehaviour
{
    #region delegate

    /// <summary>
    /// The state values raised are 101 (resume), 9001 (a restart or select press began), 201
    /// (select done), 301 (restart done) and 9002 (save finished).
    /// </summary>
    public delegate void GamePauseUIPanelDelegate(GamePauseUIPanel gamePauseUIPanel, int state);

    protected GamePauseUIPanelDelegate _gamePauseUIPanelDelegate;
    /// <summary>
    /// Each add clears the stored delegate first, so a new subscriber replaces the previous one
    /// instead of joining it.
    /// </summary>
    public event GamePauseUIPanelDelegate GamePauseUIPanelEvent
    {
        add
        {
            _gamePauseUIPanelDelegate = null;
            if (_gamePauseUIPanelDelegate == null)
            {
                _gamePauseUIPanelDelegate += value;
            }
        }
        remove
        {
            _gamePauseUIPanelDelegate -= value;
        }
    }

    #endregion

	#region Valuable

    /// <summary>
    /// Dim overlay behind the popup. It is faded to alpha 0.5 on appear and forced back to 0 on
    /// disappear.
    /// </summary>
    public UISprite _popupUICommonBgSprite;

    public UIWidget _mainContainer;

    public UISprite _pauseIconSprite;

    public UIButton _playStageButton;
    public UIButton _restartStageButton;
    public UIButton _selectStageButton;

    public UILabel _playStageButtonLabel;
    public UILabel _restartStageButtonLabel;
    public UILabel _selectStageButtonLabel;

    #endregion

	#region PopupUICommon

    void InitPopupUICommonBgSprite()
    {
        NGUITools.SetActive(_popupUICommonBgSprite.gameObject, false);
    }
    /// <summary>
    /// Completion callback for the background fade; it has no effect.
    /// </summary>
    void PopupUICommonBgSpriteTweenAlphaDone()
    {
    }
    void PopupUICommonBgSpriteAppearAction()
    {
        NGUITools.SetActive(_popupUICommonBgSprite.gameObject, true);

        TweenAlpha tweenAlpha = _popupUICommonBgSprite.gameObject.GetComponent<TweenAlpha>();
        if (tweenAlpha != null)
        {
            tweenAlpha.ResetToBeginning();
            // Duration 0 with ignoreTimeScale means the dimming applies at once and still plays
            // while game time is stopped for the pause.
            tweenAlpha.style = UITweener.Style.Once;
            tweenAlpha.from = 0;
            tweenAlpha.to = 0.5f;
            tweenAlpha.duration = 0;
            tweenAlpha.ignoreTimeScale = true;
            // The onFinished list is not cleared here, so the handler is added again on every
            // appear.
            tweenAlpha.onFinished.Add(new EventDelegate(() => PopupUICommonBgSpriteTweenAlphaDone()));
            tweenAlpha.Play();
        }
    }
    void PopupUICommonBgSpriteDisappearAction()
    {
        // Alpha is zeroed before deactivation so the next appear does not briefly show the old 0.5
        // alpha.
        _popupUICommonBgSprite.alpha = 0;
        NGUITools.SetActive(_popupUICommonBgSprite.gameObject, false);
    }

	#endregion

    #region GamePause

    /// <summary>
    /// Hides the overlay and the button box. The buttons keep their current enabled state until an
    /// appear or disappear action changes it.
    /// </summary>
    public void InitGamePauseUIPanel()
    {
        InitPopupUICommonBgSprite();

        NGUITools.SetActive(_mainContainer.gameObject, false);
    }
    public void GamePauseUIPanelAppearAction()
    {
        PopupUICommonBgSpriteAppearAction();
        GamePauseUIMainWidgetAppearAction();
    }
    public void GamePauseUIPanelDisappearAction()
    {
        PopupUICommonBgSpriteDisappearAction();
        GamePauseUIMainWidgetDisappearAction();
    }

    /// <summary>
    /// Buttons are enabled only from the scale tween's finished callback. If the container has no
    /// TweenScale, they stay as the last disappear left them.
    /// </summary>
    void MainWidgetTweenScaleDone()
    {
        _playStageButton.isEnabled = true;
        _restartStageButton.isEnabled = true;
        _selectStageButton.isEnabled = true;
    }
    void GamePauseUIMainWidgetAppearAction()
    {
        if (Managers.UserData != null)
        {
            string languageCode = Managers.UserData.LanguageCode;

            // Button captions are refreshed on every appear, so a language change takes effect the
            // next time the popup opens.
            _playStageButtonLabel.text = Constant.ButtonTitlePlayStageString(languageCode);
            _restartStageButtonLabel.text = Constant.ButtonTitleRestartString(languageCode);
            _selectStageButtonLabel.text = Constant.ButtonTitleSelectMapString(languageCode);
        }

        NGUITools.SetActive(_mainContainer.gameObject, true);

        TweenScale tweenScale = _mainContainer.gameObject.GetComponent<TweenScale>();
        if (tweenScale != null)
        {
            // The box scales from (0,0,1) to (1,1,1) with zero duration and unscaled time, so it
            // pops to full size even while the game is paused.
            tweenScale.ResetToBeginning();
            tweenScale.style = UITweener.Style.Once;
            tweenScale.from = new Vector3(0, 0, 1);
            tweenScale.to = new Vector3(1, 1, 1);
            tweenScale.duration = 0;
            tweenScale.ignoreTimeScale = true;
            tweenScale.onFinished.Add(new EventDelegate(() => MainWidgetTweenScaleDone()));
            tweenScale.Play();

            if (Managers.Audio != null)
            {
                Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_PopUp1, false);
            }
        }
    }
    void GamePauseUIMainWidgetDisappearAction()
    {
        // Buttons are disabled before the box hides, so no click can land between closing and the
        // next appear.
        _playStageButton.isEnabled = false;
        _restartStageButton.isEnabled = false;
        _selectStageButton.isEnabled = false;

        NGUITools.SetActive(_mainContainer.gameObject, false);

        if (Managers.Audio != null)
        {
            Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_PopDown1, false);
        }
    }

    /// <summary>
    /// Leaves to stage select. It reports 9001 at once, settles mission and stamina data, then
    /// saves and reports 201 and 9002 only after the save succeeds.
    /// </summary>
    public void OnClickSelectStageButton()
    {
        if (Managers.Audio != null)
        {
            Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_Doong1, false);
        }

        if (_gamePauseUIPanelDelegate != null)
        {
            _gamePauseUIPanelDelegate(this, 9001);
        }

        //################################################################################################################################

        if ((Managers.UserData != null) && (Managers.GameBalanceData != null))
        {
            int selectStageLevel = Managers.UserData.SelectStageLevel;
            UserDataManager.StageMissionData stageMissionData = Managers.UserData.GetStageMissionData(selectStageLevel);
            // IndexNumber 0 means the stage has no mission, so nothing is retried.
            if (stageMissionData.IndexNumber != 0)
            {
                // A mission is reset for retry only when it was neither attained nor cumulative; a
                // cumulative mission keeps its progress.
                if (!stageMissionData.IsAttain && !stageMissionData.IsCumulative)
                {
                    Managers.UserData.RetryStageMissionData(selectStageLevel);
                }
            }
        }

        //################################################################################################################################

        if (Managers.UserData != null)
        {
            Managers.UserData.GameOverSaveData();
            if (Managers.UserData.IsGamePlayStaminaUP && (Managers.GameBalanceData != null))
            {
                UserDataManager.GameCharacter gameCharacter = Managers.UserData.GetCurrentGameCharacter();
                GameBalanceDataManager.GameCharacterLevelData characterLevelData = Managers.GameBalanceData.GetGameCharacterLevelData(gameCharacter.IndexNumber, gameCharacter.Level);

                // Converts the boosted in-play gauge back to the normal maximum. For example, with
                // HealthGaugeAmount 100, a buff value of 1.5 and a play gauge of 75, the ratio is
                // 75 / 150 = 0.5 and the stored gauge becomes 50.
                float staminaRatioValue = Managers.UserData.GamePlayCharacterHealthGauge / (characterLevelData.HealthGaugeAmount * Managers.GameBalanceData.BuffItemStaminaUPValue);

                Managers.UserData.CharacterHealthGauge = characterLevelData.HealthGaugeAmount * staminaRatioValue;
            }
        }

        //################################################################################################################################

        if (Managers.UserData != null)
        {
            // The handler is attached before the save starts, so the completion report cannot
            // arrive before anyone is listening. It acts only for the "SaveUserData" mode with
            // state 301.
            Managers.DataStream.DataStreamManagerEvent += delegate(string sendMode, int dataStreamState) {
                if (sendMode.Equals("SaveUserData")) {
                    if (dataStreamState == 301) {
                        if (_gamePauseUIPanelDelegate != null) {
                            _gamePauseUIPanelDelegate(this, 201);
                        }
                        if (_gamePauseUIPanelDelegate != null) {
                            _gamePauseUIPanelDelegate(this, 9002);
                        }
                    }
                }
            };

            // Marks the session as properly ended, with a server-synced time, before the snapshot
            // is taken, so both values are included in the saved data.
            Managers.UserData.IsGameCorrectDone = true;
            Managers.UserData.GameCorrectDoneSyncTime = Managers.UserData.GetSyncServerTime();

            UserDataManager.UserDataStruct userData = Managers.UserData.GetUserDataStruct();

            // The save runs as a coroutine on this panel, so the panel must stay active until the
            // data stream reports back.
            StartCoroutine(Managers.DataStream.SaveUserData(userData));
        }
    }

    /// <summary>
    /// Same steps as stage select, but on a successful save it reports 301 instead of 201, before
    /// 9002.
    /// </summary>
    public void OnClickRestartStageButton()
    {
        if (Managers.Audio != null)
        {
            Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_Doong1, false);
        }

        if (_gamePauseUIPanelDelegate != null)
        {
            _gamePauseUIPanelDelegate(this, 9001);
        }

        //################################################################################################################################

        if ((Managers.UserData != null) && (Managers.GameBalanceData != null))
        {
            int selectStageLevel = Managers.UserData.SelectStageLevel;
            UserDataManager.StageMissionData stageMissionData = Managers.UserData.GetStageMissionData(selectStageLevel);
            if (stageMissionData.IndexNumber != 0)
            {
                if (!stageMissionData.IsAttain && !stageMissionData.IsCumulative)
                {
                    Managers.UserData.RetryStageMissionData(selectStageLevel);
                }
            }
        }

        //################################################################################################################################

        if (Managers.UserData != null)
        {
            Managers.UserData.GameOverSaveData();
            if (Managers.UserData.IsGamePlayStaminaUP && (Managers.GameBalanceData != null))
            {
                UserDataManager.GameCharacter gameCharacter = Managers.UserData.GetCurrentGameCharacter();
                GameBalanceDataManager.GameCharacterLevelData characterLevelData = Managers.GameBalanceData.GetGameCharacterLevelData(gameCharacter.IndexNumber, gameCharacter.Level);

                float staminaRatioValue = Managers.UserData.GamePlayCharacterHealthGauge / (characterLevelData.HealthGaugeAmount * Managers.GameBalanceData.BuffItemStaminaUPValue);

                Managers.UserData.CharacterHealthGauge = characterLevelData.HealthGaugeAmount * staminaRatioValue;
            }
        }

        //################################################################################################################################

        if (Managers.UserData != null)
        {
            Managers.DataStream.DataStreamManagerEvent += delegate(string sendMode, int dataStreamState) {
                if (sendMode.Equals("SaveUserData")) {
                    if (dataStreamState == 301) {
                        if (_gamePauseUIPanelDelegate != null) {
                            _gamePauseUIPanelDelegate(this, 301);
                        }
                        if (_gamePauseUIPanelDelegate != null) {
                            _gamePauseUIPanelDelegate(this, 9002);
                        }
                    }
                }
            };

            Managers.UserData.IsGameCorrectDone = true;
            Managers.UserData.GameCorrectDoneSyncTime = Managers.UserData.GetSyncServerTime();

            UserDataManager.UserDataStruct userData = Managers.UserData.GetUserDataStruct();

            StartCoroutine(Managers.DataStream.SaveUserData(userData));
        }
    }

    /// <summary>
    /// Resume does no saving: it plays the start sound and reports 101 for the listener to close
    /// the popup and continue play.
    /// </summary>
    public void OnClickPlayStageButton()
    {
        if (Managers.Audio != null)
        {
            Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_GameStart, false);
        }

        if (_gamePauseUIPanelDelegate != null)
        {
            _gamePauseUIPanelDelegate(this, 101);
        }
    }

    #endregion
}
