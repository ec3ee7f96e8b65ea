/*
 * Drives one stage marker on the map: the stage number, a background frame, an achievement
 * percentage, three collection stars, a rotating light effect and the line leading to the marker.
 * InitStageInfoInMapContainer must run first. It caches the transform and the light tween, stores
 * the inspector's stageIndexNumber and initialises the owned StageLineInMapContainer. After that,
 * SetStageInfoInMapContainer styles the node as completed or not from Managers.UserData, or
 * SetLastStageInfoInMapContainer styles it as the current stage, and each one also sets the
 * selectable flag and the line state. OnClickStage raises the container event with state 1, and
 * does so only while that flag is set.
 */
using UnityEngine;

using System;

public class StageInfoInMapContainer : MonoBehaviour 
{
    [HideInInspector] 
    public delegate void StageInfoInMapContainerDelegate(StageInfoInMapContainer stageInfoInMapContainer, int state);
    private StageInfoInMapContainerDelegate _stageInfoInMapContainerDelegate;

    public event StageInfoInMapContainerDelegate StageInfoInMapContainerEvent 
    {
        add 
        {
            // The field is cleared before adding, so each subscription replaces the previous one
            // and at most one handler is ever held; += on this event acts like an assignment.
            _stageInfoInMapContainerDelegate = null;
            if (_stageInfoInMapContainerDelegate == null)
            {
                _stageInfoInMapContainerDelegate += value;
            }
        }
        remove 
        {
            _stageInfoInMapContainerDelegate -= value;
        }
    }

    private Transform _thisTransform;

    public int stageIndexNumber = 0;
    /// <summary>
    /// These fields hold only the strings returned by LoadingWindows.Encrypt and are turned back
    /// into values on every read.
    /// </summary>
    private string _stageIndexNumber;
    private string _mapIndexNumber;

    public UISprite _stageInfoBgSprite;
    public UILabel _stageInfoLabel;

    public UISprite _stageCollect1Sprite;
    public UISprite _stageCollect2Sprite;
    public UISprite _stageCollect3Sprite;

    public UISprite _stageAchievementBgSprite;
    public UILabel _stageAchievementLabel;

    public UISprite _lightEffectSprite;
    private TweenRotation _lightEffectSpriteTweenRotation;

    public StageLineInMapContainer _mapLineContainer;

    #region STAGE SELECT
    
    private string _isStageSelectAble;
    
    public Transform ThisTransform
    {
        get { return _thisTransform; }
    }
    
    public int StageIndexNumber
    {
        set
        {
            string value_str = value.ToString();
            string encode_str = LoadingWindows.Encrypt(value_str, Constant.DefalutAppName);
            _stageIndexNumber = encode_str;
        }
        get
        {
            // An unset or empty field reads as 0, so StageIndexNumber stays 0 until
            // InitStageInfoInMapContainer stores the inspector value.
            if( (_stageIndexNumber == null) ||
                (_stageIndexNumber.Equals(string.Empty)) )
            {
                return 0;
            }

            string decode_str = LoadingWindows.Decrypt(_stageIndexNumber, Constant.DefalutAppName);
            // int.Parse throws if the decrypted text is not an integer.
            int return_value = int.Parse(decode_str);
            return return_value;
        }
    }
    
    public int MapIndexNumber
    {
        set
        {
            string value_str = value.ToString();
            string encode_str = LoadingWindows.Encrypt(value_str, Constant.DefalutAppName);
            _mapIndexNumber = encode_str;
        }
        get
        {
            if( (_mapIndexNumber == null) ||
                (_mapIndexNumber.Equals(string.Empty)) )
            {
                return 0;
            }

            string decode_str = LoadingWindows.Decrypt(_mapIndexNumber, Constant.DefalutAppName);
            int return_value = int.Parse(decode_str);
            return return_value;
        }
    }
    
    public bool IsStageSelectAble
    {
        set
        {
            // bool.ToString yields "True" or "False", the two texts the getter checks for.
            string value_str = value.ToString();
            string encode_str = LoadingWindows.Encrypt(value_str, Constant.DefalutAppName);
            _isStageSelectAble = encode_str;
        }
        get
        {
            if( (_isStageSelectAble == null) ||
                (_isStageSelectAble.Equals(string.Empty)) )
            {
                return false;
            }

            string decode_str = LoadingWindows.Decrypt(_isStageSelectAble, Constant.DefalutAppName);
            bool return_value = false;
            // Any decoded text other than "True" reads as false, including text that matches
            // neither case.
            if (decode_str.Equals("True") == true)
            {
                return_value = true;
            }
            else if (decode_str.Equals("False") == true)
            {
                return_value = false;
            }

            return return_value;
        }
    }
    
    #endregion
    
    private void StageLineInMapContainerEvent(StageLineInMapContainer stageLineInMapContainer, int state)
    {
    }
    
    public void InitStageInfoInMapContainer()
    {
        _thisTransform = this.transform;
        
        #region STAGE SELECT
        
        // Copies the inspector value into the encoded field; every later read, including the label
        // below and the lookup in SetStageInfoInMapContainer, goes through it.
        StageIndexNumber = stageIndexNumber;

        if (_stageInfoLabel != null)
        {
            _stageInfoLabel.text = StageIndexNumber.ToString();
        }

        if (_mapLineContainer != null)
        {
            // Subscribing replaces any handler the line held before, because its event keeps only
            // the last one added.
            _mapLineContainer.StageLineInMapContainerEvent += new StageLineInMapContainer.StageLineInMapContainerDelegate(StageLineInMapContainerEvent);
            _mapLineContainer.InitStageLineInMapContainer();
        }

        // _lightEffectSprite must be assigned here; the tween may be missing, in which case the
        // start and stop methods only show or hide the sprite.
        _lightEffectSpriteTweenRotation = _lightEffectSprite.GetComponent<TweenRotation>();

        // Every node starts with the light hidden and its tween disabled until
        // SetLastStageInfoInMapContainer turns it on.
        StopLightEffectAnimation();
        
        #endregion
    }

    public void SetStageInfoInMapContainer()
    {
        // With no user data nothing is restyled, and IsStageSelectAble keeps its earlier value
        // (false if it was never set).
        if (Managers.UserData != null)
        {
            UserDataManager.StagePlayInfo stagePlayInfo = Managers.UserData.GetStagePlayInfo(StageIndexNumber);
            if (stagePlayInfo.IsCompleteStage == true)
            {
                IsStageSelectAble = true;
                
                #region STAGE SELECT
                
                _stageInfoBgSprite.spriteName = "Frame_CompleteStage";
                _stageInfoBgSprite.SetDimensions(50, 50);
                _stageInfoLabel.fontSize = 20;
                _stageInfoLabel.color = new Color(1f, 1f, 1f, 1f);
                _stageInfoLabel.effectStyle = UILabel.Effect.Outline;
                _stageInfoLabel.effectColor = new Color(0.514f, 0.294f, 0.176f, 1f);

                NGUITools.SetActive(_stageAchievementBgSprite.gameObject, true);

                // Rates at or above 100 show as a flat "100%"; lower rates keep two decimals, so
                // 87.5 shows as "87.50%".
                if (stagePlayInfo.UserRecordInfo.UserAchievementRate >= 100)
                {
                    _stageAchievementLabel.text = "100%";
                }
                else
                {
                    _stageAchievementLabel.text = stagePlayInfo.UserRecordInfo.UserAchievementRate.ToString("0.00") + "%";
                }

                NGUITools.SetActive(_stageCollect1Sprite.gameObject, true);
                NGUITools.SetActive(_stageCollect2Sprite.gameObject, true);
                NGUITools.SetActive(_stageCollect3Sprite.gameObject, true);

                // Star n (1 to 3) is filled when collection index n - 1 appears anywhere in
                // StageCollectionsInfoList; for example {2, 0} fills stars 1 and 3 and leaves star
                // 2 empty, and a null list leaves all three empty.
                _stageCollect1Sprite.spriteName = "Img_StageCollectionUIStar_Empty";
                if (stagePlayInfo.StageCollectionsInfoList != null)
                {
	                for (int i = 0; i < stagePlayInfo.StageCollectionsInfoList.Count; i++)
	                {
	                    int stageCollectionIndexNumber = stagePlayInfo.StageCollectionsInfoList[i];
	                    if (stageCollectionIndexNumber == 0)
	                    {
	                        _stageCollect1Sprite.spriteName = "Img_StageCollectionUIStar_Fill";
	                        break;
	                    }
	                }
                }

                _stageCollect2Sprite.spriteName = "Img_StageCollectionUIStar_Empty";
                if (stagePlayInfo.StageCollectionsInfoList != null)
                {
	                for (int i = 0; i < stagePlayInfo.StageCollectionsInfoList.Count; i++)
	                {
	                    int stageCollectionIndexNumber = stagePlayInfo.StageCollectionsInfoList[i];
	                    if (stageCollectionIndexNumber == 1)
	                    {
	                        _stageCollect2Sprite.spriteName = "Img_StageCollectionUIStar_Fill";
	                        break;
	                    }
	                }
                }
                
                _stageCollect3Sprite.spriteName = "Img_StageCollectionUIStar_Empty";
                if (stagePlayInfo.StageCollectionsInfoList != null)
                {
	                for (int i = 0; i < stagePlayInfo.StageCollectionsInfoList.Count; i++)
	                {
	                    int stageCollectionIndexNumber = stagePlayInfo.StageCollectionsInfoList[i];
	                    if (stageCollectionIndexNumber == 2)
	                    {
	                        _stageCollect3Sprite.spriteName = "Img_StageCollectionUIStar_Fill";
	                        break;
	                    }
	                }
                }
                
                if (_mapLineContainer != null)
                {
                    // State 1 lights every dot of the line without animation and stops any running
                    // pulse.
                    _mapLineContainer.SetStageLineState(1);
                }

                StopLightEffectAnimation();
                
                #endregion
            }
            else
            {
                // An unfinished stage can't be clicked, because OnClickStage does nothing while
                // this is false.
                IsStageSelectAble = false;
                
                #region STAGE SELECT
                
                _stageInfoBgSprite.spriteName = "Frame_NextStage";
                _stageInfoBgSprite.SetDimensions(50, 50);
                _stageInfoLabel.fontSize = 18;
                _stageInfoLabel.color = new Color(1f, 1f, 1f, 1f);
                _stageInfoLabel.effectStyle = UILabel.Effect.None;

                NGUITools.SetActive(_stageAchievementBgSprite.gameObject, false);

                NGUITools.SetActive(_stageCollect1Sprite.gameObject, false);
                NGUITools.SetActive(_stageCollect2Sprite.gameObject, false);
                NGUITools.SetActive(_stageCollect3Sprite.gameObject, false);

                _stageCollect1Sprite.spriteName = "Img_StageCollectionUIStar_Empty";
                _stageCollect2Sprite.spriteName = "Img_StageCollectionUIStar_Empty";
                _stageCollect3Sprite.spriteName = "Img_StageCollectionUIStar_Empty";

                if (_mapLineContainer != null)
                {
                    // State 0 shows every dot with its unlit sprite.
                    _mapLineContainer.SetStageLineState(0);
                }
                
                StopLightEffectAnimation();
                
                #endregion
            }
        }
    }

	public void SetLastStageInfoInMapContainer()
	{
        // Unlike SetStageInfoInMapContainer, this does not consult Managers.UserData; it marks the
        // stage selectable and draws it larger (60 by 60, font 24) as the current stage.
        IsStageSelectAble = true;

		#region STAGE SELECT

		_stageInfoBgSprite.spriteName = "Frame_CurrentStage";
		_stageInfoBgSprite.SetDimensions(60, 60);
		_stageInfoLabel.fontSize = 24;
		_stageInfoLabel.color = new Color(0.514f, 0.294f, 0.176f, 1f);
		_stageInfoLabel.effectStyle = UILabel.Effect.None;

		NGUITools.SetActive(_stageAchievementBgSprite.gameObject, false);
		
		NGUITools.SetActive(_stageCollect1Sprite.gameObject, false);
		NGUITools.SetActive(_stageCollect2Sprite.gameObject, false);
		NGUITools.SetActive(_stageCollect3Sprite.gameObject, false);
		
		_stageCollect1Sprite.spriteName = "Img_StageCollectionUIStar_Empty";
		_stageCollect2Sprite.spriteName = "Img_StageCollectionUIStar_Empty";
		_stageCollect3Sprite.spriteName = "Img_StageCollectionUIStar_Empty";

		if (_mapLineContainer != null)
		{
			// State 2 lights the dots and starts the coroutine that pulses them in turn.
			_mapLineContainer.SetStageLineState(2);
		}
		
		StartLightEffectAnimation();
		
		#endregion
	}

	private void StartLightEffectAnimation()
    {
        NGUITools.SetActive(_lightEffectSprite.gameObject, true);
        
        if (_lightEffectSpriteTweenRotation != null)
        {
            _lightEffectSpriteTweenRotation.enabled = true;

            // The tween is reset and reconfigured on each start, so it always begins at 0 degrees
            // and turns one full circle about Z every 3 seconds in a loop; because ignoreTimeScale
            // is false, it follows Time.timeScale.
            _lightEffectSpriteTweenRotation.ResetToBeginning();
            
            _lightEffectSpriteTweenRotation.style = UITweener.Style.Loop;
            _lightEffectSpriteTweenRotation.from = new Vector3(0, 0, 0);
            _lightEffectSpriteTweenRotation.to = new Vector3(0, 0, 360);
            _lightEffectSpriteTweenRotation.duration = 3f;
            _lightEffectSpriteTweenRotation.ignoreTimeScale = false;
            _lightEffectSpriteTweenRotation.Play(true);
        }
    }

    private void StopLightEffectAnimation()
    {
        if (_lightEffectSpriteTweenRotation != null)
        {
            // Disabling the tween leaves the sprite at whatever angle it had reached; the next
            // start resets it to 0.
            _lightEffectSpriteTweenRotation.enabled = false;
        }
        NGUITools.SetActive(_lightEffectSprite.gameObject, false);
    }

    public void OnClickStage()
    {
        // Clicks on a stage that isn't selectable are ignored; otherwise the single subscribed
        // handler, if there is one, receives this container and state 1.
        if (IsStageSelectAble == true)
        {
            if (_stageInfoInMapContainerDelegate != null)
            {
                _stageInfoInMapContainerDelegate(this, 1);
            }
        }
    }
}
