/*
 * Declares the serializable record types that hold localized message text and game balance
 * settings inside GameBalanceDataManager. Each int, float or bool setting is kept only as an
 * encrypted string: its setter turns the value into text with ToString and passes it with
 * Constant.DefalutAppName to LoadingWindows.Encrypt, and its getter reverses this with
 * LoadingWindows.Decrypt and a parse. A null or empty backing string reads as zero or false
 * without decrypting, so a default-constructed struct reports zeros. Text properties are plain
 * strings, and GameBalanceDataStruct collects lists of the other record types into one aggregate.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public partial class GameBalanceDataManager : MonoBehaviour{
	
	//CompensationInfo
	public partial struct MissionInfoData{
		/// <summary>
		/// Only null and empty map to 0. Any other backing string goes through Decrypt and
		/// Int32.Parse, so text that does not decrypt to an integer throws FormatException, and
		/// text beyond the Int32 range throws OverflowException. Example: setting 3 stores the
		/// encryption of "3", and the getter decrypts "3" and parses it back to 3.
		/// </summary>
		public int CompensationType {
			get{
				// The null test has to come first, because calling Equals on a null string would
				// throw NullReferenceException.
				if(_compensationType == null || _compensationType.Equals(string.Empty))
					return 0;
				
				// The read works only if Decrypt gets the same Constant.DefalutAppName argument
				// that the setter passed to Encrypt.
				string decrypt = LoadingWindows.Decrypt(_compensationType, Constant.DefalutAppName);
				int retValue;
				retValue = Int32.Parse(decrypt);
				return retValue;
			}
			// MissionInfoData is a struct, so this setter changes only the copy it is called on.
			// An element read out of a List is such a copy and must be assigned back to keep the
			// change.
			set{
				string encrypt =  LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_compensationType = encrypt;
			}
		}
		
		/// <summary>
		/// Follows the same pattern as CompensationType: 0 when unset, and otherwise the decrypted
		/// text parsed as an Int32.
		/// </summary>
		public int CompensationNumber {
			get{
				if(_compensationNumber == null || _compensationNumber.Equals(string.Empty))
					return 0;
				
				string decrypt = LoadingWindows.Decrypt(_compensationNumber, Constant.DefalutAppName);
				int retValue;
				retValue = Int32.Parse(decrypt);
				return retValue;
			}
			set{
				string encrypt =  LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_compensationNumber = encrypt;
			}
		}
	}
	
	//MissionMessageData
	[Serializable]
	public struct MissionMessageData{
		/// <summary>
		/// Holds one mission's encrypted index plus one name and one message for each of the
		/// suffixes En, Ko, Hant, Hans, Ja and Fr. Only the index is encrypted; the texts are
		/// stored and returned exactly as given.
		/// </summary>
		string _indexNumber;
		/// <summary>
		/// An unset record also returns 0, so a stored index of 0 cannot be told apart from a
		/// missing one through this getter.
		/// </summary>
		public int IndexNumber {
			get{
				if(_indexNumber == null || _indexNumber.Equals(string.Empty))
					return 0;
				
				string decrypt = LoadingWindows.Decrypt(_indexNumber, Constant.DefalutAppName);
				int retValue;
				retValue = Int32.Parse(decrypt);
				return retValue;
			}
			set{
				string encrypt =  LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_indexNumber = encrypt;
			}
		}
		
		/// <summary>
		/// The text properties have no checks. A null assigned here comes back as null, and nothing
		/// falls back to another suffix when one is unset.
		/// </summary>
		string _missionNameEn;
		public string MissionNameEn{
			set{
				_missionNameEn = value;
			}
			get{
				return _missionNameEn;
			}
		}
		string _missionMessageEn;
		public string MissionMessageEn{
			set{
				_missionMessageEn = value;
			}
			get{
				return _missionMessageEn;
			}
		}

		string _missionNameKo;
		public string MissionNameKo{
			set{
				_missionNameKo = value;
			}
			get{
				return _missionNameKo;
			}
		}
		string _missionMessageKo;
		public string MissionMessageKo{
			set{
				_missionMessageKo = value;
			}
			get{
				return _missionMessageKo;
			}
		}
		
		string _missionNameHant;
		public string MissionNameHant{
			set{
				_missionNameHant = value;
			}
			get{
				return _missionNameHant;
			}
		}
		string _missionMessageHant;
		public string MissionMessageHant{
			set{
				_missionMessageHant = value;
			}
			get{
				return _missionMessageHant;
			}
		}
		
		string _missionNameHans;
		public string MissionNameHans{
			set{
				_missionNameHans = value;
			}
			get{
				return _missionNameHans;
			}
		}
		string _missionMessageHans;
		public string MissionMessageHans{
			set{
				_missionMessageHans = value;
			}
			get{
				return _missionMessageHans;
			}
		}
		
		string _missionNameJa;
		public string MissionNameJa{
			set{
				_missionNameJa = value;
			}
			get{
				return _missionNameJa;
			}
		}
		string _missionMessageJa;
		public string MissionMessageJa{
			set{
				_missionMessageJa = value;
			}
			get{
				return _missionMessageJa;
			}
		}
		
		string _missionNameFr;
		public string MissionNameFr{
			set{
				_missionNameFr = value;
			}
			get{
				return _missionNameFr;
			}
		}
		string _missionMessageFr;
		public string MissionMessageFr{
			set{
				_missionMessageFr = value;
			}
			get{
				return _missionMessageFr;
			}
		}
	}
	
	//GameOverMessageData
	[Serializable]
	public struct GameOverMessageData{
		/// <summary>
		/// A game-over text record: an encrypted index and one message string for each of the same
		/// six suffixes as MissionMessageData, with no name field.
		/// </summary>
		string _indexNumber;
		/// <summary>
		/// The decrypt-and-parse runs on every get, so code that reads this repeatedly pays for a
		/// decryption each time.
		/// </summary>
		public int IndexNumber {
			get{
				if(_indexNumber == null || _indexNumber.Equals(string.Empty))
					return 0;
				
				string decrypt = LoadingWindows.Decrypt(_indexNumber, Constant.DefalutAppName);
				int retValue;
				retValue = Int32.Parse(decrypt);
				return retValue;
			}
			set{
				string encrypt =  LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_indexNumber = encrypt;
			}
		}
		
		string _gameOverMessageEn;
		public string GameOverMessageEn{
			set{
				_gameOverMessageEn = value;
			}
			get{
				return _gameOverMessageEn;
			}
		}
		
		string _gameOverMessageKo;
		public string GameOverMessageKo{
			set{
				_gameOverMessageKo = value;
			}
			get{
				return _gameOverMessageKo;
			}
		}
		
		string _gameOverMessageHant;
		public string GameOverMessageHant{
			set{
				_gameOverMessageHant = value;
			}
			get{
				return _gameOverMessageHant;
			}
		}
		
		string _gameOverMessageHans;
		public string GameOverMessageHans{
			set{
				_gameOverMessageHans = value;
			}
			get{
				return _gameOverMessageHans;
			}
		}
		
		string _gameOverMessageJa;
		public string GameOverMessageJa{
			set{
				_gameOverMessageJa = value;
			}
			get{
				return _gameOverMessageJa;
			}
		}
		
		string _gameOverMessageFr;
		public string GameOverMessageFr{
			set{
				_gameOverMessageFr = value;
			}
			get{
				return _gameOverMessageFr;
			}
		}
	}
	
	//GameTipMessageData
	[Serializable]
	public struct GameTipMessageData{
		/// <summary>
		/// Laid out like GameOverMessageData but kept in its own list, GameTipMessageDataList, in
		/// GameBalanceDataStruct.
		/// </summary>
		string _indexNumber;
		public int IndexNumber {
			get{
				if(_indexNumber == null || _indexNumber.Equals(string.Empty))
					return 0;
				
				string decrypt = LoadingWindows.Decrypt(_indexNumber, Constant.DefalutAppName);
				int retValue;
				retValue = Int32.Parse(decrypt);
				return retValue;
			}
			set{
				string encrypt =  LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_indexNumber = encrypt;
			}
		}
		
		string _gameTipMessageEn;
		public string GameTipMessageEn{
			set{
				_gameTipMessageEn = value;
			}
			get{
				return _gameTipMessageEn;
			}
		}
		
		string _gameTipMessageKo;
		public string GameTipMessageKo{
			set{
				_gameTipMessageKo = value;
			}
			get{
				return _gameTipMessageKo;
			}
		}
		
		string _gameTipMessageHant;
		public string GameTipMessageHant{
			set{
				_gameTipMessageHant = value;
			}
			get{
				return _gameTipMessageHant;
			}
		}
		
		string _gameTipMessageHans;
		public string GameTipMessageHans{
			set{
				_gameTipMessageHans = value;
			}
			get{
				return _gameTipMessageHans;
			}
		}
		
		string _gameTipMessageJa;
		public string GameTipMessageJa{
			set{
				_gameTipMessageJa = value;
			}
			get{
				return _gameTipMessageJa;
			}
		}
		
		string _gameTipMessageFr;
		public string GameTipMessageFr{
			set{
				_gameTipMessageFr = value;
			}
			get{
				return _gameTipMessageFr;
			}
		}
	}
	
	
	//Data
	//GameBalanceData
	[Serializable]
	public struct GameBalanceDataStruct{
		/// <summary>
		/// The scalar settings below are encrypted strings. The lists at the end are held by
		/// reference and are not encrypted themselves.
		/// </summary>
		string _versionInfo;
		/// <summary>
		/// The setter only ever stores the text of an int, so values written through it read back
		/// unchanged. Text with a dot or any other non-digit would make Int32.Parse throw.
		/// </summary>
		public int VersionInfo {
			get{
				if(_versionInfo == null || _versionInfo.Equals(string.Empty))
					return 0;
				
				string decrypt = LoadingWindows.Decrypt(_versionInfo, Constant.DefalutAppName);
				int retValue;
				retValue = Int32.Parse(decrypt);
				return retValue;
			}
			set{
				string encrypt =  LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_versionInfo = encrypt;
			}
		}
		
		string _isNoBannerAds;
		/// <summary>
		/// Only the exact decrypted texts "True" and "False" are matched. Any other text also
		/// yields false with no exception, unlike the int and float getters. bool.ToString writes
		/// "True" or "False", so values set here read back unchanged.
		/// </summary>
		public bool IsNoBannerAds {
			get{
				if(_isNoBannerAds == null || _isNoBannerAds.Equals(string.Empty))
					return false;
				
				string decrypt = LoadingWindows.Decrypt(_isNoBannerAds, Constant.DefalutAppName);
				bool retValue = false;
				// string.Equals is ordinal and case-sensitive, so a lower-case "true" falls
				// through both branches and leaves false.
				if(decrypt.Equals("True")){
					retValue = true;
				}else if(decrypt.Equals("False")){
					retValue = false;
				}
				return retValue;
			}
			set{
				string encrypt =  LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_isNoBannerAds = encrypt;
			}
		}
		string _isNoGamePlayBannerAds;
		/// <summary>
		/// Reads like IsNoBannerAds: an absent value reads the same as an explicit False.
		/// </summary>
		public bool IsNoGamePlayBannerAds {
			get{
				if(_isNoGamePlayBannerAds == null || _isNoGamePlayBannerAds.Equals(string.Empty))
					return false;
				
				string decrypt = LoadingWindows.Decrypt(_isNoGamePlayBannerAds, Constant.DefalutAppName);
				bool retValue = false;
				if(decrypt.Equals("True")){
					retValue = true;
				}else if(decrypt.Equals("False")){
					retValue = false;
				}
				return retValue;
			}
			set{
				string encrypt =  LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_isNoGamePlayBannerAds = encrypt;
			}
		}
		
		string _isNoInterstitialAds;
		public bool IsNoInterstitialAds {
			get{
				if(_isNoInterstitialAds == null || _isNoInterstitialAds.Equals(string.Empty))
					return false;
				
				string decrypt = LoadingWindows.Decrypt(_isNoInterstitialAds, Constant.DefalutAppName);
				bool retValue = false;
				if(decrypt.Equals("True")){
					retValue = true;
				}else if(decrypt.Equals("False")){
					retValue = false;
				}
				return retValue;
			}
			set{
				string encrypt =  LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_isNoInterstitialAds = encrypt;
			}
		}
		
		string _numberOfInterstitialAds;
		/// <summary>
		/// Neither the setter nor the getter checks the range, so a negative count is stored and
		/// returned as given.
		/// </summary>
		public int NumberOfInterstitialAds {
			get{
				if(_numberOfInterstitialAds == null || _numberOfInterstitialAds.Equals(string.Empty))
					return 0;
				
				string decrypt = LoadingWindows.Decrypt(_numberOfInterstitialAds, Constant.DefalutAppName);
				int retValue;
				retValue = Int32.Parse(decrypt);
				return retValue;
			}
			set{
				string encrypt =  LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_numberOfInterstitialAds = encrypt;
			}
		}
		
		string _healingPotionItemRechargeTime;
		public int HealingPotionItemRechargeTime {
			get{
				if(_healingPotionItemRechargeTime == null || _healingPotionItemRechargeTime.Equals(string.Empty))
					return 0;
				
				string decrypt = LoadingWindows.Decrypt(_healingPotionItemRechargeTime, Constant.DefalutAppName);
				int retValue;
				retValue = Int32.Parse(decrypt);
				return retValue;
			}
			set{
				string encrypt =  LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_healingPotionItemRechargeTime = encrypt;
			}
		}
		
		string _healingPotionItemMaxCount;
		public int HealingPotionItemMaxCount {
			get{
				if(_healingPotionItemMaxCount == null || _healingPotionItemMaxCount.Equals(string.Empty))
					return 0;
				
				string decrypt = LoadingWindows.Decrypt(_healingPotionItemMaxCount, Constant.DefalutAppName);
				int retValue;
				retValue = Int32.Parse(decrypt);
				return retValue;
			}
			set{
				string encrypt =  LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_healingPotionItemMaxCount = encrypt;
			}
		}
		
		string _healingPotionItemRecoveryAmount;
		public int HealingPotionItemRecoveryAmount {
			get{
				if(_healingPotionItemRecoveryAmount == null || _healingPotionItemRecoveryAmount.Equals(string.Empty))
					return 0;
				
				string decrypt = LoadingWindows.Decrypt(_healingPotionItemRecoveryAmount, Constant.DefalutAppName);
				int retValue;
				retValue = Int32.Parse(decrypt);
				return retValue;
			}
			set{
				string encrypt =  LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_healingPotionItemRecoveryAmount = encrypt;
			}
		}
		
		string _gamePlayHealthGaugeBarMaxAmount;
		public int GamePlayHealthGaugeBarMaxAmount {
			get{
				if(_gamePlayHealthGaugeBarMaxAmount == null || _gamePlayHealthGaugeBarMaxAmount.Equals(string.Empty))
					return 0;
				
				string decrypt = LoadingWindows.Decrypt(_gamePlayHealthGaugeBarMaxAmount, Constant.DefalutAppName);
				int retValue;
				retValue = Int32.Parse(decrypt);
				return retValue;
			}
			set{
				string encrypt =  LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_gamePlayHealthGaugeBarMaxAmount = encrypt;
			}
		}
		
		string _gamePlayHealthGaugeBarMinAmount;
		/// <summary>
		/// float.ToString on write and float.Parse on read both use the current culture. A value
		/// written under a culture whose decimal separator is a comma, such as 0,5, reads back
		/// correctly only under a culture that accepts that separator.
		/// </summary>
		public float GamePlayHealthGaugeBarMinAmount {
			get{
				if(_gamePlayHealthGaugeBarMinAmount == null || _gamePlayHealthGaugeBarMinAmount.Equals(string.Empty))
					return 0.0f;
				
				string decrypt = LoadingWindows.Decrypt(_gamePlayHealthGaugeBarMinAmount, Constant.DefalutAppName);
				float retValue;
				retValue = float.Parse(decrypt);
				return retValue;
			}
			set{
				string encrypt =  LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_gamePlayHealthGaugeBarMinAmount = encrypt;
			}
		}
		
		string _healthGaugeConsumptionPerSecond;
		public float HealthGaugeConsumptionPerSecond {
			get{
				if(_healthGaugeConsumptionPerSecond == null || _healthGaugeConsumptionPerSecond.Equals(string.Empty))
					return 0.0f;
				
				string decrypt = LoadingWindows.Decrypt(_healthGaugeConsumptionPerSecond, Constant.DefalutAppName);
				float retValue;
				retValue = float.Parse(decrypt);
				return retValue;
			}
			set{
				string encrypt =  LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_healthGaugeConsumptionPerSecond = encrypt;
			}
		}
		
		string _requireReviveItemMaxCount;
		public int RequireReviveItemMaxCount {
			get{
				if(_requireReviveItemMaxCount == null || _requireReviveItemMaxCount.Equals(string.Empty))
					return 0;
				
				string decrypt = LoadingWindows.Decrypt(_requireReviveItemMaxCount, Constant.DefalutAppName);
				int retValue;
				retValue = Int32.Parse(decrypt);
				return retValue;
			}
			set{
				string encrypt =  LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_requireReviveItemMaxCount = encrypt;
			}
		}
		
		string _buffItemPowerUPValue;
		public float BuffItemPowerUPValue {
			get{
				if(_buffItemPowerUPValue == null || _buffItemPowerUPValue.Equals(string.Empty))
					return 0.0f;
				
				string decrypt = LoadingWindows.Decrypt(_buffItemPowerUPValue, Constant.DefalutAppName);
				float retValue;
				retValue = float.Parse(decrypt);
				return retValue;
			}
			set{
				string encrypt =  LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_buffItemPowerUPValue = encrypt;
			}
		}
		
		string _buffItemDefenseUPValue;
		public float BuffItemDefenseUPValue {
			get{
				if(_buffItemDefenseUPValue == null || _buffItemDefenseUPValue.Equals(string.Empty))
					return 0.0f;
				
				string decrypt = LoadingWindows.Decrypt(_buffItemDefenseUPValue, Constant.DefalutAppName);
				float retValue;
				retValue = float.Parse(decrypt);
				return retValue;
			}
			set{
				string encrypt =  LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_buffItemDefenseUPValue = encrypt;
			}
		}
		
		string _buffItemStaminaUPValue;
		public float BuffItemStaminaUPValue {
			get{
				if(_buffItemStaminaUPValue == null || _buffItemStaminaUPValue.Equals(string.Empty))
					return 0.0f;
				
				string decrypt = LoadingWindows.Decrypt(_buffItemStaminaUPValue, Constant.DefalutAppName);
				float retValue;
				retValue = float.Parse(decrypt);
				return retValue;
			}
			set{
				string encrypt =  LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_buffItemStaminaUPValue = encrypt;
			}
		}
		
		string _limitMapNumber;
		public int LimitMapNumber {
			get{
				if(_limitMapNumber == null || _limitMapNumber.Equals(string.Empty))
					return 0;
				
				string decrypt = LoadingWindows.Decrypt(_limitMapNumber, Constant.DefalutAppName);
				int retValue;
				retValue = Int32.Parse(decrypt);
				return retValue;
			}
			set{
				string encrypt =  LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_limitMapNumber = encrypt;
			}
		}
		
		string _limitStageLevel;
		public int LimitStageLevel {
			get{
				if(_limitStageLevel == null || _limitStageLevel.Equals(string.Empty))
					return 0;
				
				string decrypt = LoadingWindows.Decrypt(_limitStageLevel, Constant.DefalutAppName);
				int retValue;
				retValue = Int32.Parse(decrypt);
				return retValue;
			}
			set{
				string encrypt =  LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_limitStageLevel = encrypt;
			}
		}
		
		string _stageCollectionsObjectScore;
		public int StageCollectionsObjectScore {
			get{
				if(_stageCollectionsObjectScore == null || _stageCollectionsObjectScore.Equals(string.Empty))
					return 0;
				
				string decrypt = LoadingWindows.Decrypt(_stageCollectionsObjectScore, Constant.DefalutAppName);
				int retValue;
				retValue = Int32.Parse(decrypt);
				return retValue;
			}
			set{
				string encrypt =  LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_stageCollectionsObjectScore = encrypt;
			}
		}
		
		string _stageKeyCollectionsObjectScore;
		public int StageKeyCollectionsObjectScore {
			get{
				if(_stageKeyCollectionsObjectScore == null || _stageKeyCollectionsObjectScore.Equals(string.Empty))
					return 0;
				
				string decrypt = LoadingWindows.Decrypt(_stageKeyCollectionsObjectScore, Constant.DefalutAppName);
				int retValue;
				retValue = Int32.Parse(decrypt);
				return retValue;
			}
			set{
				string encrypt =  LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_stageKeyCollectionsObjectScore = encrypt;
			}
		}
		
		/// <summary>
		/// The getter returns the stored List itself, not a copy, so adding through it changes the
		/// data held here. Copying the struct copies only the reference, so both copies share one
		/// list. The list starts as null and must be checked before use.
		/// </summary>
		List<GameBalanceDataManager.StageMapData> _stageMapDataList;
		public List<GameBalanceDataManager.StageMapData> StageMapDataList {
			get{ return _stageMapDataList; }
			set{ _stageMapDataList = value; }
		}
		
		List<GameBalanceDataManager.StageSpecialCollectionsInfo> _stageSpecialCollectionsInfoList;
		public List<GameBalanceDataManager.StageSpecialCollectionsInfo> StageSpecialCollectionsInfoList {
			get{ return _stageSpecialCollectionsInfoList; }
			set{ _stageSpecialCollectionsInfoList = value; }
		}
		
		List<GameBalanceDataManager.EnemyMoveBalance> _enemyMoveBalanceList;
		public List<GameBalanceDataManager.EnemyMoveBalance> EnemyMoveBalanceList {
			get{ return _enemyMoveBalanceList; }
			set{ _enemyMoveBalanceList = value; }
		}
		
		List<GameBalanceDataManager.EnemyBoundBalance> _enemyBoundBalanceList;
		public List<GameBalanceDataManager.EnemyBoundBalance> EnemyBoundBalanceList {
			get{ return _enemyBoundBalanceList; }
			set{ _enemyBoundBalanceList = value; }
		}
		
		List<GameBalanceDataManager.EnemyElevatorBalance> _enemyElevatorBalanceList;
		public List<GameBalanceDataManager.EnemyElevatorBalance> EnemyElevatorBalanceList {
			get{ return _enemyElevatorBalanceList; }
			set{ _enemyElevatorBalanceList = value; }
		}
		
		List<GameBalanceDataManager.EnemyThrowBalance> _enemyThrowBalanceList;
		public List<GameBalanceDataManager.EnemyThrowBalance> EnemyThrowBalanceList {
			get{ return _enemyThrowBalanceList; }
			set{ _enemyThrowBalanceList = value; }
		}
		
		List<GameBalanceDataManager.EnemyGhostBalance> _enemyGhostBalanceList;
		public List<GameBalanceDataManager.EnemyGhostBalance> EnemyGhostBalanceList {
			get{ return _enemyGhostBalanceList; }
			set{ _enemyGhostBalanceList = value; }
		}
		
		List<GameBalanceDataManager.EnemyFlyingBalance> _enemyFlyingBalanceList;
		public List<GameBalanceDataManager.EnemyFlyingBalance> EnemyFlyingBalanceList {
			get{ return _enemyFlyingBalanceList; }
			set{ _enemyFlyingBalanceList = value; }
		}
		
		List<GameBalanceDataManager.EnemyBossBalance> _enemyBossBalanceList;
		public List<GameBalanceDataManager.EnemyBossBalance> EnemyBossBalanceList {
			get{ return _enemyBossBalanceList; }
			set{ _enemyBossBalanceList = value; }
		}
		
		List<GameBalanceDataManager.BrokenTrapBalance> _brokenTrapBalanceList;
		public List<GameBalanceDataManager.BrokenTrapBalance> BrokenTrapBalanceList {
			get{ return _brokenTrapBalanceList; }
			set{ _brokenTrapBalanceList = value; }
		}
		
		List<GameBalanceDataManager.DamagedTrapBalance> _damagedTrapBalanceList;
		public List<GameBalanceDataManager.DamagedTrapBalance> DamagedTrapBalanceList {
			get{ return _damagedTrapBalanceList; }
			set{ _damagedTrapBalanceList = value; }
		}
		
		List<GameBalanceDataManager.SignsObjectBalance> _signsObjectBalanceList;
		public List<GameBalanceDataManager.SignsObjectBalance> SignsObjectBalanceList {
			get{ return _signsObjectBalanceList; }
			set{ _signsObjectBalanceList = value; }
		}
		
		List<GameBalanceDataManager.FoodBalance> _foodBalanceList;
		public List<GameBalanceDataManager.FoodBalance> FoodBalanceList {
			get{ return _foodBalanceList; }
			set{ _foodBalanceList = value; }
		}
		
		List<GameBalanceDataManager.CoinBalance> _coinBalanceList;
		public List<GameBalanceDataManager.CoinBalance> CoinBalanceList {
			get{ return _coinBalanceList; }
			set{ _coinBalanceList = value; }
		}
		
		List<GameBalanceDataManager.ItemBulletWeaponBalance> _itemBulletWeaponBalanceList;
		public List<GameBalanceDataManager.ItemBulletWeaponBalance> ItemBulletWeaponBalanceList {
			get{ return _itemBulletWeaponBalanceList; }
			set{ _itemBulletWeaponBalanceList = value; }
		}
		
		List<GameBalanceDataManager.GameItemMessageData> _gameItemMessageDataList;
		public List<GameBalanceDataManager.GameItemMessageData> GameItemMessageDataList {
			get{ return _gameItemMessageDataList; }
			set{ _gameItemMessageDataList = value; }
		}
		
		List<GameBalanceDataManager.GameItemPurchaseBalance> _gameItemPurchaseBalanceList;
		public List<GameBalanceDataManager.GameItemPurchaseBalance> GameItemPurchaseBalanceList {
			get{ return _gameItemPurchaseBalanceList; }
			set{ _gameItemPurchaseBalanceList = value; }
		}
		
		List<GameBalanceDataManager.GameCharacterBalance> _gameCharacterBalanceList;
		public List<GameBalanceDataManager.GameCharacterBalance> GameCharacterBalanceList {
			get{ return _gameCharacterBalanceList; }
			set{ _gameCharacterBalanceList = value; }
		}
		
		List<GameBalanceDataManager.BlowWeaponBalance> _blowWeaponBalanceList;
		public List<GameBalanceDataManager.BlowWeaponBalance> BlowWeaponBalanceList {
			get{ return _blowWeaponBalanceList; }
			set{ _blowWeaponBalanceList = value; }
		}
		
		List<GameBalanceDataManager.BulletWeaponBalance> _bulletWeaponBalanceList;
		public List<GameBalanceDataManager.BulletWeaponBalance> BulletWeaponBalanceList {
			get{ return _bulletWeaponBalanceList; }
			set{ _bulletWeaponBalanceList = value; }
		}
		
		/// <summary>
		/// The list holds MissionInfoData structs by value, and list[i] returns a copy. Changing
		/// CompensationType on an element therefore takes three steps: read it, change it, and
		/// assign it back to list[i].
		/// </summary>
		List<GameBalanceDataManager.MissionInfoData> _missionInfoDataList;
		public List<GameBalanceDataManager.MissionInfoData> MissionInfoDataList {
			get{ return _missionInfoDataList; }
			set{ _missionInfoDataList = value; }
		}
		
		List<GameBalanceDataManager.MissionMessageData> _missionMessageDataList;
		public List<GameBalanceDataManager.MissionMessageData> MissionMessageDataList {
			get{ return _missionMessageDataList; }
			set{ _missionMessageDataList = value; }
		}
		
		List<GameBalanceDataManager.GameOverMessageData> _gameOverMessageDataList;
		public List<GameBalanceDataManager.GameOverMessageData> GameOverMessageDataList {
			get{ return _gameOverMessageDataList; }
			set{ _gameOverMessageDataList = value; }
		}
		
		List<GameBalanceDataManager.GameTipMessageData> _gameTipMessageDataList;
		public List<GameBalanceDataManager.GameTipMessageData> GameTipMessageDataList {
			get{ return _gameTipMessageDataList; }
			set{ _gameTipMessageDataList = value; }
		}
	}
	

}
