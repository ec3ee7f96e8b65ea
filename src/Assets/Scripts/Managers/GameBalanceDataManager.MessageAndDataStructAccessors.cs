/*
 * Serves localized game-over and game-tip text and moves the manager's balance settings in and out
 * of a single GameBalanceDataStruct. Message lookups pick an entry from _gameOverMessageDataList
 * or _gameTipMessageDataList, either at random or by IndexNumber, and then choose one of six
 * language fields by an exact code string. The two SetGameTipMessageData overloads insert or
 * replace tip entries keyed by IndexNumber, so later lookups see the change.
 * GetGameBalanceDataStruct and SetGameBalanceDataStruct mirror each other field for field. A
 * restore therefore replaces every list the other methods read, including the tip list.
 */
using UnityEngine;
using System;

public partial class GameBalanceDataManager : MonoBehaviour
{
	//-----------------------------------------------

	public string GetGameOverMessage(string languageCode)
	{
		// Stays null unless the code matches one of the six branches below, so an unknown code
		// such as "De" returns null rather than a fallback language.
		string sGameOverMessage = null;

		// Unity's integer Random.Range excludes its upper bound, so the index runs from 0 to Count
		// - 1. With an empty list it returns 0, and the lookup below is then out of range.
		int nRandomIndex = UnityEngine.Random.Range(0, _gameOverMessageDataList.Count);
		GameOverMessageData gameOverMessageData = _gameOverMessageDataList[nRandomIndex];

		// string.Equals is ordinal and case-sensitive, so "en" or "EN" matches no branch. A null
		// languageCode throws here, because Equals is called on it.
		if (languageCode.Equals("En")) {
			sGameOverMessage = gameOverMessageData.GameOverMessageEn;
		}
		else if (languageCode.Equals("Ko")) {
			sGameOverMessage = gameOverMessageData.GameOverMessageKo;
		}
		else if (languageCode.Equals("Hant")) {
			sGameOverMessage = gameOverMessageData.GameOverMessageHant;
		}
		else if (languageCode.Equals("Hans")) {
			sGameOverMessage = gameOverMessageData.GameOverMessageHans;
		}
		else if (languageCode.Equals("Ja")) {
			sGameOverMessage = gameOverMessageData.GameOverMessageJa;
		}
		else if (languageCode.Equals("Fr")) {
			sGameOverMessage = gameOverMessageData.GameOverMessageFr;
		}

		return sGameOverMessage;
	}

	/// <summary>
	/// Upserts by IndexNumber: replaces the first entry with the same IndexNumber, otherwise
	/// appends. The list then holds at most one entry per IndexNumber, provided it was unique
	/// before.
	/// </summary>
	public void SetGameTipMessageData(GameTipMessageData gtmd)
	{
		// -1 marks "not found". Any real match is an index of 0 or more.
		int nValueExistsIndex = -1;

		int checkIndexNumber = gtmd.IndexNumber;

		for (int i = 0; i < _gameTipMessageDataList.Count; ++i) {
			if (_gameTipMessageDataList[i].IndexNumber == checkIndexNumber) {
				nValueExistsIndex = i;
				// Stops at the first match. If duplicates already exist, only the earliest one is
				// replaced and the later ones stay.
				break;
			}
		}

		if (nValueExistsIndex == -1) {
			_gameTipMessageDataList.Add (gtmd);
		} 
		else {
			// Replaces the whole stored entry with gtmd rather than merging fields, so nothing
			// from the old entry survives.
			_gameTipMessageDataList[nValueExistsIndex] = gtmd;
		}
	}

	/// <summary>
	/// Does the same upsert as the overload above, but from loose values. Every language field is
	/// overwritten, including with null if a null argument is passed.
	/// </summary>
	public void SetGameTipMessageData(int indexNumber, 
	                                  string gameTipMessageEn, 
	                                  string gameTipMessageKo,
	                                  string gameTipMessageHant,
	                                  string gameTipMessageHans,
	                                  string gameTipMessageJa,
	                                  string gameTipMessageFr)
	{
		int nValueExistsIndex = -1;

		for (int i = 0; i < _gameTipMessageDataList.Count; ++i) {
			if (_gameTipMessageDataList[i].IndexNumber == indexNumber) {
				nValueExistsIndex = i;
				break;
			}
		}

		// A new record is built even when replacing, so the previous entry at that position is
		// dropped as a whole.
		GameTipMessageData gtmd = new GameTipMessageData();
		gtmd.IndexNumber = indexNumber;
		gtmd.GameTipMessageEn = gameTipMessageEn;
		gtmd.GameTipMessageKo = gameTipMessageKo;
		gtmd.GameTipMessageHant = gameTipMessageHant;
		gtmd.GameTipMessageHans = gameTipMessageHans;
		gtmd.GameTipMessageJa = gameTipMessageJa;
		gtmd.GameTipMessageFr = gameTipMessageFr;
		
		if (nValueExistsIndex == -1) {
			_gameTipMessageDataList.Add (gtmd);
		}
		else {
			_gameTipMessageDataList[nValueExistsIndex] = gtmd;
		}
	}

	/// <summary>
	/// Searches linearly for the first tip with this IndexNumber. For example, with entries whose
	/// IndexNumbers are 3 and 7, asking for (7, "Ko") matches at i = 1 and returns that entry's
	/// Korean text. It returns null when the index is absent or the language code is unrecognized.
	/// </summary>
	public string GetGameTipMessage(int indexNumber, string languageCode)
	{
		string sGameTipMessage = null;

		for (int i = 0; i < _gameTipMessageDataList.Count; ++i) {
			GameTipMessageData gameTipMessageData = _gameTipMessageDataList[i];

			if (gameTipMessageData.IndexNumber == indexNumber) {
				if (languageCode.Equals("En")) {
					sGameTipMessage = gameTipMessageData.GameTipMessageEn;
				}
				else if (languageCode.Equals("Ko")) {
					sGameTipMessage = gameTipMessageData.GameTipMessageKo;
				}
				else if (languageCode.Equals("Hant")) {
					sGameTipMessage = gameTipMessageData.GameTipMessageHant;
				}
				else if (languageCode.Equals("Hans")) {
					sGameTipMessage = gameTipMessageData.GameTipMessageHans;
				}
				else if (languageCode.Equals("Ja")) {
					sGameTipMessage = gameTipMessageData.GameTipMessageJa;
				}
				else if (languageCode.Equals("Fr")) {
					sGameTipMessage = gameTipMessageData.GameTipMessageFr;
				}

				// Breaks after the first matching IndexNumber even if the language code matched
				// nothing, so a later duplicate entry is never consulted.
				break;
			}
		}

		return sGameTipMessage;
	}

	/// <summary>
	/// Returns a tip in the requested language from an entry chosen uniformly at random. It uses
	/// the same exact-code matching and null-for-unknown rule as GetGameOverMessage.
	/// </summary>
	public string GetGameTipMessage(string languageCode)
	{
		string sGameTipMessage = null;
		
		// Same bounds as the game-over draw: an index from 0 to Count - 1, and an out-of-range
		// index on an empty list.
		int nRandomIndex = UnityEngine.Random.Range(0, _gameTipMessageDataList.Count);
		GameTipMessageData gameTipMessageData = _gameTipMessageDataList[nRandomIndex];
		
		if (languageCode.Equals("En")) {
			sGameTipMessage = gameTipMessageData.GameTipMessageEn;
		}
		else if (languageCode.Equals("Ko")) {
			sGameTipMessage = gameTipMessageData.GameTipMessageKo;
		}
		else if (languageCode.Equals("Hant")) {
			sGameTipMessage = gameTipMessageData.GameTipMessageHant;
		}
		else if (languageCode.Equals("Hans")) {
			sGameTipMessage = gameTipMessageData.GameTipMessageHans;
		}
		else if (languageCode.Equals("Ja")) {
			sGameTipMessage = gameTipMessageData.GameTipMessageJa;
		}
		else if (languageCode.Equals("Fr")) {
			sGameTipMessage = gameTipMessageData.GameTipMessageFr;
		}

		return sGameTipMessage;
	}
	
	//-----------------------------------------------
	
	public GameBalanceDataStruct GetGameBalanceDataStruct()
	{
		GameBalanceDataStruct gameBalanceDataStruct = new GameBalanceDataStruct();

		gameBalanceDataStruct.VersionInfo = VersionInfo;

		gameBalanceDataStruct.IsNoBannerAds = IsNoBannerAds;
		gameBalanceDataStruct.IsNoGamePlayBannerAds = IsNoGamePlayBannerAds;
		gameBalanceDataStruct.IsNoInterstitialAds = IsNoInterstitialAds;
		gameBalanceDataStruct.NumberOfInterstitialAds = NumberOfInterstitialAds;
		
		gameBalanceDataStruct.HealingPotionItemRechargeTime = HealingPotionItemRechargeTime;
		gameBalanceDataStruct.HealingPotionItemMaxCount = HealingPotionItemMaxCount;
		gameBalanceDataStruct.HealingPotionItemRecoveryAmount = HealingPotionItemRecoveryAmount;
		
		gameBalanceDataStruct.GamePlayHealthGaugeBarMaxAmount = GamePlayHealthGaugeBarMaxAmount;
		gameBalanceDataStruct.GamePlayHealthGaugeBarMinAmount = GamePlayHealthGaugeBarMinAmount;
		gameBalanceDataStruct.HealthGaugeConsumptionPerSecond = HealthGaugeConsumptionPerSecond;
		
		gameBalanceDataStruct.RequireReviveItemMaxCount = RequireReviveItemMaxCount;
		
		gameBalanceDataStruct.BuffItemPowerUPValue = BuffItemPowerUPValue;
		gameBalanceDataStruct.BuffItemDefenseUPValue = BuffItemDefenseUPValue;
		gameBalanceDataStruct.BuffItemStaminaUPValue = BuffItemStaminaUPValue;
		
		gameBalanceDataStruct.LimitMapNumber = LimitMapNumber;
		gameBalanceDataStruct.LimitStageLevel = LimitStageLevel;
		
		gameBalanceDataStruct.StageCollectionsObjectScore = StageCollectionsObjectScore;
		gameBalanceDataStruct.StageKeyCollectionsObjectScore = StageKeyCollectionsObjectScore;

		// From here on, each assignment takes the manager's list field as it is. The struct
		// therefore carries whatever those lists hold at the time of the call, including tips
		// added through SetGameTipMessageData.
		gameBalanceDataStruct.GameCharacterBalanceList = _gameCharacterBalanceList;

		//weapon
		gameBalanceDataStruct.BlowWeaponBalanceList = _blowWeaponBalanceList;
		gameBalanceDataStruct.BulletWeaponBalanceList = _bulletWeaponBalanceList;
		
		//stage
		gameBalanceDataStruct.StageMapDataList = _stageMapDataList;
		gameBalanceDataStruct.StageSpecialCollectionsInfoList = _stageSpecialCollectionsInfoList;
		
		//enemy
		gameBalanceDataStruct.EnemyMoveBalanceList = _enemyMoveBalanceList;
		gameBalanceDataStruct.EnemyBoundBalanceList = _enemyBoundBalanceList;
		gameBalanceDataStruct.EnemyElevatorBalanceList = _enemyElevatorBalanceList;
		gameBalanceDataStruct.EnemyThrowBalanceList = _enemyThrowBalanceList;
		gameBalanceDataStruct.EnemyGhostBalanceList = _enemyGhostBalanceList;
		gameBalanceDataStruct.EnemyFlyingBalanceList = _enemyFlyingBalanceList;

		gameBalanceDataStruct.EnemyBossBalanceList = _enemyBossBalanceList;

		//trap
		gameBalanceDataStruct.BrokenTrapBalanceList = _brokenTrapBalanceList;
		gameBalanceDataStruct.DamagedTrapBalanceList = _damagedTrapBalanceList;
		gameBalanceDataStruct.SignsObjectBalanceList = _signsObjectBalanceList;
		
		//item
		gameBalanceDataStruct.FoodBalanceList = _foodBalanceList;
		gameBalanceDataStruct.CoinBalanceList = _coinBalanceList;
		gameBalanceDataStruct.ItemBulletWeaponBalanceList = _itemBulletWeaponBalanceList;
		
		// game item
		gameBalanceDataStruct.GameItemMessageDataList = _gameItemMessageDataList;
		gameBalanceDataStruct.GameItemPurchaseBalanceList = _gameItemPurchaseBalanceList;

		// mission
		gameBalanceDataStruct.MissionInfoDataList = _missionInfoDataList;
		gameBalanceDataStruct.MissionMessageDataList = _missionMessageDataList;

		// game over
		gameBalanceDataStruct.GameOverMessageDataList = _gameOverMessageDataList;

		// game tip
		gameBalanceDataStruct.GameTipMessageDataList = _gameTipMessageDataList;

		return gameBalanceDataStruct; 
	}
	
	/// <summary>
	/// Restores the manager from a struct by assigning every field that GetGameBalanceDataStruct
	/// reads, in the same groups. A Get followed by a Set round-trips every field listed here. Each
	/// assignment is independent, so their order does not matter.
	/// </summary>
	public void SetGameBalanceDataStruct(GameBalanceDataStruct gameBalanceDataStruct)
	{
		VersionInfo = gameBalanceDataStruct.VersionInfo;

		IsNoBannerAds = gameBalanceDataStruct.IsNoBannerAds;
		IsNoGamePlayBannerAds = gameBalanceDataStruct.IsNoGamePlayBannerAds;
		IsNoInterstitialAds = gameBalanceDataStruct.IsNoInterstitialAds;
		NumberOfInterstitialAds = gameBalanceDataStruct.NumberOfInterstitialAds;
		
		HealingPotionItemRechargeTime = gameBalanceDataStruct.HealingPotionItemRechargeTime;
		HealingPotionItemMaxCount = gameBalanceDataStruct.HealingPotionItemMaxCount;
		HealingPotionItemRecoveryAmount = gameBalanceDataStruct.HealingPotionItemRecoveryAmount;
		
		GamePlayHealthGaugeBarMaxAmount = gameBalanceDataStruct.GamePlayHealthGaugeBarMaxAmount;
		GamePlayHealthGaugeBarMinAmount = gameBalanceDataStruct.GamePlayHealthGaugeBarMinAmount;
		HealthGaugeConsumptionPerSecond = gameBalanceDataStruct.HealthGaugeConsumptionPerSecond;
		
		RequireReviveItemMaxCount = gameBalanceDataStruct.RequireReviveItemMaxCount;
		
		BuffItemPowerUPValue = gameBalanceDataStruct.BuffItemPowerUPValue;
		BuffItemDefenseUPValue = gameBalanceDataStruct.BuffItemDefenseUPValue;
		BuffItemStaminaUPValue = gameBalanceDataStruct.BuffItemStaminaUPValue;
		
		LimitMapNumber = gameBalanceDataStruct.LimitMapNumber;
		LimitStageLevel = gameBalanceDataStruct.LimitStageLevel;
		
		StageCollectionsObjectScore = gameBalanceDataStruct.StageCollectionsObjectScore;
		StageKeyCollectionsObjectScore = gameBalanceDataStruct.StageKeyCollectionsObjectScore;
		
		// Each list field is replaced outright with the struct's list; no merging is done. A list
		// field that is null in the struct makes later lookups on that list, such as the message
		// getters' Count, fail.
		_gameCharacterBalanceList = gameBalanceDataStruct.GameCharacterBalanceList;
		//weapon
		_blowWeaponBalanceList = gameBalanceDataStruct.BlowWeaponBalanceList;
		_bulletWeaponBalanceList = gameBalanceDataStruct.BulletWeaponBalanceList;
		//stage
		_stageMapDataList = gameBalanceDataStruct.StageMapDataList;
		_stageSpecialCollectionsInfoList = gameBalanceDataStruct.StageSpecialCollectionsInfoList;
		//enemy
		_enemyMoveBalanceList = gameBalanceDataStruct.EnemyMoveBalanceList;
		_enemyBoundBalanceList = gameBalanceDataStruct.EnemyBoundBalanceList;
		_enemyElevatorBalanceList = gameBalanceDataStruct.EnemyElevatorBalanceList;
		_enemyThrowBalanceList = gameBalanceDataStruct.EnemyThrowBalanceList;
		_enemyGhostBalanceList = gameBalanceDataStruct.EnemyGhostBalanceList;
		_enemyFlyingBalanceList = gameBalanceDataStruct.EnemyFlyingBalanceList;

		_enemyBossBalanceList = gameBalanceDataStruct.EnemyBossBalanceList;

		//trap
		_brokenTrapBalanceList = gameBalanceDataStruct.BrokenTrapBalanceList;
		_damagedTrapBalanceList = gameBalanceDataStruct.DamagedTrapBalanceList;
		_signsObjectBalanceList = gameBalanceDataStruct.SignsObjectBalanceList;
		//item
		_foodBalanceList = gameBalanceDataStruct.FoodBalanceList;
		_coinBalanceList = gameBalanceDataStruct.CoinBalanceList;
		_itemBulletWeaponBalanceList = gameBalanceDataStruct.ItemBulletWeaponBalanceList;
		
		// game item
		_gameItemMessageDataList = gameBalanceDataStruct.GameItemMessageDataList;
		_gameItemPurchaseBalanceList = gameBalanceDataStruct.GameItemPurchaseBalanceList;
		
		// mission
		_missionInfoDataList = gameBalanceDataStruct.MissionInfoDataList;
		_missionMessageDataList = gameBalanceDataStruct.MissionMessageDataList;

		// game over
		_gameOverMessageDataList = gameBalanceDataStruct.GameOverMessageDataList;

		// game tip
		_gameTipMessageDataList = gameBalanceDataStruct.GameTipMessageDataList;
	}
}
