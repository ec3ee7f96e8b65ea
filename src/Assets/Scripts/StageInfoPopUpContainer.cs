/*
 * Drives a pop-up that shows the selected stage's title, its three collection stars, the player's
 * record once the stage is complete, and the stage's current mission with its reward and progress.
 * InitStageInfoPopUpContainer must run first, to cache the TweenScale and hide both the pop-up and
 * the record block. SetStageInfoPopUpContainer then fills everything from Managers.UserData and
 * ends by loading the mission part, which may pick and store a new mission. When an animated hide
 * ends, the tween-finished callback deactivates the object and reports 201 to the single
 * subscriber; the ready button reports 101.
 */
using UnityEngine;


public class StageInfoPopUpContainer : MonoBehaviour
{
	[HideInInspector] public delegate void StageInfoPopUpContainerDelegate(StageInfoPopUpContainer stageInfoPopUpContainer, int state);
	private StageInfoPopUpContainerDelegate _stageInfoPopUpContainerDelegate = null;
	public event StageInfoPopUpContainerDelegate StageInfoPopUpContainerEvent
	{
		// Each add drops the stored handler, so only the latest subscriber receives the 101 and
		// 201 notices.
		add
		{
			_stageInfoPopUpContainerDelegate = null;
			if(_stageInfoPopUpContainerDelegate == null)  _stageInfoPopUpContainerDelegate += value;
		}
		remove { _stageInfoPopUpContainerDelegate -= value; }
	}

	private TweenScale _stageInfoPopUpContainerTweenScale = null;

	/// <summary>
	/// 1 marks an animated show and 2 an animated hide. Only 2 makes
	/// StageInfoPopUpContainerTweenScaleDone act.
	/// </summary>
	private int _popUpState = 0;

	public UILabel _stageInfoPopUpTitleLabel;

	public UISprite _cloudImageSprite;

	public UISprite _stageCollect1Sprite;
	public UISprite _stageCollect2Sprite;
	public UISprite _stageCollect3Sprite;

	public UILabel _missionInfoTextLabel;
	
	public UISprite _missionInfoResultRewardIconSprite;
	public UILabel _missionInfoResultRewardTextLabel;
	
	public UISprite _missionInfoResultDisplaySignSprite;
	public UILabel _missionInfoResultTextLabel;

	public UISprite _gameReadyButtonSprite;

	public UIWidget _recordContainer;
	public UILabel _recordAchievementRateLabel;
	public UILabel _recordClearTimeLabel;
	public UILabel _recordBestScoreLabel;

	public void InitStageInfoPopUpContainer()
	{
		_stageInfoPopUpContainerTweenScale = GetComponent<TweenScale>();
		NGUITools.SetActive(this.gameObject, false);

		NGUITools.SetActive(_recordContainer.gameObject, false);

		_popUpState = 0;
	}

	public void SetStageInfoPopUpContainer()
	{
		if(Managers.UserData != null)
		{
			_popUpState = 0;

			int selectStageLevel = Managers.UserData.SelectStageLevel;
			_stageInfoPopUpTitleLabel.text = "Stage " + selectStageLevel;

			if(Managers.UserData != null)
			{
				UserDataManager.StagePlayInfo stagePlayInfo = Managers.UserData.GetStagePlayInfo(selectStageLevel);

				// All three stars are reset to their empty sprites first, so stars lit for another
				// stage do not carry over.
				_stageCollect1Sprite.spriteName = "Img_CollectionStar2_Empty";
				_stageCollect2Sprite.spriteName = "Img_CollectionStar1_Empty";
				_stageCollect3Sprite.spriteName = "Img_CollectionStar3_Empty";

				if(stagePlayInfo.IsCompleteStage == true)
				{
					NGUITools.SetActive(_recordContainer.gameObject, true);

					float achievementRate = stagePlayInfo.UserRecordInfo.UserAchievementRate;

					// A rate of 87.5, for example, shows "87.50%"; any rate of 100 or more shows
					// "100%".
					if(achievementRate >= 100)
					{
						_recordAchievementRateLabel.text = "100%";
					}
					else
					{
						_recordAchievementRateLabel.text = achievementRate.ToString("0.00") + "%";
					}

					// Only the minute and second parts are shown: 75 seconds gives "1m 15s", and
					// 42 gives "42s".
					System.TimeSpan timeSpan = System.TimeSpan.FromSeconds(stagePlayInfo.UserRecordInfo.UserClearBestTime);

					if(timeSpan.Minutes > 0)
					{
						_recordClearTimeLabel.text = timeSpan.Minutes + "m " + timeSpan.Seconds + "s";
					}
					else
					{
						_recordClearTimeLabel.text = timeSpan.Seconds + "s";
					}

					int bestScore = stagePlayInfo.UserRecordInfo.UserBestScore;

					// "#,#" turns 12345 into "12,345" but would print 0 as empty text, so zero and
					// negative scores use plain ToString.
					if(bestScore > 0)
					{
						_recordBestScoreLabel.text = bestScore.ToString("#,#");
					}
					else
					{
						_recordBestScoreLabel.text = bestScore.ToString();
					}

					// A completed stage moves the cloud and stars left to make room for the record
					// block; an uncompleted stage centres them.
					_cloudImageSprite.transform.localPosition = new Vector3(-110.0f, 70.0f, 0.0f);

					_stageCollect1Sprite.transform.localPosition = new Vector3(-190.0f, 85.0f, 0.0f);
					_stageCollect2Sprite.transform.localPosition = new Vector3(-110.0f, 100.0f, 0.0f);
					_stageCollect3Sprite.transform.localPosition = new Vector3(-30.0f, 85.0f, 0.0f);

					// Each of the three loops lights one star when the collection list holds its
					// index: 0, 1 or 2 respectively.
					if(stagePlayInfo.StageCollectionsInfoList != null)
					{
						for(int i = 0; i < stagePlayInfo.StageCollectionsInfoList.Count; i++)
						{
							int indexNumber = stagePlayInfo.StageCollectionsInfoList[i];

							if(indexNumber == 0)
							{
								_stageCollect1Sprite.spriteName = "Img_CollectionStar2_Fill";
								break;
							}
						}
					}

					if(stagePlayInfo.StageCollectionsInfoList != null)
					{
						for(int i = 0; i < stagePlayInfo.StageCollectionsInfoList.Count; i++)
						{
							int indexNumber = stagePlayInfo.StageCollectionsInfoList[i];

							if(indexNumber == 1)
							{
								_stageCollect2Sprite.spriteName = "Img_CollectionStar1_Fill";
								break;
							}
						}
					}

					if(stagePlayInfo.StageCollectionsInfoList != null)
					{
						for(int i = 0; i < stagePlayInfo.StageCollectionsInfoList.Count; i++)
						{
							int indexNumber = stagePlayInfo.StageCollectionsInfoList[i];

							if(indexNumber == 2)
							{
								_stageCollect3Sprite.spriteName = "Img_CollectionStar3_Fill";
								break;
							}
						}
					}
				}
				else
				{
					_recordAchievementRateLabel.text = string.Empty;
					_recordClearTimeLabel.text = string.Empty;
					_recordBestScoreLabel.text = string.Empty;

					NGUITools.SetActive(_recordContainer.gameObject, false);

					_cloudImageSprite.transform.localPosition = new Vector3(0.0f, 70.0f, 0.0f);

					_stageCollect1Sprite.transform.localPosition = new Vector3(-80.0f, 85.0f, 0.0f);
					_stageCollect2Sprite.transform.localPosition = new Vector3(0.0f, 100.0f, 0.0f);
					_stageCollect3Sprite.transform.localPosition = new Vector3(80.0f, 85.0f, 0.0f);
				}
			}
		}

		// This runs even when user data is missing, because the mission method does its own null
		// checks.
		SetStageInfoPopUpContainerMissionInfoData();
    }

    private void SetStageInfoPopUpContainerMissionInfoData()
    {
	if(Managers.UserData != null && Managers.GameBalanceData != null)
	{
		int selectStageLevel = Managers.UserData.SelectStageLevel;

		UserDataManager.StageMissionData stageMissionData = Managers.UserData.GetStageMissionData(selectStageLevel);

		bool isSameMissionInfo = false;

		GameBalanceDataManager.StageMapData stageMapData = Managers.GameBalanceData.GetStageMapData(selectStageLevel);

		// The stored mission is kept when its index appears in the stage's mission list.
		for(int i = 0; i < stageMapData.StageMissionInfoList.Count; i++)
		{
			int selectIndexNumber = stageMapData.StageMissionInfoList[i];

			if(stageMissionData.IndexNumber == selectIndexNumber)
			{
				isSameMissionInfo = true;
				break;
			}

			// Index 7015001 is also kept, but this check sits inside the loop, so it only applies
			// when the list is not empty.
			if(stageMissionData.IndexNumber == 7015001)
			{
				isSameMissionInfo = true;
				break;
			}
		}

		if(isSameMissionInfo == false)
		{
			// The integer Random.Range excludes its upper bound, so any list position may be
			// chosen.
			int selectStageMissionInfoIndex = Random.Range(0, stageMapData.StageMissionInfoList.Count);
			int newIndexNumber = stageMapData.StageMissionInfoList[selectStageMissionInfoIndex];

			GameBalanceDataManager.MissionInfoData missionInfoData = Managers.GameBalanceData.GetMissionInfoData(newIndexNumber);

			// The new mission is stored with a progress of 0, and the record is read back so the
			// display below uses it.
			Managers.UserData.SetStageMissionDataList(selectStageLevel, missionInfoData.IndexNumber, missionInfoData.IsCumulative, missionInfoData.MissionType, missionInfoData.MissionCondition, missionInfoData.CompensationType, missionInfoData.CompensationNumber, 0, false);

			stageMissionData = Managers.UserData.GetStageMissionData(selectStageLevel);
		}

		// Mission Table 내용을 출력하는 부분
		if(stageMissionData.IndexNumber != 0)
		{
			// The mission only appears when its index is not 0; otherwise the previous labels
			// stay.
			string missionInfoTextLabelString = Managers.GameBalanceData.GetMissionMessage(stageMissionData.IndexNumber, Managers.UserData.LanguageCode);
			_missionInfoTextLabel.text = missionInfoTextLabelString;

			// Compensation types other than 1 or 2 leave the icon sprite unchanged.
			if(stageMissionData.CompensationType == 1)
			{
				_missionInfoResultRewardIconSprite.spriteName = "Img_GameMoney1";
			}
			else if(stageMissionData.CompensationType == 2)
			{
				_missionInfoResultRewardIconSprite.spriteName = "Img_GameCoin1";
			}

			if(stageMissionData.CompensationNumber > 0)
			{
				_missionInfoResultRewardTextLabel.text = stageMissionData.CompensationNumber.ToString("#,#");
			}
			else
			{
				_missionInfoResultRewardTextLabel.text = stageMissionData.CompensationNumber.ToString();
			}

			_missionInfoResultTextLabel.text = stageMissionData.CumulativeNumber.ToString() + "/" + stageMissionData.MissionCondition.ToString();

			// The cast forces float division: 3 of 10, for example, fills 0.3 of the bar.
			float missionInfoResultDisplayFillAmount = (float) stageMissionData.CumulativeNumber / stageMissionData.MissionCondition;
			_missionInfoResultDisplaySignSprite.fillAmount = missionInfoResultDisplayFillAmount;
		}
	}
	}

	public void PopUpAnimation()
	{
		NGUITools.SetActive(this.gameObject, true);

		if(_stageInfoPopUpContainerTweenScale != null)
		{
			_popUpState = 1;
			_stageInfoPopUpContainerTweenScale.duration = 0.2f;
			_stageInfoPopUpContainerTweenScale.Play(true);

			if(Managers.Audio != null) Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_PopUp1, false);
		}
	}

	public void PopDownAnimation()
	{
		if(_stageInfoPopUpContainerTweenScale != null)
		{
			_popUpState = 2;
			_stageInfoPopUpContainerTweenScale.duration = 0.2f;
			_stageInfoPopUpContainerTweenScale.Play(false);

			if(Managers.Audio != null) Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_PopDown1, false);
		}
	}

	public void StageInfoPopUpContainerTweenScaleDone()
	{
		if(_popUpState == 1)
		{

		}
		else if(_popUpState == 2)
		{
			NGUITools.SetActive(this.gameObject, false);

			if(_stageInfoPopUpContainerDelegate != null) _stageInfoPopUpContainerDelegate(this, 201);
		}
	}

	/// <summary>
	/// Duration 0 with state 0 shows the pop-up at once, and the finished callback does nothing.
	/// </summary>
	public void PopUpNoAnimation()
	{
		NGUITools.SetActive(this.gameObject, true);

		if(_stageInfoPopUpContainerTweenScale != null)
		{
			_popUpState = 0;
			_stageInfoPopUpContainerTweenScale.duration = 0.0f;
			_stageInfoPopUpContainerTweenScale.Play(true);
		}
	}

	public void PopDownNoAnimation()
	{
		if(_stageInfoPopUpContainerTweenScale != null)
		{
			_popUpState = 0;
			_stageInfoPopUpContainerTweenScale.duration = 0.0f;
			_stageInfoPopUpContainerTweenScale.Play(false);
		}

		// The object is deactivated even when no TweenScale is present.
		NGUITools.SetActive(this.gameObject, false);
	}

	public void OnClickStageInfoPopUpContainerGameReadyButton()
	{
		if(_stageInfoPopUpContainerDelegate != null) _stageInfoPopUpContainerDelegate(this, 101);
	}

	// 뒤로가기 Key Event
	public void OnClickStageInfoPopUpContainerCloseButton()
	{
		// Unlike the ready button, closing sends no immediate notice; the subscriber only hears
		// 201 after the hide tween finishes.
		PopDownAnimation();
	}
}
