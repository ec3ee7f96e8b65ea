/*
 * Holds a player's saved profile and the state of the current play session on a Unity scene
 * object, and keeps sound and language settings in PlayerPrefs. Most scalars are stored as the
 * string that LoadingWindows.Encrypt returns for the value's ToString text under
 * Constant.DefalutAppName. Each read runs LoadingWindows.Decrypt and parses again, so a null or
 * empty field reads as 0, false or 0.0f. Owned characters, weapons, items and stage records sit in
 * lists of nested structs keyed by IndexNumber, ItemType or StageLevel; because these are value
 * types, every edit copies an element, changes it and writes it back by index. MakeUserData builds
 * a fresh profile, GetUserDataStruct and SetUserDataStruct move the saved part out and in, and
 * ReadyGamePlayData followed by GameOverSaveData or GameSuccessSaveData brackets one play session.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UserDataManager : MonoBehaviour {

	/// <summary>
	/// Kept as plain text, unlike the encrypted string fields below; MakeUserData fills it from
	/// SystemInfo.deviceUniqueIdentifier, and it travels in UserDataStruct.
	/// </summary>
	private string _deviceUniqueIdentifier;
	/// <summary>
	/// Plain text written once by Initialize. It is not part of UserDataStruct, so saving or
	/// loading the profile leaves it unchanged.
	/// </summary>
	private string _appVersionInfo;

	// Use in GameData
	#region Use in GameData

	private string _versionInfo;

	/// <summary>
	/// Like every string field in this region, this holds the encrypted text of the value, never
	/// the value itself; go through the matching property so the encrypt and parse steps stay
	/// paired.
	/// </summary>
	private string _isNoAds;

	/// <summary>
	/// Encrypted count that MakeUserData starts at 0; this class only stores and copies it.
	/// </summary>
	private string _numberOfInterstitialAds;

	private string _isThanksReward;

	/// <summary>
	/// This flag and the sync time below are copied into both UserDataStruct and
	/// PauseUserDataStruct.
	/// </summary>
	private string _isGameCorrectDone;
	/// <summary>
	/// SetPauseUserDataStruct compares this value with the one captured in a pause snapshot to
	/// choose between restoring and penalising.
	/// </summary>
	private string _gameCorrectDoneSyncTime;
	/// <summary>
	/// Seconds to add to the local epoch-seconds clock to reach the server's clock. SetServerTime
	/// writes it and GetSyncServerTime reads it; it is not carried in UserDataStruct.
	/// </summary>
	private string _serverTimeToLocalTimeGap;

	/// <summary>
	/// Encrypted int time value that MakeUserData sets to 0 and UserDataStruct carries.
	/// </summary>
	private string _healingPotionItemRechargeNextTime;

	/// <summary>
	/// Reset to 0 by Initialize on every launch and left out of UserDataStruct, so it lasts only
	/// while this object lives.
	/// </summary>
	private string _mapSelectSceneData;
	/// <summary>
	/// ReadyGamePlayData and GameSuccessSaveData both read this to pick the stage, so it has to
	/// hold the same level across one session.
	/// </summary>
	private string _selectStageLevel;
	/// <summary>
	/// Saved and loaded with the profile; this class only stores it.
	/// </summary>
	private string _lastStageLevel;
	/// <summary>
	/// Saved and loaded with the profile; this class only stores it.
	/// </summary>
	private string _isLastStage;

	/// <summary>
	/// Saved health value; ReadyGamePlayData copies it into the session gauge, and the save methods
	/// copy the session gauge back.
	/// </summary>
	private string _characterHealthGauge;

	#endregion

	// PlayerPrebs
	#region Use PlayerPrebs

	private float _bgmSoundVolume;
	/// <summary>
	/// Plain float, not encrypted, that is never saved as a float: PlayerPrefs holds the step text
	/// "0" to "3", and this field holds the mapped volume.
	/// </summary>
	private float _fxSoundVolume;
	/// <summary>
	/// Plain code such as "En" or "Ko"; PlayerPrefs keeps it under the key "LangueCode".
	/// </summary>
	private string _languageCode;

	#endregion

	// Use in GamePlay
	#region Use in GamePlay

	private string _gameStageTotalAchievementElementCount;
	/// <summary>
	/// Reset to 0 at the start of each session by ReadyGamePlayData.
	/// </summary>
	private string _gameStageAchievementElementCount;

	/// <summary>
	/// Session-only values, reset by ReadyGamePlayData and never part of UserDataStruct.
	/// </summary>
	private string _gamePlayReviveCount;
	/// <summary>
	/// Working copy of CharacterHealthGauge for the running session; it is also captured in the
	/// pause snapshot.
	/// </summary>
	private string _gamePlayCharacterHealthGauge;

	/// <summary>
	/// Item type that session coins are added to; ReadyGamePlayData fixes it at 2.
	/// </summary>
	private string _gamePlayCoinItemIndex;
	/// <summary>
	/// Coins gained during the session. The save methods add this to the stored coin item rather
	/// than replacing it.
	/// </summary>
	private string _gamePlayCoinItemCount;
	/// <summary>
	/// IndexNumber of the bullet weapon selected when the session started.
	/// </summary>
	private string _gamePlayBulletWeaponIndex;
	/// <summary>
	/// Item type of that weapon's ammunition, always the weapon index plus 1000 when set by
	/// ReadyGamePlayData.
	/// </summary>
	private string _gamePlayBulletItemIndex;
	/// <summary>
	/// Ammunition count during the session. At the end it replaces the stored count outright
	/// instead of being added.
	/// </summary>
	private string _gamePlayBulletItemCount;

	/// <summary>
	/// Reset to 0 by ReadyGamePlayData.
	/// </summary>
	private string _gamePlayScore;
	/// <summary>
	/// Reset to 0.0f by ReadyGamePlayData.
	/// </summary>
	private string _gamePlayClearTime;

	/// <summary>
	/// ReadyGamePlayData does not reset these three flags, so each keeps whatever value was last
	/// assigned.
	/// </summary>
	private string _isGamePlayPowerUP;
	private string _isGamePlayDefenseUP;
	private string _isGamePlayStaminaUP;

	#endregion

	// Use GameData
	#region Use in GameData

	private List<GameCharacter> _characterList; // staticData.Sql_Character
	/// <summary>
	/// These six profile lists are created in Awake and replaced as whole objects by
	/// SetUserDataStruct, so code holding an older list reference can end up with a list this
	/// manager no longer uses.
	/// </summary>
	private List<BlowWeapon> _blowWeaponList; // staticData.Sql_BlowWeapon
	private List<BulletWeapon> _bulletWeaponList; // staticData.Sql_BulletWeapon
	private List<GameItem> _gameItemList; // staticData.Sql_GameItem
	private List<StagePlayInfo> _stagePlayInfoList; // staticData.Sql_StagePlayInfo
	/// <summary>
	/// Profile-wide list of special collection numbers, not tied to any one stage.
	/// </summary>
	private List<int> _stageSpecialCollectionsInfoList; // staticData.Sql_StageSpecialCollectionsInfo

	#endregion
	
	// Use GamePlay
	#region Use in GamePlay

	private List<int> _acquiredCollectionsInfoList = new List<int>(); // cumulative collectionInfo (human stage) : staticData.Sql_StageCollectionsInfo
	/// <summary>
	/// Collection numbers picked up in the running session. GameSuccessSaveData merges them into
	/// the selected stage's saved list; a failed session discards them at the next
	/// InitGamePlayCollections.
	/// </summary>
	private List<int> _gamePlayCollectionsInfoList = new List<int>(); // gamePlay collectionInfo (human stage)
	/// <summary>
	/// Seeded from the profile-wide special list at session start, so earlier finds already count
	/// as found.
	/// </summary>
	private List<int> _gamePlaySpecialCollectionsInfoList = new List<int>(); // gamePlay collectionInfo (zombie stage) : staticData.Sql_StageSpecialCollectionsInfo
	/// <summary>
	/// Cleared at session start and never saved; keys live only for one run.
	/// </summary>
	private List<int> _gamePlayKeyCollectionsInfoList = new List<int>(); // gamePlay keyInfo

	#endregion

	// Use in GameData
	#region Use in GameData

	public string DeviceUniqueIdentifier{
		get{ return _deviceUniqueIdentifier;	}
		set{ _deviceUniqueIdentifier = value;	}
	}

	public string AppVersionInfo{
		get{ return _appVersionInfo;	}
		set{ _appVersionInfo = value;	}
	}
	
	/// <summary>
	/// Every encrypted int property follows this shape. A null or empty backing string reads as 0;
	/// otherwise the text is decrypted and parsed with int.Parse, which throws FormatException if
	/// the decrypted text is not an integer. The setter encrypts value.ToString(). For example,
	/// setting 1 stores the encrypted form of "1", and a later read returns 1 provided Decrypt
	/// reverses Encrypt with the same key.
	/// </summary>
	public int VersionInfo { 
		get {
			// A new instance, or a struct built with new, has null here, which is why an unset
			// value reads as zero.
			if ( _versionInfo == null || _versionInfo.Equals(string.Empty) ){
				return 0;
			}
			// Decryption and parsing run on every read; nothing caches the parsed number.
			string stringAfterDecrypt = LoadingWindows.Decrypt(_versionInfo, Constant.DefalutAppName);
			int intValue = int.Parse(stringAfterDecrypt);
			return intValue; 
		}
		set{
			string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			_versionInfo = stringAfterEncrypt;
		} 
	}
	
	/// <summary>
	/// Every encrypted bool property follows this shape. bool.ToString() yields "True" or "False",
	/// so the setter stores the encrypted form of one of those words. The getter returns false for
	/// null or empty and for any decrypted text other than exactly "True".
	/// </summary>
	public bool IsNoAds{
		get{ 
			if ( _isNoAds == null || _isNoAds.Equals(string.Empty) ){
				return false;
			}
			string stringAfterDecrypt = LoadingWindows.Decrypt(_isNoAds, Constant.DefalutAppName);
			bool boolValue = false;
			// string.Equals here is ordinal and case-sensitive, so decrypted "true" in lower case
			// reads as false.
			if( stringAfterDecrypt.Equals("True") ){
				boolValue = true;
			}else if( stringAfterDecrypt.Equals("False")){
				boolValue = false;
			}
			return boolValue;	
		}
		set{
			string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			_isNoAds = stringAfterEncrypt;
		}
	}

	/// <summary>
	/// Encrypted int that MakeUserData sets to 0; nothing in this class increments it.
	/// </summary>
	public int NumberOfInterstitialAds{
		get{ 
			if ( _numberOfInterstitialAds == null || _numberOfInterstitialAds.Equals(string.Empty) ){
				return 0;
			}
			string stringAfterDecrypt = LoadingWindows.Decrypt(_numberOfInterstitialAds, Constant.DefalutAppName);
			int intValue = int.Parse(stringAfterDecrypt);
			return intValue; 
		}
		set{
			string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			_numberOfInterstitialAds = stringAfterEncrypt;

		}
	}

	/// <summary>
	/// Encrypted bool that MakeUserData sets to false; it travels in UserDataStruct.
	/// </summary>
	public bool IsThanksReward {
		get {
			if ( _isThanksReward == null || _isThanksReward.Equals(string.Empty) ){
				return false;
			}
			string stringAfterDecrypt = LoadingWindows.Decrypt(_isThanksReward, Constant.DefalutAppName);
			bool boolValue = false;
			if( stringAfterDecrypt.Equals("True") ){
				boolValue = true;
			}else if( stringAfterDecrypt.Equals("False")){
				boolValue = false;
			}
			return boolValue;	
		} set {
			string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			_isThanksReward = stringAfterEncrypt;
		} 
	}
	
	/// <summary>
	/// MakeUserData starts this as true; the value is copied into both the full profile struct and
	/// the pause snapshot.
	/// </summary>
	public bool IsGameCorrectDone {
		get {
			if ( _isGameCorrectDone == null || _isGameCorrectDone.Equals(string.Empty) ){
				return false;
			}
			string stringAfterDecrypt = LoadingWindows.Decrypt(_isGameCorrectDone, Constant.DefalutAppName);
			bool boolValue = false;
			if( stringAfterDecrypt.Equals("True") ){
				boolValue = true;
			}else if( stringAfterDecrypt.Equals("False")){
				boolValue = false;
			}
			return boolValue;	
		} set {
			string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			_isGameCorrectDone = stringAfterEncrypt;
		} 
	}
	
	/// <summary>
	/// Compared against the pause snapshot's copy in SetPauseUserDataStruct; matching values
	/// restore the paused session, and different values apply the penalty branch there.
	/// </summary>
	public int GameCorrectDoneSyncTime { 
		get {
			if ( _gameCorrectDoneSyncTime == null || _gameCorrectDoneSyncTime.Equals(string.Empty) ){
				return 0;
			}
			string stringAfterDecrypt = LoadingWindows.Decrypt(_gameCorrectDoneSyncTime, Constant.DefalutAppName);
			int intValue = int.Parse(stringAfterDecrypt);
			return intValue; 
		} set {
			string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			_gameCorrectDoneSyncTime = stringAfterEncrypt;
		} 
	}

	/// <summary>
	/// Written only through SetServerTime as server seconds minus local seconds, so it can be
	/// negative when the device clock runs ahead of the server.
	/// </summary>
	public int ServerTimeToLocalTimeGap { 
		get {
			if ( _serverTimeToLocalTimeGap == null || _serverTimeToLocalTimeGap.Equals(string.Empty) ){
				return 0;
			}
			string stringAfterDecrypt = LoadingWindows.Decrypt(_serverTimeToLocalTimeGap, Constant.DefalutAppName);
			int intValue = int.Parse(stringAfterDecrypt);
			return intValue; 
		} set {
			string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			_serverTimeToLocalTimeGap = stringAfterEncrypt;
		} 
	}
	
	/// <summary>
	/// Encrypted int that MakeUserData sets to 0; it is saved with the profile.
	/// </summary>
	public int HealingPotionItemRechargeNextTime { 
		get {
			if ( _healingPotionItemRechargeNextTime == null || _healingPotionItemRechargeNextTime.Equals(string.Empty) ){
				return 0;
			}
			string stringAfterDecrypt = LoadingWindows.Decrypt(_healingPotionItemRechargeNextTime, Constant.DefalutAppName);
			int intValue = int.Parse(stringAfterDecrypt);
			return intValue; 
		} set {
			string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			_healingPotionItemRechargeNextTime = stringAfterEncrypt;
		} 
	}
	
	/// <summary>
	/// Initialize writes 0 here on every launch.
	/// </summary>
	public int MapSelectSceneData { 
		get {
			if ( _mapSelectSceneData == null || _mapSelectSceneData.Equals(string.Empty) ){
				return 0;
			}
			string stringAfterDecrypt = LoadingWindows.Decrypt(_mapSelectSceneData, Constant.DefalutAppName);
			int intValue = int.Parse(stringAfterDecrypt);
			return intValue; 
		} set {
			string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			_mapSelectSceneData = stringAfterEncrypt;
		} 
	}
	
	/// <summary>
	/// Read by ReadyGamePlayData to seed collections and by GameSuccessSaveData to choose which
	/// stage receives them. MakeUserData starts it at 1, the level it also creates a StagePlayInfo
	/// for.
	/// </summary>
	public int SelectStageLevel { 
		get {
			if ( _selectStageLevel == null || _selectStageLevel.Equals(string.Empty) ){
				return 0;
			}
			string stringAfterDecrypt = LoadingWindows.Decrypt(_selectStageLevel, Constant.DefalutAppName);
			int intValue = int.Parse(stringAfterDecrypt);
			return intValue; 
		} set {
			string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			_selectStageLevel = stringAfterEncrypt;
		} 
	}
	
	/// <summary>
	/// Saved with the profile; MakeUserData starts it at 1.
	/// </summary>
	public int LastStageLevel { 
		get {
			if ( _lastStageLevel == null || _lastStageLevel.Equals(string.Empty) ){
				return 0;
			}
			string stringAfterDecrypt = LoadingWindows.Decrypt(_lastStageLevel, Constant.DefalutAppName);
			int intValue = int.Parse(stringAfterDecrypt);
			return intValue; 
		} set {
			string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			_lastStageLevel = stringAfterEncrypt;
		} 
	}
	
	/// <summary>
	/// Saved with the profile; MakeUserData starts it at false.
	/// </summary>
	public bool IsLastStage {
		get {
			if ( _isLastStage == null || _isLastStage.Equals(string.Empty) ){
				return false;
			}
			string stringAfterDecrypt = LoadingWindows.Decrypt(_isLastStage, Constant.DefalutAppName);
			bool boolValue = false;
			if( stringAfterDecrypt.Equals("True") ){
				boolValue = true;
			}else if( stringAfterDecrypt.Equals("False")){
				boolValue = false;
			}
			return boolValue;	
		} set {
			string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			_isLastStage = stringAfterEncrypt;
		} 
	}
	
	/// <summary>
	/// Every encrypted float property follows this shape: null or empty reads as 0.0f, otherwise
	/// the decrypted text goes through float.Parse. For example, MakeUserData's 100.0f is stored as
	/// the encrypted form of "100".
	/// </summary>
	public float CharacterHealthGauge { 
		get {
			if ( _characterHealthGauge == null || _characterHealthGauge.Equals(string.Empty) ){
				return 0.0f;
			}
			string stringAfterDecrypt = LoadingWindows.Decrypt(_characterHealthGauge, Constant.DefalutAppName);
			float floatValue = float.Parse(stringAfterDecrypt);
			return floatValue; 
		} set {
			string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			_characterHealthGauge = stringAfterEncrypt;
		} 
	}

	#endregion

	// PlayerPrebs
	#region Use PlayerPrebs

	public float BGMSoundVolume { 
		// Expected to hold 0.0f, 0.4f, 0.7f or 1.0f so GetBGMSoundVolumeType can map it back.
		// Assigning through this setter does not touch PlayerPrefs.
		get {	return _bgmSoundVolume;			} set {	_bgmSoundVolume = value;		} 
	}
	
	/// <summary>
	/// Same value set and the same rule as BGMSoundVolume, with GetFXSoundVolumeType as the reverse
	/// map.
	/// </summary>
	public float FXSoundVolume { 
		get {	return _fxSoundVolume;			} set {	_fxSoundVolume = value;			} 
	}

	/// <summary>
	/// The setter changes only this field; SaveLangueCode is the path that also writes PlayerPrefs.
	/// </summary>
	public string LanguageCode { 
		get {	return _languageCode;	}	set {	_languageCode = value;	} 
	} 

	#endregion
	
	// Use in GamePlay
	#region Use in GamePlay
	
	public int GameStageTotalAchievementElementCount { 
		// Encrypted session value; this class stores it but never resets it.
		get {
			if ( _gameStageTotalAchievementElementCount == null || _gameStageTotalAchievementElementCount.Equals(string.Empty) ){
				return 0;
			}
			string stringAfterDecrypt = LoadingWindows.Decrypt(_gameStageTotalAchievementElementCount, Constant.DefalutAppName);
			int intValue = int.Parse(stringAfterDecrypt);
			return intValue; 
		} set {
			string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			_gameStageTotalAchievementElementCount = stringAfterEncrypt;
		} 
	}
	
	/// <summary>
	/// Set back to 0 as the last step of ReadyGamePlayData.
	/// </summary>
	public int GameStageAchievementElementCount { 
		get {
			if ( _gameStageAchievementElementCount == null || _gameStageAchievementElementCount.Equals(string.Empty) ){
				return 0;
			}
			string stringAfterDecrypt = LoadingWindows.Decrypt(_gameStageAchievementElementCount, Constant.DefalutAppName);
			int intValue = int.Parse(stringAfterDecrypt);
			return intValue; 
		} set {
			string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			_gameStageAchievementElementCount = stringAfterEncrypt;
		} 
	}
	
	/// <summary>
	/// Set back to 0 by ReadyGamePlayData.
	/// </summary>
	public int GamePlayReviveCount { 
		get {
			if ( _gamePlayReviveCount == null || _gamePlayReviveCount.Equals(string.Empty) ){
				return 0;
			}
			string stringAfterDecrypt = LoadingWindows.Decrypt(_gamePlayReviveCount, Constant.DefalutAppName);
			int intValue = int.Parse(stringAfterDecrypt);
			return intValue; 
		} set {
			string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			_gamePlayReviveCount = stringAfterEncrypt;
		} 
	}
	
	/// <summary>
	/// Starts each session equal to CharacterHealthGauge and is copied back into it by both save
	/// methods and by SetPauseUserDataStruct when the sync times match.
	/// </summary>
	public float GamePlayCharacterHealthGauge { 
		get {
			if ( _gamePlayCharacterHealthGauge == null || _gamePlayCharacterHealthGauge.Equals(string.Empty) ){
				return 0.0f;
			}
			string stringAfterDecrypt = LoadingWindows.Decrypt(_gamePlayCharacterHealthGauge, Constant.DefalutAppName);
			float floatValue = float.Parse(stringAfterDecrypt);
			return floatValue; 
		} set {
			string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			_gamePlayCharacterHealthGauge = stringAfterEncrypt;
		} 
	}
	
	/// <summary>
	/// ReadyGamePlayData fixes this at 2, the same item type MakeUserData seeds with 500.
	/// </summary>
	public int GamePlayCoinItemIndex { 
		get {
			if ( _gamePlayCoinItemIndex == null || _gamePlayCoinItemIndex.Equals(string.Empty) ){
				return 0;
			}
			string stringAfterDecrypt = LoadingWindows.Decrypt(_gamePlayCoinItemIndex, Constant.DefalutAppName);
			int intValue = int.Parse(stringAfterDecrypt);
			return intValue; 
		} set {
			string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			_gamePlayCoinItemIndex = stringAfterEncrypt;
		} 
	}
	
	/// <summary>
	/// Added to the coin item by SetGainGameItem at session end, so 500 stored plus 30 gained
	/// becomes 530.
	/// </summary>
	public int GamePlayCoinItemCount { 
		get {
			if ( _gamePlayCoinItemCount == null || _gamePlayCoinItemCount.Equals(string.Empty) ){
				return 0;
			}
			string stringAfterDecrypt = LoadingWindows.Decrypt(_gamePlayCoinItemCount, Constant.DefalutAppName);
			int intValue = int.Parse(stringAfterDecrypt);
			return intValue; 
		} set {
			string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			_gamePlayCoinItemCount = stringAfterEncrypt;
		} 
	}
	
	/// <summary>
	/// Taken from GetCurrentBulletWeapon at session start; a profile with no selected bullet weapon
	/// gives 0 here.
	/// </summary>
	public int GamePlayBulletWeaponIndex { 
		get {
			if ( _gamePlayBulletWeaponIndex == null || _gamePlayBulletWeaponIndex.Equals(string.Empty) ){
				return 0;
			}
			string stringAfterDecrypt = LoadingWindows.Decrypt(_gamePlayBulletWeaponIndex, Constant.DefalutAppName);
			int intValue = int.Parse(stringAfterDecrypt);
			return intValue; 
		} set {
			string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			_gamePlayBulletWeaponIndex = stringAfterEncrypt;
		} 
	}
	
	/// <summary>
	/// Derived as weapon index plus 1000, for example 4001 gives 5001.
	/// </summary>
	public int GamePlayBulletItemIndex { 
		get {
			if ( _gamePlayBulletItemIndex == null || _gamePlayBulletItemIndex.Equals(string.Empty) ){
				return 0;
			}
			string stringAfterDecrypt = LoadingWindows.Decrypt(_gamePlayBulletItemIndex, Constant.DefalutAppName);
			int intValue = int.Parse(stringAfterDecrypt);
			return intValue; 
		} set {
			string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			_gamePlayBulletItemIndex = stringAfterEncrypt;
		} 
	}
	
	/// <summary>
	/// Replaces the stored ammunition count at session end: if 10 were stored and this holds 7, the
	/// item ends at 7.
	/// </summary>
	public int GamePlayBulletItemCount { 
		get {
			if ( _gamePlayBulletItemCount == null || _gamePlayBulletItemCount.Equals(string.Empty) ){
				return 0;
			}
			string stringAfterDecrypt = LoadingWindows.Decrypt(_gamePlayBulletItemCount, Constant.DefalutAppName);
			int intValue = int.Parse(stringAfterDecrypt);
			return intValue; 
		} set {
			string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			_gamePlayBulletItemCount = stringAfterEncrypt;
		} 
	}
	
	/// <summary>
	/// Set back to 0 by ReadyGamePlayData.
	/// </summary>
	public int GamePlayScore { 
		get {
			if ( _gamePlayScore == null || _gamePlayScore.Equals(string.Empty) ){
				return 0;
			}
			string stringAfterDecrypt = LoadingWindows.Decrypt(_gamePlayScore, Constant.DefalutAppName);
			int intValue = int.Parse(stringAfterDecrypt);
			return intValue; 
		} set {
			string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			_gamePlayScore = stringAfterEncrypt;
		} 
	}
	
	/// <summary>
	/// Set back to 0.0f by ReadyGamePlayData.
	/// </summary>
	public float GamePlayClearTime { 
		get {
			if ( _gamePlayClearTime == null || _gamePlayClearTime.Equals(string.Empty) ){
				return 0.0f;
			}
			string stringAfterDecrypt = LoadingWindows.Decrypt(_gamePlayClearTime, Constant.DefalutAppName);
			float floatValue = float.Parse(stringAfterDecrypt);
			return floatValue; 
		} set {
			string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			_gamePlayClearTime = stringAfterEncrypt;
		} 
	}
	
	/// <summary>
	/// Encrypted session flag. Neither ReadyGamePlayData nor the save methods touch it.
	/// </summary>
	public bool IsGamePlayPowerUP {
		get {
			if ( _isGamePlayPowerUP == null || _isGamePlayPowerUP.Equals(string.Empty) ){
				return false;
			}
			string stringAfterDecrypt = LoadingWindows.Decrypt(_isGamePlayPowerUP, Constant.DefalutAppName);
			bool boolValue = false;
			if( stringAfterDecrypt.Equals("True") ){
				boolValue = true;
			}else if( stringAfterDecrypt.Equals("False")){
				boolValue = false;
			}
			return boolValue;	
		} set {
			string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			_isGamePlayPowerUP = stringAfterEncrypt;
		} 
	}
	
	/// <summary>
	/// Encrypted session flag, handled the same way as IsGamePlayPowerUP.
	/// </summary>
	public bool IsGamePlayDefenseUP {
		get {
			if ( _isGamePlayDefenseUP == null || _isGamePlayDefenseUP.Equals(string.Empty) ){
				return false;
			}
			string stringAfterDecrypt = LoadingWindows.Decrypt(_isGamePlayDefenseUP, Constant.DefalutAppName);
			bool boolValue = false;
			if( stringAfterDecrypt.Equals("True") ){
				boolValue = true;
			}else if( stringAfterDecrypt.Equals("False")){
				boolValue = false;
			}
			return boolValue;	
		} set {
			string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			_isGamePlayDefenseUP = stringAfterEncrypt;
		} 
	}
	
	/// <summary>
	/// Encrypted session flag, handled the same way as IsGamePlayPowerUP.
	/// </summary>
	public bool IsGamePlayStaminaUP {
		get {
			if ( _isGamePlayStaminaUP == null || _isGamePlayStaminaUP.Equals(string.Empty) ){
				return false;
			}
			string stringAfterDecrypt = LoadingWindows.Decrypt(_isGamePlayStaminaUP, Constant.DefalutAppName);
			bool boolValue = false;
			if( stringAfterDecrypt.Equals("True") ){
				boolValue = true;
			}else if( stringAfterDecrypt.Equals("False")){
				boolValue = false;
			}
			return boolValue;	
		} set {
			string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			_isGamePlayStaminaUP = stringAfterEncrypt;
		} 
	}

	#endregion
	
	/// <summary>
	/// Unity calls Awake once when the object is created. The six profile lists are allocated here,
	/// so any list method called on this object before Awake runs would meet null lists. Initialize
	/// runs last and only touches settings.
	/// </summary>
	void Awake () {

		_characterList = new List<GameCharacter>();
		_blowWeaponList = new List<BlowWeapon>();
		_bulletWeaponList = new List<BulletWeapon>();
		_gameItemList = new List<GameItem>();
		_stagePlayInfoList = new List<StagePlayInfo>();
		_stageSpecialCollectionsInfoList = new List<int>();

		// Settings load after the lists exist, so a failure while reading PlayerPrefs here cannot
		// leave the lists null.
		Initialize();
	}
	
	/// <summary>
	/// Runs once from Awake. It resets the map selection, then loads language, music volume and
	/// effects volume from PlayerPrefs, writing a default back for any key that is missing.
	/// </summary>
	void Initialize () {
	
		this.AppVersionInfo = "1.00.00";

		// The map selection starts at 0 on every launch, whatever a loaded profile holds.
		this.MapSelectSceneData = 0;
		
		InitializeSetLangueCode();
		
		InitializeSetBGMSoundVolume();
		
		InitializeSetFXSoundVolume();
	}

	/// <summary>
	/// Empties the six profile lists in place rather than replacing them. Because GetUserDataStruct
	/// hands out these same list objects, a struct taken earlier sees them emptied too; the session
	/// lists are left alone.
	/// </summary>
	public void ClearAllList(){

		_characterList.Clear();
		_blowWeaponList.Clear();
		_bulletWeaponList.Clear();
		_gameItemList.Clear();
		_stagePlayInfoList.Clear();
		_stageSpecialCollectionsInfoList.Clear();
	}

	/// <summary>
	/// PlayerPrefs.GetString returns an empty string for a missing key, so an empty result means no
	/// language was ever saved. A default is then chosen from Application.systemLanguage and saved,
	/// and later launches take the else branch.
	/// </summary>
	private void InitializeSetLangueCode(){
		
		string langueCode = PlayerPrefs.GetString("LangueCode");
		if (langueCode == null || langueCode.Equals(string.Empty)) {
			
			// Simplified Chinese is matched by enum value and gets "En", the same as every
			// language other than Korean; the other cases compare the enum's name text, so Korean
			// gives "Ko" and, for example, French gives "En".
			if(Application.systemLanguage == SystemLanguage.ChineseSimplified){
				SaveLangueCode("En");
			}else{
				string systemString = Application.systemLanguage.ToString();
				if(systemString.Equals("English")){
					SaveLangueCode("En");
				}else if(systemString.Equals("Korean")){
					SaveLangueCode("Ko");
				}else{
					SaveLangueCode("En");
				}
			}
		} else {

			// A stored code is used as is, without checking it against "En" or "Ko".
			this.LanguageCode = langueCode;
		}
	}
	
	/// <summary>
	/// Writes PlayerPrefs and the property together so they stay in step. Unity writes PlayerPrefs
	/// to disk on a normal quit or on PlayerPrefs.Save, which this class never calls.
	/// </summary>
	public void SaveLangueCode(string langueCode){

		PlayerPrefs.SetString("LangueCode", langueCode);
		this.LanguageCode = langueCode;
	}
	
	/// <summary>
	/// The stored value is a step text from "0" to "3", not a float. An empty result stores the
	/// default step "2" through SaveBGMSoundVolume, which also sets the property to 0.7f.
	/// </summary>
	private void InitializeSetBGMSoundVolume(){
	
		string bgmVolumeType = PlayerPrefs.GetString("BGMVOLUME");
		if (bgmVolumeType == null || bgmVolumeType.Equals(string.Empty)) {
			
			SaveBGMSoundVolume("2");
		} else {
			
			// The step table is 0 to 0.0f, 1 to 0.4f, 2 to 0.7f and 3 to 1.0f; text outside it,
			// such as "5", keeps the starting 1.0f.
			float bgmSoundVolume = 1.0f;
			if(bgmVolumeType.Equals("0")){
				bgmSoundVolume = 0.0f;
			}else if(bgmVolumeType.Equals("1")){
				bgmSoundVolume = 0.4f;
			}else if(bgmVolumeType.Equals("2")){
				bgmSoundVolume = 0.7f;
			}else if(bgmVolumeType.Equals("3")){
				bgmSoundVolume = 1.0f;
			}
			this.BGMSoundVolume = bgmSoundVolume;
		}
	}
	
	/// <summary>
	/// Stores the step text exactly as given, then maps it with the same table as the loader, so
	/// the saved text and the live volume agree. An unknown step like "9" is saved unchanged and
	/// gives 1.0f now and on every later launch.
	/// </summary>
	public void SaveBGMSoundVolume(string bgmSoundVolume){
		
		PlayerPrefs.SetString("BGMVOLUME", bgmSoundVolume);
		float bgmVolume = 1.0f;
		if(bgmSoundVolume.Equals("0")){
			bgmVolume = 0.0f;
		}else if(bgmSoundVolume.Equals("1")){
			bgmVolume = 0.4f;
		}else if(bgmSoundVolume.Equals("2")){
			bgmVolume = 0.7f;
		}else if(bgmSoundVolume.Equals("3")){
			bgmVolume = 1.0f;
		}
		this.BGMSoundVolume = bgmVolume;
	}

	/// <summary>
	/// Reverses the step table by exact float comparison. This works because the only volumes
	/// assigned in this class are the same four float literals; a volume set straight through
	/// BGMSoundVolume to another value, such as 0.5f, returns null.
	/// </summary>
	public string GetBGMSoundVolumeType(){
		
		string bgmSoundVolumeType = null;
		if(this.BGMSoundVolume == 0.0f){
			bgmSoundVolumeType = "0";
		}else if(this.BGMSoundVolume == 0.4f){
			bgmSoundVolumeType = "1";
		}else if(this.BGMSoundVolume == 0.7f){
			bgmSoundVolumeType = "2";
		}else if(this.BGMSoundVolume == 1.0f){
			bgmSoundVolumeType = "3";
		}
		return bgmSoundVolumeType;
	}
	
	/// <summary>
	/// Same flow as the music loader, using the key "FXVOLUME" and SaveFXSoundVolume for the
	/// default step "2", which gives 0.7f.
	/// </summary>
	private void InitializeSetFXSoundVolume(){
		
		string fxVolumeType = PlayerPrefs.GetString("FXVOLUME");
		if (fxVolumeType == null || fxVolumeType.Equals(string.Empty)) {
			
			SaveFXSoundVolume("2");
		} else {
			
			// Same step table as the music volume: "0" 0.0f, "1" 0.4f, "2" 0.7f, "3" 1.0f, and
			// anything else 1.0f.
			float fxSoundVolume = 1.0f;
			if(fxVolumeType.Equals("0")){
				fxSoundVolume = 0.0f;
			}else if(fxVolumeType.Equals("1")){
				fxSoundVolume = 0.4f;
			}else if(fxVolumeType.Equals("2")){
				fxSoundVolume = 0.7f;
			}else if(fxVolumeType.Equals("3")){
				fxSoundVolume = 1.0f;
			}
			this.FXSoundVolume = fxSoundVolume;
		}
	}
	
	/// <summary>
	/// Stores the step text under "FXVOLUME" and maps it with the shared table; an unknown step is
	/// saved unchanged and yields 1.0f.
	/// </summary>
	public void SaveFXSoundVolume(string fxSoundVolume){
		
		PlayerPrefs.SetString("FXVOLUME", fxSoundVolume);
		float fxVolume = 1.0f;
		if(fxSoundVolume.Equals("0")){
			fxVolume = 0.0f;
		}else if(fxSoundVolume.Equals("1")){
			fxVolume = 0.4f;
		}else if(fxSoundVolume.Equals("2")){
			fxVolume = 0.7f;
		}else if(fxSoundVolume.Equals("3")){
			fxVolume = 1.0f;
		}
		this.FXSoundVolume = fxVolume;
	}
	
	/// <summary>
	/// Exact-match reverse of the step table; returns null when FXSoundVolume holds a value outside
	/// the four literals.
	/// </summary>
	public string GetFXSoundVolumeType(){
		
		string fxSoundVolumeType = null;
		if(this.FXSoundVolume == 0.0f){
			fxSoundVolumeType = "0";
		}else if(this.FXSoundVolume == 0.4f){
			fxSoundVolumeType = "1";
		}else if(this.FXSoundVolume == 0.7f){
			fxSoundVolumeType = "2";
		}else if(this.FXSoundVolume == 1.0f){
			fxSoundVolumeType = "3";
		}
		return fxSoundVolumeType;
	}

	/// <summary>
	/// Gets the game character list.
	/// </summary>
	/// <returns>The game character list.</returns>
	public List<GameCharacter> GetGameCharacterList(){

		// Returns the live list, not a copy, so adding or replacing elements through it changes
		// this manager's data directly.
		return _characterList;
	}

	/// <summary>
	/// Gets the current game character for Select.
	/// </summary>
	/// <returns>The current game character.</returns>
	public GameCharacter GetCurrentGameCharacter(){
		
		// Starts from a default GameCharacter, whose properties read as 0 and false, and returns
		// the first entry with IsSelect set. With nothing selected the caller gets that default
		// with IndexNumber 0. The result is a copy of the element, so changing it does not change
		// the list until it is passed to SetGameCharacter.
		GameCharacter gameCharacter = new GameCharacter();
		for(int i = 0; i < _characterList.Count; i++){
			GameCharacter characterInfoCompare = _characterList[i];
			
			// Each IsSelect read decrypts the element's field, so this scan costs one decryption
			// per element until a match.
			if(characterInfoCompare.IsSelect){
				gameCharacter = characterInfoCompare;
				break;
			}
		}
		return gameCharacter;
	}

	/// <summary>
	/// Gets the game character
	/// </summary>
	/// <returns>The data.</returns>
	public GameCharacter GetGameCharacter(int indexNumber){

		// Linear search by IndexNumber that returns the first match as a copy, or a default whose
		// IndexNumber reads as 0 when nothing matches.
		GameCharacter data = new GameCharacter();
		for(int i = 0; i < _characterList.Count; i++){
			
			GameCharacter characterInfoCompare = _characterList[i];
			
			if(characterInfoCompare.IndexNumber == indexNumber){
				data = characterInfoCompare;
				break;
			}
		}	
		return data;
	}

	/// <summary>
	/// Sets the game character.
	/// </summary>
	/// <param name="gc">Game character.</param>
	public void SetGameCharacter(GameCharacter gc){
		
		// Insert-or-replace keyed by IndexNumber: the first entry with the same number is
		// overwritten whole, otherwise the struct is appended. IsSelect is copied as given, so
		// this does not clear the flag on other characters the way SetSelectGameCharacter does.
		int indexInList = -1;
		int compareIndexNumber = gc.IndexNumber;
		for(int i = 0; i < _characterList.Count; i++){
			if(_characterList[i].IndexNumber == compareIndexNumber){
				indexInList = i;
				break;
			}
		}
		
		if(indexInList == -1){
			_characterList.Add(gc);
		}else{
			_characterList[indexInList] = gc;
		}
	}

	/// <summary>
	/// Sets the game character.
	/// </summary>
	/// <param name="indexNumber">Index number.</param>
	public void SetGameCharacter(int indexNumber, bool isPurchase, bool isSelect, int level, int equippedBlowWeaponIndexNumber, int equippedBulletWeaponIndexNumber){
		
		// Builds a new struct from the arguments and applies the same insert-or-replace rule;
		// MakeUserData calls it as (1001, true, true, 1, 3001, 4001) to create the starting
		// character.
		int indexInList = -1;
		for(int i = 0; i < _characterList.Count; i++){
			if(_characterList[i].IndexNumber == indexNumber){
				indexInList = i;
				break;
			}
		}
		GameCharacter gc = new GameCharacter();
		gc.IndexNumber = indexNumber;
		gc.IsPurchase = isPurchase;
		gc.IsSelect = isSelect;
		gc.Level = level;
		gc.EquippedBlowWeaponIndexNumber = equippedBlowWeaponIndexNumber;
		gc.EquippedBulletWeaponIndexNumber = equippedBulletWeaponIndexNumber;
		
		if(indexInList == -1){
			_characterList.Add(gc);
		}else{
			_characterList[indexInList] = gc;
		}
	}

	/// <summary>
	/// Sets the Select game character.
	/// </summary>
	/// <returns><c>true</c>, if select game character was set, <c>false</c> otherwise.</returns>
	/// <param name="indexNumber">Index number.</param>
	public bool SetSelectGameCharacter(int indexNumber){
		
		// The first pass only reads: it stops at the first entry with this number and records
		// whether it is purchased. A missing or unpurchased character returns false before any
		// flag changes.
		bool isPurchase = false;
		for(int i = 0; i < _characterList.Count; i++){
			GameCharacter compare = _characterList[i];
			
			if(compare.IndexNumber == indexNumber){
				if(compare.IsPurchase){
					isPurchase = true;
				}
				break;
			}
		}
		
		if(!isPurchase){
			return false;
		}
		
		// The second pass visits every element so exactly the matching entries end up selected.
		// Each copy is written back because GameCharacter is a struct and setting IsSelect on the
		// loop variable alone would be lost. Example: with 1001 selected and 1002 purchased,
		// selecting 1002 leaves 1001 false and 1002 true.
		for(int i = 0; i < _characterList.Count; i++){
			GameCharacter gameCharacter = _characterList[i];
			
			if(gameCharacter.IndexNumber == indexNumber){
				gameCharacter.IsSelect = true;
			}else{
				gameCharacter.IsSelect = false;
			}
			_characterList[i] = gameCharacter;
		}
		return true;
	}

	/// <summary>
	/// Sets the purchase game character.
	/// </summary>
	/// <param name="indexNumber">Index number.</param>
	public int SetPurchaseGameCharacter(int indexNumber){
		
		// Returns 99 when no entry has this number, 0 when it was already purchased, and 1 after
		// setting the flag. Only the flag changes here; no item count is touched.
		int errorCode = 99;
		
		for(int i = 0; i < _characterList.Count; i++){
			GameCharacter gameCharacter = _characterList[i];
			
			if(gameCharacter.IndexNumber == indexNumber){
				
				if(gameCharacter.IsPurchase){
					errorCode = 0;
					break;
				}
				// The copy is written back, or the purchase would be lost with the local struct.
				gameCharacter.IsPurchase = true;
				_characterList[i] = gameCharacter;
				errorCode = 1;
				break;
			}
		}	
		return errorCode;
	}

	/// <summary>
	/// Sets the upgrade game character level.
	/// </summary>
	/// <param name="indexNumber">Index number.</param>
	public int SetUpgradeGameCharacterLevel(int indexNumber){

		// Returns 99 for no entry, 2 when not purchased, 0 when Level is already 30 or more, and 1
		// after raising it by one. For example, Level 29 becomes 30 and returns 1; the next call
		// returns 0.
		int errorCode = 99;
		
		for(int i = 0; i < _characterList.Count; i++){
			GameCharacter gameCharacter = _characterList[i];
			
			if(gameCharacter.IndexNumber == indexNumber){
				
				if(gameCharacter.IsPurchase){
				
					if(gameCharacter.Level >= 30){
						errorCode = 0;
					}else{
						// Level++ on the struct property decrypts and parses, adds one, then
						// encrypts into the local copy; the next line stores that copy back in the
						// list.
						gameCharacter.Level++;	
						_characterList[i] = gameCharacter;	
						errorCode = 1;
					}
				}else{
					errorCode = 2;
				}
				break;
			}
		}	
		return errorCode;
	}

	/// <summary>
	/// Changes the blow weapon of game character.
	/// </summary>
	/// <param name="indexNumber">Index number.</param>
	/// <param name="equippedBlowWeaponIndexNumber">Equipped blow weapon index number.</param>
	public int ChangeBlowWeaponGameCharacter(int indexNumber, int equippedBlowWeaponIndexNumber){
		
		// Checks run in this order: entry exists (else 99), purchased (else 2), selected (else 3),
		// then whether the number differs (1 after storing it, 0 when it already matches). Only
		// the character's own flags are checked; the weapon number is stored as given.
		int errorCode = 99;
		
		for(int i = 0; i < _characterList.Count; i++){
			GameCharacter gameCharacter = _characterList[i];
			
			if(gameCharacter.IndexNumber == indexNumber){
				
				if(gameCharacter.IsPurchase){
					
					if(gameCharacter.IsSelect){
						
						if(gameCharacter.EquippedBlowWeaponIndexNumber != equippedBlowWeaponIndexNumber){
							gameCharacter.EquippedBlowWeaponIndexNumber = equippedBlowWeaponIndexNumber;	
							_characterList[i] = gameCharacter;	
							errorCode = 1;
						}else{
							errorCode = 0;
						}
					}else{
						errorCode = 3;
					}
				}else{
					errorCode = 2;
				}
				break;
			}
		}	
		return errorCode;
	}

	/// <summary>
	/// Changes the bullet weapon of game character.
	/// </summary>
	/// <param name="indexNumber">Index number.</param>
	/// <param name="equippedBulletWeaponIndexNumber">Equipped bullet weapon index number.</param>
	public int ChangeBulletWeaponGameCharacter(int indexNumber, int equippedBulletWeaponIndexNumber){
		
		// Same checks and return codes as ChangeBlowWeaponGameCharacter, applied to the equipped
		// bullet weapon number.
		int errorCode = 99;
		
		for(int i = 0; i < _characterList.Count; i++){
			GameCharacter gameCharacter = _characterList[i];
			
			if(gameCharacter.IndexNumber == indexNumber){
				
				if(gameCharacter.IsPurchase){
					
					if(gameCharacter.IsSelect){
						
						if(gameCharacter.EquippedBulletWeaponIndexNumber != equippedBulletWeaponIndexNumber){
							gameCharacter.EquippedBulletWeaponIndexNumber = equippedBulletWeaponIndexNumber;
							_characterList[i] = gameCharacter;	
							errorCode = 1;
						}else{
							errorCode = 0;
						}
					}else{
						errorCode = 3;
					}
				}else{
					errorCode = 2;
				}
				break;
			}
		}	
		return errorCode;
	}

	/// <summary>
	/// Gets the blow weapon list.
	/// </summary>
	/// <returns>The blow weapon list.</returns>
	public List<BlowWeapon> GetBlowWeaponList(){
		
		// Returns the live list, so edits through it reach this manager directly.
		return _blowWeaponList;
	}

	/// <summary>
	/// Gets the current blow weapon.
	/// </summary>
	/// <returns>The current blow weapon.</returns>
	public BlowWeapon GetCurrentBlowWeapon(){
		
		// Returns a copy of the first weapon with IsSelect set, or a default reading IndexNumber 0
		// when none is selected.
		BlowWeapon blowWeapon = new BlowWeapon();
		for(int i = 0; i < _blowWeaponList.Count; i++){
			
			BlowWeapon compare = _blowWeaponList[i];
			
			if(compare.IsSelect){
				blowWeapon = compare;
				break;
			}
		}	
		return blowWeapon;
	}
	
	/// <summary>
	/// Gets the blow weapon.
	/// </summary>
	/// <returns>The blow weapon.</returns>
	/// <param name="indexNumber">Index number.</param>
	public BlowWeapon GetBlowWeapon(int indexNumber){
		
		// First match by IndexNumber as a copy, or a default when absent.
		BlowWeapon blowWeapon = new BlowWeapon();
		for(int i = 0; i < _blowWeaponList.Count; i++){
			
			BlowWeapon compare = _blowWeaponList[i];
			
			if(compare.IndexNumber == indexNumber){
				blowWeapon = compare;
				break;
			}
		}	
		return blowWeapon;
	}

	/// <summary>
	/// Sets the blow weapon.
	/// </summary>
	/// <param name="bw">Blow weapon.</param>
	public void SetBlowWeapon(BlowWeapon bw){
		
		// Insert-or-replace by IndexNumber, storing the whole struct including its IsSelect flag.
		int indexInList = -1;
		int compareIndexNumber = bw.IndexNumber;
		for(int i = 0; i < _blowWeaponList.Count; i++){
			if(_blowWeaponList[i].IndexNumber == compareIndexNumber){
				indexInList = i;
				break;
			}
		}
		
		if(indexInList == -1){
			_blowWeaponList.Add(bw);
		}else{
			_blowWeaponList[indexInList] = bw;
		}
	}

	/// <summary>
	/// Sets the blow weapon.
	/// </summary>
	/// <param name="indexNumber">Index number.</param>
	/// <param name="isPurchase">If set to <c>true</c> is purchase.</param>
	/// <param name="isSelect">If set to <c>true</c> is Select.</param>
	/// <param name="level">Level.</param>
	public void SetBlowWeapon(int indexNumber, bool isPurchase, bool isSelect, int level){
		
		// Builds the weapon from the arguments and applies the same insert-or-replace rule;
		// MakeUserData uses it for 3001 and 3002.
		int indexInList = -1;
		for(int i = 0; i < _blowWeaponList.Count; i++){
			if(_blowWeaponList[i].IndexNumber == indexNumber){
				indexInList = i;
				break;
			}
		}
		BlowWeapon bw = new BlowWeapon();
		bw.IndexNumber = indexNumber;
		bw.IsPurchase = isPurchase;
		bw.IsSelect = isSelect;
		bw.Level = level;
		
		if(indexInList == -1){
			_blowWeaponList.Add(bw);
		}else{
			_blowWeaponList[indexInList] = bw;
		}
	}

	/// <summary>
	/// Sets the Select blow weapon.
	/// </summary>
	/// <returns><c>true</c> if is purchase blow weapon; otherwise, <c>false</c>.</returns>
	/// <param name="indexNumber">Index number.</param>
	public bool SetSelectBlowWeapon(int indexNumber){
		
		// Same two-pass rule as SetSelectGameCharacter: a missing or unpurchased weapon returns
		// false and leaves every flag as it was.
		bool isPurchase = false;
		for(int i = 0; i < _blowWeaponList.Count; i++){
			BlowWeapon compare = _blowWeaponList[i];
			
			if(compare.IndexNumber == indexNumber){
				if(compare.IsPurchase){
					isPurchase = true;
				}
				break;
			}
		}
		
		if(!isPurchase){
			return false;
		}
		
		// Every element is rewritten so only the chosen weapon keeps IsSelect; each struct copy
		// must go back into the list.
		for(int i = 0; i < _blowWeaponList.Count; i++){
			BlowWeapon blowWeapon = _blowWeaponList[i];
			
			if(blowWeapon.IndexNumber == indexNumber){
				blowWeapon.IsSelect = true;
			}else{
				blowWeapon.IsSelect = false;
			}
			_blowWeaponList[i] = blowWeapon;
		}
		return true;
	}

	/// <summary>
	/// Sets the purchase blow weapon.
	/// </summary>
	/// <returns>The purchase blow weapon.</returns>
	/// <param name="indexNumber">Index number.</param>
	public int SetPurchaseBlowWeapon(int indexNumber){
		
		// Returns 99 when absent, 0 when already purchased and 1 after setting the flag.
		int errorCode = 99;
		
		for(int i = 0; i < _blowWeaponList.Count; i++){
			BlowWeapon blowWeapon = _blowWeaponList[i];
			
			if(blowWeapon.IndexNumber == indexNumber){
				
				if(blowWeapon.IsPurchase){
					errorCode = 0;
					break;
				}
				blowWeapon.IsPurchase = true;
				_blowWeaponList[i] = blowWeapon;
				errorCode = 1;
				break;
			}
		}	
		return errorCode;
	}

	/// <summary>
	/// Sets the upgrade blow weapon level.
	/// </summary>
	/// <param name="indexNumber">Index number.</param>
	public int SetUpgradeBlowWeaponLevel(int indexNumber){

		// Same codes as the character upgrade: 99 absent, 2 not purchased, 0 at Level 30 or above,
		// 1 after adding one.
		int errorCode = 99;
		
		for(int i = 0; i < _blowWeaponList.Count; i++){
			BlowWeapon blowWeapon = _blowWeaponList[i];
			
			if(blowWeapon.IndexNumber == indexNumber){
				
				if(blowWeapon.IsPurchase){
					
					if(blowWeapon.Level >= 30){
						errorCode = 0;
					}else{
						blowWeapon.Level++;	
						_blowWeaponList[i] = blowWeapon;	
						errorCode = 1;
					}
				}else{
					errorCode = 2;
				}
				break;
			}
		}	
		return errorCode;
	}

	/// <summary>
	/// Gets the bullet weapon list.
	/// </summary>
	/// <returns>The bullet weapon list.</returns>
	public List<BulletWeapon> GetBulletWeaponList(){
		
		// Returns the live list, not a copy.
		return _bulletWeaponList;
	}

	/// <summary>
	/// Gets the current buller weapon.
	/// </summary>
	/// <returns>The current buller weapon.</returns>
	public BulletWeapon GetCurrentBulletWeapon(){
		
		// Copy of the first selected bullet weapon, or a default reading IndexNumber 0;
		// ReadyGamePlayData derives the session ammunition item from this number.
		BulletWeapon bulletWeapon = new BulletWeapon();
		for(int i = 0; i < _bulletWeaponList.Count; i++){
			
			BulletWeapon compare = _bulletWeaponList[i];
			
			if(compare.IsSelect){
				bulletWeapon = compare;
				break;
			}
		}
		return bulletWeapon;
	}
	
	/// <summary>
	/// Gets the bullet weapon.
	/// </summary>
	/// <returns>The bullet weapon.</returns>
	/// <param name="indexNumber">Index number.</param>
	public BulletWeapon GetBulletWeapon(int indexNumber){
		
		// First match by IndexNumber as a copy, or a default when absent.
		BulletWeapon bulletWeapon = new BulletWeapon();
		for(int i = 0; i < _bulletWeaponList.Count; i++){
			
			BulletWeapon compare = _bulletWeaponList[i];
			
			if(compare.IndexNumber == indexNumber){
				bulletWeapon = compare;
				break;
			}
		}
		return bulletWeapon;
	}

	/// <summary>
	/// Sets the bullet weapon.
	/// </summary>
	/// <param name="bw">Bullet weapon.</param>
	public void SetBulletWeapon(BulletWeapon bw){
		
		// Insert-or-replace by IndexNumber.
		int indexInList = -1;
		int compareIndexNumber = bw.IndexNumber;
		for(int i = 0; i < _bulletWeaponList.Count; i++){
			if(_bulletWeaponList[i].IndexNumber == compareIndexNumber){
				indexInList = i;
				break;
			}
		}
		
		if(indexInList == -1){
			_bulletWeaponList.Add(bw);
		}else{
			_bulletWeaponList[indexInList] = bw;
		}
	}

	/// <summary>
	/// Sets the bullet weapon.
	/// </summary>
	/// <param name="indexNumber">Index number.</param>
	/// <param name="isPurchase">If set to <c>true</c> is purchase.</param>
	/// <param name="isSelect">If set to <c>true</c> is Select.</param>
	/// <param name="level">Level.</param>
	public void SetBulletWeapon(int indexNumber, bool isPurchase, bool isSelect, int level){
		
		// Builds the weapon from arguments; MakeUserData uses it for 4001 and 4002.
		int indexInList = -1;
		for(int i = 0; i < _bulletWeaponList.Count; i++){
			if(_bulletWeaponList[i].IndexNumber == indexNumber){
				indexInList = i;
				break;
			}
		}
		BulletWeapon bw = new BulletWeapon();
		bw.IndexNumber = indexNumber;
		bw.IsPurchase = isPurchase;
		bw.IsSelect = isSelect;
		bw.Level = level;
		
		if(indexInList == -1){
			_bulletWeaponList.Add(bw);
		}else{
			_bulletWeaponList[indexInList] = bw;
		}
	}

	/// <summary>
	/// Sets the Select bullet weapon.
	/// </summary>
	/// <returns><c>true</c> if is select bullet weapon.; otherwise, <c>false</c>.</returns>
	/// <param name="indexNumber">Index number.</param>
	public bool SetSelectBulletWeapon(int indexNumber){
		
		// First pass only checks ownership; false is returned before any flag is touched.
		bool isPurchase = false;
		for(int i = 0; i < _bulletWeaponList.Count; i++){
			BulletWeapon compare = _bulletWeaponList[i];
			
			if(compare.IndexNumber == indexNumber){
				if(compare.IsPurchase){
					isPurchase = true;
				}
				break;
			}
		}
		
		if(!isPurchase){
			return false;
		}
		
		// Rewrites every element so at most the chosen number stays selected.
		for(int i = 0; i < _bulletWeaponList.Count; i++){
			BulletWeapon bulletWeapon = _bulletWeaponList[i];
			
			if(bulletWeapon.IndexNumber == indexNumber){
				bulletWeapon.IsSelect = true;
			}else{
				bulletWeapon.IsSelect = false;
			}
			_bulletWeaponList[i] = bulletWeapon;
		}
		return true;
	}

	/// <summary>
	/// Sets the purchase bullet weapon.
	/// </summary>
	/// <returns>The purchase bullet weapon.</returns>
	/// <param name="indexNumber">Index number.</param>
	public int SetPurchaseBulletWeapon(int indexNumber){
		
		// Returns 99 when absent, 0 when already purchased and 1 after setting the flag.
		int errorCode = 99;
		for(int i = 0; i < _bulletWeaponList.Count; i++){
			BulletWeapon bulletWeapon = _bulletWeaponList[i];
			
			if(bulletWeapon.IndexNumber == indexNumber){
				
				if(bulletWeapon.IsPurchase){
					errorCode = 0;
					break;
				}
				bulletWeapon.IsPurchase = true;
				_bulletWeaponList[i] = bulletWeapon;
				errorCode = 1;
				break;
			}
		}	
		return errorCode;
	}

	/// <summary>
	/// Sets the upgrade bullet weapon level.
	/// </summary>
	/// <param name="indexNumber">Index number.</param>
	public int SetUpgradeBulletWeaponLevel(int indexNumber){

		// 99 absent, 2 not purchased, 0 at Level 30 or above, 1 after adding one.
		int errorCode = 99;
		
		for(int i = 0; i < _bulletWeaponList.Count; i++){
			BulletWeapon bulletWeapon = _bulletWeaponList[i];
			
			if(bulletWeapon.IndexNumber == indexNumber){
				
				if(bulletWeapon.IsPurchase){
					
					if(bulletWeapon.Level >= 30){
						errorCode = 0;
					}else{
						bulletWeapon.Level++;	
						_bulletWeaponList[i] = bulletWeapon;	
						errorCode = 1;
					}
				}else{
					errorCode = 2;
				}
				break;
			}
		}	
		return errorCode;
	}

	/// <summary>
	/// Gets the game item list.
	/// </summary>
	/// <returns>The game item list.</returns>
	public List<GameItem> GetGameItemList(){

		// Returns the live list, not a copy.
		return _gameItemList;
	}

	/// <summary>
	/// Gets the game item.
	/// </summary>
	/// <returns>The game item.</returns>
	/// <param name="itemName">Item name.</param>
	public GameItem GetGameItem(int itemName){
		
		// Items are keyed by ItemType. With no match the default reads ItemType 0 and ItemCount 0,
		// which looks the same as an item held at zero; GetGameItemCount tells the two apart.
		GameItem gameItem = new GameItem();
		for(int i = 0; i < _gameItemList.Count; i++){
			
			GameItem compare = _gameItemList[i];
			if(compare.ItemType == itemName){
				gameItem = compare;
				break;
			}
		}
		return gameItem;
	}

	/// <summary>
	/// Sets the game item.
	/// </summary>
	/// <param name="gi">Game item.</param>
	public void SetGameItem(GameItem gi){
		
		// Insert-or-replace keyed by ItemType.
		int indexInList = -1;
		int compareItemType = gi.ItemType;
		for(int i = 0; i < _gameItemList.Count; i++){
			if(_gameItemList[i].ItemType == compareItemType){
				indexInList = i;
				break;
			}
		}
		
		if(indexInList == -1){
			_gameItemList.Add(gi);
		}else{
			_gameItemList[indexInList] = gi;
		}
	}

	/// <summary>
	/// Sets the game item.
	/// </summary>
	/// <param name="itemName">Item name.</param>
	/// <param name="itemCount">Item count.</param>
	public void SetGameItem(int itemName, int itemCount){
		
		// Sets the count outright instead of adding: item 5001 holding 10 becomes 7 after
		// SetGameItem(5001, 7). A missing type is appended, which is how GameOverSaveData can
		// create an ammunition entry.
		int indexInList = -1;
		for(int i = 0; i < _gameItemList.Count; i++){
			if(_gameItemList[i].ItemType == itemName){
				indexInList = i;
				break;
			}
		}
		GameItem g = new GameItem();
		g.ItemType = itemName;
		g.ItemCount = itemCount;
		
		if(indexInList == -1){
			_gameItemList.Add(g);
		}else{
			_gameItemList[indexInList] = g;
		}
	}

	/// <summary>
	/// Checks the purchase game item.
	/// </summary>
	/// <returns>The purchase game item.</returns>
	/// <param name="itemName">Item name.</param>
	/// <param name="itemPurchaseCount">Item purchase count.</param>
	public int CheckPurchaseGameItem(int itemName, int itemPurchaseCount){
		
		// Returns 1 when an entry for itemName exists and 99 otherwise; it changes nothing.
		int errorCode = 99;
		for(int i = 0; i < _gameItemList.Count; i++){

			GameItem gameItem = _gameItemList[i];
			if(gameItem.ItemType == itemName){
				
				errorCode = 1;
				break;
			}
		}	
		return errorCode;
	}

	/// <summary>
	/// Sets the purchase game item.
	/// </summary>
	/// <returns>The purchase game item.</returns>
	/// <param name="itemName">Item name.</param>
	/// <param name="itemPurchaseCount">Item purchase count.</param>
	public int SetPurchaseGameItem(int itemName, int itemPurchaseCount){
		
		// Adds the count to an existing entry and returns 1, for example 500 plus 100 gives 600. A
		// missing type returns 99 and no entry is created.
		int errorCode = 99;
		for(int i = 0; i < _gameItemList.Count; i++){
			GameItem gameItem = _gameItemList[i];
			
			if(gameItem.ItemType == itemName){
				gameItem.ItemCount = gameItem.ItemCount + itemPurchaseCount;
				_gameItemList[i] = gameItem;
				errorCode = 1;
				break;
			}
		}	
		return errorCode;
	}

	/// <summary>
	/// Sets the gain game item.
	/// </summary>
	/// <returns>The gain game item.</returns>
	/// <param name="itemName">Item name.</param>
	/// <param name="itemGainCount">Item gain count.</param>
	public int SetGainGameItem(int itemName, int itemGainCount){
		
		// Same arithmetic as SetPurchaseGameItem; the save methods use it to add session coins to
		// item 2.
		int errorCode = 99;
		for(int i = 0; i < _gameItemList.Count; i++){
			
			GameItem gameItem = _gameItemList[i];
			
			if(gameItem.ItemType == itemName){
				gameItem.ItemCount = gameItem.ItemCount + itemGainCount;
				_gameItemList[i] = gameItem;
				errorCode = 1;
				break;
			}
		}	
		return errorCode;
	}

	/// <summary>
	/// Checks the use game item.
	/// </summary>
	/// <returns>The use game item.</returns>
	/// <param name="itemName">Item name.</param>
	/// <param name="itemUseCount">Item use count.</param>
	public int CheckUseGameItem(int itemName, int itemUseCount){
		
		// Read-only check with the same codes as SetUseGameItem: 99 no entry, 0 when the count is
		// 0 or less, 2 when fewer than requested, 1 when enough. With a count of 3, asking for 2
		// gives 1 and asking for 5 gives 2.
		int errorCode = 99;
		for(int i = 0; i < _gameItemList.Count; i++){
			
			GameItem gameItem = _gameItemList[i];
			if(gameItem.ItemType == itemName){
				
				if(gameItem.ItemCount > 0){
					if(gameItem.ItemCount >= itemUseCount){
						
						errorCode = 1;
					}else{
						errorCode = 2;
					}
				}else{
					errorCode = 0;
				}
				break;
			}
		}	
		return errorCode;
	}

	/// <summary>
	/// Sets the use game item.
	/// </summary>
	/// <returns>The use game item.</returns>
	/// <param name="itemName">Item name.</param>
	/// <param name="itemUseCount">Item use count.</param>
	public int SetUseGameItem(int itemName, int itemUseCount){
		
		// Repeats the CheckUseGameItem checks and subtracts only on code 1, so with a non-negative
		// request the count never drops below zero here; 3 minus 2 leaves 1.
		int errorCode = 99;
		for(int i = 0; i < _gameItemList.Count; i++){
			
			GameItem gameItem = _gameItemList[i];
			if(gameItem.ItemType == itemName){
				
				if(gameItem.ItemCount > 0){
					if(gameItem.ItemCount >= itemUseCount){
						gameItem.ItemCount = gameItem.ItemCount - itemUseCount;
						_gameItemList[i] = gameItem;
						errorCode = 1;
					}else{
						errorCode = 2;
					}
				}else{
					errorCode = 0;
				}
				break;
			}
		}	
		return errorCode;
	}

	/// <summary>
	/// Gets the game item count.
	/// </summary>
	/// <returns>The game item count.</returns>
	/// <param name="itemName">Item name.</param>
	public int GetGameItemCount(int itemName){
		
		// Returns -1 when no entry exists, so a missing item differs from one held at 0;
		// ReadyGamePlayData copies this straight into the session ammunition count.
		int itemCount = -1;
		for(int i = 0; i < _gameItemList.Count; i++){
			GameItem gameItem = _gameItemList[i];
			
			if(gameItem.ItemType == itemName){
				itemCount = gameItem.ItemCount;
				break;
			}
		}
		return itemCount;
	}

	/// <summary>
	/// Gets the stage play info list.
	/// </summary>
	/// <returns>The stage play info list.</returns>
	public List<StagePlayInfo> GetStagePlayInfoList(){

		// Returns the live list, not a copy.
		return _stagePlayInfoList;
	}

	/// <summary>
	/// Gets the stage play info.
	/// </summary>
	/// <returns>The stage play info.</returns>
	/// <param name="stageLevel">Stage level.</param>
	public StagePlayInfo GetStagePlayInfo(int stageLevel){
		
		// Returns a copy of the first entry with this level, but its two lists are the same List
		// objects as the stored entry's. Changes to mission or collection lists through the copy
		// reach stored data, while changes to IsCompleteStage or UserRecordInfo need
		// SetStagePlayInfo. With no match the default has StageLevel 0 and null lists.
		StagePlayInfo stagePlayInfo = new StagePlayInfo();
		for(int i = 0; i < _stagePlayInfoList.Count; i++){
			
			StagePlayInfo stagePlayInfoCompare = _stagePlayInfoList[i];
			if(stagePlayInfoCompare.StageLevel == stageLevel){
				stagePlayInfo = stagePlayInfoCompare;
				break;
			}
		}
		return stagePlayInfo;
	}
	
	/// <summary>
	/// Checks the exist stage play info.
	/// </summary>
	/// <returns><c>true</c>, if exist stage play info was checked, <c>false</c> otherwise.</returns>
	/// <param name="stageLevel">Stage level.</param>
	public bool CheckExistStagePlayInfo(int stageLevel){

		// Lets callers tell a missing stage from the default struct that GetStagePlayInfo returns.
		bool checkResult = false;
		for(int i = 0; i < _stagePlayInfoList.Count; i++){
			if(_stagePlayInfoList[i].StageLevel == stageLevel){
	
				checkResult = true;
				break;
			}
		}	
		return checkResult;
	}

	/// <summary>
	/// Sets the stage play info.
	/// </summary>
	/// <param name="spi">Stage play info.</param>
	public void SetStagePlayInfo(StagePlayInfo spi){
		
		// Insert-or-replace by StageLevel; the struct's list references are stored as they are, so
		// the caller's lists become the stage's lists.
		int indexInList = -1;
		int compareLevel = spi.StageLevel;
		for(int i = 0; i < _stagePlayInfoList.Count; i++){
			if(_stagePlayInfoList[i].StageLevel == compareLevel){
				indexInList = i;
				break;
			}
		}
		
		if(indexInList == -1){
			_stagePlayInfoList.Add(spi);
		}else{
			_stagePlayInfoList[indexInList] = spi;
		}
	}

	/// <summary>
	/// Sets the stage play info.
	/// </summary>
	/// <param name="stageLevel">Stage level.</param>
	/// <param name="isCompleteStage">If set to <c>true</c> is complete stage.</param>
	/// <param name="stageMissionDataList">Stage mission data list.</param>
	/// <param name="stageCollectionsInfoList">Stage collections info list.</param>
	/// <param name="userRecordInfo">User record info.</param>
	public void SetStagePlayInfo(int stageLevel, bool isCompleteStage, List<StageMissionData> stageMissionDataList, List<int> stageCollectionsInfoList, RecordInfo userRecordInfo){
		
		// Builds the entry from the arguments. The two lists are stored by reference, so later
		// changes the caller makes to them show up in the stage.
		int indexInList = -1;
		for(int i = 0; i < _stagePlayInfoList.Count; i++){
			if(_stagePlayInfoList[i].StageLevel == stageLevel){
				indexInList = i;
				break;
			}
		}
		
		StagePlayInfo spi = new StagePlayInfo();
		spi.StageLevel = stageLevel;
		spi.IsCompleteStage = isCompleteStage;
		spi.StageMissionDataList = stageMissionDataList;
		spi.StageCollectionsInfoList = stageCollectionsInfoList;
		spi.UserRecordInfo = userRecordInfo;
		
		if(indexInList == -1){
			_stagePlayInfoList.Add(spi);
		}else{
			_stagePlayInfoList[indexInList] = spi;
		}
	}

	/// <summary>
	/// Creates the stage play info.
	/// </summary>
	/// <param name="stageLevel">Stage level.</param>
	public void CreateStagePlayInfo(int stageLevel){
		
		// Makes a fresh entry with empty lists and a record reading 0 score, 0 rate and 0 time. If
		// the level already exists the entry is replaced, dropping its missions, collections and
		// record.
		int indexInList = -1;
		for(int i = 0; i < _stagePlayInfoList.Count; i++){
			if(_stagePlayInfoList[i].StageLevel == stageLevel){
				indexInList = i;
				break;
			}
		}
		
		StagePlayInfo spi = new StagePlayInfo();
		spi.StageLevel = stageLevel;
		spi.IsCompleteStage = false;
		spi.StageMissionDataList = new List<StageMissionData>();
		spi.StageCollectionsInfoList = new List<int>();
		spi.UserRecordInfo = new RecordInfo();
		spi.UserRecordInfo.InitRecordInfo(0, 0.0f, 0.0f);
		
		if(indexInList == -1){
			_stagePlayInfoList.Add(spi);
		}else{
			_stagePlayInfoList[indexInList] = spi;
		}
	}

	/// <summary>
	/// Sets the complete stage.
	/// </summary>
	/// <param name="stageLevel">Stage level.</param>
	public void SetCompleteStage(int stageLevel){

		// IsCompleteStage lives inside the struct copy, so the change is written back with
		// SetStagePlayInfo. It relies on an entry for stageLevel already existing, as
		// CreateStagePlayInfo provides.
		StagePlayInfo spi = GetStagePlayInfo(stageLevel);
		spi.IsCompleteStage = true;
		SetStagePlayInfo(spi);
	}

	/// <summary>
	/// Checks the complete stage.
	/// </summary>
	/// <returns><c>true</c>, if complete stage was checked, <c>false</c> otherwise.</returns>
	/// <param name="stageLevel">Stage level.</param>
	public bool CheckCompleteStage(int stageLevel){
	
		// A missing stage gives the default struct, so this returns false for it.
		return GetStagePlayInfo(stageLevel).IsCompleteStage;
	}

	/// <summary>
	/// Sets the stage mission data list.
	/// </summary>
	/// <returns>The stage mission data list.</returns>
	/// <param name="stageLevel">Stage number.</param>
	/// <param name="stageMissionDataIndexNumber">Stage mission data index number.</param>
	/// <param name="stageMissionDataIsCumulative">If set to <c>true</c> stage mission data is cumulative.</param>
	/// <param name="stageMissionDataMissionType">Stage mission data mission type.</param>
	/// <param name="stageMissionDataMissionCondition">Stage mission data mission condition.</param>
	/// <param name="stageMissionDataCompensationType">Stage mission data compensation type.</param>
	/// <param name="stageMissionDataCompensationNumber">Stage mission data compensation number.</param>
	/// <param name="stageMissionDataCumulativeNumber">Stage mission data cumulative number.</param>
	/// <param name="stageMissionDataIsAttain">If set to <c>true</c> stage mission data is attain.</param>
	public int SetStageMissionDataList(int stageLevel, int stageMissionDataIndexNumber, bool stageMissionDataIsCumulative, int stageMissionDataMissionType, int stageMissionDataMissionCondition, int stageMissionDataCompensationType, int stageMissionDataCompensationNumber, int stageMissionDataCumulativeNumber, bool stageMissionDataIsAttain){

		// Fetches the stage, empties its mission list and adds one mission built from the
		// arguments. Because the list is shared with the stored entry, no write-back is needed,
		// and the stage ends up holding exactly this mission. It relies on an entry made by
		// CreateStagePlayInfo; MakeUserData adds stage 1's mission with MissionCondition 1 and
		// CumulativeNumber 0 this way.
		int errorCode = 99;
		
		StagePlayInfo stagePlayInfo = GetStagePlayInfo(stageLevel);

		// Clearing first means only the mission added below remains, which matches
		// UpdateStageMissionData and RetryStageMissionData working on element 0 alone.
		stagePlayInfo.StageMissionDataList.Clear();

		if(stagePlayInfo.StageMissionDataList != null){

			int indexInList = -1;
			for(int i = 0; i < stagePlayInfo.StageMissionDataList.Count; i++){

				if(stagePlayInfo.StageMissionDataList[i].IndexNumber == stageMissionDataIndexNumber){
					indexInList = i;
					break;
				}
			}

			if(indexInList == -1){
				
				StageMissionData smd = new StageMissionData();
				smd.IndexNumber = stageMissionDataIndexNumber;
				smd.IsCumulative = stageMissionDataIsCumulative;
				smd.MissionType = stageMissionDataMissionType;
				smd.MissionCondition = stageMissionDataMissionCondition;
				smd.CompensationType = stageMissionDataCompensationType;
				smd.CompensationNumber = stageMissionDataCompensationNumber;
				smd.CumulativeNumber = stageMissionDataCumulativeNumber;
				smd.IsAttain = stageMissionDataIsAttain;
				
				stagePlayInfo.StageMissionDataList.Add(smd);
				errorCode = 1;
			}else{
				errorCode = 0;
			}
		}
		return errorCode;
	}

	/// <summary>
	/// Gets the stage mission data.
	/// </summary>
	/// <returns>The stage mission data.</returns>
	/// <param name="stageLevel">Stage level.</param>
	public StageMissionData GetStageMissionData(int stageLevel){

		// Returns the first mission as a copy, or a default whose IndexNumber reads 0 when the
		// stage's list is empty.
		StageMissionData stageMissionData = new StageMissionData();
		
		StagePlayInfo stagePlayInfo = GetStagePlayInfo(stageLevel);
		if(stagePlayInfo.StageMissionDataList.Count > 0){
			stageMissionData = stagePlayInfo.StageMissionDataList[0];
		}
		
		return stageMissionData;
	}

	/// <summary>
	/// Updates the stage mission data.
	/// </summary>
	/// <returns>The stage mission data.</returns>
	/// <param name="stageLevel">Stage level.</param>
	/// <param name="updateValue">Update value.</param>
	public int UpdateStageMissionData(int stageLevel, int updateValue){

		// Works on the first mission only. Returns 99 when the list is empty, 0 when that
		// mission's IndexNumber reads 0, and 1 after adding updateValue and recomputing IsAttain.
		// Example: condition 1, cumulative 0, update 1 gives 1 >= 1, so IsAttain becomes true.
		int errorCode = 99;
		
		StagePlayInfo stagePlayInfo = GetStagePlayInfo(stageLevel);
		
		if( stagePlayInfo.StageMissionDataList.Count > 0 ){
			int indexInList = -1;
			StageMissionData stageMissionData = stagePlayInfo.StageMissionDataList[0];
			
			// IndexNumber 0 is what an unset struct reads as, so it counts as no mission.
			if(stageMissionData.IndexNumber != 0){
				indexInList = 0;
			}

			if(indexInList == -1){
				errorCode = 0;
			}else{
				
				StageMissionData updateMissionData = stagePlayInfo.StageMissionDataList[ indexInList ];
				updateMissionData.CumulativeNumber = updateMissionData.CumulativeNumber + updateValue;
				
				// IsAttain is recomputed on each call rather than only turned on, so a negative
				// updateValue that drops the total below the condition clears it again.
				if(updateMissionData.CumulativeNumber >= updateMissionData.MissionCondition){
					updateMissionData.IsAttain = true;
				}else{
					updateMissionData.IsAttain = false;
				}
				
				// The struct copy goes back into the shared list, which reaches the stored stage
				// without SetStagePlayInfo.
				stagePlayInfo.StageMissionDataList[ indexInList ] = updateMissionData;
				errorCode = 1;
			}
		}
		
		return errorCode;
	}

	/// <summary>
	/// Retrys the stage mission data.
	/// </summary>
	/// <returns>The stage mission data.</returns>
	/// <param name="stageLevel">Stage level.</param>
	public int RetryStageMissionData(int stageLevel){
		
		// Same selection and codes as UpdateStageMissionData, but it zeroes the cumulative number
		// and clears IsAttain so the mission starts over.
		int errorCode = 99;
		
		StagePlayInfo stagePlayInfo = GetStagePlayInfo(stageLevel);
		
		if( stagePlayInfo.StageMissionDataList.Count > 0 ){
			int indexInList = -1;
			StageMissionData stageMissionData = stagePlayInfo.StageMissionDataList[0];
			
			if(stageMissionData.IndexNumber != 0){
				indexInList = 0;
			}
			
			if(indexInList == -1){
				errorCode = 0;
			}else{
				
				StageMissionData updateMissionData = stagePlayInfo.StageMissionDataList[ indexInList ];
				updateMissionData.CumulativeNumber = 0;
				updateMissionData.IsAttain = false;
				
				stagePlayInfo.StageMissionDataList[ indexInList ] = updateMissionData;
				errorCode = 1;
			}
		}
		
		return errorCode;
	}

	/// <summary>
	/// Sets the stage collections info list.
	/// </summary>
	/// <returns>The stage collections info list.</returns>
	/// <param name="stageLevel">Stage level.</param>
	/// <param name="stageCollectionsInfoIndexNumber">Stage collections info index number.</param>
	public int SetStageCollectionsInfoList(int stageLevel, int stageCollectionsInfoIndexNumber){
		
		// Adds the number only if it is not already present: 1 when added, 0 for a duplicate, 99
		// when the stage's list is null, as in a missing stage. The list is shared with the stored
		// stage, so the addition is kept without a write-back.
		int errorCode = 99;
		
		StagePlayInfo stagePlayInfo = GetStagePlayInfo(stageLevel);
		
		if(stagePlayInfo.StageCollectionsInfoList != null){
			int indexInList = -1;
			for(int i = 0; i < stagePlayInfo.StageCollectionsInfoList.Count; i++){
				int originalValue = stagePlayInfo.StageCollectionsInfoList[i];
				
				if(originalValue == stageCollectionsInfoIndexNumber){
					indexInList = i;
					break;
				}
			}
			
			if(indexInList == -1){
				stagePlayInfo.StageCollectionsInfoList.Add(stageCollectionsInfoIndexNumber);
				errorCode = 1;
			}else{
				errorCode = 0;
			}
		}
		
		return errorCode;
	}

	/// <summary>
	/// Alls the redo stage collections info list.
	/// </summary>
	/// <returns>The redo stage collections info list.</returns>
	/// <param name="stageLevel">Stage level.</param>
	public int AllRedoStageCollectionsInfoList(int stageLevel){
		
		// Empties the stage's shared collection list in place, so the stored entry loses all saved
		// collections.
		int errorCode = 99;
		
		StagePlayInfo stagePlayInfo = GetStagePlayInfo(stageLevel);
		
		if(stagePlayInfo.StageCollectionsInfoList != null){

			stagePlayInfo.StageCollectionsInfoList.Clear();
		}

		return errorCode;
	}
	
	/// <summary>
	/// Sets the stage special collections info list.
	/// </summary>
	/// <returns>The stage special collections info list.</returns>
	/// <param name="stageSpecialCollectionsInfoListIndexNumber">Stage special collections info list index number.</param>
	public int SetStageSpecialCollectionsInfoList(int stageSpecialCollectionsInfoListIndexNumber){
		
		// Adds to the profile-wide special list only if the number is absent: 1 when added, 0 for
		// a duplicate.
		int errorCode = 99;
		
		int indexInList = -1;
		for(int i = 0; i < _stageSpecialCollectionsInfoList.Count; i++){
			int originalValue = _stageSpecialCollectionsInfoList[i];
			
			if(originalValue == stageSpecialCollectionsInfoListIndexNumber){
				indexInList = i;
				break;
			}
		}
		
		if(indexInList == -1){
			_stageSpecialCollectionsInfoList.Add(stageSpecialCollectionsInfoListIndexNumber);
			errorCode = 1;
		}else{
			errorCode = 0;
		}
		
		return errorCode;
	}

	/// <summary>
	/// Redoes the stage special collections info list.
	/// </summary>
	/// <returns>The stage special collections info list.</returns>
	/// <param name="stageSpecialCollectionsInfoListIndexNumber">Stage special collections info list index number.</param>
	public int RedoStageSpecialCollectionsInfoList(int stageSpecialCollectionsInfoListIndexNumber){
		
		// Removes the first occurrence and returns 0, or returns 1 when the number was absent; the
		// codes read the opposite way to SetStageSpecialCollectionsInfoList.
		int errorCode = 99;
		
		int indexInList = -1;
		for(int i = 0; i < _stageSpecialCollectionsInfoList.Count; i++){
			int originalValue = _stageSpecialCollectionsInfoList[i];
			
			if(originalValue == stageSpecialCollectionsInfoListIndexNumber){
				indexInList = i;
				break;
			}
		}
		
		if(indexInList == -1){
			errorCode = 1;
		}else{
			_stageSpecialCollectionsInfoList.RemoveAt(indexInList);
			errorCode = 0;
		}
		
		return errorCode;
	}

	/// <summary>
	/// Sets the record info data.
	/// </summary>
	/// <returns>The record info data.</returns>
	/// <param name="stageLevel">Stage level.</param>
	/// <param name="userBestScore">User best score.</param>
	/// <param name="userAchievementRate">User achievement rate.</param>
	/// <param name="userClearBestTime">User clear best time.</param>
	public int SetRecordInfoData(int stageLevel, int userBestScore, float userAchievementRate, float userClearBestTime){
		
		// Score and rate are judged separately, and 1 means something changed. A higher score
		// replaces the best score. A higher rate replaces both rate and time even if the time is
		// slower; an equal rate replaces the time only when faster. Example: stored 100, 0.5, 60
		// and new 120, 0.5, 55 update score and time. New rate 0.8 with time 70 takes both. New
		// rate 0.3 leaves them.
		int errorCode = 0;
		
		StagePlayInfo stagePlayInfo = GetStagePlayInfo(stageLevel);
		
		// RecordInfo is a struct, so ri is a copy; it reaches storage only through the assignment
		// and SetStagePlayInfo at the end, and only when something changed.
		RecordInfo ri = stagePlayInfo.UserRecordInfo;
		if(ri.UserBestScore < userBestScore){
			ri.UserBestScore = userBestScore;
			errorCode = 1;
		}
		
		if(ri.UserAchievementRate < userAchievementRate){
			ri.UserAchievementRate = userAchievementRate;
			ri.UserClearBestTime = userClearBestTime;
			errorCode = 1;
		}else if(ri.UserAchievementRate == userAchievementRate){
			// A lower time wins here, so a stored time of 0.0f, as on a fresh record, is never
			// replaced through this branch; only a higher rate sets it.
			if(ri.UserClearBestTime > userClearBestTime){
				ri.UserClearBestTime = userClearBestTime;
				errorCode = 1;
			}
		}
		
		if(errorCode == 1){
			stagePlayInfo.UserRecordInfo = ri;
			SetStagePlayInfo(stagePlayInfo);
		}
		return errorCode;
	}

	/// <summary>
	/// Sets the record info user best score data.
	/// </summary>
	/// <returns>The record info user best score data.</returns>
	/// <param name="stageLevel">Stage level.</param>
	/// <param name="userBestScore">User best score.</param>
	public int SetRecordInfoUserBestScoreData(int stageLevel, int userBestScore){
		
		// Only the best-score half of SetRecordInfoData: a strictly higher score is written back
		// and returns 1, otherwise 0.
		int errorCode = 0;
		
		StagePlayInfo stagePlayInfo = GetStagePlayInfo(stageLevel);
		
		RecordInfo ri = stagePlayInfo.UserRecordInfo;
		if(ri.UserBestScore < userBestScore){
			ri.UserBestScore = userBestScore;
			errorCode = 1;
		}
		
		if(errorCode == 1){
			stagePlayInfo.UserRecordInfo = ri;
			SetStagePlayInfo(stagePlayInfo);
		}
		return errorCode;
	}

	/// <summary>
	/// Sets the record info user achievement rate data.
	/// </summary>
	/// <returns>The record info user achievement rate data.</returns>
	/// <param name="stageLevel">Stage level.</param>
	/// <param name="userAchievementRate">User achievement rate.</param>
	/// <param name="userClearBestTime">User clear best time.</param>
	public int SetRecordInfoUserAchievementRateData(int stageLevel, float userAchievementRate, float userClearBestTime){
		
		// Only the rate-and-time half of SetRecordInfoData, with the same rule that a higher rate
		// takes its time even when slower.
		int errorCode = 0;
		
		StagePlayInfo stagePlayInfo = GetStagePlayInfo(stageLevel);
		
		RecordInfo ri = stagePlayInfo.UserRecordInfo;
		if(ri.UserAchievementRate < userAchievementRate){
			ri.UserAchievementRate = userAchievementRate;
			ri.UserClearBestTime = userClearBestTime;
			errorCode = 1;
		}else if(ri.UserAchievementRate == userAchievementRate){
			if(ri.UserClearBestTime > userClearBestTime){
				ri.UserClearBestTime = userClearBestTime;
				errorCode = 1;
			}
		}
		
		if(errorCode == 1){
			stagePlayInfo.UserRecordInfo = ri;
			SetStagePlayInfo(stagePlayInfo);
		}
		return errorCode;
	}

	/// <summary>
	/// Redoes the record info data.
	/// </summary>
	/// <returns>The record info data.</returns>
	/// <param name="stageLevel">Stage level.</param>
	public void RedoRecordInfoData(int stageLevel){
		
		// Zeroes all three record values and writes them back unconditionally; like the other
		// record methods it relies on the stage entry existing.
		StagePlayInfo stagePlayInfo = GetStagePlayInfo(stageLevel);
		
		RecordInfo ri = stagePlayInfo.UserRecordInfo;
		
		ri.UserBestScore = 0;
		ri.UserAchievementRate = 0.0f;
		ri.UserClearBestTime = 0.0f;
		
		stagePlayInfo.UserRecordInfo = ri;
		SetStagePlayInfo(stagePlayInfo);
	}

	/// <summary>
	/// Readies the game play data.
	/// </summary>
	public void ReadyGamePlayData(){

		// Sets up one session from saved data. The order matters: the bullet weapon index is read
		// before the item index is derived from it, and the count is read after that, and
		// collections are seeded from SelectStageLevel.
		this.GamePlayReviveCount = 0;
		this.GamePlayCharacterHealthGauge = this.CharacterHealthGauge;

		// Fixed coin item type 2, the same type MakeUserData seeds with 500.
		this.GamePlayCoinItemIndex = 2; // Definition on StaticData (game coin index number)
		this.GamePlayCoinItemCount = 0;
		// Example: with bullet weapon 4001 selected, the item index becomes 5001 and the count is
		// item 5001's stored count, 10 on a fresh profile, or -1 if that item has no entry.
		this.GamePlayBulletWeaponIndex = GetCurrentBulletWeapon().IndexNumber;
		this.GamePlayBulletItemIndex = this.GamePlayBulletWeaponIndex + 1000;
		this.GamePlayBulletItemCount = GetGameItemCount(this.GamePlayBulletItemIndex);

		this.GamePlayScore = 0;
		this.GamePlayClearTime = 0.0f;

		// Needs an entry for SelectStageLevel whose collection list is set, as CreateStagePlayInfo
		// makes; the default struct for a missing stage has a null list.
		InitGamePlayCollections(this.SelectStageLevel);
		InitGamePlaySpecialCollections();
		InitGamePlayKeyCollections();

		this.GameStageAchievementElementCount = 0;
	}

	/// <summary>
	/// Games the over save data.
	/// </summary>
	public void GameOverSaveData(){

		// Ends a failed session: health goes back to the profile, coins are added, and ammunition
		// is replaced by the session count. Collections found in the session are not saved.
		this.CharacterHealthGauge = this.GamePlayCharacterHealthGauge;

		SetGainGameItem(this.GamePlayCoinItemIndex, this.GamePlayCoinItemCount);
		SetGameItem(this.GamePlayBulletItemIndex, this.GamePlayBulletItemCount);
	}

	/// <summary>
	/// Games the success save data.
	/// </summary>
	public void GameSuccessSaveData(){

		// Ends a successful session with the same health, coin and ammunition steps as
		// GameOverSaveData, then saves collections.
		this.CharacterHealthGauge = this.GamePlayCharacterHealthGauge;
		
		SetGainGameItem(this.GamePlayCoinItemIndex, this.GamePlayCoinItemCount);
		SetGameItem(this.GamePlayBulletItemIndex, this.GamePlayBulletItemCount);

		// Each session collection is added to the selected stage's saved list; duplicates are
		// skipped by SetStageCollectionsInfoList.
		for(int i = 0 ; i < _gamePlayCollectionsInfoList.Count; i++){
			SetStageCollectionsInfoList(this.SelectStageLevel, _gamePlayCollectionsInfoList[i]);
		}

		// Special collections seeded from the profile at session start are offered again here; the
		// duplicate check returns 0 for them, so only new ones are added.
		for(int i = 0 ; i < _gamePlaySpecialCollectionsInfoList.Count; i++){
			SetStageSpecialCollectionsInfoList(_gamePlaySpecialCollectionsInfoList[i]);
		}
	}

	/// <summary>
	/// Initializes the game play collections.
	/// </summary>
	/// <param name="stageLevel">Stage level.</param>
	public void InitGamePlayCollections(int stageLevel){

		// Empties both per-stage session lists, then fills the acquired list from the stage's
		// saved collections. CheckAcquiredCollections then reports pieces collected in earlier
		// successful runs, while the session list starts empty for this run.
		_gamePlayCollectionsInfoList.Clear();
		_acquiredCollectionsInfoList.Clear();
		
		StagePlayInfo stagePlayInfo = GetStagePlayInfo(stageLevel);

		for(int i = 0; i < stagePlayInfo.StageCollectionsInfoList.Count; i++){
			
			int collectionIndexNumber = stagePlayInfo.StageCollectionsInfoList[i];
			SetAcquiredCollections( collectionIndexNumber );
		}
	}

	/// <summary>
	/// Sets the game play collections.
	/// </summary>
	/// <param name="collectionIndexNumber">Collection index number.</param>
	public void SetGamePlayCollections(int collectionIndexNumber){

		// Adds the number once; repeats are ignored and nothing is returned.
		int indexInList = -1;
		for(int i = 0; i < _gamePlayCollectionsInfoList.Count; i++){
			int number = _gamePlayCollectionsInfoList[i];
			
			if(number == collectionIndexNumber){
				indexInList = i;
				break;
			}
		}
		
		if(indexInList == -1){
			_gamePlayCollectionsInfoList.Add( collectionIndexNumber );
		}
	}

	/// <summary>
	/// Checks the game play collections.
	/// </summary>
	/// <returns><c>true</c>, if game play collections was checked, <c>false</c> otherwise.</returns>
	/// <param name="collectionIndexNumber">Collection index number.</param>
	public bool CheckGamePlayCollections(int collectionIndexNumber){

		// True when the number was collected in this session.
		bool checkResult = false;
		for(int i = 0; i < _gamePlayCollectionsInfoList.Count; i++){
			int number = _gamePlayCollectionsInfoList[i];
			
			if(number == collectionIndexNumber){
				checkResult = true;
				break;
			}
		}
		return checkResult;
	}

	/// <summary>
	/// Sets the acquired collections.
	/// </summary>
	/// <param name="collectionIndexNumber">Collection index number.</param>
	public void SetAcquiredCollections(int collectionIndexNumber){
		
		// Adds the number once; used to mirror the stage's saved collections.
		int indexInList = -1;
		for(int i = 0; i < _acquiredCollectionsInfoList.Count; i++){
			int number = _acquiredCollectionsInfoList[i];
			
			if(number == collectionIndexNumber){
				indexInList = i;
				break;
			}
		}
		
		if(indexInList == -1){
			_acquiredCollectionsInfoList.Add( collectionIndexNumber );
		}
	}

	/// <summary>
	/// Checks the acquired collections.
	/// </summary>
	/// <returns><c>true</c>, if acquired collections was checked, <c>false</c> otherwise.</returns>
	/// <param name="collectionIndexNumber">Collection index number.</param>
	public bool CheckAcquiredCollections(int collectionIndexNumber){
		
		// True when the number was already saved for the stage before this session began.
		bool checkResult = false;
		for(int i = 0; i < _acquiredCollectionsInfoList.Count; i++){
			int number = _acquiredCollectionsInfoList[i];
			
			if(number == collectionIndexNumber){
				checkResult = true;
				break;
			}
		}
		return checkResult;
	}

	/// <summary>
	/// Initializes the game play special collections.
	/// </summary>
	public void InitGamePlaySpecialCollections(){

		// Copies the profile-wide special list into the session list, so specials found in earlier
		// successful sessions count as found now.
		_gamePlaySpecialCollectionsInfoList.Clear();

		for(int i = 0; i < _stageSpecialCollectionsInfoList.Count; i++){

			int specialCollectionIndexNumber = _stageSpecialCollectionsInfoList[i];
			SetGamePlaySpecialCollections( specialCollectionIndexNumber );
		}
	}

	/// <summary>
	/// Sets the game play special collections.
	/// </summary>
	/// <param name="specialCollectionIndexNumber">Special collection index number.</param>
	public void SetGamePlaySpecialCollections(int specialCollectionIndexNumber){
		
		// Adds the number once; repeats are ignored.
		int indexInList = -1;
		for(int i = 0; i < _gamePlaySpecialCollectionsInfoList.Count; i++){
			int number = _gamePlaySpecialCollectionsInfoList[i];
			
			if(number == specialCollectionIndexNumber){
				indexInList = i;
				break;
			}
		}
		
		if(indexInList == -1){
			_gamePlaySpecialCollectionsInfoList.Add( specialCollectionIndexNumber );
		}
	}

	/// <summary>
	/// Checks the game play special collections.
	/// </summary>
	/// <returns><c>true</c> if is game play special collections, <c>false</c> otherwise.</returns>
	/// <param name="specialCollectionIndexNumber">Special collection index number.</param>
	public bool CheckGamePlaySpecialCollections(int specialCollectionIndexNumber){
		
		// True when the special collection is owned already or was found this session.
		bool checkResult = false;
		for(int i = 0; i < _gamePlaySpecialCollectionsInfoList.Count; i++){
			int number = _gamePlaySpecialCollectionsInfoList[i];
			
			if(number == specialCollectionIndexNumber){
				checkResult = true;
				break;
			}
		}
		return checkResult;
	}

	/// <summary>
	/// Initializes the game play key collections.
	/// </summary>
	public void InitGamePlayKeyCollections(){

		// Keys start empty every session and are never copied into the profile.
		_gamePlayKeyCollectionsInfoList.Clear();
	}

	/// <summary>
	/// Sets the game play key collections.
	/// </summary>
	/// <param name="keyCollectionIndexNumber">Key collection index number.</param>
	public void SetGamePlayKeyCollections(int keyCollectionIndexNumber){
		
		// Adds the key number once; repeats are ignored.
		int indexInList = -1;
		for(int i = 0; i < _gamePlayKeyCollectionsInfoList.Count; i++){
			int number = _gamePlayKeyCollectionsInfoList[i];
			
			if(number == keyCollectionIndexNumber){
				indexInList = i;
				break;
			}
		}
		
		if(indexInList == -1){
			_gamePlayKeyCollectionsInfoList.Add( keyCollectionIndexNumber );
		}
	}

	/// <summary>
	/// Checks the game play key collections.
	/// </summary>
	/// <returns><c>true</c> if is game play key collections, <c>false</c> otherwise.</returns>
	/// <param name="keyCollectionIndexNumber">Key collection index number.</param>
	public bool CheckGamePlayKeyCollections(int keyCollectionIndexNumber){
		
		// True when the key is held in this session.
		bool checkResult = false;
		for(int i = 0; i < _gamePlayKeyCollectionsInfoList.Count; i++){
			int number = _gamePlayKeyCollectionsInfoList[i];
			
			if(number == keyCollectionIndexNumber){
				checkResult = true;
				break;
			}
		}
		return checkResult;
	}

	/// <summary>
	/// Removes the game play key collections.
	/// </summary>
	/// <param name="keyCollectionIndexNumber">Key collection index number.</param>
	public void RemoveGamePlayKeyCollections(int keyCollectionIndexNumber){
		
		// List.Remove drops only the first matching value and does nothing when the value is
		// absent.
		_gamePlayKeyCollectionsInfoList.Remove(keyCollectionIndexNumber);
	}

	/// <summary>
	/// Takes the server time as seconds since the Unix epoch in text form; null or empty gives 0,
	/// and non-numeric text makes int.Parse throw FormatException. Example: server 1000100 with
	/// local 1000000 stores a gap of 100.
	/// </summary>
	public void SetServerTime(string timeString){

		int time = 0;
		if(timeString == null || timeString.Equals(string.Empty)){
			
		}else{
			
			time = int.Parse(timeString);
		}
		
		DateTime jan1St1970 = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
		// The cast drops fractional seconds, so local time is in whole seconds, the same unit the
		// gap uses.
		int ticks = (int)(DateTime.UtcNow - jan1St1970).TotalSeconds;

		this.ServerTimeToLocalTimeGap = time - ticks;
	}
	
	/// <summary>
	/// Local epoch seconds plus the stored gap. Continuing the example, 50 seconds later the local
	/// value is 1000050 and this returns 1000150.
	/// </summary>
	public int GetSyncServerTime(){

		DateTime jan1St1970 = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
		int ticks = (int)(DateTime.UtcNow - jan1St1970).TotalSeconds;

		return ticks + ServerTimeToLocalTimeGap;
	}

	/// <summary>
	/// Builds a small snapshot of the values needed to resume a paused session; each value is
	/// re-encrypted by the snapshot struct's own setters.
	/// </summary>
	public PauseUserDataStruct GetPauseUserDataStruct(){

		PauseUserDataStruct userDataS = new PauseUserDataStruct();
		
		userDataS.IsGameCorrectDone = this.IsGameCorrectDone;
		userDataS.GameCorrectDoneSyncTime = this.GameCorrectDoneSyncTime;

		userDataS.GamePlayCharacterHealthGauge = this.GamePlayCharacterHealthGauge;
		userDataS.GamePlayBulletItemIndex = this.GamePlayBulletItemIndex;
		userDataS.GamePlayBulletItemCount = this.GamePlayBulletItemCount;

		return userDataS;
	}

	/// <summary>
	/// When the stored sync time matches the snapshot's, the snapshot's health and ammunition count
	/// are restored. Otherwise health goes to 0.0f and the snapshot's ammunition item loses 10,
	/// floored at 0.
	/// </summary>
	public void SetPauseUserDataStruct(PauseUserDataStruct pauseUserDataStruct){

		if(this.GameCorrectDoneSyncTime == pauseUserDataStruct.GameCorrectDoneSyncTime){

			this.CharacterHealthGauge = pauseUserDataStruct.GamePlayCharacterHealthGauge;
			SetGameItem(pauseUserDataStruct.GamePlayBulletItemIndex, pauseUserDataStruct.GamePlayBulletItemCount);
		}else{

			this.CharacterHealthGauge = 0.0f;
			
			int itemCount = GetGameItemCount(pauseUserDataStruct.GamePlayBulletItemIndex);
			// Example: 25 becomes 15, and 7 becomes -3, which the next check lifts to 0. A missing
			// item reads -1, becomes -11 and then 0, and SetGameItem then creates it at 0.
			itemCount = itemCount - 10;
			if(itemCount <= 0){
				itemCount = 0;
			}
			
			SetGameItem(pauseUserDataStruct.GamePlayBulletItemIndex, itemCount);
		}
	}

	/// <summary>
	/// Copies the saved scalars into a new struct. Session values, sound settings, language, the
	/// map selection and ServerTimeToLocalTimeGap are not included.
	/// </summary>
	public UserDataStruct GetUserDataStruct(){
		
		UserDataStruct userDataS = new UserDataStruct();
		
		userDataS.DeviceUniqueIdentifier = this.DeviceUniqueIdentifier;
		userDataS.VersionInfo = this.VersionInfo;
		userDataS.IsNoAds = this.IsNoAds;
		userDataS.NumberOfInterstitialAds = this.NumberOfInterstitialAds;
		userDataS.IsThanksReward = this.IsThanksReward;
		userDataS.IsGameCorrectDone = this.IsGameCorrectDone;
		userDataS.GameCorrectDoneSyncTime = this.GameCorrectDoneSyncTime;
		userDataS.HealingPotionItemRechargeNextTime = this.HealingPotionItemRechargeNextTime;
		userDataS.SelectStageLevel = this.SelectStageLevel;
		userDataS.LastStageLevel = this.LastStageLevel;
		userDataS.IsLastStage = this.IsLastStage;
		userDataS.CharacterHealthGauge = this.CharacterHealthGauge;
		
		// These assign list references, not copies, so the struct and this manager share the same
		// lists and later edits here show up in the struct.
		userDataS.CharacterList = _characterList;
		userDataS.BlowWeaponList = _blowWeaponList;
		userDataS.BulletWeaponList = _bulletWeaponList;
		userDataS.GameItemList = _gameItemList;
		userDataS.StagePlayInfoList = _stagePlayInfoList;
		userDataS.StageSpecialCollectionsInfoList = _stageSpecialCollectionsInfoList;
		
		return userDataS;
	}
	
	/// <summary>
	/// Loads the saved scalars through the encrypting setters, then adopts the struct's list
	/// objects as this manager's lists. Anything else holding those lists shares them from then on.
	/// </summary>
	public void SetUserDataStruct(UserDataStruct userDataStruct){
		
		this.DeviceUniqueIdentifier = userDataStruct.DeviceUniqueIdentifier;
		this.VersionInfo = userDataStruct.VersionInfo;
		this.IsNoAds = userDataStruct.IsNoAds;
		this.NumberOfInterstitialAds = userDataStruct.NumberOfInterstitialAds;
		this.IsThanksReward = userDataStruct.IsThanksReward;
		this.IsGameCorrectDone = userDataStruct.IsGameCorrectDone;
		this.GameCorrectDoneSyncTime = userDataStruct.GameCorrectDoneSyncTime;
		this.HealingPotionItemRechargeNextTime = userDataStruct.HealingPotionItemRechargeNextTime;
		this.SelectStageLevel = userDataStruct.SelectStageLevel;
		this.LastStageLevel = userDataStruct.LastStageLevel;
		this.IsLastStage = userDataStruct.IsLastStage;
		this.CharacterHealthGauge = userDataStruct.CharacterHealthGauge;
		
		_characterList = userDataStruct.CharacterList;
		_blowWeaponList = userDataStruct.BlowWeaponList;
		_bulletWeaponList = userDataStruct.BulletWeaponList;
		_gameItemList = userDataStruct.GameItemList;
		_stagePlayInfoList = userDataStruct.StagePlayInfoList;
		_stageSpecialCollectionsInfoList = userDataStruct.StageSpecialCollectionsInfoList;
	}
	
	/// <summary>
	/// Builds a fresh profile from fixed starting values: one owned and selected character with its
	/// two weapons, a second unowned set, starting items, stage 1 with its mission, and full
	/// health.
	/// </summary>
	public void MakeUserData(){
		
		this.DeviceUniqueIdentifier = SystemInfo.deviceUniqueIdentifier;
		
		this.VersionInfo = 1;
		this.IsNoAds = false;
		this.NumberOfInterstitialAds = 0;
		this.IsThanksReward = false;
		this.IsGameCorrectDone = true;
		this.GameCorrectDoneSyncTime = 0;

		this.SelectStageLevel = 1;
		this.LastStageLevel = 1;
		this.IsLastStage = false;
		
		// initalize CharacterSet Data (character, blowWeapon, bulletWeapon)
		SetGameCharacter(1001, true, true, 1, 3001, 4001);
		SetGameCharacter(1002, false, false, 1, 3002, 4002);
		
		// Weapons 3001 and 4001 match the equipped numbers given to character 1001 above.
		SetBlowWeapon(3001, true, true, 1);
		SetBlowWeapon(3002, false, false, 1);
		
		SetBulletWeapon(4001, true, true, 1);
		SetBulletWeapon(4002, false, false, 1);
		
		// Re-runs selection so only 1001 is selected. GetCurrentGameCharacter then returns 1001
		// both times, selecting weapon 3001 and 4001 and clearing the flag on 3002 and 4002.
		SetSelectGameCharacter(1001);
		SetSelectBlowWeapon( GetCurrentGameCharacter().EquippedBlowWeaponIndexNumber );
		SetSelectBulletWeapon( GetCurrentGameCharacter().EquippedBulletWeaponIndexNumber );
		
		// Item type 2 is the coin type ReadyGamePlayData uses, and 5001 is 4001 plus 1000, the
		// ammunition type derived for the starting bullet weapon.
		SetGameItem(1, 2);
		SetGameItem(2, 500);
		SetGameItem(5001, 10);
		SetGameItem(8001, 0);
		SetGameItem(8101, 0);
		SetGameItem(8102, 0);
		SetGameItem(8103, 0);
		SetGameItem(8901, 0);
		SetGameItem(8801, 3);
		
		this.HealingPotionItemRechargeNextTime = 0;
		
		// initalize StagePlayInfo Data (StagePlayInfo, StageMissionDataList)
		this.SelectStageLevel = 1;
		
		// The stage is created before its mission is set, because SetStageMissionDataList works on
		// the stage's existing list.
		CreateStagePlayInfo( this.SelectStageLevel );
		SetStageMissionDataList(this.SelectStageLevel, 7015001, 
		                        false,
		                        701, 1, 
		                        2, 50, 
		                        0, false);
		
		// Starting health that ReadyGamePlayData will copy into the session gauge.
		this.CharacterHealthGauge = 100.0f;
	}

	/// <summary>
	/// Value type, so every list read yields a copy that must be written back after a change. All
	/// fields are encrypted strings, and a default instance reads IndexNumber 0, Level 0 and both
	/// flags false.
	/// </summary>
	public struct GameCharacter{
		private string _indexNumber; // StaticData index
		private string _isPurchase;
		private string _isSelect;
		private string _level; // gameCharacter grade (default 1)
		private string _equippedBlowWeaponIndexNumber; // blowWeapon StaticData index
		private string _equippedBulletWeaponIndexNumber; // bulletWeapon StaticData index
		
		/// <summary>
		/// Lookup key for every character method; each comparison decrypts and parses it again.
		/// </summary>
		public int IndexNumber { 
			get {
				if ( _indexNumber == null || _indexNumber.Equals(string.Empty) ){
					return 0;
				}
				string stringAfterDecrypt = LoadingWindows.Decrypt(_indexNumber, Constant.DefalutAppName);
				int intValue = int.Parse(stringAfterDecrypt);
				return intValue; 
			} 
			set {
				string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_indexNumber = stringAfterEncrypt;
			} 
		}
		
		/// <summary>
		/// Checked by selection, upgrade and equip methods before they change anything.
		/// </summary>
		public bool IsPurchase {
			get {
				if ( _isPurchase == null || _isPurchase.Equals(string.Empty) ){
					return false;
				}
				string stringAfterDecrypt = LoadingWindows.Decrypt(_isPurchase, Constant.DefalutAppName);
				bool boolValue = false;
				if( stringAfterDecrypt.Equals("True") ){
					boolValue = true;
				}else if( stringAfterDecrypt.Equals("False")){
					boolValue = false;
				}
				return boolValue;	
			} 
			set {
				string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_isPurchase = stringAfterEncrypt;
			} 
		}
		
		/// <summary>
		/// SetSelectGameCharacter keeps this true on only the chosen character.
		/// </summary>
		public bool IsSelect {
			get{
				if ( _isSelect == null || _isSelect.Equals(string.Empty) ){
					return false;
				}
				string stringAfterDecrypt = LoadingWindows.Decrypt(_isSelect, Constant.DefalutAppName);
				bool boolValue = false;
				if( stringAfterDecrypt.Equals("True") ){
					boolValue = true;
				}else if( stringAfterDecrypt.Equals("False")){
					boolValue = false;
				}
				return boolValue;	
			} 
			set {
				string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_isSelect = stringAfterEncrypt;
			} 
		}
		
		/// <summary>
		/// Raised one step at a time by SetUpgradeGameCharacterLevel, which stops at 30; direct
		/// assignment has no limit.
		/// </summary>
		public int Level { 
			get {
				if ( _level == null || _level.Equals(string.Empty) ){
					return 0;
				}
				string stringAfterDecrypt = LoadingWindows.Decrypt(_level, Constant.DefalutAppName);
				int intValue = int.Parse(stringAfterDecrypt);
				return intValue; 
			} 
			set {
				string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_level = stringAfterEncrypt;
			} 
		}

		/// <summary>
		/// Weapon number stored as given by ChangeBlowWeaponGameCharacter; MakeUserData uses it to
		/// pick the selected blow weapon.
		/// </summary>
		public int EquippedBlowWeaponIndexNumber { 
			get {
				if ( _equippedBlowWeaponIndexNumber == null || _equippedBlowWeaponIndexNumber.Equals(string.Empty) ){
					return 0;
				}
				string stringAfterDecrypt = LoadingWindows.Decrypt(_equippedBlowWeaponIndexNumber, Constant.DefalutAppName);
				int intValue = int.Parse(stringAfterDecrypt);
				return intValue; 
			} 
			set {
				string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_equippedBlowWeaponIndexNumber = stringAfterEncrypt;
			} 
		}
		
		/// <summary>
		/// Weapon number stored as given by ChangeBulletWeaponGameCharacter; MakeUserData uses it
		/// to pick the selected bullet weapon.
		/// </summary>
		public int EquippedBulletWeaponIndexNumber {
			get {
				if ( _equippedBulletWeaponIndexNumber == null || _equippedBulletWeaponIndexNumber.Equals(string.Empty) ){
					return 0;
				}
				string stringAfterDecrypt = LoadingWindows.Decrypt(_equippedBulletWeaponIndexNumber, Constant.DefalutAppName);
				int intValue = int.Parse(stringAfterDecrypt);
				return intValue; 
			} 
			set {
				string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_equippedBulletWeaponIndexNumber = stringAfterEncrypt;
			} 
		}
	}

	/// <summary>
	/// Same encrypted value-type layout as GameCharacter without the equipment fields; edits must
	/// be written back into the list.
	/// </summary>
	public struct BlowWeapon{
		private string _indexNumber; // StaticData index
		private string _isPurchase;
		private string _isSelect;
		private string _level; // BlowWeapon grade (default 1)
		
		/// <summary>
		/// Lookup key for the blow weapon methods; a default instance reads 0.
		/// </summary>
		public int IndexNumber { 
			get {
				if ( _indexNumber == null || _indexNumber.Equals(string.Empty) ){
					return 0;
				}
				string stringAfterDecrypt = LoadingWindows.Decrypt(_indexNumber, Constant.DefalutAppName);
				int intValue = int.Parse(stringAfterDecrypt);
				return intValue; 
			} 
			set {
				string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_indexNumber = stringAfterEncrypt;
			} 
		}
		
		public bool IsPurchase {
			get {
				if ( _isPurchase == null || _isPurchase.Equals(string.Empty) ){
					return false;
				}
				string stringAfterDecrypt = LoadingWindows.Decrypt(_isPurchase, Constant.DefalutAppName);
				bool boolValue = false;
				if( stringAfterDecrypt.Equals("True") ){
					boolValue = true;
				}else if( stringAfterDecrypt.Equals("False")){
					boolValue = false;
				}
				return boolValue;	
			} set {
				string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_isPurchase = stringAfterEncrypt;
			} 
		}
		
		public bool IsSelect {
			get{
				if ( _isSelect == null || _isSelect.Equals(string.Empty) ){
					return false;
				}
				string stringAfterDecrypt = LoadingWindows.Decrypt(_isSelect, Constant.DefalutAppName);
				bool boolValue = false;
				if( stringAfterDecrypt.Equals("True") ){
					boolValue = true;
				}else if( stringAfterDecrypt.Equals("False")){
					boolValue = false;
				}
				return boolValue;	
			} 
			set {
				string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_isSelect = stringAfterEncrypt;
			} 
		}
		
		public int Level { 
			get {
				if ( _level == null || _level.Equals(string.Empty) ){
					return 0;
				}
				string stringAfterDecrypt = LoadingWindows.Decrypt(_level, Constant.DefalutAppName);
				int intValue = int.Parse(stringAfterDecrypt);
				return intValue; 
			} 
			set {
				string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_level = stringAfterEncrypt;
			} 
		}
	}

	/// <summary>
	/// Same layout as BlowWeapon. The selected entry's IndexNumber plus 1000 gives the session
	/// ammunition item type.
	/// </summary>
	public struct BulletWeapon{
		private string _indexNumber; // StaticData index
		private string _isPurchase;
		private string _isSelect;
		private string _level; // bulletWeapon grade (default 1)
		
		/// <summary>
		/// Lookup key for the bullet weapon methods; a default instance reads 0.
		/// </summary>
		public int IndexNumber { 
			get {
				if ( _indexNumber == null || _indexNumber.Equals(string.Empty) ){
					return 0;
				}
				string stringAfterDecrypt = LoadingWindows.Decrypt(_indexNumber, Constant.DefalutAppName);
				int intValue = int.Parse(stringAfterDecrypt);
				return intValue; 
			} 
			set {
				string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_indexNumber = stringAfterEncrypt;
			} 
		}
		
		public bool IsPurchase {
			get {
				if ( _isPurchase == null || _isPurchase.Equals(string.Empty) ){
					return false;
				}
				string stringAfterDecrypt = LoadingWindows.Decrypt(_isPurchase, Constant.DefalutAppName);
				bool boolValue = false;
				if( stringAfterDecrypt.Equals("True") ){
					boolValue = true;
				}else if( stringAfterDecrypt.Equals("False")){
					boolValue = false;
				}
				return boolValue;	
			} 
			set {
				string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_isPurchase = stringAfterEncrypt;
			} 
		}
		
		public bool IsSelect {
			get{
				if ( _isSelect == null || _isSelect.Equals(string.Empty) ){
					return false;
				}
				string stringAfterDecrypt = LoadingWindows.Decrypt(_isSelect, Constant.DefalutAppName);
				bool boolValue = false;
				if( stringAfterDecrypt.Equals("True") ){
					boolValue = true;
				}else if( stringAfterDecrypt.Equals("False")){
					boolValue = false;
				}
				return boolValue;	
			} set {
				string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_isSelect = stringAfterEncrypt;
			} 
		}
		
		public int Level { 
			get {
				if ( _level == null || _level.Equals(string.Empty) ){
					return 0;
				}
				string stringAfterDecrypt = LoadingWindows.Decrypt(_level, Constant.DefalutAppName);
				int intValue = int.Parse(stringAfterDecrypt);
				return intValue; 
			} 
			set {
				string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_level = stringAfterEncrypt;
			} 
		}
	}

	/// <summary>
	/// Encrypted value type holding one item type and its count; ItemType is the lookup key.
	/// </summary>
	public struct GameItem{
		private string _itemType; // item type
		private string _itemCount; // item count

		public int ItemType { 
			get {
				if ( _itemType == null || _itemType.Equals(string.Empty) ){
					return 0;
				}
				string stringAfterDecrypt = LoadingWindows.Decrypt(_itemType, Constant.DefalutAppName);
				int intValue = int.Parse(stringAfterDecrypt);
				return intValue; 
			} 
			set {
				string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_itemType = stringAfterEncrypt;
			} 
		}
		
		/// <summary>
		/// Changed by set, add and use methods; only SetUseGameItem refuses to go below zero.
		/// </summary>
		public int ItemCount { 
			get {
				if ( _itemCount == null || _itemCount.Equals(string.Empty) ){
					return 0;
				}
				string stringAfterDecrypt = LoadingWindows.Decrypt(_itemCount, Constant.DefalutAppName);
				int intValue = int.Parse(stringAfterDecrypt);
				return intValue; 
			} 
			set {
				string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_itemCount = stringAfterEncrypt;
			} 
		}
	}

	/// <summary>
	/// Mixes encrypted scalars with plain reference fields. Copying the struct copies the list
	/// references, not the lists, so the lists are shared between copies, while the nested
	/// RecordInfo is copied by value.
	/// </summary>
	public struct StagePlayInfo{
		private string _stageLevel; // stage Key Number
		private string _isCompleteStage;
		private List<StageMissionData> _stageMissionDataList;
		private List<int> _stageCollectionsInfoList;
		private RecordInfo _userRecordInfo;
		
		/// <summary>
		/// Lookup key for every stage method; a default instance reads 0.
		/// </summary>
		public int StageLevel { 
			get {
				if ( _stageLevel == null || _stageLevel.Equals(string.Empty) ){
					return 0;
				}
				string stringAfterDecrypt = LoadingWindows.Decrypt(_stageLevel, Constant.DefalutAppName);
				int intValue = int.Parse(stringAfterDecrypt);
				return intValue; 
			} 
			set {
				string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_stageLevel = stringAfterEncrypt;
			} 
		}
		
		public bool IsCompleteStage {
			get {
				if ( _isCompleteStage == null || _isCompleteStage.Equals(string.Empty) ){
					return false;
				}
				string stringAfterDecrypt = LoadingWindows.Decrypt(_isCompleteStage, Constant.DefalutAppName);
				bool boolValue = false;
				if( stringAfterDecrypt.Equals("True") ){
					boolValue = true;
				}else if( stringAfterDecrypt.Equals("False")){
					boolValue = false;
				}
				return boolValue;	
			} 
			set {
				string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_isCompleteStage = stringAfterEncrypt;
			} 
		}
		
		/// <summary>
		/// Not encrypted; the list object is shared by every copy of this struct, which is why
		/// mission edits reach storage without a write-back.
		/// </summary>
		public List<StageMissionData> StageMissionDataList {
			get {	return _stageMissionDataList;			} 
			set {	_stageMissionDataList = value;			} 
		}

		/// <summary>
		/// Not encrypted; holds plain collection numbers and is shared the same way as the mission
		/// list.
		/// </summary>
		public List<int> StageCollectionsInfoList {
			get {	return _stageCollectionsInfoList;			} 
			set {	_stageCollectionsInfoList = value;			} 
		}
		
		/// <summary>
		/// Returns a copy of the nested struct, so a change must be made on a variable and assigned
		/// back, as the record methods do.
		/// </summary>
		public RecordInfo UserRecordInfo {
			get {	return _userRecordInfo;			} 
			set {	_userRecordInfo = value;			} 
		}
	}

	/// <summary>
	/// Encrypted value type for one stage mission; editing an element in a list requires writing
	/// the copy back.
	/// </summary>
	public struct StageMissionData{
		private string _indexNumber; // Story Data Index Number
		private string _isCumulative;
		private string _missionType;
		private string _missionCondition;
		private string _compensationType;
		private string _compensationNumber;
		private string _cumulativeNumber;
		private string _isAttain;
		
		/// <summary>
		/// A value of 0 is treated by the update and retry methods as no mission.
		/// </summary>
		public int IndexNumber { 
			get {
				if ( _indexNumber == null || _indexNumber.Equals(string.Empty) ){
					return 0;
				}
				string stringAfterDecrypt = LoadingWindows.Decrypt(_indexNumber, Constant.DefalutAppName);
				int intValue = int.Parse(stringAfterDecrypt);
				return intValue; 
			} 
			set {
				string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_indexNumber = stringAfterEncrypt;
			} 
		}
		
		public bool IsCumulative {
			get {
				if ( _isCumulative == null || _isCumulative.Equals(string.Empty) ){
					return false;
				}
				string stringAfterDecrypt = LoadingWindows.Decrypt(_isCumulative, Constant.DefalutAppName);
				bool boolValue = false;
				if( stringAfterDecrypt.Equals("True") ){
					boolValue = true;
				}else if( stringAfterDecrypt.Equals("False")){
					boolValue = false;
				}
				return boolValue;	
			} 
			set {
				string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_isCumulative = stringAfterEncrypt;
			} 
		}
		
		public int MissionType { 
			get {
				if ( _missionType == null || _missionType.Equals(string.Empty) ){
					return 0;
				}
				string stringAfterDecrypt = LoadingWindows.Decrypt(_missionType, Constant.DefalutAppName);
				int intValue = int.Parse(stringAfterDecrypt);
				return intValue; 
			} 
			set {
				string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_missionType = stringAfterEncrypt;
			} 
		}
		
		public int MissionCondition { 
			get {
				if ( _missionCondition == null || _missionCondition.Equals(string.Empty) ){
					return 0;
				}
				string stringAfterDecrypt = LoadingWindows.Decrypt(_missionCondition, Constant.DefalutAppName);
				int intValue = int.Parse(stringAfterDecrypt);
				return intValue; 
			} 
			set {
				string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_missionCondition = stringAfterEncrypt;
			} 
		}
		
		public int CompensationType { 
			get {
				if ( _compensationType == null || _compensationType.Equals(string.Empty) ){
					return 0;
				}
				string stringAfterDecrypt = LoadingWindows.Decrypt(_compensationType, Constant.DefalutAppName);
				int intValue = int.Parse(stringAfterDecrypt);
				return intValue; 
			} 
			set {
				string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_compensationType = stringAfterEncrypt;
			} 
		}
		
		public int CompensationNumber { 
			get {
				if ( _compensationNumber == null || _compensationNumber.Equals(string.Empty) ){
					return 0;
				}
				string stringAfterDecrypt = LoadingWindows.Decrypt(_compensationNumber, Constant.DefalutAppName);
				int intValue = int.Parse(stringAfterDecrypt);
				return intValue; 
			} 
			set {
				string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_compensationNumber = stringAfterEncrypt;
			} 
		}
		
		/// <summary>
		/// Running total compared against MissionCondition to set IsAttain.
		/// </summary>
		public int CumulativeNumber { 
			get {
				if ( _cumulativeNumber == null || _cumulativeNumber.Equals(string.Empty) ){
					return 0;
				}
				string stringAfterDecrypt = LoadingWindows.Decrypt(_cumulativeNumber, Constant.DefalutAppName);
				int intValue = int.Parse(stringAfterDecrypt);
				return intValue; 
			} 
			set {
				string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_cumulativeNumber = stringAfterEncrypt;
			} 
		}
		
		/// <summary>
		/// Derived, not independent: UpdateStageMissionData recomputes it from CumulativeNumber and
		/// MissionCondition, and RetryStageMissionData clears it.
		/// </summary>
		public bool IsAttain {
			get {
				if ( _isAttain == null || _isAttain.Equals(string.Empty) ){
					return false;
				}
				string stringAfterDecrypt = LoadingWindows.Decrypt(_isAttain, Constant.DefalutAppName);
				bool boolValue = false;
				if( stringAfterDecrypt.Equals("True") ){
					boolValue = true;
				}else if( stringAfterDecrypt.Equals("False")){
					boolValue = false;
				}
				return boolValue;	
			} 
			set {
				string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_isAttain = stringAfterEncrypt;
			} 
		}
	}

	/// <summary>
	/// Encrypted value type holding a stage's best results; it is compared and updated by the
	/// SetRecordInfo methods.
	/// </summary>
	public struct RecordInfo{
		private string _userBestScore;
		private string _userAchievementRate;
		private string _userBestClearTime;
		
		public int UserBestScore {
			get { 
				if ( _userBestScore == null || _userBestScore.Equals(string.Empty) ){
					return 0;
				}
				string stringAfterDecrypt = LoadingWindows.Decrypt(_userBestScore, Constant.DefalutAppName);
				int intValue = int.Parse(stringAfterDecrypt);
				return intValue; 
			}
			set {
				string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_userBestScore = stringAfterEncrypt;
			}
		}
		
		public float UserAchievementRate {
			get { 
				if ( _userAchievementRate == null || _userAchievementRate.Equals(string.Empty) ){
					return 0.0f;
				}
				string stringAfterDecrypt = LoadingWindows.Decrypt(_userAchievementRate, Constant.DefalutAppName);
				float floatValue = float.Parse(stringAfterDecrypt);
				return floatValue; 
			}
			set {
				string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_userAchievementRate = stringAfterEncrypt;
			}
		}
		
		/// <summary>
		/// Backed by _userBestClearTime despite the different property name.
		/// </summary>
		public float UserClearBestTime {
			get { 
				if ( _userBestClearTime == null || _userBestClearTime.Equals(string.Empty) ){
					return 0.0f;
				}
				string stringAfterDecrypt = LoadingWindows.Decrypt(_userBestClearTime, Constant.DefalutAppName);
				float floatValue = float.Parse(stringAfterDecrypt);
				return floatValue; 
			}
			set {
				string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_userBestClearTime = stringAfterEncrypt;
			}
		}
		
		/// <summary>
		/// Sets all three values through the encrypting setters on this instance. Being a struct
		/// method, it lasts only when called on a variable or field, not on a copy returned by a
		/// property.
		/// </summary>
		public void InitRecordInfo( int userBestScore, float userAchievementRate, float userBestClearTime ) {
			this.UserBestScore = userBestScore;
			this.UserAchievementRate = userAchievementRate;
			this.UserClearBestTime = userBestClearTime;
		}
	}

	/// <summary>
	/// Encrypted snapshot of just the values SetPauseUserDataStruct needs to resume or penalise a
	/// session.
	/// </summary>
	public struct PauseUserDataStruct{
		private string _isGameCorrectDone;
		private string _gameCorrectDoneSyncTime;

		private string _gamePlayCharacterHealthGauge;

		private string _gamePlayBulletItemIndex;
		private string _gamePlayBulletItemCount;
		
		public bool IsGameCorrectDone {
			get {
				if ( _isGameCorrectDone == null || _isGameCorrectDone.Equals(string.Empty) ){
					return false;
				}
				string stringAfterDecrypt = LoadingWindows.Decrypt(_isGameCorrectDone, Constant.DefalutAppName);
				bool boolValue = false;
				if( stringAfterDecrypt.Equals("True") ){
					boolValue = true;
				}else if( stringAfterDecrypt.Equals("False")){
					boolValue = false;
				}
				return boolValue;	
			} 
			set {
				string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_isGameCorrectDone = stringAfterEncrypt;
			} 
		}
		
		/// <summary>
		/// Matched against the manager's GameCorrectDoneSyncTime to decide whether the snapshot is
		/// still valid.
		/// </summary>
		public int GameCorrectDoneSyncTime { 
			get {
				if ( _gameCorrectDoneSyncTime == null || _gameCorrectDoneSyncTime.Equals(string.Empty) ){
					return 0;
				}
				string stringAfterDecrypt = LoadingWindows.Decrypt(_gameCorrectDoneSyncTime, Constant.DefalutAppName);
				int intValue = int.Parse(stringAfterDecrypt);
				return intValue; 
			} 
			set {
				string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_gameCorrectDoneSyncTime = stringAfterEncrypt;
			} 
		}

		public float GamePlayCharacterHealthGauge { 
			get {
				if ( _gamePlayCharacterHealthGauge == null || _gamePlayCharacterHealthGauge.Equals(string.Empty) ){
					return 0.0f;
				}
				string stringAfterDecrypt = LoadingWindows.Decrypt(_gamePlayCharacterHealthGauge, Constant.DefalutAppName);
				float floatValue = float.Parse(stringAfterDecrypt);
				return floatValue; 
			} set {
				string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_gamePlayCharacterHealthGauge = stringAfterEncrypt;
			} 
		}
		
		/// <summary>
		/// Identifies which item SetPauseUserDataStruct restores or reduces.
		/// </summary>
		public int GamePlayBulletItemIndex { 
			get {
				if ( _gamePlayBulletItemIndex == null || _gamePlayBulletItemIndex.Equals(string.Empty) ){
					return 0;
				}
				string stringAfterDecrypt = LoadingWindows.Decrypt(_gamePlayBulletItemIndex, Constant.DefalutAppName);
				int intValue = int.Parse(stringAfterDecrypt);
				return intValue; 
			} set {
				string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_gamePlayBulletItemIndex = stringAfterEncrypt;
			} 
		}
		
		public int GamePlayBulletItemCount { 
			get {
				if ( _gamePlayBulletItemCount == null || _gamePlayBulletItemCount.Equals(string.Empty) ){
					return 0;
				}
				string stringAfterDecrypt = LoadingWindows.Decrypt(_gamePlayBulletItemCount, Constant.DefalutAppName);
				int intValue = int.Parse(stringAfterDecrypt);
				return intValue; 
			} 
			set {
				string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_gamePlayBulletItemCount = stringAfterEncrypt;
			} 
		}
	}
	
	/// <summary>
	/// Carries the saved profile with the same encrypted properties as the manager. Its lists are
	/// references, so this struct and the manager share them after Get or Set.
	/// </summary>
	public struct UserDataStruct{

		private string _deviceUniqueIdentifier;

		private string _versionInfo;// Data version information = 1, fix = String
		private string _isNoAds;// true, false
		private string _numberOfInterstitialAds;
		private string _isThanksReward;// true, false
	
		private string _isGameCorrectDone; // true, false
		private string _gameCorrectDoneSyncTime;

		private string _healingPotionItemRechargeNextTime;
		
		private string _selectStageLevel;
		private string _lastStageLevel;
		private string _isLastStage;
		
		private string _characterHealthGauge;
		
		/// <summary>
		/// gameCharacterInfo List
		/// </summary>
		private List<GameCharacter> _characterList;
		/// <summary>
		/// blowWeaponInfo List
		/// </summary>
		private List<BlowWeapon> _blowWeaponList;
		/// <summary>
		/// bulletWeaponInfo List
		/// </summary>
		private List<BulletWeapon> _bulletWeaponList;
		/// <summary>
		/// gameItemInfo List
		/// </summary>
		private List<GameItem> _gameItemList;
		/// <summary>
		/// stagePlayInfo List
		/// </summary>
		private List<StagePlayInfo> _stagePlayInfoList;
		/// <summary>
		/// StageSpecialCollectionsInfo List
		/// </summary>
		private List<int> _stageSpecialCollectionsInfoList;
		
		/// <summary>
		/// Plain text like the manager's field; it is not encrypted.
		/// </summary>
		public string DeviceUniqueIdentifier{
			get{ return _deviceUniqueIdentifier;	}
			set{ _deviceUniqueIdentifier = value;	}
		}
		
		/// <summary>
		/// Follows the encrypted int shape; MakeUserData writes 1 here through the manager.
		/// </summary>
		public int VersionInfo { 
			get {
				if ( _versionInfo == null || _versionInfo.Equals(string.Empty) ){
					return 0;
				}
				string stringAfterDecrypt = LoadingWindows.Decrypt(_versionInfo, Constant.DefalutAppName);
				int intValue = int.Parse(stringAfterDecrypt);
				return intValue; 
			}
			set{
				string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_versionInfo = stringAfterEncrypt;
			} 
		}
		
		public bool IsNoAds{
			get{ 
				if ( _isNoAds == null || _isNoAds.Equals(string.Empty) ){
					return false;
				}
				string stringAfterDecrypt = LoadingWindows.Decrypt(_isNoAds, Constant.DefalutAppName);
				bool boolValue = false;
				if( stringAfterDecrypt.Equals("True") ){
					boolValue = true;
				}else if( stringAfterDecrypt.Equals("False")){
					boolValue = false;
				}
				return boolValue;	
			}
			set{
				string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_isNoAds = stringAfterEncrypt;
			}
		}
		
		public int NumberOfInterstitialAds{
			get{ 
				if ( _numberOfInterstitialAds == null || _numberOfInterstitialAds.Equals(string.Empty) ){
					return 0;
				}
				string stringAfterDecrypt = LoadingWindows.Decrypt(_numberOfInterstitialAds, Constant.DefalutAppName);
				int intValue = int.Parse(stringAfterDecrypt);
				return intValue; 
			}
			set{
				string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_numberOfInterstitialAds = stringAfterEncrypt;
				
			}
		}
		
		public bool IsThanksReward {
			get {
				if ( _isThanksReward == null || _isThanksReward.Equals(string.Empty) ){
					return false;
				}
				string stringAfterDecrypt = LoadingWindows.Decrypt(_isThanksReward, Constant.DefalutAppName);
				bool boolValue = false;
				if( stringAfterDecrypt.Equals("True") ){
					boolValue = true;
				}else if( stringAfterDecrypt.Equals("False")){
					boolValue = false;
				}
				return boolValue;	
			} set {
				string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_isThanksReward = stringAfterEncrypt;
			} 
		}
		
		public bool IsGameCorrectDone {
			get {
				if ( _isGameCorrectDone == null || _isGameCorrectDone.Equals(string.Empty) ){
					return false;
				}
				string stringAfterDecrypt = LoadingWindows.Decrypt(_isGameCorrectDone, Constant.DefalutAppName);
				bool boolValue = false;
				if( stringAfterDecrypt.Equals("True") ){
					boolValue = true;
				}else if( stringAfterDecrypt.Equals("False")){
					boolValue = false;
				}
				return boolValue;	
			} set {
				string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_isGameCorrectDone = stringAfterEncrypt;
			} 
		}
		
		/// <summary>
		/// Same encrypted int shape as the manager's property of this name.
		/// </summary>
		public int GameCorrectDoneSyncTime { 
			get {
				if ( _gameCorrectDoneSyncTime == null || _gameCorrectDoneSyncTime.Equals(string.Empty) ){
					return 0;
				}
				string stringAfterDecrypt = LoadingWindows.Decrypt(_gameCorrectDoneSyncTime, Constant.DefalutAppName);
				int intValue = int.Parse(stringAfterDecrypt);
				return intValue; 
			} set {
				string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_gameCorrectDoneSyncTime = stringAfterEncrypt;
			} 
		}

		public int HealingPotionItemRechargeNextTime { 
			get {
				if ( _healingPotionItemRechargeNextTime == null || _healingPotionItemRechargeNextTime.Equals(string.Empty) ){
					return 0;
				}
				string stringAfterDecrypt = LoadingWindows.Decrypt(_healingPotionItemRechargeNextTime, Constant.DefalutAppName);
				int intValue = int.Parse(stringAfterDecrypt);
				return intValue; 
			} set {
				string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_healingPotionItemRechargeNextTime = stringAfterEncrypt;
			}
		}
		
		public int SelectStageLevel { 
			get {
				if ( _selectStageLevel == null || _selectStageLevel.Equals(string.Empty) ){
					return 0;
				}
				string stringAfterDecrypt = LoadingWindows.Decrypt(_selectStageLevel, Constant.DefalutAppName);
				int intValue = int.Parse(stringAfterDecrypt);
				return intValue; 
			} set {
				string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_selectStageLevel = stringAfterEncrypt;
			} 
		}
		
		public int LastStageLevel { 
			get {
				if ( _lastStageLevel == null || _lastStageLevel.Equals(string.Empty) ){
					return 0;
				}
				string stringAfterDecrypt = LoadingWindows.Decrypt(_lastStageLevel, Constant.DefalutAppName);
				int intValue = int.Parse(stringAfterDecrypt);
				return intValue; 
			} set {
				string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_lastStageLevel = stringAfterEncrypt;
			} 
		}
		
		public bool IsLastStage {
			get {
				if ( _isLastStage == null || _isLastStage.Equals(string.Empty) ){
					return false;
				}
				string stringAfterDecrypt = LoadingWindows.Decrypt(_isLastStage, Constant.DefalutAppName);
				bool boolValue = false;
				if( stringAfterDecrypt.Equals("True") ){
					boolValue = true;
				}else if( stringAfterDecrypt.Equals("False")){
					boolValue = false;
				}
				return boolValue;	
			} set {
				string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_isLastStage = stringAfterEncrypt;
			} 
		}
		
		/// <summary>
		/// Follows the encrypted float shape; MakeUserData starts it at 100.0f through the manager.
		/// </summary>
		public float CharacterHealthGauge { 
			get {
				if ( _characterHealthGauge == null || _characterHealthGauge.Equals(string.Empty) ){
					return 0.0f;
				}
				string stringAfterDecrypt = LoadingWindows.Decrypt(_characterHealthGauge, Constant.DefalutAppName);
				float floatValue = float.Parse(stringAfterDecrypt);
				return floatValue; 
			} set {
				string stringAfterEncrypt = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
				_characterHealthGauge = stringAfterEncrypt;
			} 
		}
		
		/// <summary>
		/// Plain reference; the manager adopts this exact list in SetUserDataStruct.
		/// </summary>
		public List<GameCharacter> CharacterList {
			get {	return _characterList;			} 
			set {	_characterList = value;			} 
		}
		
		public List<BlowWeapon> BlowWeaponList {
			get {	return _blowWeaponList;			} 
			set {	_blowWeaponList = value;			} 
		}
		
		public List<BulletWeapon> BulletWeaponList {
			get {	return _bulletWeaponList;			} 
			set {	_bulletWeaponList = value;			} 
		}
		
		public List<GameItem> GameItemList {
			get {	return _gameItemList;			} 
			set {	_gameItemList = value;			} 
		}
		
		public List<StagePlayInfo> StagePlayInfoList {
			get {	return _stagePlayInfoList;			} 
			set {	_stagePlayInfoList = value;			} 
		}

		/// <summary>
		/// Profile-wide special collection numbers, shared by reference with the manager like the
		/// other lists.
		/// </summary>
		public List<int> StageSpecialCollectionsInfoList {
			get {	return _stageSpecialCollectionsInfoList;			} 
			set {	_stageSpecialCollectionsInfoList = value;			} 
		}
	}
}
