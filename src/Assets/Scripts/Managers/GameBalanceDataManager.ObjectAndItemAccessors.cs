/*
 * Holds the game's balance tables and localized texts as in-memory lists keyed by an integer type
 * or index, with paired set and get methods for each. Every setter searches its list for an entry
 * with the same key, then replaces that entry in place or appends a new one, so each key appears
 * once as long as entries arrive only through these setters. Getters scan the same list for a
 * matching key. When nothing matches, they return a newly constructed default object, or null for
 * text lookups. Level-based lookups first find the entry for a type or index, then search that
 * entry's level list, and text lookups pick a field by a case-sensitive language code among six
 * values.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class GameBalanceDataManager : MonoBehaviour {

	/// <summary>
	/// Upserts the level table for one flying enemy type. Example: with types 0 and 2 stored at
	/// positions 0 and 1, a call with type 2 finds idx 1 and overwrites that slot. A call with type
	/// 5 finds nothing and appends at position 2, so list order follows first insertion.
	/// </summary>
	public void SetEnemyFlyingBalance(int enemyFlyingType, List<EnemyFlyingData> enemyFlyingDataList) {
		// -1 means no entry with this type yet. The break keeps the first match if duplicates
		// exist.
		int idx = -1;
		for (int i = 0; i < _enemyFlyingBalanceList.Count; i++) {
			if (_enemyFlyingBalanceList[i].EnemyFlyingType == enemyFlyingType) {
				idx = i;
				break;
			}
		}

		// A fresh entry is built for both branches, so an update replaces the whole entry instead
		// of merging into the old one. The caller's list is stored by reference, so later changes
		// to that list appear here too.
		EnemyFlyingBalance enemyFlyingBalance = new EnemyFlyingBalance();
		enemyFlyingBalance.EnemyFlyingType = enemyFlyingType;
		enemyFlyingBalance.EnemyFlyingDataList = enemyFlyingDataList;

		// Replacing in place leaves the positions of all other entries unchanged; only a new type
		// makes the list grow.
		if (idx == -1) {
			_enemyFlyingBalanceList.Add(enemyFlyingBalance);
		} else {
			_enemyFlyingBalanceList[idx] = enemyFlyingBalance;
		}
	}

	/// <summary>
	/// Two-step lookup: find the entry for the type, then the data whose Level equals level. If
	/// either step finds nothing, the default object created on the first line is returned, so
	/// callers cannot tell a missing level from a real entry with default values without checking
	/// its fields.
	/// </summary>
	public EnemyFlyingData GetEnemyFlyingData(int enemyFlyingType, int level) {
		EnemyFlyingData efd = new EnemyFlyingData();
		for (int i = 0; i < _enemyFlyingBalanceList.Count; i++) {
			EnemyFlyingBalance enemyFlyingBalance = _enemyFlyingBalanceList[i];
			if (enemyFlyingBalance.EnemyFlyingType == enemyFlyingType) {
				List<EnemyFlyingData> enemyFlyingDataList = enemyFlyingBalance.EnemyFlyingDataList;
				for (int j = 0; j < enemyFlyingDataList.Count; j++) {
					EnemyFlyingData enemyFlyingData = enemyFlyingDataList[j];
					// This break leaves only the level loop and the scan over types continues, so
					// if several entries shared a type, the last one holding this level would be
					// returned.
					if (enemyFlyingData.Level == level) {
						efd = enemyFlyingData;
						break;
					}
				}
			}
		}

		return efd;
	}

	/// <summary>
	/// Same upsert as for flying enemies, keyed by boss type. Replacing keeps the slot's position.
	/// </summary>
	public void SetEnemyBossBalance(int enemyBossType, List<EnemyBossData> enemyBossDataList) {
		int idx = -1;
		for (int i = 0; i < _enemyBossBalanceList.Count; i++) {
			if (_enemyBossBalanceList[i].EnemyBossType == enemyBossType) {
				idx = i;
				break;
			}
		}

		EnemyBossBalance enemyBossBalance = new EnemyBossBalance();
		enemyBossBalance.EnemyBossType = enemyBossType;
		enemyBossBalance.EnemyBossDataList = enemyBossDataList;

		if (idx == -1) {
			_enemyBossBalanceList.Add(enemyBossBalance);
		} else {
			_enemyBossBalanceList[idx] = enemyBossBalance;
		}
	}


	/// <summary>
	/// Returns the boss data for a type and level, or a new default EnemyBossData when either key
	/// is missing.
	/// </summary>
	public EnemyBossData GetEnemyBossData(int enemyBossType, int level) {
		EnemyBossData ebd = new EnemyBossData();
		for (int i = 0; i < _enemyBossBalanceList.Count; i++) {
			EnemyBossBalance enemyBossBalance = _enemyBossBalanceList[i];
			if (enemyBossBalance.EnemyBossType == enemyBossType) {
				List<EnemyBossData> enemyBossDataList = enemyBossBalance.EnemyBossDataList;
				for (int j = 0; j < enemyBossDataList.Count; j++) {
					EnemyBossData enemyBossData = enemyBossDataList[j];
					// break exits only the inner loop, so duplicates of a type resolve the same
					// way as in the flying enemy lookup.
					if (enemyBossData.Level == level) {
						ebd = enemyBossData;
						break;
					}
				}
			}
		}

		return ebd;
	}


	/// <summary>
	/// Upsert keyed by broken trap type. The entry and its level list are replaced as a whole.
	/// </summary>
	public void SetBrokenTrapBalance(int brokenTrapType, List<BrokenTrapData> brokenTrapDataList) {
		int idx = -1;
		for (int i = 0; i < _brokenTrapBalanceList.Count; i++) {
			if (_brokenTrapBalanceList[i].BrokenTrapType == brokenTrapType) {
				idx = i;
				break;
			}
		}

		BrokenTrapBalance brokenTrapBalance = new BrokenTrapBalance();
		brokenTrapBalance.BrokenTrapType = brokenTrapType;
		brokenTrapBalance.BrokenTrapDataList = brokenTrapDataList;
		
		if (idx == -1) {
			_brokenTrapBalanceList.Add(brokenTrapBalance);
		} else {
			_brokenTrapBalanceList[idx] = brokenTrapBalance;
		}
	}

	/// <summary>
	/// Type-then-level lookup with a default object as the fallback, the same shape as the enemy
	/// lookups.
	/// </summary>
	public BrokenTrapData GetBrokenTrapData(int brokenTrapType, int level) {
		BrokenTrapData btd = new BrokenTrapData();
		for (int i = 0; i < _brokenTrapBalanceList.Count; i++) {
			BrokenTrapBalance brokenTrapBalance = _brokenTrapBalanceList[i];
			if (brokenTrapBalance.BrokenTrapType == brokenTrapType) {
				List<BrokenTrapData> brokenTrapDataList = brokenTrapBalance.BrokenTrapDataList;
				for (int j = 0; j < brokenTrapDataList.Count; j++) {
					BrokenTrapData brokenTrapData = brokenTrapDataList[j];
					if (brokenTrapData.Level == level) {
						btd = brokenTrapData;
						break;
					}
				}
			}
		}
		
		return btd;
	}

	/// <summary>
	/// Upsert keyed by damaged trap type, replacing any existing entry together with its level
	/// list.
	/// </summary>
	public void SetDamagedTrapBalance(int damagedTrapType, List<DamagedTrapData> damagedTrapDataList) {
		int idx = -1;
		for (int i = 0; i < _damagedTrapBalanceList.Count; i++) {
			if (_damagedTrapBalanceList[i].DamagedTrapType == damagedTrapType) {
				idx = i;
				break;
			}
		}
		
		DamagedTrapBalance damagedTrapBalance = new DamagedTrapBalance();
		damagedTrapBalance.DamagedTrapType = damagedTrapType;
		damagedTrapBalance.DamagedTrapDataList = damagedTrapDataList;
		
		if (idx == -1) {
			_damagedTrapBalanceList.Add(damagedTrapBalance);
		} else {
			_damagedTrapBalanceList[idx] = damagedTrapBalance;
		}
	}

	/// <summary>
	/// Returns the damaged trap data for the type and level, or a new default DamagedTrapData.
	/// </summary>
	public DamagedTrapData GetDamagedTrapData(int damagedTrapType, int level) {
		DamagedTrapData dtd = new DamagedTrapData();
		for (int i = 0; i < _damagedTrapBalanceList.Count; i++) {
			DamagedTrapBalance damagedTrapBalance = _damagedTrapBalanceList[i];
			if (damagedTrapBalance.DamagedTrapType == damagedTrapType) {
				List<DamagedTrapData> damagedTrapDataList = damagedTrapBalance.DamagedTrapDataList;
				for (int j = 0; j < damagedTrapDataList.Count; j++) {
					DamagedTrapData damagedTrapData = damagedTrapDataList[j];
					if (damagedTrapData.Level == level) {
						dtd = damagedTrapData;
						break;
					}
				}
			}
		}
		
		return dtd;
	}

	/// <summary>
	/// Upsert keyed by signs object type.
	/// </summary>
	public void SetSignsObjectBalance(int signsObjectType, List<SignsObjectData> signsObjectDataList) {
		int idx = -1;
		for (int i = 0; i < _signsObjectBalanceList.Count; i++) {
			if (_signsObjectBalanceList[i].SignsObjectType == signsObjectType) {
				idx = i;
				break;
			}
		}
		
		// The local named damagedTrapBalance holds a SignsObjectBalance; it is added to or
		// replaces an entry in the signs list only.
		SignsObjectBalance damagedTrapBalance = new SignsObjectBalance();
		damagedTrapBalance.SignsObjectType = signsObjectType;
		damagedTrapBalance.SignsObjectDataList = signsObjectDataList;
		
		if (idx == -1) {
			_signsObjectBalanceList.Add(damagedTrapBalance);
		} else {
			_signsObjectBalanceList[idx] = damagedTrapBalance;
		}
	}

	/// <summary>
	/// Returns the signs object data for the type and level, or a new default SignsObjectData.
	/// </summary>
	public SignsObjectData GetSignsObjectData(int signsObjectType, int level) {
		SignsObjectData sod = new SignsObjectData();
		for (int i = 0; i < _signsObjectBalanceList.Count; i++) {
			SignsObjectBalance signsObjectBalance = _signsObjectBalanceList[i];
			if (signsObjectBalance.SignsObjectType == signsObjectType) {
				List<SignsObjectData> signsObjectDataList = signsObjectBalance.SignsObjectDataList;
				for (int j = 0; j < signsObjectDataList.Count; j++) {
					SignsObjectData signsObjectData = signsObjectDataList[j];
					if (signsObjectData.Level == level) {
						sod = signsObjectData;
						break;
					}
				}
			}
		}
		
		return sod;
	}

	/// <summary>
	/// Flat upsert with no level list: each food type has one energy value and one score. Repeating
	/// a call with the same type overwrites both values.
	/// </summary>
	public void SetFoodBalance(int foodType, float foodEnergy, int objectScore) {
		int idx = -1;
		for (int i = 0; i < _foodBalanceList.Count; i++) {
			if (_foodBalanceList[i].FoodType == foodType) {
				idx = i;
				break;
			}
		}
		
		FoodBalance foodBalance = new FoodBalance();
		foodBalance.FoodType = foodType;
		foodBalance.FoodEnergy = foodEnergy;
		foodBalance.ObjectScore = objectScore;

		if (idx == -1) {
			_foodBalanceList.Add(foodBalance);
		} else {
			_foodBalanceList[idx] = foodBalance;
		}
	}

	/// <summary>
	/// Returns the first entry whose FoodType matches. An unknown type yields a new FoodBalance
	/// whose values come from its construction, not from the table.
	/// </summary>
	public FoodBalance GetFoodBalance(int foodType) {
		FoodBalance fb = new FoodBalance();
		for (int i = 0; i < _foodBalanceList.Count; i++) {
			FoodBalance foodBalance = _foodBalanceList[i];
			if (foodBalance.FoodType == foodType) {
				fb = foodBalance;
				break;
			}
		}
		
		return fb;
	}

	/// <summary>
	/// Flat upsert keyed by coin type, storing the coin's value and its score together.
	/// </summary>
	public void SetCoinBalance(int coinType, int coinValue, int objectScore) {
		int idx = -1;
		for (int i = 0; i < _coinBalanceList.Count; i++) {
			if (_coinBalanceList[i].CoinType == coinType) {
				idx = i;
				break;
			}
		}
		
		CoinBalance coinBalance = new CoinBalance();
		coinBalance.CoinType = coinType;
		coinBalance.CoinValue = coinValue;
		coinBalance.ObjectScore = objectScore;
		
		if (idx == -1) {
			_coinBalanceList.Add(coinBalance);
		} else {
			_coinBalanceList[idx] = coinBalance;
		}
	}

	/// <summary>
	/// Returns the first match by CoinType, or a new default CoinBalance.
	/// </summary>
	public CoinBalance GetCoinBalance(int coinType) {
		CoinBalance cb = new CoinBalance();
		for (int i = 0; i < _coinBalanceList.Count; i++) {
			CoinBalance coinBalance = _coinBalanceList[i];
			if (coinBalance.CoinType == coinType) {
				cb = coinBalance;
				break;
			}
		}
		
		return cb;
	}

	/// <summary>
	/// Flat upsert keyed by BulletWeaponType. This list is separate from the one behind
	/// SetBulletWeaponBalance, which is keyed by IndexNumber.
	/// </summary>
	public void SetItemBulletWeaponBalance(int bulletWeaponType, int bulletWeaponValue, int objectScore) {
		int idx = -1;
		for (int i = 0; i < _itemBulletWeaponBalanceList.Count; i++) {
			if (_itemBulletWeaponBalanceList[i].BulletWeaponType == bulletWeaponType) {
				idx = i;
				break;
			}
		}
		
		ItemBulletWeaponBalance ibwb = new ItemBulletWeaponBalance();
		ibwb.BulletWeaponType = bulletWeaponType;
		ibwb.BulletWeaponValue = bulletWeaponValue;
		ibwb.ObjectScore = objectScore;
		
		if (idx == -1) {
			_itemBulletWeaponBalanceList.Add(ibwb);
		} else {
			_itemBulletWeaponBalanceList[idx] = ibwb;
		}
	}
	
	/// <summary>
	/// Returns the first match by BulletWeaponType, or a new default ItemBulletWeaponBalance.
	/// </summary>
	public ItemBulletWeaponBalance GetItemBulletWeaponBalance(int bulletWeaponType) {
		ItemBulletWeaponBalance ibwb = new ItemBulletWeaponBalance();
		for (int i = 0; i < _itemBulletWeaponBalanceList.Count; i++) {
			ItemBulletWeaponBalance itemBulletWeaponBalance = _itemBulletWeaponBalanceList[i];
			if (itemBulletWeaponBalance.BulletWeaponType == bulletWeaponType) {
				ibwb = itemBulletWeaponBalance;
				break;
			}
		}
		
		return ibwb;
	}

	/// <summary>
	/// Upsert of a character keyed by IndexNumber. All scalar settings and the level list are
	/// replaced together, so a call meant to change one value must pass the current values of the
	/// others.
	/// </summary>
	public void SetGameCharacterBalance(int indexNumber, int resistantType, int abilityType, int maxLevelInfo, int equippedBlowWeaponIndexNumber, int equippedBulletWeaponIndexNumber, List<GameCharacterLevelData> gameCharacterLevelDataList) {
		int idx = -1;
		for (int i = 0; i < _gameCharacterBalanceList.Count; i++) {
			if (_gameCharacterBalanceList[i].IndexNumber == indexNumber) {
				idx = i;
				break;
			}
		}
		
		GameCharacterBalance gameCharacterBalance = new GameCharacterBalance();
		gameCharacterBalance.IndexNumber = indexNumber;
		gameCharacterBalance.ResistantType = resistantType;
		gameCharacterBalance.AbilityType = abilityType;
		gameCharacterBalance.MaxLevelInfo = maxLevelInfo;
		gameCharacterBalance.EquippedBlowWeaponIndexNumber = equippedBlowWeaponIndexNumber;
		gameCharacterBalance.EquippedBulletWeaponIndexNumber = equippedBulletWeaponIndexNumber;
		gameCharacterBalance.GameCharacterLevelDataList = gameCharacterLevelDataList;

		if (idx == -1) {
			_gameCharacterBalanceList.Add(gameCharacterBalance);
		} else {
			_gameCharacterBalanceList[idx] = gameCharacterBalance;
		}
	}

	/// <summary>
	/// Linear search by IndexNumber that returns the first match or a new default
	/// GameCharacterBalance. GetGameCharacterLevelData builds on it.
	/// </summary>
	public GameCharacterBalance GetGameCharacterBalance(int indexNumber) {
		GameCharacterBalance gcb = new GameCharacterBalance();
		for (int i = 0; i < _gameCharacterBalanceList.Count; i++) {
			GameCharacterBalance gameCharacterBalance = _gameCharacterBalanceList[i];
			if (gameCharacterBalance.IndexNumber == indexNumber) {
				gcb = gameCharacterBalance;
				break;
			}
		}
		
		return gcb;
	}

	/// <summary>
	/// Delegates the index search to GetGameCharacterBalance, then scans that entry's level list
	/// for a matching Level. For an unknown index, the scan runs over the level list of the default
	/// object that method returns.
	/// </summary>
	public GameCharacterLevelData GetGameCharacterLevelData(int indexNumber, int level) {
		GameCharacterBalance gameCharacterBalance = GetGameCharacterBalance(indexNumber);
		GameCharacterLevelData gcld = new GameCharacterLevelData();

		for (int i = 0; i < gameCharacterBalance.GameCharacterLevelDataList.Count; i++) {
			GameCharacterLevelData gameCharacterLevelData = gameCharacterBalance.GameCharacterLevelDataList[i];
			// Unlike the enemy lookups, a single loop is used here and the first matching level
			// wins.
			if (gameCharacterLevelData.Level == level) {
				gcld = gameCharacterLevelData;
				break;
			}
		}
		
		return gcld;
	}

	/// <summary>
	/// Upsert of a blow weapon keyed by IndexNumber, replacing the max level and the level list
	/// together.
	/// </summary>
	public void SetBlowWeaponBalance(int indexNumber, int maxLevelInfo, List<BlowWeaponLevelData> blowWeaponLevelDataList) {
		int idx = -1;
		for (int i = 0; i < _blowWeaponBalanceList.Count; i++) {
			if (_blowWeaponBalanceList[i].IndexNumber == indexNumber) {
				idx = i;
				break;
			}
		}
		
		BlowWeaponBalance blowWeaponBalance = new BlowWeaponBalance();
		blowWeaponBalance.IndexNumber = indexNumber;
		blowWeaponBalance.MaxLevelInfo = maxLevelInfo;
		blowWeaponBalance.BlowWeaponLevelDataList = blowWeaponLevelDataList;
		
		if (idx == -1) {
			_blowWeaponBalanceList.Add(blowWeaponBalance);
		} else {
			_blowWeaponBalanceList[idx] = blowWeaponBalance;
		}
	}

	/// <summary>
	/// Returns the first match by IndexNumber, or a new default BlowWeaponBalance.
	/// </summary>
	public BlowWeaponBalance GetBlowWeaponBalance(int indexNumber) {
		BlowWeaponBalance bwb = new BlowWeaponBalance();
		for (int i = 0; i < _blowWeaponBalanceList.Count; i++) {
			BlowWeaponBalance blowWeaponBalance = _blowWeaponBalanceList[i];
			if (blowWeaponBalance.IndexNumber == indexNumber) {
				bwb = blowWeaponBalance;
				break;
			}
		}
		
		return bwb;
	}

	/// <summary>
	/// Same two-step pattern as the character level lookup: it finds the index through
	/// GetBlowWeaponBalance, then returns the first entry with the matching Level, or a new
	/// BlowWeaponLevelData if none matches.
	/// </summary>
	public BlowWeaponLevelData GetBlowWeaponLevelData(int indexNumber, int level) {
		BlowWeaponBalance blowWeaponBalance = GetBlowWeaponBalance(indexNumber);
		BlowWeaponLevelData bwld = new BlowWeaponLevelData();
		
		for (int i = 0; i < blowWeaponBalance.BlowWeaponLevelDataList.Count; i++) {
			BlowWeaponLevelData blowWeaponLevelData = blowWeaponBalance.BlowWeaponLevelDataList[i];
			if (blowWeaponLevelData.Level == level) {
				bwld = blowWeaponLevelData;
				break;
			}
		}
		
		return bwld;
	}

	/// <summary>
	/// Upsert keyed by IndexNumber. The parameter named bulletWeaponBalanceList is the level list
	/// and ends up in BulletWeaponLevelDataList.
	/// </summary>
	public void SetBulletWeaponBalance(int indexNumber, int bulletShootType, int maxLevelInfo, List<BulletWeaponLevelData> bulletWeaponBalanceList) {
		int idx = -1;
		for (int i = 0; i < _bulletWeaponBalanceList.Count; i++) {
			if (_bulletWeaponBalanceList[i].IndexNumber == indexNumber) {
				idx = i;
				break;
			}
		}
		
		BulletWeaponBalance bulletWeaponBalance = new BulletWeaponBalance();
		bulletWeaponBalance.IndexNumber = indexNumber;
		bulletWeaponBalance.BulletShootType = bulletShootType;
		bulletWeaponBalance.MaxLevelInfo = maxLevelInfo;
		bulletWeaponBalance.BulletWeaponLevelDataList = bulletWeaponBalanceList;
		
		if (idx == -1) {
			_bulletWeaponBalanceList.Add(bulletWeaponBalance);
		} else {
			_bulletWeaponBalanceList[idx] = bulletWeaponBalance;
		}
	}

	/// <summary>
	/// Returns the first match by IndexNumber, or a new default BulletWeaponBalance.
	/// </summary>
	public BulletWeaponBalance GetBulletWeaponBalance(int indexNumber) {
		BulletWeaponBalance bwb = new BulletWeaponBalance();
		for (int i = 0; i < _bulletWeaponBalanceList.Count; i++) {
			BulletWeaponBalance bulletWeaponBalance = _bulletWeaponBalanceList[i];
			if (bulletWeaponBalance.IndexNumber == indexNumber) {
				bwb = bulletWeaponBalance;
				break;
			}
		}
		
		return bwb;
	}

	/// <summary>
	/// Finds the index through GetBulletWeaponBalance, then returns the first level entry with a
	/// matching Level, or a new BulletWeaponLevelData if none matches.
	/// </summary>
	public BulletWeaponLevelData GetBulletWeaponLevelData(int indexNumber, int level) {
		BulletWeaponBalance bulletWeaponBalance = GetBulletWeaponBalance(indexNumber);
		BulletWeaponLevelData bwld = new BulletWeaponLevelData();
		
		for (int i = 0; i < bulletWeaponBalance.BulletWeaponLevelDataList.Count; i++) {
			BulletWeaponLevelData bulletWeaponLevelData = bulletWeaponBalance.BulletWeaponLevelDataList[i];
			if (bulletWeaponLevelData.Level == level) {
				bwld = bulletWeaponLevelData;
				break;
			}
		}
		
		return bwld;
	}

	/// <summary>
	/// Upsert that stores the caller's object itself, keyed by its ItemType. A null argument throws
	/// on the key read before the list is touched.
	/// </summary>
	public void SetGameItemMessageData(GameItemMessageData gimd) {
		int idx = -1;
		int itemType = gimd.ItemType;

		for (int i = 0; i < _gameItemMessageDataList.Count; i++) {
			if (_gameItemMessageDataList[i].ItemType == itemType) {
				idx = i;
				break;
			}
		}
		
		if (idx == -1) {
			_gameItemMessageDataList.Add(gimd);
		} else {
			_gameItemMessageDataList[idx] = gimd;
		}
	}

	/// <summary>
	/// Builds a new message record from twelve strings, a name and a message for each of six
	/// languages, and upserts it by itemType, replacing all texts for that item at once.
	/// </summary>
	public void SetGameItemMessageData(int itemType, string gameItemNameEn, string gameItemMessageEn,
	                                   		string gameItemNameKo, string gameItemMessageKo, string gameItemNameHant, string gameItemMessageHant,
	                                   		string gameItemNameHans, string gameItemMessageHans, string gameItemNameJa, string gameItemMessageJa,
	                                  		string gameItemNameFr, string gameItemMessageFr) {
		int idx = -1;
		
		for (int i = 0; i < _gameItemMessageDataList.Count; i++) {
			if (_gameItemMessageDataList[i].ItemType == itemType) {
				idx = i;
				break;
			}
		}

		GameItemMessageData gameItemMessageData = new GameItemMessageData();
		gameItemMessageData.ItemType = itemType;
		gameItemMessageData.GameItemNameEn = gameItemNameEn;
		gameItemMessageData.GameItemMessageEn = gameItemMessageEn;
		gameItemMessageData.GameItemNameKo = gameItemNameKo;
		gameItemMessageData.GameItemMessageKo = gameItemMessageKo;
		gameItemMessageData.GameItemNameHant = gameItemNameHant;
		gameItemMessageData.GameItemMessageHant = gameItemMessageHant;
		gameItemMessageData.GameItemNameHans = gameItemNameHans;
		gameItemMessageData.GameItemMessageHans = gameItemMessageHans;
		gameItemMessageData.GameItemNameJa = gameItemNameJa;
		gameItemMessageData.GameItemMessageJa = gameItemMessageJa;
		gameItemMessageData.GameItemNameFr = gameItemNameFr;
		gameItemMessageData.GameItemMessageFr = gameItemMessageFr;

		if (idx == -1) {
			_gameItemMessageDataList.Add(gameItemMessageData);
		} else {
			_gameItemMessageDataList[idx] = gameItemMessageData;
		}
	}

	/// <summary>
	/// Finds the item's record and picks the name field for the language code. string.Equals
	/// compares exactly, so only En, Ko, Hant, Hans, Ja and Fr match, and "en" or any other code
	/// leaves the result null. A null languageCode throws only when a record for itemType exists,
	/// because Equals is called only inside the match.
	/// </summary>
	public string GetGameItemName(int itemType, string languageCode) {
		string gameItemName = null;
		
		for (int i = 0; i < _gameItemMessageDataList.Count; i++) {
			GameItemMessageData gameItemMessageData = _gameItemMessageDataList[i];
			if (gameItemMessageData.ItemType == itemType) {
				if (languageCode.Equals("En")) {
					gameItemName = gameItemMessageData.GameItemNameEn;
				} else if (languageCode.Equals("Ko")) {
					gameItemName = gameItemMessageData.GameItemNameKo;
				} else if (languageCode.Equals("Hant")) {
					gameItemName = gameItemMessageData.GameItemNameHant;
				} else if (languageCode.Equals("Hans")) {
					gameItemName = gameItemMessageData.GameItemNameHans;
				} else if (languageCode.Equals("Ja")) {
					gameItemName = gameItemMessageData.GameItemNameJa;
				} else if (languageCode.Equals("Fr")) {
					gameItemName = gameItemMessageData.GameItemNameFr;
				}

				// Stops at the first matching record whether or not the language code matched, so
				// a later record with the same ItemType is never read.
				break;
			}
		}

		return gameItemName;
	}
	
	/// <summary>
	/// Same selection as GetGameItemName but reads the message fields. Returns null for an unknown
	/// item or an unmatched language code.
	/// </summary>
	public string GetGameItemMessage(int itemType, string languageCode) {
		string gameItemMessage = null;
		
		for (int i = 0; i < _gameItemMessageDataList.Count; i++) {
			GameItemMessageData gameItemMessageData = _gameItemMessageDataList[i];
			if (gameItemMessageData.ItemType == itemType) {			
				if (languageCode.Equals("En")) {
					gameItemMessage = gameItemMessageData.GameItemMessageEn;
				} else if (languageCode.Equals("Ko")) {
					gameItemMessage = gameItemMessageData.GameItemMessageKo;
				} else if (languageCode.Equals("Hant")) {
					gameItemMessage = gameItemMessageData.GameItemMessageHant;
				} else if (languageCode.Equals("Hans")) {
					gameItemMessage = gameItemMessageData.GameItemMessageHans;
				} else if (languageCode.Equals("Ja")) {
					gameItemMessage = gameItemMessageData.GameItemMessageJa;
				} else if (languageCode.Equals("Fr")) {
					gameItemMessage = gameItemMessageData.GameItemMessageFr;
				}

				break;
			}
		}
		
		return gameItemMessage;
	}

	/// <summary>
	/// Looks up the composite key of ItemType and ItemPurchaseType; both must match. Example:
	/// entries (3,1) and (3,2) are distinct, and asking for (3,4) returns a new default
	/// GameItemPurchaseBalance.
	/// </summary>
	public GameItemPurchaseBalance GetGameItemPurchaseBalance(int itemType, int itemPurchaseType) {
		GameItemPurchaseBalance gipb = new GameItemPurchaseBalance();
		for (int i = 0; i < _gameItemPurchaseBalanceList.Count; i++) {
			GameItemPurchaseBalance gameItemPurchaseBalance = _gameItemPurchaseBalanceList[i];
			if (gameItemPurchaseBalance.ItemType == itemType && gameItemPurchaseBalance.ItemPurchaseType == itemPurchaseType) {
				gipb = gameItemPurchaseBalance;
				break;
			}
		}
		
		return gipb;
	}

	/// <summary>
	/// Upsert keyed on the same pair, storing the caller's object. Setting (3,1) again replaces
	/// only that entry and leaves (3,2) in place.
	/// </summary>
	public void SetGameItemPurchaseBalance(GameItemPurchaseBalance gipb) {
		int idx = -1;
		int itemType = gipb.ItemType;
		int itemPurchaseType = gipb.ItemPurchaseType;

		for (int i = 0; i < _gameItemPurchaseBalanceList.Count; i++) {
			GameItemPurchaseBalance gameItemPurchaseBalance = _gameItemPurchaseBalanceList[i];
			if (gameItemPurchaseBalance.ItemType == itemType && gameItemPurchaseBalance.ItemPurchaseType == itemPurchaseType) {
				idx = i;
				break;
			}
		}
		
		if (idx == -1) {
			_gameItemPurchaseBalanceList.Add(gipb);
		} else {
			_gameItemPurchaseBalanceList[idx] = gipb;
		}
	}

	/// <summary>
	/// Builds a new purchase entry from the arguments and upserts it by the (itemType,
	/// itemPurchaseType) pair. Every field of an existing entry is overwritten, including the
	/// values, the discount flag and the counts.
	/// </summary>
	public void SetGameItemPurchaseBalance(int itemType, int itemPurchaseType, int valueType, float itemValue, float itemPreviousValue,
	                                       bool isDiscount, int itemCountType, int itemCount, int bonusCountType, int bonusCount) {
		int idx = -1;

		for (int i = 0; i < _gameItemPurchaseBalanceList.Count; i++) {
			GameItemPurchaseBalance gameItemPurchaseBalance = _gameItemPurchaseBalanceList[i];
			if (gameItemPurchaseBalance.ItemType == itemType && gameItemPurchaseBalance.ItemPurchaseType == itemPurchaseType) {
				idx = i;
				break;
			}
		}
		
		// A distinct name is needed here. The loop body above already declares
		// gameItemPurchaseBalance, and C# does not allow the same local name again in the
		// enclosing block.
		GameItemPurchaseBalance gameItemPurchaseBalance1 = new GameItemPurchaseBalance();
		gameItemPurchaseBalance1.ItemType = itemType;
		gameItemPurchaseBalance1.ItemPurchaseType = itemPurchaseType;
		gameItemPurchaseBalance1.ValueType = valueType;
		gameItemPurchaseBalance1.ItemValue = itemValue;
		gameItemPurchaseBalance1.ItemPreviousValue = itemPreviousValue;
		gameItemPurchaseBalance1.IsDiscount = isDiscount;
		gameItemPurchaseBalance1.ItemCountType = itemCountType;
		gameItemPurchaseBalance1.ItemCount = itemCount;
		gameItemPurchaseBalance1.BonusCountType = bonusCountType;
		gameItemPurchaseBalance1.BonusCount = bonusCount;
		
		if (idx == -1) {
			_gameItemPurchaseBalanceList.Add(gameItemPurchaseBalance1);
		} else {
			_gameItemPurchaseBalanceList[idx] = gameItemPurchaseBalance1;
		}
	}

	/// <summary>
	/// Returns the first match by IndexNumber, or a new default MissionInfoData.
	/// </summary>
	public MissionInfoData GetMissionInfoData(int indexNumber) {
		MissionInfoData mid = new MissionInfoData();
		for (int i = 0; i < _missionInfoDataList.Count; i++) {
			MissionInfoData missionInfoData = _missionInfoDataList[i];
			if (missionInfoData.IndexNumber == indexNumber) {
				mid = missionInfoData;
				break;
			}
		}
		
		return mid;
	}

	/// <summary>
	/// Upsert that stores the given object, keyed by its IndexNumber.
	/// </summary>
	public void SetMissionInfoData(MissionInfoData mid) {
		int idx = -1;
		int indexNumber = mid.IndexNumber;

		for (int i = 0; i < _missionInfoDataList.Count; i++) {
			if (_missionInfoDataList[i].IndexNumber == indexNumber) {
				idx = i;
				break;
			}
		}
		
		if (idx == -1) {
			_missionInfoDataList.Add(mid);
		} else {
			_missionInfoDataList[idx] = mid;
		}
	}

	/// <summary>
	/// Builds a new mission entry and upserts it by indexNumber, replacing every field of any
	/// existing entry.
	/// </summary>
	public void SetMissionInfoData(int indexNumber, bool isCumulative, int missionType, int missionCondition, int compensationType, int compensationNumber) {
		int idx = -1;
		
		for (int i = 0; i < _missionInfoDataList.Count; i++) {
			if (_missionInfoDataList[i].IndexNumber == indexNumber) {
				idx = i;
				break;
			}
		}
		
		MissionInfoData missionInfoData = new MissionInfoData();
		missionInfoData.IndexNumber = indexNumber;
		missionInfoData.IsCumulative = isCumulative;
		missionInfoData.MissionType = missionType;
		missionInfoData.MissionCondition = missionCondition;
		missionInfoData.CompensationType = compensationType;
		missionInfoData.CompensationNumber = compensationNumber;

		if (idx == -1) {
			_missionInfoDataList.Add(missionInfoData);
		} else {
			_missionInfoDataList[idx] = missionInfoData;
		}
	}

	/// <summary>
	/// Upsert of the caller's mission message object, keyed by its IndexNumber.
	/// </summary>
	public void SetMissionMessageData(MissionMessageData mmd) {
		int idx = -1;
		int indexNumber = mmd.IndexNumber;
		
		for (int i = 0; i < _missionMessageDataList.Count; i++) {
			if (_missionMessageDataList[i].IndexNumber == indexNumber) {
				idx = i;
				break;
			}
		}
		
		if (idx == -1) {
			_missionMessageDataList.Add(mmd);
		} else {
			_missionMessageDataList[idx] = mmd;
		}
	}
	
	/// <summary>
	/// Builds a new record with a name and a message for each language and upserts it by
	/// indexNumber.
	/// </summary>
	public void SetMissionMessageData(int indexNumber, string missionNameEn, string missionMessageEn,
	                                          string missionNameKo, string missionMessageKo, string missionNameHant, string missionMessageHant,
	                                          string missionNameHans, string missionMessageHans, string missionNameJa, string missionMessageJa,
	                                          string missionNameFr, string missionMessageFr) {
		int idx = -1;
		
		for (int i = 0; i < _missionMessageDataList.Count; i++) {
			if (_missionMessageDataList[i].IndexNumber == indexNumber) {
				idx = i;
				break;
			}
		}
		
		MissionMessageData missionMessageData = new MissionMessageData();
		missionMessageData.IndexNumber = indexNumber;
		missionMessageData.MissionNameEn = missionNameEn;
		missionMessageData.MissionMessageEn = missionMessageEn;
		missionMessageData.MissionNameKo = missionNameKo;
		missionMessageData.MissionMessageKo = missionMessageKo;
		missionMessageData.MissionNameHant = missionNameHant;
		missionMessageData.MissionMessageHant = missionMessageHant;
		missionMessageData.MissionNameHans = missionNameHans;
		missionMessageData.MissionMessageHans = missionMessageHans;
		missionMessageData.MissionNameJa = missionNameJa;
		missionMessageData.MissionMessageJa = missionMessageJa;
		missionMessageData.MissionNameFr = missionNameFr;
		missionMessageData.MissionMessageFr = missionMessageFr;
		
		if (idx == -1) {
			_missionMessageDataList.Add(missionMessageData);
		} else {
			_missionMessageDataList[idx] = missionMessageData;
		}
	}

	/// <summary>
	/// Picks the mission name for an exact, case-sensitive language code. Returns null when no
	/// record has the index or when the code is none of the six handled values.
	/// </summary>
	public string GetMissionName(int indexNumber, string languageCode) {
		string missionName = null;
		
		for (int i = 0; i < _missionMessageDataList.Count; i++) {
			MissionMessageData missionMessageData = _missionMessageDataList[i];
			if (missionMessageData.IndexNumber == indexNumber) {
				if (languageCode.Equals("En")) {
					missionName = missionMessageData.MissionNameEn;
				} else if (languageCode.Equals("Ko")) {
					missionName = missionMessageData.MissionNameKo;
				} else if (languageCode.Equals("Hant")) {
					missionName = missionMessageData.MissionNameHant;
				} else if (languageCode.Equals("Hans")) {
					missionName = missionMessageData.MissionNameHans;
				} else if (languageCode.Equals("Ja")) {
					missionName = missionMessageData.MissionNameJa;
				} else if (languageCode.Equals("Fr")) {
					missionName = missionMessageData.MissionNameFr;
				}
				
				break;
			}
		}
		
		return missionName;
	}

	/// <summary>
	/// Same as GetMissionName but for the message fields. The loop stops at the first record with
	/// the index even if the code matched nothing.
	/// </summary>
	public string GetMissionMessage(int indexNumber, string languageCode) {
		string missionMessage = null;
		
		for (int i = 0; i < _missionMessageDataList.Count; i++) {
			MissionMessageData missionMessageData = _missionMessageDataList[i];
			if (missionMessageData.IndexNumber == indexNumber) {			
				if (languageCode.Equals("En")) {
					missionMessage = missionMessageData.MissionMessageEn;
				} else if (languageCode.Equals("Ko")) {
					missionMessage = missionMessageData.MissionMessageKo;
				} else if (languageCode.Equals("Hant")) {
					missionMessage = missionMessageData.MissionMessageHant;
				} else if (languageCode.Equals("Hans")) {
					missionMessage = missionMessageData.MissionMessageHans;
				} else if (languageCode.Equals("Ja")) {
					missionMessage = missionMessageData.MissionMessageJa;
				} else if (languageCode.Equals("Fr")) {
					missionMessage = missionMessageData.MissionMessageFr;
				}
				
				break;
			}
		}
		
		return missionMessage;
	}

	/// <summary>
	/// Upsert of the caller's game-over message object by IndexNumber.
	/// </summary>
	public void SetGameOverMessageData(GameOverMessageData gomd) {
		int idx = -1;
		int indexNumber = gomd.IndexNumber;
		
		for (int i = 0; i < _gameOverMessageDataList.Count; i++) {
			if (_gameOverMessageDataList[i].IndexNumber == indexNumber) {
				idx = i;
				break;
			}
		}
		
		if (idx == -1) {
			_gameOverMessageDataList.Add(gomd);
		} else {
			_gameOverMessageDataList[idx] = gomd;
		}
	}
	
	/// <summary>
	/// Unlike items and missions, a game-over record holds one message per language and no name.
	/// The new record replaces any existing one with this index.
	/// </summary>
	public void SetGameOverMessageData(int indexNumber, string gameOverMessageEn, string gameOverMessageKo,
	                              string gameOverMessageHant, string gameOverMessageHans, string gameOverMessageJa, string gameOverMessageFr) {
		int idx = -1;
		
		for (int i = 0; i < _gameOverMessageDataList.Count; i++) {
			if (_gameOverMessageDataList[i].IndexNumber == indexNumber) {
				idx = i;
				break;
			}
		}
		
		GameOverMessageData gameOverMessageData = new GameOverMessageData();
		gameOverMessageData.IndexNumber = indexNumber;
		gameOverMessageData.GameOverMessageEn = gameOverMessageEn;
		gameOverMessageData.GameOverMessageKo = gameOverMessageKo;
		gameOverMessageData.GameOverMessageHant = gameOverMessageHant;
		gameOverMessageData.GameOverMessageHans = gameOverMessageHans;
		gameOverMessageData.GameOverMessageJa = gameOverMessageJa;
		gameOverMessageData.GameOverMessageFr = gameOverMessageFr;
		
		if (idx == -1) {
			_gameOverMessageDataList.Add(gameOverMessageData);
		} else {
			_gameOverMessageDataList[idx] = gameOverMessageData;
		}
	}
	
	/// <summary>
	/// Returns the game-over text for the index in the exact language code given, or null when
	/// either does not match.
	/// </summary>
	public string GetGameOverMessage(int indexNumber, string languageCode) {
		string gameOverMessage = null;
		
		for (int i = 0; i < _gameOverMessageDataList.Count; i++) {
			GameOverMessageData gameOverMessageData = _gameOverMessageDataList[i];
			if (gameOverMessageData.IndexNumber == indexNumber) {			
				if (languageCode.Equals("En")) {
					gameOverMessage = gameOverMessageData.GameOverMessageEn;
				} else if (languageCode.Equals("Ko")) {
					gameOverMessage = gameOverMessageData.GameOverMessageKo;
				} else if (languageCode.Equals("Hant")) {
					gameOverMessage = gameOverMessageData.GameOverMessageHant;
				} else if (languageCode.Equals("Hans")) {
					gameOverMessage = gameOverMessageData.GameOverMessageHans;
				} else if (languageCode.Equals("Ja")) {
					gameOverMessage = gameOverMessageData.GameOverMessageJa;
				} else if (languageCode.Equals("Fr")) {
					gameOverMessage = gameOverMessageData.GameOverMessageFr;
				}
				
				break;
			}
		}
		
		return gameOverMessage;
	}
}
