/*
 * Drives the stage-clear result popup as a chain of tween callbacks and coroutines, each step
 * starting the next. The background fades in, then the mission result container pops up, and its
 * state 101 event brings in the main widget. The score then rolls up, each collection found during
 * play adds a 1000-point roll, and the best score, achievement rate and clear time are shown
 * before the menu slides in. Menu buttons record stage completion, save the user data and report
 * progress through the panel's single-subscriber event. CollectionsInfoIndexNumber is shared
 * between the chained DisplayResultScore runs to track which collection is next.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;

public class GameResultSuccessUIPanel : MonoBehaviour
{
  //=============================================================
  // GameResultSuccessUIPanel Delegate (Important)
  //=============================================================
  public delegate void GameResultSuccessUIPanelDelegate(GameResultSuccessUIPanel gameResultSuccessUIPanel, int state);
  /// <summary>
  /// Holds the one listener that receives state codes: 9001 when a menu button is clicked, 101, 301
  /// or 201 after a successful save, then 9002.
  /// </summary>
  protected GameResultSuccessUIPanelDelegate _gameResultSuccessUIPanelDelegate;

  public event GameResultSuccessUIPanelDelegate GameResultSuccessUIPanelEvent
  {
    // Clears the field before adding, so each subscription replaces the previous listener and the
    // event only ever holds the most recent handler.
    add
    {
      _gameResultSuccessUIPanelDelegate = null;
      if (_gameResultSuccessUIPanelDelegate == null)
      {
        _gameResultSuccessUIPanelDelegate += value;
      }
    }
    remove
    {
      _gameResultSuccessUIPanelDelegate -= value;
    }
  }
  
  //=============================================================
  // UI Object Property  
  //=============================================================
  // PopupUICommonBgSprite
  public UISprite _popupUICommonBgSprite;
  public UIWidget _mainContainer;

  //=============================================================
  // Init UI Object Method
  //=============================================================
  private void InitPopupUICommonBgSprite()
  {
    // The background stays hidden until GameResultSuccessUIPanelAppearAction runs its fade.
    NGUITools.SetActive(_popupUICommonBgSprite.gameObject, false);
  }

  private void PopupUICommonBgSpriteTweenAlphaDone()
  {
    // Runs from the fade's onFinished callback, so the mission container only pops up once the
    // background has reached half opacity.
    GameResultSuccessUIMissionResultContainerAppearAction();
  }

  private void PopupUICommonBgSpriteAppearAction()
  {    
    NGUITools.SetActive(_popupUICommonBgSprite.gameObject, true);
    TweenAlpha objTweenAlpha = _popupUICommonBgSprite.GetComponent<TweenAlpha>();
    if (objTweenAlpha != null)
    {
      // Rewinds the tween so a repeated appear fades from alpha 0 again and does not start from
      // the end state of the last run.
      objTweenAlpha.ResetToBeginning();
      objTweenAlpha.style = UITweener.Style.Once;
      objTweenAlpha.from = 0.0f;
      objTweenAlpha.to = 0.5f;
      objTweenAlpha.duration = 2.0f;
      // Ignoring time scale lets the fade play even when gameplay has set Time.timeScale to 0.
      objTweenAlpha.ignoreTimeScale = true;
      objTweenAlpha.onFinished.Add(new EventDelegate(this.PopupUICommonBgSpriteTweenAlphaDone));
      objTweenAlpha.Play(true);
    }
  }
  
  private void PopupUICommonBgSpriteDisappearAction()
  {    
    // Resets alpha as well as hiding the sprite, so the next appear starts fully transparent.
    _popupUICommonBgSprite.alpha = 0;
    NGUITools.SetActive(_popupUICommonBgSprite.gameObject, false);
  }

  //=============================================================
  // The variable and method used by the result announcement
  //=============================================================
  // collectionsInfoIndexNumber Property
  private string _collectionsInfoIndexNumber;
  /// <summary>
  /// The index is stored only as a string encrypted with LoadingWindows.Encrypt under
  /// Constant.DefalutAppName and is decrypted and parsed on every read; each ++ on it is a decrypt,
  /// parse, increment and re-encrypt.
  /// </summary>
  private int CollectionsInfoIndexNumber
  {
    get
    {
      // An unset or empty field reads as 0, which makes the first collection the starting point.
      if (_collectionsInfoIndexNumber == null || _collectionsInfoIndexNumber.Equals(string.Empty))
      {
        return 0;
      }
      string decStringValue = LoadingWindows.Decrypt(_collectionsInfoIndexNumber, Constant.DefalutAppName);
      int decIntValue = int.Parse(decStringValue);
      return decIntValue;
    }
    set
    {
      string encStringValue = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
      _collectionsInfoIndexNumber = encStringValue;
    }
  }

  // Stage Result Label & Sprite
 
  public UILabel _resultAchievementRateLabel;
  public UISprite _resultClearTimeBgSprite;
  public UILabel _resultClearTimeLabel;
  public UILabel _resultScoreLabel;

  public UISprite _newRecord1IconSprite;
  public UISprite _newRecord2IconSprite;
  public UISprite _collectionStar1BaseSprite;
  public UISprite _collectionStar2BaseSprite;
  public UISprite _collectionStar3BaseSprite;

  // EffectLayerContainer Label & Sprite
  public DHParticleUIObject _UIEffect_Firecracker1;
  public DHParticleUIObject _UIEffect_Firecracker2;
  public DHParticleUIObject _UIEffect_Firecracker3;

  // Mission Check container
  public MissionResultContainer _missionResultContainer;
  
  // Mission result display
  private void MissionResultContainerEvent(MissionResultContainer missionResultContainer, int state)
  {
    // Only state 101 from the mission container moves the sequence on to the main widget; any
    // other state is ignored.
    if (state == 101)
    {
      GameResultSuccessUIMainWidgetAppearAction();
    }
  }

  //=============================================================
  // Init GameResultSuccessUIPanel Method  (Important)
  //=============================================================
  public void InitGameResultSuccessUIPanel()
  {    
    // Must run before GameResultSuccessUIPanelAppearAction: it hides both containers and disables
    // the three menu buttons until MenuWidgetTweenPositionDone turns them back on.
    InitPopupUICommonBgSprite();

    NGUITools.SetActive(_mainContainer.gameObject, false);
    NGUITools.SetActive(_menuContainer.gameObject, false);

    // not effect state
    _nextStageButton.isEnabled = false;
    _restartStageButton.isEnabled = false;
    _selectStageButton.isEnabled = false;

    // Subscribes before InitMissionResultContainer so that a state raised during its setup still
    // reaches MissionResultContainerEvent.
    _missionResultContainer.MissionResultContainerEvent += MissionResultContainerEvent;
    _missionResultContainer.InitMissionResultContainer();
  }

  //=============================================================
  // Announcement action
  //=============================================================  
  public void GameResultSuccessUIPanelAppearAction()
  {
    // Entry point of the result sequence; everything after it runs from tween callbacks and
    // coroutines.
    PopupUICommonBgSpriteAppearAction();
  }

  public void GameResultSuccessUIPanelDisappearAction()
  {
    // Hides all three layers at once, whatever step of the sequence is running.
    PopupUICommonBgSpriteDisappearAction();
    GameResultSuccessUIMainWidgetDisappearAction();
    GameResultSuccessUIMenuWidgetDisappearAction();
  }

  // Mission ResultContainer Action
  private void GameResultSuccessUIMissionResultContainerAppearAction()
  {        
    // Fills the container's content before its pop-up animation starts.
    _missionResultContainer.SetMissionResultContainer();
    _missionResultContainer.PopUpAnimation();
  }

  private void GameResultSuccessUIMissionResultContainerDisppearAction()
  {
    _missionResultContainer.PopUpNoAnimation();
  }

  public void SetPauseGameResultSuccessUIMissionResultContainerWidget()
  {
    _missionResultContainer.SetPauseGameResultSuccessUIMissionResultContainerWidget();
  }

  // main container Action
  private void GameResultSuccessUIMainWidgetAppearAction()
  {
    // The clear-time background and both new-record icons stay hidden here and are revealed later
    // by DisplayResultBestScore and DisplayResultAchievementRate.
    NGUITools.SetActive(_resultClearTimeBgSprite.gameObject, false);
    NGUITools.SetActive(_newRecord1IconSprite.gameObject, false);
    NGUITools.SetActive(_newRecord2IconSprite.gameObject, false);

    // Stop BGM
    if (Managers.Audio != null)
    {
      // Each audio call checks Managers.Audio on its own, so a missing audio manager only silences
      // the popup.
      Managers.Audio.StopBGMSound();
    }

    // Popup Sound
    if (Managers.Audio != null)
    {
      Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_PopUp1);
    }
    NGUITools.SetActive(_mainContainer.gameObject, true);
      
    // collections check
    if (Managers.UserData != null)
    {
      // collection1 Check
      if (Managers.UserData.CheckAcquiredCollections(0) == true)
      {
        // Each star shows Fill if that collection index (0, 1, 2) was acquired and Empty
        // otherwise; MakePixelPerfect resizes the sprite to the new sprite's native size.
        _collectionStar1BaseSprite.spriteName = "Img_CollectionStar2_Fill";
        _collectionStar1BaseSprite.MakePixelPerfect();
      }
      else
      {
        _collectionStar1BaseSprite.spriteName = "Img_CollectionStar2_Empty";
        _collectionStar1BaseSprite.MakePixelPerfect();
      }

      // collection2 Check
      if (Managers.UserData.CheckAcquiredCollections(1) == true)
      {
        _collectionStar2BaseSprite.spriteName = "Img_CollectionStar1_Fill";
        _collectionStar2BaseSprite.MakePixelPerfect();
      }
      else
      {
        _collectionStar2BaseSprite.spriteName = "Img_CollectionStar1_Empty";
        _collectionStar2BaseSprite.MakePixelPerfect();
      }

      // collection3 Check
      if (Managers.UserData.CheckAcquiredCollections(2) == true)
      {        
        _collectionStar3BaseSprite.spriteName = "Img_CollectionStar3_Fill";
        _collectionStar3BaseSprite.MakePixelPerfect();
      }
      else
      {
        _collectionStar3BaseSprite.spriteName = "Img_CollectionStar3_Empty";
        _collectionStar3BaseSprite.MakePixelPerfect();
      }
    }

    // Scales the main container from 0 to full size in 0.35 seconds, and its finish callback
    // starts the score roll.
    TweenScale objTweenScale = _mainContainer.GetComponent<TweenScale>();
    if (objTweenScale != null)
    {
      objTweenScale.ResetToBeginning();
      objTweenScale.style = UITweener.Style.Once;
      objTweenScale.from = new Vector3(0, 0, 1);
      objTweenScale.to = new Vector3(1, 1, 1);
      objTweenScale.duration = 0.35f;
      objTweenScale.ignoreTimeScale = true;
      objTweenScale.onFinished.Add(new EventDelegate(this.MainWidgetTweenScaleDone));
      objTweenScale.Play(true);
    }
  }

  //=============================================================
  //  Result Contents Important
  //=============================================================
  private void MainWidgetTweenScaleDone()
  {
    // Starts the coroutine by name with displayType 0, so the first roll counts up from zero to
    // the play score.
    StartCoroutine("DisplayResultScore", 0);
  }

  private void GameResultSuccessUIMainWidgetDisappearAction()
  {
    NGUITools.SetActive(_mainContainer.gameObject, false);
  }

  // Result Score Display (displayType : 0 - normal Score, 1 - collection score)
  public IEnumerator DisplayResultScore(int displayType)
  {
    // Base & Add Score Setting
    int baseScore = 0;
    int addScore = 0;

    // displayType 0 rolls from 0 up to GamePlayScore; displayType 1 rolls from the current
    // GamePlayScore up by 1000 for one collection bonus, and any other value leaves both at 0.
    if (displayType == 0)
    {
      baseScore = 0;
      addScore = Managers.UserData.GamePlayScore;
    }
    else if (displayType == 1)
    {
      baseScore = Managers.UserData.GamePlayScore;
      addScore = 1000;
    }

    int displayScore = 0;

    // AnimationSeconds
    float animationSeconds = 2.0f;
    // Both roll types run for two seconds of unscaled frame time as summed from Time.deltaTime.
    bool isDone = false;
    float t = 0.0f;

    // Play Score Count Sound
    if (Managers.Audio != null)
    {
      Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_ScoreCount1);
    }

    // Waits one frame after the count sound starts before the first label update.
    yield return null;

    // Rolling
    while (isDone == false)
    {
      // Linear interpolation: with addScore 5000 and t = 1.0 the label shows 0 + 5000 × 0.5 =
      // 2500; with base 5000, add 1000 and t = 0.5 it shows 5250.
      t += Time.deltaTime;
      displayScore = baseScore + (int)(addScore * (t / animationSeconds));

      // The "#,#" format prints nothing for zero, so values that are not positive use plain
      // ToString to show "0".
      if (displayScore > 0)
      {
        _resultScoreLabel.text = displayScore.ToString("#,#");
      }
      else
      {
        _resultScoreLabel.text = displayScore.ToString();
      }

      // t can overshoot two seconds, so the last frame writes the exact sum back to GamePlayScore
      // and to the label rather than the interpolated value.
      if (t >= animationSeconds)
      {
        isDone = true;
        t = 0;

        // User Game Score Set 
        Managers.UserData.GamePlayScore = baseScore + addScore;

        // Last Score Display
        if (Managers.UserData.GamePlayScore > 0)
        {
          _resultScoreLabel.text = Managers.UserData.GamePlayScore.ToString("#,#");
        }
        else
        {
          _resultScoreLabel.text = Managers.UserData.GamePlayScore.ToString();
        }
      }
      yield return null;
    }

    // After the first roll, scans collection indexes from 0 for one collected during play; a type
    // 1 roll continues the scan from the index after the one it just rewarded.
    if (displayType == 0)
    {
      // result Delay
      yield return new WaitForSeconds(1.0f);
    
      // Collections Index Number reset
      CollectionsInfoIndexNumber = 0;

      // To find a clear Collections Card
      bool isExistSelectCollection = false;
      // Example: collections 0 and 2 collected gives a type 0 roll that finds 0, and a type 1 roll
      // that skips 1 and finds 2. Another type 1 roll then reaches 3 and ends with the best score,
      // so the total is play score + 2000.
      while (isExistSelectCollection == false)
      {        
        // Collection Check
        if (CollectionsInfoIndexNumber >= 3)
        {
          // Reaching index 3 means no collections are left, so the sequence moves on to the best
          // score display.
          DisplayResultBestScore();
          isExistSelectCollection = true;
        }
        else
        {         
          if (Managers.UserData != null)
          {
            // With no user data manager the flag stays false and the scan just advances to the
            // next index.
            isExistSelectCollection = Managers.UserData.CheckGamePlayCollections(CollectionsInfoIndexNumber);
          }

          // Finding a collection ends this loop; DisplayResultCollections starts the next type 1
          // roll, which carries the sequence on.
          if (isExistSelectCollection == true)
          {
            // Result display
            DisplayResultCollections(CollectionsInfoIndexNumber);
          }
          else
          {            
            CollectionsInfoIndexNumber++;
          }
        }
        // One index is checked per frame.
        yield return null;
      }
    }
    else if (displayType == 1)
    {
      yield return null;

      // Moves past the collection whose bonus this roll just added, so it is not rewarded twice.
      CollectionsInfoIndexNumber++;

      // To find a clear Collections Card
      bool isExistSelectCollection = false;
      while (isExistSelectCollection == false)
      {
        // Collection Check      
        if (CollectionsInfoIndexNumber >= 3)
        {
          // Only this path waits a second before the best score; the type 0 path already waited
          // after its roll.
          yield return new WaitForSeconds(1.0f);
          DisplayResultBestScore();
          isExistSelectCollection = true;
        }
        else
        {
          if (Managers.UserData != null)
          {
            isExistSelectCollection = Managers.UserData.CheckGamePlayCollections(CollectionsInfoIndexNumber);
          }

          if (isExistSelectCollection == true)
          {
            // Result display
            DisplayResultCollections(CollectionsInfoIndexNumber);
          }
          else
          {
            CollectionsInfoIndexNumber++;
          }
        }   
        yield return null;
      }
    }
  }

  // DisplayResultCollections
  private void DisplayResultCollections(int collectionIndexNumber)
  {    
    //Collections Sprite Change & Effect
    if (collectionIndexNumber == 0)
    {
      // Fills the star for the given index, plays its firecracker effect at the star's position
      // with a sound, and then starts a type 1 roll that adds 1000 points and keeps scanning.
      // Indexes outside 0–2 only start the roll.
      _collectionStar1BaseSprite.spriteName = "Img_CollectionStar2_Fill";
      _collectionStar1BaseSprite.MakePixelPerfect();
      _UIEffect_Firecracker1.ResetEffectObject(_collectionStar1BaseSprite.transform.position);

      if (Managers.Audio != null)
      {
        Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_Congratulation1);
      }
    }
    else if (collectionIndexNumber == 1)
    {
      _collectionStar2BaseSprite.spriteName = "Img_CollectionStar1_Fill";
      _collectionStar2BaseSprite.MakePixelPerfect();
      _UIEffect_Firecracker2.ResetEffectObject(_collectionStar2BaseSprite.transform.position);

      if (Managers.Audio != null)
      {
        Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_Congratulation1);
      }
    }
    else if (collectionIndexNumber == 2)
    {
      _collectionStar3BaseSprite.spriteName = "Img_CollectionStar3_Fill";
      _collectionStar3BaseSprite.MakePixelPerfect();
      _UIEffect_Firecracker3.ResetEffectObject(_collectionStar3BaseSprite.transform.position);

      if (Managers.Audio != null)
      {
        Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_Congratulation1);
      }
    }

    // Display Result Collections Score
    StartCoroutine("DisplayResultScore", 1);
  }

  // Result Best Score Display
  private void DisplayResultBestScore()
  {
    // Record Stage Best Score
    if (Managers.UserData != null)
    {      
      // A return value of 1 from recording the final GamePlayScore for the selected stage is what
      // shows the new-record icon next to the score.
      int bestScoreState = Managers.UserData.SetRecordInfoUserBestScoreData(Managers.UserData.SelectStageLevel,
                                                                            Managers.UserData.GamePlayScore);
      if (bestScoreState == 1)
      {        
        Bounds resultScoreLabelTextSize = _resultScoreLabel.CalculateBounds();        
        // Places the icon 40 units past half the label's measured width, for example x = 140 for a
        // 200-wide label, keeping its y and z.
        _newRecord2IconSprite.transform.localPosition = new Vector3(resultScoreLabelTextSize.size.x * 0.5f + 40,
                                                                    _newRecord2IconSprite.transform.localPosition.y,
                                                                    _newRecord2IconSprite.transform.localPosition.z);

        NGUITools.SetActive(_newRecord2IconSprite.gameObject, true);
      }
    }
    
    // AchievementRateDisplay
    StartCoroutine("DisplayResultAchievementRate");
  }
  
  // Result AchievementRate Display
  public IEnumerator DisplayResultAchievementRate()
  {
    // Everything from the rate roll to the record check needs user data; without it the coroutine
    // only waits a second and then shows the menu.
    if (Managers.UserData != null)
    {
      // Stage AchievementRate
      float achievementRate = (float)Managers.UserData.GameStageAchievementElementCount / (float)Managers.UserData.GameStageTotalAchievementElementCount * 100f;
      if (achievementRate >= 100f)
      {
        achievementRate = 100f;
      }
      
      // AnimationSeconds
      float animationSeconds = 2.0f;

      float displayRate = 0;
      bool isDone = false;
      float t = 0.0f;

      // Play Score Count Sound
      if (Managers.Audio != null)
      {
        Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_ScoreCount1);
      }
      
      yield return null;
      
      // Rolling
      while (isDone == false)
      {
        t += Time.deltaTime;
        // Same linear roll as the score: a 70% rate shows "35.00%" at t = 1.0 and stays within two
        // decimals.
        displayRate = achievementRate * (t / animationSeconds);

        if (displayRate >= 100f)
        {
          _resultAchievementRateLabel.text = "100%";
        }
        else
        {
          _resultAchievementRateLabel.text = displayRate.ToString("0.00") + "%";
        }

        // The last frame writes the exact clamped rate, so an overshooting t cannot leave a value
        // above the target on the label.
        if (t >= animationSeconds)
        {
          isDone = true;
          t = 0;

          // Last Score Display
          if (achievementRate >= 100f)
          {
            _resultAchievementRateLabel.text = "100%";
          }
          else
          {
            _resultAchievementRateLabel.text = achievementRate.ToString("0.00") + "%";
          }
        }
        yield return null;
      }
      
      // delay
      yield return new WaitForSeconds(0.5f);

      // The label bounds measured here are reused later to place the achievement new-record icon.
      Bounds resultAchievementRateLabelTextSize = _resultAchievementRateLabel.CalculateBounds();
      // Places the clear-time background 10 units past half the rate label's width.
      _resultClearTimeBgSprite.transform.localPosition = new Vector3(resultAchievementRateLabelTextSize.size.x * 0.5f + 10,
                                                                     _resultClearTimeBgSprite.transform.localPosition.y,
                                                                     _resultClearTimeBgSprite.transform.localPosition.z);
      NGUITools.SetActive(_resultClearTimeBgSprite.gameObject, true);

      // delay
      yield return new WaitForSeconds(1.0f);

      // StageClearimeDisplay (minute)
      TimeSpan clearTimeSpan = TimeSpan.FromSeconds(Managers.UserData.GamePlayClearTime);                                                          
      // Minutes and Seconds are TimeSpan components, so 125 seconds shows "(2m 5s)" and 45 seconds
      // shows "(45s)".
      if (clearTimeSpan.Minutes > 0)
      {
        _resultClearTimeLabel.text = "(" + clearTimeSpan.Minutes + "m " + clearTimeSpan.Seconds + "s)";
      }
      else
      {
        _resultClearTimeLabel.text = "(" + clearTimeSpan.Seconds + "s)";
      }
      
      // delay
      yield return new WaitForSeconds(1.0f);
      
      // Record Stage Achievement Rate
      int bestAchievementRateState = Managers.UserData.SetRecordInfoUserAchievementRateData(Managers.UserData.SelectStageLevel,
                                                                                            achievementRate,
                                                                                            Managers.UserData.GamePlayClearTime);
      if (bestAchievementRateState == 1)
      {        
        _newRecord1IconSprite.transform.localPosition = new Vector3(resultAchievementRateLabelTextSize.size.x * 0.5f + 20,
                                                                    _newRecord1IconSprite.transform.localPosition.y,
                                                                    _newRecord1IconSprite.transform.localPosition.z);
        
        NGUITools.SetActive(_newRecord1IconSprite.gameObject, true);
      }      
    }
    
    // delay
    yield return new WaitForSeconds(1.0f);

    // menu container
    GameResultSuccessUIMenuWidgetAppearAction();
  }

  //=============================================================
  // menu container UI Contents
  //=============================================================
  // menu container Object
  public UIWidget _menuContainer;
  /// <summary>
  /// These buttons stay disabled from InitGameResultSuccessUIPanel until the menu's slide-in tween
  /// finishes.
  /// </summary>
  public UIButton _nextStageButton;
  public UIButton _restartStageButton;
  public UIButton _selectStageButton;

  private void MenuWidgetTweenPositionDone()
  {
    // Shows an interstitial when balance data allows one, here and again when the menu first
    // appears, so the ad call runs at both points in the sequence.
    if (Managers.GameBalanceData != null && Managers.GameBalanceData.IsNoInterstitialAds == false)
    {
      if (Managers.DHAdmobBanner != null)
      {
        Managers.DHAdmobBanner.ShowInterstitial();
      }
    }
    
    // Limit Player Level Check
    if (Managers.UserData != null && Managers.GameBalanceData != null)
    {
      // Next is enabled only below LimitStageLevel; if user data or balance data is missing it
      // keeps its disabled state from init.
      if (Managers.UserData.SelectStageLevel >= Managers.GameBalanceData.LimitStageLevel)
      {
        _nextStageButton.isEnabled = false;
      }
      else
      {
        _nextStageButton.isEnabled = true;
      }          
    }
    // Restart and stage select are always re-enabled when the tween finishes.
    _restartStageButton.isEnabled = true;
    _selectStageButton.isEnabled = true;
  }
  
  private void GameResultSuccessUIMenuWidgetAppearAction()
  {
    if (Managers.GameBalanceData != null && Managers.GameBalanceData.IsNoInterstitialAds == false)
    {
      if (Managers.DHAdmobBanner != null)
      {
        Managers.DHAdmobBanner.ShowInterstitial();
      }
    }

    NGUITools.SetActive(_menuContainer.gameObject, true);

    // Slides the menu from local (0,0,0) to (0,-95,0) with a bounce after a half-second delay,
    // ignoring time scale like the other tweens.
    TweenPosition objTweenPosition = _menuContainer.GetComponent<TweenPosition>();
    if (objTweenPosition != null)
    {
      objTweenPosition.ResetToBeginning();
      objTweenPosition.style = UITweener.Style.Once;
      objTweenPosition.from = new Vector3(0, 0, 0);
      objTweenPosition.to = new Vector3(0, -95.0f, 0);
      objTweenPosition.duration = 1.0f;
      objTweenPosition.delay = 0.5f;
      objTweenPosition.method = UITweener.Method.BounceIn;
      objTweenPosition.ignoreTimeScale = true;
      objTweenPosition.onFinished.Add(new EventDelegate(this.MenuWidgetTweenPositionDone));
      objTweenPosition.Play(true);
    }
  }

  private void GameResultSuccessUIMenuWidgetDisappearAction()
  {
    // Puts the menu back at the world origin before hiding it.
    _menuContainer.transform.position = new Vector3(0, 0, 0);
    NGUITools.SetActive(_menuContainer.gameObject, false);
  }



  //=============================================================
  // Stage Complate Process 
  //=============================================================  
  public void StageCompleteProcess(int stageSuccessButtonType)
  {
    // stageSuccessButtonType is 1 for Next, 2 for Restart and 3 for Select Stage. Every type marks
    // the current stage complete and prepares the next stage, but only type 1 moves
    // SelectStageLevel forward.
    if (Managers.UserData != null && Managers.GameBalanceData != null)
    {
      // Current Select Stage
      int tempSelectStageLevel = Managers.UserData.SelectStageLevel;

      // Current Stage Complete
      Managers.UserData.SetCompleteStage(tempSelectStageLevel);

      // Limit Player Level Check
      if (Managers.UserData.SelectStageLevel >= Managers.GameBalanceData.LimitStageLevel)
      {
        // At or past the limit no next stage is prepared; IsLastStage is set instead.
        Managers.UserData.IsLastStage = true;
      }
      // Next Stage Play Check
      else
      {
        // (Next , Restart, SelectStage) State Button Type Common Play
        // Next Stage Load & Open
        int nextSelectStageLevel = tempSelectStageLevel + 1;

        // Next Stage Exist 
        if (Managers.UserData.CheckExistStagePlayInfo(nextSelectStageLevel))
        {
          // Next Button Selecet
          if (stageSuccessButtonType == 1)
          {
            // The next stage already has play info, so only the selection changes.
            Managers.UserData.SelectStageLevel = nextSelectStageLevel;
          }
        }
        // Next Stage Not Exist
        else
        {
          // Next Stage Info Update
          Managers.UserData.LastStageLevel = nextSelectStageLevel;
          
          // Next Stage Play Info Create
          Managers.UserData.CreateStagePlayInfo(nextSelectStageLevel);

          // Mission Random Mission Index Select
          GameBalanceDataManager.StageMapData nextStageMapData = Managers.GameBalanceData.GetStageMapData(nextSelectStageLevel);
          // Random Mission Info Select
          int randomMissionInfoIndex = UnityEngine.Random.Range(0, nextStageMapData.StageMissionInfoList.Count);
          // Selected Mission Index
          int missionIndex = nextStageMapData.StageMissionInfoList[randomMissionInfoIndex];

          // Create Mission Data
          GameBalanceDataManager.MissionInfoData missionInfoData = Managers.GameBalanceData.GetMissionInfoData(missionIndex);
          // The new mission starts with 0 for its progress-like argument and false for its final
          // flag.
          Managers.UserData.SetStageMissionDataList(nextSelectStageLevel,
                                                    missionInfoData.IndexNumber,
                                                    missionInfoData.IsCumulative,
                                                    missionInfoData.MissionType,
                                                    missionInfoData.MissionCondition,
                                                    missionInfoData.CompensationType,
                                                    missionInfoData.CompensationNumber,
                                                    0,
                                                    false);

          // Next Button Selecet
          if (stageSuccessButtonType == 1)
          {
            Managers.UserData.SelectStageLevel = nextSelectStageLevel;               
          }
        }
      }
    }
  }

  // Next Satage On Click
  public void OnClickNextStageButton()
  {
    // Invoke
    if (_gameResultSuccessUIPanelDelegate != null)
    {
      // 9001 goes to the listener before any stage processing or saving starts.
      _gameResultSuccessUIPanelDelegate(this, 9001);
    }

    // Updates stage data before the save so the saved data includes the completion and any new
    // stage.
    StageCompleteProcess(1);

    // save userdata
    if (Managers.UserData != null)
    {
      // Subscribed before the save coroutine starts, because StartCoroutine runs SaveUserData up
      // to its first yield at once. The handler reacts only to a "SaveUserData" result with state
      // 301, then sends 101 and 9002.
      Managers.DataStream.DataStreamManagerEvent += (sendMode, dataStreamState) =>
      {
        if (sendMode.Equals("SaveUserData") && dataStreamState == 301)
        {           
          // Invoke
          if (_gameResultSuccessUIPanelDelegate != null)
          {
            _gameResultSuccessUIPanelDelegate(this, 101);
          }
          
          // Invoke
          if (_gameResultSuccessUIPanelDelegate != null)
          {
            _gameResultSuccessUIPanelDelegate(this, 9002);                         
          }
        }
        else
        {
        }
      };

      // Set before GetUserDataStruct is called, so the data handed to SaveUserData is read after
      // these values change.
      Managers.UserData.IsGameCorrectDone = true;
      Managers.UserData.GameCorrectDoneSyncTime = Managers.UserData.GetSyncServerTime();
      UserDataManager.UserDataStruct saveUserTempData = Managers.UserData.GetUserDataStruct();

      StartCoroutine(Managers.DataStream.SaveUserData(saveUserTempData));
    }
  }

  // restart satage on click
  public void OnClickRestartStageButton()
  {
    // Invoke
    if (_gameResultSuccessUIPanelDelegate != null)
    {
      _gameResultSuccessUIPanelDelegate(this, 9001);
    }

    // Same flow as Next with type 2, so the selected stage stays the same; a successful save sends
    // 301 and then 9002.
    StageCompleteProcess(2);

    // save userdata
    if (Managers.UserData != null)
    {
      Managers.DataStream.DataStreamManagerEvent += (sendMode, dataStreamState) =>
      {
        if (sendMode.Equals("SaveUserData") && dataStreamState == 301)
        {
          // Invoke
          if (_gameResultSuccessUIPanelDelegate != null)
          {
            _gameResultSuccessUIPanelDelegate(this, 301);
          }
          
          // Invoke 9002
          if (_gameResultSuccessUIPanelDelegate != null)
          {
            _gameResultSuccessUIPanelDelegate(this, 9002);                        
          }
        }
        else
        {
        }
      };
            
      Managers.UserData.IsGameCorrectDone = true;
      Managers.UserData.GameCorrectDoneSyncTime = Managers.UserData.GetSyncServerTime();
      UserDataManager.UserDataStruct saveUserTempData = Managers.UserData.GetUserDataStruct();

      StartCoroutine(Managers.DataStream.SaveUserData(saveUserTempData));
    }
  }

  // select satage on click
  public void OnClickSelectStageButton()
  {
    // Invoke
    if (_gameResultSuccessUIPanelDelegate != null)
    {
      _gameResultSuccessUIPanelDelegate(this, 9001);
    }

    // Same flow with type 3; a successful save sends 201 and then 9002.
    StageCompleteProcess(3);

    // save userdata
    if (Managers.UserData != null)
    {
      Managers.DataStream.DataStreamManagerEvent += (sendMode, dataStreamState) =>
      {
        if (sendMode.Equals("SaveUserData") && dataStreamState == 301)
        {
          // Invoke
          if (_gameResultSuccessUIPanelDelegate != null)
          {
            _gameResultSuccessUIPanelDelegate(this, 201);
          }
          
          // Invoke 9002
          if (_gameResultSuccessUIPanelDelegate != null)
          {
            _gameResultSuccessUIPanelDelegate(this, 9002);                        
          }
        }
        else
        {
        }
      };
            
      Managers.UserData.IsGameCorrectDone = true;
      Managers.UserData.GameCorrectDoneSyncTime = Managers.UserData.GetSyncServerTime();
      UserDataManager.UserDataStruct saveUserTempData = Managers.UserData.GetUserDataStruct();
      
      StartCoroutine(Managers.DataStream.SaveUserData(saveUserTempData));
    }
  }
}
