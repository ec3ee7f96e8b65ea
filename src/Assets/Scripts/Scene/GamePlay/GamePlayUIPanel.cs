/*
 * Drives the in-game HUD from values passed in or read from Managers.UserData and
 * Managers.GameBalanceData. It covers the score, coin and achievement labels, a health bar,
 * mission progress, and the collection, special-collection and key icons. The Init methods set up
 * the HUD for the selected stage, and the Display methods update single parts. Gained icons move
 * from the gain position back to their HUD slot through EffectGainIconModule. Awake caches the
 * label tweens and the health bars' full widths, which InitCharacterHealthGaugeBarInfo scales
 * from, and the pause button reports through a single-handler event.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GamePlayUIPanel : MonoBehaviour
{
	//=============================================================
	// GamePlayUIPanel Delegate
	//=============================================================
	[HideInInspector]
	public delegate void GamePlayUIPanelDelegate(GamePlayUIPanel gamePlayUIPanel, int state);
	protected GamePlayUIPanelDelegate _gamePlayUIPanelDelegate;
	public event GamePlayUIPanelDelegate GamePlayUIPanelEvent
	{
		add
		{
			// Each add clears the stored delegate first, so only the handler added last is called.
			_gamePlayUIPanelDelegate = null;
			if(_gamePlayUIPanelDelegate == null)
			{
				_gamePlayUIPanelDelegate += value;
			}
		}
		remove
		{
			_gamePlayUIPanelDelegate -= value;
		}
	}

	//=============================================================
	// UI Object Property
	//=============================================================
	// Score & Coin
	public UILabel	_gamePlayScoreInfoLabel;
	private DHTween	_gamePlayScoreInfoLabelTween;
	public UILabel	_gamePlayCoinInfoLabel;
	private DHTween	_gamePlayCoinInfoLabelTween;

	// Character Health Gauge Bar
	public UISprite	_characterHealthGaugeBarBgSprite;
	public UISprite	_characterHealthGaugeBarSignSprite;
	private int	_characterHealthGaugeBarBgSpriteWidth;
	private int	_characterHealthGaugeBarSignSpriteWidth;
	/// <summary>
	/// Set by InitCharacterHealthGaugeBarInfo; DisplayCharacterHealthGaugeBarInfo divides by it, so
	/// Init must run first.
	/// </summary>
	private float	_characterHealthGaugeMaxAmount;

	// Mission
	public UILabel	_missionInfoTextLabel;
	public UILabel	_missionInfoResultTextLabel;
	public UISprite	_missionInfoResultDisplaySignSprite;

	// Collections (index 0, 1, 2)
	public UISprite[]	_stageCollectionsIconSprites;
	// Special Collections (in the order of the stage's special collections)
	public UISprite[]	_stageSpecialCollectionsIconSprites;
	/// <summary>
	/// Index numbers of the stage's special collections; icon i of
	/// _stageSpecialCollectionsIconSprites belongs to entry i.
	/// </summary>
	private List<int>	_stageSpecialCollectionsIndexNumberList;
	// Key Collections (Yellow 1001, Blue 1002, Red 1003, Green 1004)
	public UISprite[]	_stageKeyCollectionsIconSprites;

	// Achievement
	public UILabel	_stageAchievementInfoLabel;
	private DHTween	_stageAchievementInfoLabelTween;

	// Item Icon
	public UISprite	_powerUPItemIconSprite;
	public UISprite	_defenseUPItemIconSprite;
	public UISprite	_staminaUPItemIconSprite;

	private Transform	_thisTransform;

	//=============================================================
	// MonoBehaviour
	//=============================================================
	void Awake()
	{
		_thisTransform	= this.transform;

		// Each label must carry a DHTween, which the StartEffect methods use.
		_gamePlayScoreInfoLabelTween	= _gamePlayScoreInfoLabel.GetComponent<DHTween>();
		_gamePlayCoinInfoLabelTween	= _gamePlayCoinInfoLabel.GetComponent<DHTween>();
		_stageAchievementInfoLabelTween	= _stageAchievementInfoLabel.GetComponent<DHTween>();

		// the widths of the bar when the health gauge is at its max (GamePlayHealthGaugeBarMaxAmount)
		_characterHealthGaugeBarBgSpriteWidth	= _characterHealthGaugeBarBgSprite.width;
		_characterHealthGaugeBarSignSpriteWidth	= _characterHealthGaugeBarSignSprite.width;

		_stageSpecialCollectionsIndexNumberList	= new List<int>();
	}

	//=============================================================
	// Panel Position
	//=============================================================
	public void RatioCameraReposition(float cameraSize)
	{
		// Only a camera size equal to 1.200 or 1.070 raises the panel, to y 45 or 15, keeping x
		// and z. Any other size moves the panel to the origin, x and z included.
		if(cameraSize == 1.200f)
		{
			_thisTransform.localPosition	= new Vector3(_thisTransform.localPosition.x, 45f, _thisTransform.localPosition.z);
		}
		else if(cameraSize == 1.070f)
		{
			_thisTransform.localPosition	= new Vector3(_thisTransform.localPosition.x, 15f, _thisTransform.localPosition.z);
		}
		else
		{
			_thisTransform.localPosition	= Vector3.zero;
		}
	}

	//=============================================================
	// Score & Coin
	//=============================================================
	public void DisplayGamePlayScoreInfo(int gamePlayScore)
	{
		// The "#,#" format prints nothing for 0, so zero and negatives use plain ToString; 1234567
		// shows as 1,234,567 with the current culture's group separator.
		if(gamePlayScore > 0)
		{
			_gamePlayScoreInfoLabel.text	= gamePlayScore.ToString("#,#");
		}
		else
		{
			_gamePlayScoreInfoLabel.text	= gamePlayScore.ToString();
		}
	}

	public void StartEffectGamePlayScoreInfo()
	{
		// Effect. (Hide label to big size. then decrease size to normal.)
		_gamePlayScoreInfoLabelTween.ThisTransform.localScale	= new Vector3(3.0f, 3.0f, 1.0f);
		_gamePlayScoreInfoLabelTween.ScaleTo(0.2f, new Vector3(1.0f, 1.0f, 1.0f));
	}

	public void DisplayGamePlayCoinInfo(int gamePlayCoinCount)
	{
		// Same formatting rule as the score.
		if(gamePlayCoinCount > 0)
		{
			_gamePlayCoinInfoLabel.text	= gamePlayCoinCount.ToString("#,#");
		}
		else
		{
			_gamePlayCoinInfoLabel.text	= gamePlayCoinCount.ToString();
		}
	}

	public void StartEffectGamePlayCoinInfo()
	{
		// Effect. (Hide label to big size. then decrease size to normal.)
		_gamePlayCoinInfoLabelTween.ThisTransform.localScale	= new Vector3(3.0f, 3.0f, 1.0f);
		_gamePlayCoinInfoLabelTween.ScaleTo(0.2f, new Vector3(1.0f, 1.0f, 1.0f));
	}

	//=============================================================
	// Character Health Gauge Bar
	//=============================================================
	// The bar is as long as the character's max health gauge against the game's max health gauge.
	public void InitCharacterHealthGaugeBarInfo(int gamePlayHealthGaugeMaxAmount, float characterHealthGaugeMaxAmount)
	{
		_characterHealthGaugeMaxAmount	= characterHealthGaugeMaxAmount;

		// Widths scale from the ones stored in Awake, so repeated calls do not compound: game max
		// 200 and character max 150 give 0.75, and a 400-wide background becomes 300.
		float barRatio	= characterHealthGaugeMaxAmount / (float)gamePlayHealthGaugeMaxAmount;
		_characterHealthGaugeBarBgSprite.width	= (int)(_characterHealthGaugeBarBgSpriteWidth * barRatio);
		_characterHealthGaugeBarSignSprite.width	= (int)(_characterHealthGaugeBarSignSpriteWidth * barRatio);
	}

	public void DisplayCharacterHealthGaugeBarInfo(float currentCharacterHealthGaugeAmount)
	{
		// Fill is current over max: 75 of 150 gives 0.5.
		_characterHealthGaugeBarSignSprite.fillAmount	= currentCharacterHealthGaugeAmount / _characterHealthGaugeMaxAmount;
	}

	//=============================================================
	// Mission
	//=============================================================
	public void InitMissionInfoData()
	{
		if(Managers.UserData != null && Managers.GameBalanceData != null)
		{
			UserDataManager.StageMissionData stageMissionData	= Managers.UserData.GetStageMissionData(Managers.UserData.SelectStageLevel);

			// With no mission for the selected stage, both mission labels keep their current text.
			if(stageMissionData.IndexNumber != Constant.NoData)
			{
				_missionInfoTextLabel.text	= Managers.GameBalanceData.GetMissionMessage(stageMissionData.IndexNumber, Managers.UserData.LanguageCode);

				DisplayMissionInfoData(stageMissionData.CumulativeNumber, stageMissionData.MissionCondition);
			}
		}
	}

	public void DisplayMissionInfoData(int cumulativeNumber, int missionCondition)
	{
		_missionInfoResultTextLabel.text	= cumulativeNumber.ToString() + "/" + missionCondition.ToString();
		// 3 of 10 shows "3/10" and fills 0.3 of the sign sprite.
		_missionInfoResultDisplaySignSprite.fillAmount	= (float)cumulativeNumber / (float)missionCondition;
	}

	//=============================================================
	// Collections
	//=============================================================
	public void InitStageCollectionsInfo()
	{
		if(Managers.UserData != null && Managers.GameBalanceData != null)
		{
			GameBalanceDataManager.StageMapData stageMapData	= Managers.GameBalanceData.GetStageMapData(Managers.UserData.SelectStageLevel);

			for(int i = 0; i < _stageCollectionsIconSprites.Length; i++)
			{
				UISprite collectionsIconSprite	= _stageCollectionsIconSprites[i];
				// Icon i shows a filled star when UserData.CheckGamePlayCollections(i) is true,
				// and an empty one otherwise.
				if(Managers.UserData.CheckGamePlayCollections(i))
				{
					collectionsIconSprite.spriteName	= "Img_StageCollectionUIStar_Fill";
				}
				else
				{
					collectionsIconSprite.spriteName	= "Img_StageCollectionUIStar_Empty";
				}
				// Icons at or past the stage's collection count are hidden: with 2 collections,
				// only icons 0 and 1 show.
				NGUITools.SetActive(collectionsIconSprite.gameObject, i < stageMapData.NumberOfCollectionsInStage);
			}
		}
	}

	public void DisplayStageCollectionsInfo(int collectionIndexNumber, Vector3 gainPosition)
	{
		// collectionIndexNumber must be a valid icon index; it is not range-checked.
		UISprite collectionsIconSprite	= _stageCollectionsIconSprites[collectionIndexNumber];
		collectionsIconSprite.spriteName	= "Img_StageCollectionUIStar_Fill";

		StartCoroutine(EffectGainIconModule(collectionsIconSprite, gainPosition));
	}

	//=============================================================
	// Special Collections
	//=============================================================
	// An icon appears for each special collection of the stage already collected.
	public void InitStageSpecialCollectionsInfo()
	{
		if(Managers.UserData != null && Managers.GameBalanceData != null)
		{
			// The list is rebuilt on each call, so it always matches the selected stage.
			_stageSpecialCollectionsIndexNumberList.Clear();

			List<GameBalanceDataManager.StageSpecialCollectionsInfo> stageSpecialCollectionsInfoList	= Managers.GameBalanceData.GetStageSpecialCollectionsInfoListInStage(Managers.UserData.SelectStageLevel);
			for(int i = 0; i < stageSpecialCollectionsInfoList.Count; i++)
			{
				_stageSpecialCollectionsIndexNumberList.Add(stageSpecialCollectionsInfoList[i].IndexNumber);
			}

			for(int i = 0; i < _stageSpecialCollectionsIconSprites.Length; i++)
			{
				bool isCollected	= false;
				// Icons past the stage's special collection count stay hidden.
				if(i < _stageSpecialCollectionsIndexNumberList.Count)
				{
					isCollected	= Managers.UserData.CheckGamePlaySpecialCollections(_stageSpecialCollectionsIndexNumberList[i]);
				}
				NGUITools.SetActive(_stageSpecialCollectionsIconSprites[i].gameObject, isCollected);
			}
		}
	}

	public void DisplayStageSpecialCollectionsInfo(int specialCollectionIndexNumber, Vector3 gainPosition)
	{
		// Unknown index numbers, or ones past the icon count, change nothing.
		int iconIndex	= _stageSpecialCollectionsIndexNumberList.IndexOf(specialCollectionIndexNumber);
		if(iconIndex >= 0 && iconIndex < _stageSpecialCollectionsIconSprites.Length)
		{
			UISprite specialCollectionsIconSprite	= _stageSpecialCollectionsIconSprites[iconIndex];
			NGUITools.SetActive(specialCollectionsIconSprite.gameObject, true);

			StartCoroutine(EffectGainIconModule(specialCollectionsIconSprite, gainPosition));
		}
	}

	//=============================================================
	// Key Collections
	//=============================================================
	public void InitStageKeyCollectionsInfo()
	{
		// Every key icon starts hidden; the later Display calls show them from UserData.
		for(int i = 0; i < _stageKeyCollectionsIconSprites.Length; i++)
		{
			NGUITools.SetActive(_stageKeyCollectionsIconSprites[i].gameObject, false);
		}
	}

	// A key was used on its gate.
	public void DisplayStageKeyCollectionsRemove()
	{
		if(Managers.UserData != null)
		{
			for(int i = 0; i < _stageKeyCollectionsIconSprites.Length; i++)
			{
				// Icon i stands for key code 1001 + i, so icon 0 is 1001; each icon shows exactly
				// when UserData still holds that key.
				NGUITools.SetActive(_stageKeyCollectionsIconSprites[i].gameObject, Managers.UserData.CheckGamePlayKeyCollections(1001 + i));
			}
		}
	}

	// A key was gained: its icon flies from the key to its place.
	public void DisplayStageKeyCollectionsInfo(Vector3 gainPosition)
	{
		if(Managers.UserData != null)
		{
			for(int i = 0; i < _stageKeyCollectionsIconSprites.Length; i++)
			{
				UISprite keyCollectionsIconSprite	= _stageKeyCollectionsIconSprites[i];
				// Only keys that are held but not yet shown animate, so icons already on screen
				// stay still.
				if(Managers.UserData.CheckGamePlayKeyCollections(1001 + i) && !keyCollectionsIconSprite.gameObject.activeSelf)
				{
					NGUITools.SetActive(keyCollectionsIconSprite.gameObject, true);

					StartCoroutine(EffectGainIconModule(keyCollectionsIconSprite, gainPosition));
				}
			}
		}
	}

	// The gained icon starts at the gain position and moves back to its place.
	private IEnumerator EffectGainIconModule(UISprite iconSprite, Vector3 gainPosition)
	{
		Transform iconTransform	= iconSprite.transform;
		// The icon's resting local position is read before the icon is moved to the gain position.
		Vector3 iconLocalPosition	= iconTransform.localPosition;

		// The world gain position becomes a local start point: the icon is moved there, keeping
		// its z, and localPosition is read back.
		iconTransform.position	= new Vector3(gainPosition.x, gainPosition.y, iconTransform.position.z);
		Vector3 gainLocalPosition	= iconTransform.localPosition;

		float t	= 0.0f;
		while(t < 1.0f)
		{
			// t grows by twice the frame time, so the move lasts about 0.5 seconds; Lerp clamps t,
			// and the line after the loop snaps the icon to its exact rest spot.
			t	= t + Time.deltaTime * 2;
			iconTransform.localPosition	= Vector3.Lerp(gainLocalPosition, iconLocalPosition, t);

			yield return null;
		}
		iconTransform.localPosition	= iconLocalPosition;
	}

	//=============================================================
	// Achievement
	//=============================================================
	public void DisplayStageAchievementInfo()
	{
		if(Managers.UserData != null)
		{
			float achievementRate	= 0f;
			// A total of 0 shows 0.00%; 37 of 120 gives 30.83%.
			if(Managers.UserData.GameStageTotalAchievementElementCount > 0)
			{
				achievementRate	= (float)Managers.UserData.GameStageAchievementElementCount / (float)Managers.UserData.GameStageTotalAchievementElementCount * 100f;
			}

			// Values at or above 100 show as a plain "100%" instead of "100.00%".
			if(achievementRate >= 100f)
			{
				_stageAchievementInfoLabel.text	= "100%";
			}
			else
			{
				_stageAchievementInfoLabel.text	= achievementRate.ToString("0.00") + "%";
			}
		}
	}

	public void StartEffectStageAchievementInfo()
	{
		// Effect. (Hide label to big size. then decrease size to normal.)
		_stageAchievementInfoLabelTween.ThisTransform.localScale	= new Vector3(3.0f, 3.0f, 1.0f);
		_stageAchievementInfoLabelTween.ScaleTo(0.2f, new Vector3(1.0f, 1.0f, 1.0f));
	}

	//=============================================================
	// Item Icon (items bought for this play)
	//=============================================================
	public void DisplayItemIconInfo()
	{
		if(Managers.UserData != null)
		{
			// Each icon shows only when its item flag is set in UserData for this play.
			NGUITools.SetActive(_powerUPItemIconSprite.gameObject, Managers.UserData.IsGamePlayPowerUP);
			NGUITools.SetActive(_defenseUPItemIconSprite.gameObject, Managers.UserData.IsGamePlayDefenseUP);
			NGUITools.SetActive(_staminaUPItemIconSprite.gameObject, Managers.UserData.IsGamePlayStaminaUP);
		}
	}

	//=============================================================
	// OnClick Button
	//=============================================================
	public void OnClickGamePauseButton()
	{
		if(_gamePlayUIPanelDelegate != null)
		{
			// State 10 is the only code this panel sends, and it is sent when the pause button is
			// clicked.
			_gamePlayUIPanelDelegate(this, 10);
		}
	}
}
