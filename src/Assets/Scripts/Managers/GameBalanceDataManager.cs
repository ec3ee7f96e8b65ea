/*
 * Holds the game's balance and configuration data in a MonoBehaviour. Scalar settings are kept
 * only as strings made by LoadingWindows.Encrypt with Constant.DefalutAppName, and each read turns
 * them back into an int, float or bool through LoadingWindows.Decrypt. Tables of per-stage and
 * per-enemy-type data live in lists, and Awake creates every list, so it must run before any Set,
 * Get or ClearAllList call touches them. Set methods act as upserts keyed by a level, type or
 * index number: they replace a matching entry in place or append a new one. Get methods scan
 * linearly and return a newly constructed default object when nothing matches.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class GameBalanceDataManager : MonoBehaviour {

	/// <summary>
	/// Encrypted text of the version number; while it is null or empty, VersionInfo reads as 0.
	/// </summary>
	private string _versionInfo;

	/// <summary>
	/// Each of these holds encrypted text written by its property setter: "True" or "False" for the
	/// three flags, and digits for the interstitial count. All are null until that setter runs.
	/// </summary>
	private string _isNoBannerAds;
	private string _isNoGamePlayBannerAds;
	private string _isNoInterstitialAds;
	private string _numberOfInterstitialAds;

	// 체력충전약 충전시간
	private string _healingPotionItemRechargeTime;

	// 체력충전약 최대 소지수량
	private string _healingPotionItemMaxCount;

	// 체력충전약 회복량
	private string _healingPotionItemRecoveryAmount;

	/// <summary>
	/// Encrypted texts for the health gauge settings. The max is read back as an int; the min and
	/// the per-second consumption are read as floats.
	/// </summary>
	private string _gamePlayHealthGaugeBarMaxAmount;
	private string _gamePlayHealthGaugeBarMinAmount;
	private string _healthGaugeConsumptionPerSecond;

	// 부활약 최대 소지수량
	private string _requireReviveItemMaxCount;

	/// <summary>
	/// Encrypted float texts for the three buff values, each read through its own float property.
	/// </summary>
	private string _buffItemPowerUPValue;
	private string _buffItemDefenseUPValue;
	private string _buffItemStaminaUPValue;

	/// <summary>
	/// Encrypted int texts read through LimitMapNumber and LimitStageLevel.
	/// </summary>
	private string _limitMapNumber;
	private string _limitStageLevel;

	/// <summary>
	/// Stage table keyed by StageLevel; SetStageMapData keeps at most one entry per level.
	/// </summary>
	private List<StageMapData> _stageMapDataList;

	/// <summary>
	/// Encrypted int text read through StageCollectionsObjectScore.
	/// </summary>
	private string _stageCollectionsObjectScore;

	/// <summary>
	/// Special collection entries keyed by IndexNumber; each entry also records its stage through
	/// WhereIsTheStageLevel, which GetStageSpecialCollectionsInfoListInStage filters on.
	/// </summary>
	private List<StageSpecialCollectionsInfo> _stageSpecialCollectionsInfoList;

	/// <summary>
	/// Encrypted int text read through StageKeyCollectionsObjectScore.
	/// </summary>
	private string _stageKeyCollectionsObjectScore;

	// 기본적인 이동속도의 EnemyBalance
	private List<EnemyMoveBalance> _enemyMoveBalanceList;

	/// <summary>
	/// Like the move list, the bound, elevator and throw lists each hold one entry per type, and
	/// each entry carries a list of per-level data that the matching Get method searches by Level.
	/// </summary>
	private List<EnemyBoundBalance> _enemyBoundBalanceList;
	
	private List<EnemyElevatorBalance> _enemyElevatorBalanceList;

	private List<EnemyThrowBalance> _enemyThrowBalanceList;

	//보스 적 이동타입
	private List<EnemyBossBalance> _enemyBossBalanceList;

	// 유령 적 이동타입
	private List<EnemyGhostBalance> _enemyGhostBalanceList;

	// 날라다니는 몬스터 적 이동타입
	private List<EnemyFlyingBalance> _enemyFlyingBalanceList;

	private List<BrokenTrapBalance> _brokenTrapBalanceList;
	private List<DamagedTrapBalance> _damagedTrapBalanceList;

	private List<SignsObjectBalance> _signsObjectBalanceList;

	private List<FoodBalance> _foodBalanceList;

	private List<CoinBalance> _coinBalanceList;

	private List<ItemBulletWeaponBalance> _itemBulletWeaponBalanceList;

	private List<GameCharacterBalance> _gameCharacterBalanceList;
	
	private List<BlowWeaponBalance> _blowWeaponBalanceList;
	private List<BulletWeaponBalance> _bulletWeaponBalanceList;

	// 아이템 설명 메시지
	private List<GameItemMessageData> _gameItemMessageDataList;

	// 각 아이템마다 전용 가격
	private List<GameItemPurchaseBalance> _gameItemPurchaseBalanceList;
	
	private List<MissionInfoData> _missionInfoDataList;

	//미션 메시지
	private List<MissionMessageData> _missionMessageDataList;

	private List<GameOverMessageData> _gameOverMessageDataList;

	private List<GameTipMessageData> _gameTipMessageDataList;

	/// <summary>
	/// Decrypts on every read and encrypts on every write, so no field ever holds the plain number.
	/// For example, setting 5 stores Encrypt("5", ...), and a later read decrypts "5" and parses it
	/// back to 5.
	/// </summary>
	public int VersionInfo
	{
		get
		{
			// An unset field reads as 0, so null or empty text is never passed to Decrypt.
			if ( _versionInfo == null || _versionInfo.Equals(string.Empty) )
			{
				return 0;
			}	

			string presetData = LoadingWindows.Decrypt( _versionInfo, Constant.DefalutAppName );
			// int.Parse throws a FormatException when the decrypted text is not a whole number, so
			// the stored string must decrypt to digits, as the setter's output does.
			int returnData = int.Parse( presetData );
			return returnData;
		}
		set
		{
			// value.ToString() gives plain digits with an optional minus sign, which is the form
			// the getter's int.Parse expects.
			string presetData = LoadingWindows.Encrypt( value.ToString(), Constant.DefalutAppName );
			_versionInfo = presetData;
		}
	}

	/// <summary>
	/// Setting true stores the encrypted form of "True", because bool.ToString yields exactly
	/// "True" or "False", the two strings the getter compares against.
	/// </summary>
	public bool IsNoBannerAds
	{
		get 
		{ 
			if ( _isNoBannerAds == null || _isNoBannerAds.Equals(string.Empty) )
			{
				return false;
			}	

			string presetData = LoadingWindows.Decrypt( _isNoBannerAds, Constant.DefalutAppName );
			bool returnData = false;

			// Any decrypted text other than "True", including "False" or unexpected content,
			// leaves the result false; this comparison does not raise an error on odd text.
			if ( presetData.Equals("True") )
			{
				returnData = true;
			}
			else if ( presetData.Equals("False") )
			{
				returnData = false;
			}

			return returnData; 
		}
		set 
		{ 
			string presetData = LoadingWindows.Encrypt( value.ToString(), Constant.DefalutAppName );
			_isNoBannerAds = presetData;
		}
	}

	/// <summary>
	/// Uses the same encrypt-on-write, decrypt-on-read scheme as IsNoBannerAds, in its own field;
	/// unset reads as false.
	/// </summary>
	public bool IsNoGamePlayBannerAds
	{
		get 
		{ 
			if ( _isNoGamePlayBannerAds == null || _isNoGamePlayBannerAds.Equals(string.Empty) )
			{
				return false;
			}	

			string presetData = LoadingWindows.Decrypt( _isNoGamePlayBannerAds, Constant.DefalutAppName );
			bool returnData = false;

			if ( presetData.Equals("True") )
			{
				returnData = true;
			}
			else if ( presetData.Equals("False") )
			{
				returnData = false;
			}

			return returnData; 
		}
		set 
		{ 
			string presetData = LoadingWindows.Encrypt( value.ToString(), Constant.DefalutAppName );
			_isNoGamePlayBannerAds = presetData;
		}
	}

	/// <summary>
	/// Unset reads as false, and only a decrypted "True" turns it on.
	/// </summary>
	public bool IsNoInterstitialAds
	{
		get 
		{ 
			if ( _isNoInterstitialAds == null || _isNoInterstitialAds.Equals(string.Empty) )
			{
				return false;
			}	

			string presetData = LoadingWindows.Decrypt( _isNoInterstitialAds, Constant.DefalutAppName );
			bool returnData = false;

			if ( presetData.Equals("True") )
			{
				returnData = true;
			}
			else if ( presetData.Equals("False") )
			{
				returnData = false;
			}

			return returnData; 
		}
		set 
		{ 
			string presetData = LoadingWindows.Encrypt( value.ToString(), Constant.DefalutAppName );
			_isNoInterstitialAds = presetData;
		}
	}

	/// <summary>
	/// Unset reads as 0. As with VersionInfo, stored text that does not decrypt to an integer makes
	/// int.Parse throw.
	/// </summary>
	public int NumberOfInterstitialAds
	{
		get
		{
			if ( _numberOfInterstitialAds == null || _numberOfInterstitialAds.Equals(string.Empty) )
			{
				return 0;
			}	

			string presetData = LoadingWindows.Decrypt( _numberOfInterstitialAds, Constant.DefalutAppName );
			int returnData = int.Parse( presetData );
			return returnData; 
		}
		set
		{
			string presetData = LoadingWindows.Encrypt( value.ToString(), Constant.DefalutAppName );
			_numberOfInterstitialAds = presetData;
		}
	}

	// 체력충전약 충전시간
	public int HealingPotionItemRechargeTime
	{
		// Unset reads as 0; the getter returns the stored integer as written, with no unit
		// conversion.
		get
		{
			if ( _healingPotionItemRechargeTime == null || _healingPotionItemRechargeTime.Equals(string.Empty) )
			{
				return 0;
			}	

			// The getter uses the same key as the setter, Constant.DefalutAppName; the round trip
			// gives back the stored number only when both sides use that key.
			string presetData = LoadingWindows.Decrypt( _healingPotionItemRechargeTime, Constant.DefalutAppName );
			int returnData = int.Parse( presetData );
			return returnData; 
		}
		set
		{
			string presetData = LoadingWindows.Encrypt( value.ToString(), Constant.DefalutAppName );
			_healingPotionItemRechargeTime = presetData;
		}
	}

	// 체력충전약 최대 소지수량
	public int HealingPotionItemMaxCount
	{
		// Unset reads as 0; the getter applies no clamping or range check.
		get
		{
			if ( _healingPotionItemMaxCount == null || _healingPotionItemMaxCount.Equals(string.Empty) )
			{
				return 0;
			}	

			string presetData = LoadingWindows.Decrypt( _healingPotionItemMaxCount, Constant.DefalutAppName );
			int returnData = int.Parse( presetData );
			return returnData; 
		}
		set
		{
			string presetData = LoadingWindows.Encrypt( value.ToString(), Constant.DefalutAppName );
			_healingPotionItemMaxCount = presetData;
		}
	}

	// 체력충전약 회복량
	public int HealingPotionItemRecoveryAmount
	{
		// Unset reads as 0; otherwise the getter decrypts the text and parses it as an int.
		get
		{
			if ( _healingPotionItemRecoveryAmount == null || _healingPotionItemRecoveryAmount.Equals(string.Empty) )
			{
				return 0;
			}	

			string presetData = LoadingWindows.Decrypt( _healingPotionItemRecoveryAmount, Constant.DefalutAppName );
			int returnData = int.Parse( presetData );
			return returnData; 
		}
		set
		{
			string presetData = LoadingWindows.Encrypt( value.ToString(), Constant.DefalutAppName );
			_healingPotionItemRecoveryAmount = presetData;
		}
	}

	/// <summary>
	/// This value is read as an int, while the min and consumption values beside it are floats.
	/// Stored text such as "1.5" here would make int.Parse throw.
	/// </summary>
	public int GamePlayHealthGaugeBarMaxAmount
	{
		get
		{
			if ( _gamePlayHealthGaugeBarMaxAmount == null || _gamePlayHealthGaugeBarMaxAmount.Equals(string.Empty) )
			{
				return 0;
			}	

			string presetData = LoadingWindows.Decrypt( _gamePlayHealthGaugeBarMaxAmount, Constant.DefalutAppName );
			int returnData = int.Parse( presetData );
			return returnData; 
		}
		set
		{
			string presetData = LoadingWindows.Encrypt( value.ToString(), Constant.DefalutAppName );
			_gamePlayHealthGaugeBarMaxAmount = presetData;
		}
	}

	/// <summary>
	/// Float setting: the setter writes value.ToString() and the getter uses float.Parse, both
	/// following the current culture. For example, 0.5f written and read under the same culture
	/// comes back as 0.5f.
	/// </summary>
	public float GamePlayHealthGaugeBarMinAmount
	{
		get
		{
			if ( _gamePlayHealthGaugeBarMinAmount == null || _gamePlayHealthGaugeBarMinAmount.Equals(string.Empty) )
			{
				return 0.0f;
			}	

			string presetData = LoadingWindows.Decrypt( _gamePlayHealthGaugeBarMinAmount, Constant.DefalutAppName );
			float returnData = float.Parse( presetData );
			return returnData; 
		}
		set
		{
			string presetData = LoadingWindows.Encrypt( value.ToString(), Constant.DefalutAppName );
			_gamePlayHealthGaugeBarMinAmount = presetData;
		}
	}

	/// <summary>
	/// Unset reads as 0.0f; otherwise the getter decrypts the text and parses it with float.Parse,
	/// like the gauge minimum.
	/// </summary>
	public float HealthGaugeConsumptionPerSecond
	{
		get
		{
			if ( _healthGaugeConsumptionPerSecond == null || _healthGaugeConsumptionPerSecond.Equals(string.Empty) )
			{
				return 0.0f;
			}	

			string presetData = LoadingWindows.Decrypt( _healthGaugeConsumptionPerSecond, Constant.DefalutAppName );
			float returnData = float.Parse( presetData );
			return returnData; 
		}
		set
		{
			string presetData = LoadingWindows.Encrypt( value.ToString(), Constant.DefalutAppName );
			_healthGaugeConsumptionPerSecond = presetData;
		}
	}

	// 부활약 최대 소지수량
	public int RequireReviveItemMaxCount
	{
		// Unset reads as 0; the getter decrypts and parses the text like the healing potion
		// counts.
		get
		{
			if ( _requireReviveItemMaxCount == null || _requireReviveItemMaxCount.Equals(string.Empty) )
			{
				return 0;
			}	

			string presetData = LoadingWindows.Decrypt( _requireReviveItemMaxCount, Constant.DefalutAppName );
			int returnData = int.Parse( presetData );
			return returnData; 
		}
		set
		{
			string presetData = LoadingWindows.Encrypt( value.ToString(), Constant.DefalutAppName );
			_requireReviveItemMaxCount = presetData;
		}
	}

	/// <summary>
	/// The three buff values share the float pattern: 0.0f while unset, otherwise the decrypted
	/// text parsed with float.Parse.
	/// </summary>
	public float BuffItemPowerUPValue
	{
		get
		{
			if ( _buffItemPowerUPValue == null || _buffItemPowerUPValue.Equals(string.Empty) )
			{
				return 0.0f;
			}	

			string presetData = LoadingWindows.Decrypt( _buffItemPowerUPValue, Constant.DefalutAppName );
			float returnData = float.Parse( presetData );
			return returnData; 
		}
		set
		{
			string presetData = LoadingWindows.Encrypt( value.ToString(), Constant.DefalutAppName );
			_buffItemPowerUPValue = presetData;
		}
	}

	public float BuffItemDefenseUPValue
	{
		get
		{
			if ( _buffItemDefenseUPValue == null || _buffItemDefenseUPValue.Equals(string.Empty) )
			{
				return 0.0f;
			}	

			string presetData = LoadingWindows.Decrypt( _buffItemDefenseUPValue, Constant.DefalutAppName );
			float returnData = float.Parse( presetData );
			return returnData; 
		}
		set
		{
			string presetData = LoadingWindows.Encrypt( value.ToString(), Constant.DefalutAppName );
			_buffItemDefenseUPValue = presetData;
		}
	}

	public float BuffItemStaminaUPValue
	{
		get
		{
			if ( _buffItemStaminaUPValue == null || _buffItemStaminaUPValue.Equals(string.Empty) )
			{
				return 0.0f;
			}	

			string presetData = LoadingWindows.Decrypt( _buffItemStaminaUPValue, Constant.DefalutAppName );
			float returnData = float.Parse( presetData );
			return returnData; 
		}
		set
		{
			string presetData = LoadingWindows.Encrypt( value.ToString(), Constant.DefalutAppName );
			_buffItemStaminaUPValue = presetData;
		}
	}

	/// <summary>
	/// LimitMapNumber and LimitStageLevel are plain ints that read as 0 while unset.
	/// </summary>
	public int LimitMapNumber
	{
		get
		{
			if ( _limitMapNumber == null || _limitMapNumber.Equals(string.Empty) )
			{
				return 0;
			}	

			string presetData = LoadingWindows.Decrypt( _limitMapNumber, Constant.DefalutAppName );
			int returnData = int.Parse( presetData );
			return returnData; 
		}
		set
		{
			string presetData = LoadingWindows.Encrypt( value.ToString(), Constant.DefalutAppName );
			_limitMapNumber = presetData;
		}
	}

	public int LimitStageLevel
	{
		get
		{
			if ( _limitStageLevel == null || _limitStageLevel.Equals(string.Empty) )
			{
				return 0;
			}	

			string presetData = LoadingWindows.Decrypt( _limitStageLevel, Constant.DefalutAppName );
			int returnData = int.Parse( presetData );
			return returnData; 
		}
		set
		{
			string presetData = LoadingWindows.Encrypt( value.ToString(), Constant.DefalutAppName );
			_limitStageLevel = presetData;
		}
	}

	/// <summary>
	/// Stored and read like the other int settings, and 0 until the setter has run.
	/// </summary>
	public int StageCollectionsObjectScore
	{
		get
		{
			if ( _stageCollectionsObjectScore == null || _stageCollectionsObjectScore.Equals(string.Empty) )
			{
				return 0;
			}	

			string presetData = LoadingWindows.Decrypt( _stageCollectionsObjectScore, Constant.DefalutAppName );
			int returnData = int.Parse( presetData );
			return returnData; 
		}
		set
		{
			string presetData = LoadingWindows.Encrypt( value.ToString(), Constant.DefalutAppName );
			_stageCollectionsObjectScore = presetData;
		}
	}

	/// <summary>
	/// Kept in a separate field from StageCollectionsObjectScore; both use the same encrypted int
	/// pattern.
	/// </summary>
	public int StageKeyCollectionsObjectScore
	{
		get
		{
			if ( _stageKeyCollectionsObjectScore == null || _stageKeyCollectionsObjectScore.Equals(string.Empty) )
			{
				return 0;
			}	

			string presetData = LoadingWindows.Decrypt( _stageKeyCollectionsObjectScore, Constant.DefalutAppName );
			int returnData = int.Parse( presetData );
			return returnData; 
		}
		set
		{
			string presetData = LoadingWindows.Encrypt( value.ToString(), Constant.DefalutAppName );
			_stageKeyCollectionsObjectScore = presetData;
		}
	}

	/// <summary>
	/// Unity calls Awake once when the component loads, before Start. Every list field is created
	/// here, so any Set, Get or ClearAllList call made before this would find the list null.
	/// </summary>
	private void Awake()
	{
		_stageMapDataList = new List<StageMapData>();
		_stageSpecialCollectionsInfoList = new List<StageSpecialCollectionsInfo>();

		_enemyMoveBalanceList = new List<EnemyMoveBalance>();
		_enemyBoundBalanceList = new List<EnemyBoundBalance>();
		_enemyElevatorBalanceList = new List<EnemyElevatorBalance>();
		_enemyThrowBalanceList = new List<EnemyThrowBalance>();
		_enemyGhostBalanceList = new List<EnemyGhostBalance>();
		_enemyFlyingBalanceList = new List<EnemyFlyingBalance>();
		_enemyBossBalanceList = new List<EnemyBossBalance>();

		_brokenTrapBalanceList = new List<BrokenTrapBalance>();
		_damagedTrapBalanceList = new List<DamagedTrapBalance>();

		_signsObjectBalanceList = new List<SignsObjectBalance>();

		_foodBalanceList = new List<FoodBalance>();

		_coinBalanceList = new List<CoinBalance>();

		_itemBulletWeaponBalanceList = new List<ItemBulletWeaponBalance>();
		_gameCharacterBalanceList = new List<GameCharacterBalance>();

		_blowWeaponBalanceList = new List<BlowWeaponBalance>();
		_bulletWeaponBalanceList = new List<BulletWeaponBalance>();

		_gameItemMessageDataList = new List<GameItemMessageData>();
		_gameItemPurchaseBalanceList = new List<GameItemPurchaseBalance>();

		_missionInfoDataList = new List<MissionInfoData>();

		_missionMessageDataList = new List<MissionMessageData>();

		_gameOverMessageDataList = new List<GameOverMessageData>();

		_gameTipMessageDataList = new List<GameTipMessageData>();
	}

	/// <summary>
	/// Empties every table list in place, so later Set calls append into the same list objects. The
	/// encrypted scalar settings are not reset and keep their values.
	/// </summary>
	public void ClearAllList()
	{
		_stageMapDataList.Clear();
		_stageSpecialCollectionsInfoList.Clear();

		_enemyMoveBalanceList.Clear();
		_enemyBoundBalanceList.Clear();
		_enemyElevatorBalanceList.Clear();
		_enemyThrowBalanceList.Clear();
		_enemyGhostBalanceList.Clear();
		_enemyFlyingBalanceList.Clear();
		_enemyBossBalanceList.Clear();

		_brokenTrapBalanceList.Clear();
		_damagedTrapBalanceList.Clear();

		_signsObjectBalanceList.Clear();

		_foodBalanceList.Clear();
		_coinBalanceList.Clear();

		_itemBulletWeaponBalanceList.Clear();
		_gameCharacterBalanceList.Clear();

		_blowWeaponBalanceList.Clear();
		_bulletWeaponBalanceList.Clear();

		_gameItemMessageDataList.Clear();
		_gameItemPurchaseBalanceList.Clear();

		_missionInfoDataList.Clear();

		_missionMessageDataList.Clear();

		_gameOverMessageDataList.Clear();

		_gameTipMessageDataList.Clear();

		return;
	}

	////////////////////////////////////////////
	/// Stage Map Data
	////////////////////////////////////////////

	public StageMapData GetStageMapData( int stageLevel )
	{
		// Starting from a new StageMapData means a level with no entry returns a default object
		// rather than null.
		StageMapData returnData = new StageMapData();

		// Linear scan where the first entry whose StageLevel matches is returned; SetStageMapData
		// keeps only one entry per level.
		for ( int i = 0; i < _stageMapDataList.Count; i++ )
		{
			StageMapData data = _stageMapDataList[i];

			if ( data.StageLevel == stageLevel )
			{
				returnData = data;
				break;
			}
		}

		return returnData;
	}

	/// <summary>
	/// Upsert keyed by stageLevel: it builds a fresh StageMapData from the arguments and either
	/// replaces the entry with the same level or appends the new one. Calling it twice for level 3
	/// leaves one level-3 entry holding the second call's data.
	/// </summary>
	public void SetStageMapData( int stageLevel, int numberOfCollectionsInStage, int numberOfSpecialCollectionsInStage, List<int> stageMissionInfoList,
	                             MapDataStruct mainMapData, List<MapDataStruct> undergroundMapDataList, List<MapDataStruct> innerMapDataList, 
		             			 List<ParallaxBackgroundDataStruct> mainParallaxBackgroundDataList, List<MapParallaxBackgroundDataStruct> mapUndergroundParallaxBackgroundDataList, List<MapParallaxBackgroundDataStruct> mapInnerParallaxBackgroundDataList,
	                             List<EntranceInfoData> entranceInfoDataList )
	{
		// -1 means "no existing entry for this level" and selects the append branch below.
		int indexNum = -1;
		for ( int i = 0; i < _stageMapDataList.Count; i++ )
		{
			if ( _stageMapDataList[i].StageLevel == stageLevel )
			{
				indexNum = i;
				break;
			}
		}

		// The whole entry is rebuilt, so every field of an existing entry for this level is
		// overwritten, and any argument passed as null is stored as null.
		StageMapData tempStageMapData = new StageMapData();
		tempStageMapData.StageLevel = stageLevel;
		tempStageMapData.NumberOfCollectionsInStage = numberOfCollectionsInStage;
		tempStageMapData.NumberOfSpecialCollectionsInStage = numberOfSpecialCollectionsInStage;
		tempStageMapData.StageMissionInfoList = stageMissionInfoList;
		tempStageMapData.MainMapData = mainMapData;
		tempStageMapData.UndergroundMapDataList = undergroundMapDataList;
		tempStageMapData.InnerMapDataList = innerMapDataList;
		tempStageMapData.MainParallaxBackgroundDataList = mainParallaxBackgroundDataList;
		tempStageMapData.MapUndergroundParallaxBackgroundDataList = mapUndergroundParallaxBackgroundDataList;
		tempStageMapData.MapInnerParallaxBackgroundDataList = mapInnerParallaxBackgroundDataList;
		tempStageMapData.EntranceInfoDataList = entranceInfoDataList;

		if ( indexNum == -1 )
		{
			_stageMapDataList.Add( tempStageMapData );
		}
		else
		{
			// Replacing at the found index keeps the list position of a level that already
			// existed.
			_stageMapDataList[indexNum] = tempStageMapData;
		}
	}

	/// <summary>
	/// Looks up the stage first, then scans that stage's EntranceInfoDataList for the first
	/// matching EntranceID. When none matches, it returns a new default EntranceInfoData.
	/// </summary>
	public EntranceInfoData GetEntranceInfoDataInStage( int stageLevel, int entranceID )
	{
		StageMapData sData = GetStageMapData( stageLevel );

		EntranceInfoData returnData = new EntranceInfoData();
		
		for ( int i = 0; i < sData.EntranceInfoDataList.Count; i++ )
		{
			EntranceInfoData data = sData.EntranceInfoDataList[i];
			
			if ( data.EntranceID == entranceID )
			{
				returnData = data;
				break;
			}
		}
		
		return returnData;
	}

	////////////////////////////////////////////
	/// Stage Special Collections Info
	////////////////////////////////////////////

	public StageSpecialCollectionsInfo GetStageSpecialCollectionsInfo( int indexNumber )
	{
		// The lookup uses the table-wide IndexNumber, not the stage, and a missing index yields a
		// new default object.
		StageSpecialCollectionsInfo returnData = new StageSpecialCollectionsInfo();
		
		for ( int i = 0; i < _stageSpecialCollectionsInfoList.Count; i++ )
		{
			StageSpecialCollectionsInfo data = _stageSpecialCollectionsInfoList[i];
			
			if ( data.IndexNumber == indexNumber )
			{
				returnData = data;
				break;
			}
		}
		
		return returnData;
	}

	/// <summary>
	/// Collects every entry whose WhereIsTheStageLevel equals stageLevel into a new list, in table
	/// order. An empty result means the stage has no special collections, and adding to or removing
	/// from the returned list leaves the table as it was.
	/// </summary>
	public List<StageSpecialCollectionsInfo> GetStageSpecialCollectionsInfoListInStage( int stageLevel )
	{
		List<StageSpecialCollectionsInfo> returnDataList = new List<StageSpecialCollectionsInfo>();

		for ( int i = 0; i < _stageSpecialCollectionsInfoList.Count; i++ )
		{
			StageSpecialCollectionsInfo data = _stageSpecialCollectionsInfoList[i];
						
			if ( data.WhereIsTheStageLevel == stageLevel )
			{
				returnDataList.Add( data );
			}
		}

		return returnDataList;
	}

	/// <summary>
	/// Upsert keyed by ssci.IndexNumber: ssci is stored as given, either replacing the entry with
	/// the same index or appended at the end.
	/// </summary>
	public void SetStageSpecialCollectionsInfo( StageSpecialCollectionsInfo ssci )
	{
		int indexNum = -1;

		int tempIndexNum = ssci.IndexNumber;
		
		for ( int i = 0; i < _stageSpecialCollectionsInfoList.Count; i++ )
		{
			if ( _stageSpecialCollectionsInfoList[i].IndexNumber == tempIndexNum )
			{
				indexNum = i;
				break;
			}
		}
		
		if ( indexNum == -1 )
		{
			_stageSpecialCollectionsInfoList.Add( ssci );
		}
		else
		{
			_stageSpecialCollectionsInfoList[indexNum] = ssci;
		}		
	}

	/// <summary>
	/// Same upsert as the other overload, but this one builds the entry from four values. For
	/// example, indexNumber 7 with stage 2 replaces an existing index-7 entry even if that entry
	/// named another stage.
	/// </summary>
	public void SetStageSpecialCollectionsInfo( int indexNumber, int whereIsTheStageLevel, int specialCollectionType, int objectScore )
	{
		int indexNum = -1;
		
		for ( int i = 0; i < _stageSpecialCollectionsInfoList.Count; i++ )
		{
			if ( _stageSpecialCollectionsInfoList[i].IndexNumber == indexNumber )
			{
				indexNum = i;
				break;
			}
		}
		
		StageSpecialCollectionsInfo tempStageSpecialCollectionsInfo = new StageSpecialCollectionsInfo();
		tempStageSpecialCollectionsInfo.IndexNumber = indexNumber;
		tempStageSpecialCollectionsInfo.WhereIsTheStageLevel = whereIsTheStageLevel;
		tempStageSpecialCollectionsInfo.SpecialCollectionType = specialCollectionType;
		tempStageSpecialCollectionsInfo.ObjectScore = objectScore;

		if ( indexNum == -1 )
		{
			_stageSpecialCollectionsInfoList.Add( tempStageSpecialCollectionsInfo );
		}
		else
		{
			_stageSpecialCollectionsInfoList[indexNum] = tempStageSpecialCollectionsInfo;
		}
	}

	////////////////////////////////////////////
	/// Enemy Move Data
	////////////////////////////////////////////

	public void SetEnemyMoveBalance( int enemyMoveType, List<EnemyMoveData> enemyMoveDataList )
	{
		// Keyed by enemyMoveType. The per-level list for that type is replaced whole, not merged,
		// so levels absent from the new list are no longer found by GetEnemyMoveData.
		int indexNum = -1;
		
		for ( int i = 0; i < _enemyMoveBalanceList.Count; i++ )
		{
			if ( _enemyMoveBalanceList[i].EnemyMoveType == enemyMoveType )
			{
				indexNum = i;
				break;
			}
		}
		
		EnemyMoveBalance tempEnemyMoveBalance = new EnemyMoveBalance();
		tempEnemyMoveBalance.EnemyMoveType = enemyMoveType;
		tempEnemyMoveBalance.EnemyMoveDataList = enemyMoveDataList;
		
		if ( indexNum == -1 )
		{
			_enemyMoveBalanceList.Add( tempEnemyMoveBalance );
		}
		else
		{
			_enemyMoveBalanceList[indexNum] = tempEnemyMoveBalance;
		}
	}

	/// <summary>
	/// Two-step lookup: it finds the entry for enemyMoveType, then the first EnemyMoveData whose
	/// Level equals level. For type 1 and level 4, the result is type 1's level-4 record, or a new
	/// default EnemyMoveData if either the type or the level is absent.
	/// </summary>
	public EnemyMoveData GetEnemyMoveData( int enemyMoveType, int level )
	{
		EnemyMoveData returnData = new EnemyMoveData();

		for ( int i = 0; i < _enemyMoveBalanceList.Count; i++ )
		{
			EnemyMoveBalance emb = _enemyMoveBalanceList[i];

			if ( emb.EnemyMoveType == enemyMoveType )
			{
				List<EnemyMoveData> emDataList = emb.EnemyMoveDataList;

				for ( int j = 0; j < emDataList.Count; j++ )
				{
					EnemyMoveData data = emDataList[j];

					if ( data.Level == level )
					{
						returnData = data;
						// This break leaves only the inner level loop. The outer loop keeps
						// scanning types but matches nothing more, because the setter keeps one
						// entry per type.
						break;
					}
				}
			}
		}

		return returnData;
	}

	////////////////////////////////////////////
	/// Enemy Bound Data
	////////////////////////////////////////////

	public void SetEnemyBoundBalance( int enemyBoundType, List<EnemyBoundData> enemyBoundDataList )
	{
		// Same upsert as SetEnemyMoveBalance: one entry per enemyBoundType, with the level list
		// replaced whole.
		int indexNum = -1;
		
		for ( int i = 0; i < _enemyBoundBalanceList.Count; i++ )
		{
			if ( _enemyBoundBalanceList[i].EnemyBoundType == enemyBoundType )
			{
				indexNum = i;
				break;
			}
		}
		
		EnemyBoundBalance tempEnemyBoundBalance = new EnemyBoundBalance();
		tempEnemyBoundBalance.EnemyBoundType = enemyBoundType;
		tempEnemyBoundBalance.EnemyBoundDataList = enemyBoundDataList;
		
		if ( indexNum == -1 )
		{
			_enemyBoundBalanceList.Add( tempEnemyBoundBalance );
		}
		else
		{
			_enemyBoundBalanceList[indexNum] = tempEnemyBoundBalance;
		}
	}

	/// <summary>
	/// Same two-step search as GetEnemyMoveData, by bound type and then by Level, returning a
	/// default EnemyBoundData on any miss.
	/// </summary>
	public EnemyBoundData GetEnemyBoundData( int enemyBoundType, int level )
	{
		EnemyBoundData returnData = new EnemyBoundData();
		
		for ( int i = 0; i < _enemyBoundBalanceList.Count; i++ )
		{
			EnemyBoundBalance ebb = _enemyBoundBalanceList[i];
			
			if ( ebb.EnemyBoundType == enemyBoundType )
			{
				List<EnemyBoundData> ebDataList = ebb.EnemyBoundDataList;
				
				for ( int j = 0; j < ebDataList.Count; j++ )
				{
					EnemyBoundData data = ebDataList[j];
					
					if ( data.Level == level )
					{
						returnData = data;
						break;
					}
				}
			}
		}
		
		return returnData;
	}

	////////////////////////////////////////////
	/// Enemy Elevator Data
	////////////////////////////////////////////

	public void SetEnemyElevatorBalance( int enemyElevatorType, List<EnemyElevatorData> enemyElevatorDataList )
	{
		// Upsert keyed by enemyElevatorType; a repeated type replaces its earlier entry and level
		// list.
		int indexNum = -1;
		
		for ( int i = 0; i < _enemyElevatorBalanceList.Count; i++ )
		{
			if ( _enemyElevatorBalanceList[i].EnemyElevatorType == enemyElevatorType )
			{
				indexNum = i;
				break;
			}
		}
		
		EnemyElevatorBalance tempEnemyElevatorBalance = new EnemyElevatorBalance();
		tempEnemyElevatorBalance.EnemyElevatorType = enemyElevatorType;
		tempEnemyElevatorBalance.EnemyElevatorDataList = enemyElevatorDataList;
		
		if ( indexNum == -1 )
		{
			_enemyElevatorBalanceList.Add( tempEnemyElevatorBalance );
		}
		else
		{
			_enemyElevatorBalanceList[indexNum] = tempEnemyElevatorBalance;
		}
	}
	
	/// <summary>
	/// Elevator lookup: it matches the type first, then the first matching Level. A miss at either
	/// step returns the default created on the first line.
	/// </summary>
	public EnemyElevatorData GetEnemyElevatorData( int enemyElevatorType, int level )
	{
		EnemyElevatorData returnData = new EnemyElevatorData();
		
		for ( int i = 0; i < _enemyElevatorBalanceList.Count; i++ )
		{
			EnemyElevatorBalance eeb = _enemyElevatorBalanceList[i];
			
			if ( eeb.EnemyElevatorType == enemyElevatorType )
			{
				List<EnemyElevatorData> eeDataList = eeb.EnemyElevatorDataList;
				
				for ( int j = 0; j < eeDataList.Count; j++ )
				{
					EnemyElevatorData data = eeDataList[j];
					
					if ( data.Level == level )
					{
						returnData = data;
						break;
					}
				}
			}
		}
		
		return returnData;
	}

	////////////////////////////////////////////
	/// Enemy Throw Data
	////////////////////////////////////////////

	public void SetEnemyThrowBalance( int enemyThrowType, List<EnemyThrowData> enemyThrowDataList )
	{
		// Upsert keyed by enemyThrowType. The stored list is the one passed in, so its Level
		// values decide what GetEnemyThrowData can find.
		int indexNum = -1;
		
		for ( int i = 0; i < _enemyThrowBalanceList.Count; i++ )
		{
			if ( _enemyThrowBalanceList[i].EnemyThrowType == enemyThrowType )
			{
				indexNum = i;
				break;
			}
		}
		
		EnemyThrowBalance tempEnemyThrowBalance = new EnemyThrowBalance();
		tempEnemyThrowBalance.EnemyThrowType = enemyThrowType;
		tempEnemyThrowBalance.EnemyThrowDataList = enemyThrowDataList;
		
		if ( indexNum == -1 )
		{
			_enemyThrowBalanceList.Add( tempEnemyThrowBalance );
		}
		else
		{
			_enemyThrowBalanceList[indexNum] = tempEnemyThrowBalance;
		}
	}
	
	/// <summary>
	/// Throw lookup by type, then Level. If a type's list repeats a Level value, the earliest
	/// record is returned.
	/// </summary>
	public EnemyThrowData GetEnemyThrowData( int enemyThrowType, int level )
	{
		EnemyThrowData returnData = new EnemyThrowData();
		
		for ( int i = 0; i < _enemyThrowBalanceList.Count; i++ )
		{
			EnemyThrowBalance etb = _enemyThrowBalanceList[i];
			
			if ( etb.EnemyThrowType == enemyThrowType )
			{
				List<EnemyThrowData> etDataList = etb.EnemyThrowDataList;
				
				for ( int j = 0; j < etDataList.Count; j++ )
				{
					EnemyThrowData data = etDataList[j];
					
					if ( data.Level == level )
					{
						returnData = data;
						break;
					}
				}
			}
		}
		
		return returnData;
	}

	////////////////////////////////////////////
	/// Enemy Ghost Data
	////////////////////////////////////////////
	
	public void SetEnemyGhostBalance( int enemyGhostType, List<EnemyGhostData> enemyGhostDataList )
	{
		// Upsert keyed by enemyGhostType, following the same find-index-then-replace-or-append
		// steps as the other enemy setters.
		int indexNum = -1;
		
		for ( int i = 0; i < _enemyGhostBalanceList.Count; i++ )
		{
			if ( _enemyGhostBalanceList[i].EnemyGhostType == enemyGhostType )
			{
				indexNum = i;
				break;
			}
		}
		
		EnemyGhostBalance tempEnemyGhostBalance = new EnemyGhostBalance();
		tempEnemyGhostBalance.EnemyGhostType = enemyGhostType;
		tempEnemyGhostBalance.EnemyGhostDataList = enemyGhostDataList;
		
		if ( indexNum == -1 )
		{
			_enemyGhostBalanceList.Add( tempEnemyGhostBalance );
		}
		else
		{
			_enemyGhostBalanceList[indexNum] = tempEnemyGhostBalance;
		}
	}
	
	/// <summary>
	/// Ghost lookup follows the same type-then-Level search as the other enemy getters.
	/// </summary>
	public EnemyGhostData GetEnemyGhostData( int enemyGhostType, int level )
	{
		EnemyGhostData returnData = new EnemyGhostData();
		
		for ( int i = 0; i < _enemyGhostBalanceList.Count; i++ )
		{
			EnemyGhostBalance egb = _enemyGhostBalanceList[i];
			
			if ( egb.EnemyGhostType == enemyGhostType )
			{
				List<EnemyGhostData> egDataList = egb.EnemyGhostDataList;
				
				for ( int j = 0; j < egDataList.Count; j++ )
				{
					EnemyGhostData data = egDataList[j];
					
					if ( data.Level == level )
					{
						returnData = data;
						break;
					}
				}
			}
		}
		
		// Returns the initial default object unchanged when no type or level matched.
		return returnData;
	}
}
