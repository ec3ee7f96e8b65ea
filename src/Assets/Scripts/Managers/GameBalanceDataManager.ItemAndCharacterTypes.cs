/*
 * Keeps game balance records as value-type structs nested in GameBalanceDataManager, storing
 * almost every number or flag as a private string of encrypted text instead of the plain value.
 * Each setter turns the value into text with ToString, encrypts it with LoadingWindows.Encrypt
 * under Constant.DefalutAppName and stores the result. Each getter returns 0, 0.0f or false for a
 * null or empty string, and otherwise decrypts with the same key and parses the text back. Balance
 * structs hold their per-level records in List fields kept unencrypted, and the Set... methods
 * fill a record by calling every property setter in turn.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public partial class GameBalanceDataManager : MonoBehaviour
{
	// Sign objects의 Data
    public partial struct SignsObjectData
    {
        /// <summary>
        /// Level round trip: setting 5 stores Encrypt("5", Constant.DefalutAppName) in _level, and
        /// the getter decrypts that text and returns 5 through int.Parse. A null or empty _level,
        /// as in a default struct, reads as 0 without reaching Decrypt. If the decrypted text is
        /// not a whole number, int.Parse throws FormatException, so _level should only hold text
        /// written by this setter or produced the same way.
        /// </summary>
        public int Level
        {
            get
            {
                // The null-or-empty test comes first so that a field never assigned yields 0 and
                // never reaches Decrypt or int.Parse.
                if (this._level == null || this._level.Equals(string.Empty) == true)
                    return 0;

                // The key passed here must match the one the setter used, since the same
                // Constant.DefalutAppName is the only link between the encrypted text and its
                // plain digits.
                string decrypt = LoadingWindows.Decrypt(this._level, Constant.DefalutAppName);

                int value = int.Parse(decrypt);

                return value;
            }
            set
            {

                // The int is encrypted as its decimal text, not as raw bytes, which is why the
                // getter must parse a string back into a number.
                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._level = encode;
            }
        }

        /// <summary>
        /// Same encrypted round trip as Level but for a float: 120.5f is stored as the encrypted
        /// text of its ToString, and float.Parse turns the decrypted text back into 120.5f. A null
        /// or empty field reads as 0.0f.
        /// </summary>
        public float ObjectHealth
        {
            get
            {
                if (this._objectHealth == null || this._objectHealth.Equals(string.Empty) == true)
                    return 0.0f;

                string decrypt = LoadingWindows.Decrypt(this._objectHealth, Constant.DefalutAppName);

                // float.Parse throws FormatException if the decrypted text is not a number, so a
                // corrupted or hand-edited _objectHealth fails here rather than reading as 0.
                float value = float.Parse(decrypt);

                return value;
            }
            set
            {

                // float.ToString() and the getter's float.Parse both follow the current culture's
                // number format, so a value such as 2.5 reads back as 2.5 only when the same
                // culture is in effect when it is written and when it is read.
                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._objectHealth = encode;
            }
        }

        /// <summary>
        /// Float stat with the same encrypt-on-set, decrypt-and-parse-on-get scheme; 0.0f is
        /// returned both for an unset field and for a stored zero.
        /// </summary>
        public float ObjectAttackDamage
        {
            get
            {
                if (this._objectAttackDamage == null || this._objectAttackDamage.Equals(string.Empty) == true)
                    return 0.0f;

                string decrypt = LoadingWindows.Decrypt(this._objectAttackDamage, Constant.DefalutAppName);

                float value = float.Parse(decrypt);

                return value;
            }
            set
            {

                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._objectAttackDamage = encode;
            }
        }

        /// <summary>
        /// Integer count kept as encrypted text; setting 3 stores the encryption of "3" and reading
        /// gives 3 again, while an unset field gives 0.
        /// </summary>
        public int ReviveCount
        {
            get
            {
                if (this._reviveCount == null || this._reviveCount.Equals(string.Empty) == true)
                    return 0;

                string decrypt = LoadingWindows.Decrypt(this._reviveCount, Constant.DefalutAppName);

                int value = int.Parse(decrypt);

                return value;
            }
            set
            {

                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._reviveCount = encode;
            }
        }

        /// <summary>
        /// DropProbability is the one member of this record kept as a plain DropProbabilityData
        /// rather than encrypted text; the getter hands back whatever was last assigned.
        /// </summary>
        public DropProbabilityData DropProbability
        {
            get { return this._dropProbability; }
            set { this._dropProbability = value; }
        }

        /// <summary>
        /// Integer score with the same encrypted-string storage; negative values survive the round
        /// trip because int.ToString writes the minus sign and int.Parse reads it.
        /// </summary>
        public int ObjectScore
        {
            get
            {
                if (this._objectScore == null || this._objectScore.Equals(string.Empty) == true)
                    return 0;

                string decrypt = LoadingWindows.Decrypt(this._objectScore, Constant.DefalutAppName);

                int value = int.Parse(decrypt);

                return value;
            }
            set
            {

                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._objectScore = encode;
            }
        }

        /// <summary>
        /// Fills every property of a signs-object record in one call, each argument going through
        /// its own setter, so the five numeric values are encrypted one by one and the drop data is
        /// stored as given. Because the struct is a value type, calling this on a copy, such as an
        /// element read from a List&lt;SignsObjectData&gt;, changes only that copy; the changed
        /// element has to be written back to the list by index.
        /// </summary>
        public void SetSignsObjectData(int level, float objectHealth, float objectAttackDamage, int reviveCount, DropProbabilityData dropProbabilityData, int objectScore)
        {
            // The order of these assignments does not matter, since each setter writes only its
            // own field and none reads another.
            this.Level = level;
            this.ObjectHealth = objectHealth;
            this.ObjectAttackDamage = objectAttackDamage;
            this.ReviveCount = reviveCount;
            this.DropProbability = dropProbabilityData;
            this.ObjectScore = objectScore;
        }
    }

    // Sign objects의 Balance
    public struct SignsObjectBalance
    {
        /// <summary>
        /// _signsObjectType holds encrypted text of a type number, read back by the SignsObjectType
        /// getter.
        /// </summary>
        private string _signsObjectType;
        /// <summary>
        /// The list is a reference inside a value type, so every copy of this struct shares one
        /// list and an Add through any copy is seen by all of them.
        /// </summary>
        private List<SignsObjectData> _signsObjectDataList;

        /// <summary>
        /// Reads 0 both when never set and when set to 0, so this getter alone cannot tell a type
        /// of 0 from an unset field.
        /// </summary>
        public int SignsObjectType
        {
            get
            {
                if (this._signsObjectType == null || this._signsObjectType.Equals(string.Empty) == true)
                    return 0;

                // Decryption runs on every read, so code that reads this in a loop pays the cost
                // each time; storing the int in a local keeps it to one call.
                string decrypt = LoadingWindows.Decrypt(this._signsObjectType, Constant.DefalutAppName);

                int value = int.Parse(decrypt);

                return value;
            }
            set
            {

                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._signsObjectType = encode;
            }
        }

        /// <summary>
        /// Returns the stored list reference, which is null in a default struct, so a list must be
        /// assigned before records are added. Elements are SignsObjectData values, so changing one
        /// means reading it, changing the copy and storing it back by index.
        /// </summary>
        public List<SignsObjectData> SignsObjectDataList
        {
            get { return this._signsObjectDataList; }
            set { this._signsObjectDataList = value; }
        }
    }

	// Food의 Balance
    public struct FoodBalance
    {
        // Food Data
        private string _foodType;
        /// <summary>
        /// Like the other records, each food field stores encrypted text that only the properties
        /// below convert; a default FoodBalance reads FoodType 0, FoodEnergy 0.0f and ObjectScore
        /// 0.
        /// </summary>
        private string _foodEnergy;
        private string _objectScore;

        /// <summary>
        /// Integer type code kept as encrypted text; 0 comes back both for an unset field and for a
        /// stored 0.
        /// </summary>
        public int FoodType
        {
            get
            {
                if (this._foodType == null || this._foodType.Equals(string.Empty) == true)
                    return 0;

                string decrypt = LoadingWindows.Decrypt(this._foodType, Constant.DefalutAppName);

                int value = int.Parse(decrypt);

                return value;
            }
            set
            {

                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._foodType = encode;
            }
        }

        /// <summary>
        /// FoodEnergy is a float, so a value such as 12.5f keeps its fraction through ToString and
        /// float.Parse under an unchanged culture.
        /// </summary>
        public float FoodEnergy
        {
            get
            {
                if (this._foodEnergy == null || this._foodEnergy.Equals(string.Empty) == true)
                    return 0.0f;

                string decrypt = LoadingWindows.Decrypt(this._foodEnergy, Constant.DefalutAppName);

                float value = float.Parse(decrypt);

                return value;
            }
            set
            {

                // The encrypted text replaces the previous value of _foodEnergy entirely; nothing
                // of the earlier value is kept.
                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._foodEnergy = encode;
            }
        }

        /// <summary>
        /// Same ObjectScore scheme as in SignsObjectData, with its own separate encrypted field in
        /// this struct.
        /// </summary>
        public int ObjectScore
        {
            get
            {
                if (this._objectScore == null || this._objectScore.Equals(string.Empty) == true)
                    return 0;

                string decrypt = LoadingWindows.Decrypt(this._objectScore, Constant.DefalutAppName);

                int value = int.Parse(decrypt);

                return value;
            }
            set
            {

                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._objectScore = encode;
            }
        }
    }

	// 동전의 Balance
    public struct CoinBalance
    {
        // Coin Value
        private string _coinType;
        /// <summary>
        /// _coinValue and _objectScore follow the same scheme as _coinType; all three read back
        /// through int.Parse.
        /// </summary>
        private string _coinValue;
        private string _objectScore;

        /// <summary>
        /// Integer type code stored as encrypted text; an unset field reads as 0.
        /// </summary>
        public int CoinType
        {
            get
            {
                if (this._coinType == null || this._coinType.Equals(string.Empty) == true)
                    return 0;

                string decrypt = LoadingWindows.Decrypt(this._coinType, Constant.DefalutAppName);

                int value = int.Parse(decrypt);

                return value;
            }
            set
            {

                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._coinType = encode;
            }
        }

        /// <summary>
        /// CoinValue is an int, unlike FoodEnergy, so decrypted text such as "2.5" would make
        /// int.Parse throw FormatException instead of being rounded.
        /// </summary>
        public int CoinValue
        {
            get
            {
                if (this._coinValue == null || this._coinValue.Equals(string.Empty) == true)
                    return 0;

                string decrypt = LoadingWindows.Decrypt(this._coinValue, Constant.DefalutAppName);

                int value = int.Parse(decrypt);

                return value;
            }
            set
            {

                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._coinValue = encode;
            }
        }

        /// <summary>
        /// Score for collecting this coin type, stored encrypted; reading it when unset gives 0.
        /// </summary>
        public int ObjectScore
        {
            get
            {
                if (this._objectScore == null || this._objectScore.Equals(string.Empty) == true)
                    return 0;

                string decrypt = LoadingWindows.Decrypt(this._objectScore, Constant.DefalutAppName);

                int value = int.Parse(decrypt);

                return value;
            }
            set
            {

                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._objectScore = encode;
            }
        }
    }

	// 아이템 총알무기의 Balance
    public struct ItemBulletWeaponBalance
    {
        // Item Bullet Value
        private string _bulletWeaponType;
        /// <summary>
        /// _bulletWeaponValue and _objectScore use the same encrypted-text storage as
        /// _bulletWeaponType, and every one of the three reads back as an int.
        /// </summary>
        private string _bulletWeaponValue;
        private string _objectScore;

        /// <summary>
        /// Integer type code kept as encrypted text; 0 both for unset and for a stored 0.
        /// </summary>
        public int BulletWeaponType
        {
            get
            {
                if (this._bulletWeaponType == null || this._bulletWeaponType.Equals(string.Empty) == true)
                    return 0;

                string decrypt = LoadingWindows.Decrypt(this._bulletWeaponType, Constant.DefalutAppName);

                int value = int.Parse(decrypt);

                return value;
            }
            set
            {

                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._bulletWeaponType = encode;
            }
        }

        /// <summary>
        /// Integer value for this bullet-weapon item, encrypted on set and parsed with int.Parse on
        /// get; non-integer decrypted text throws FormatException.
        /// </summary>
        public int BulletWeaponValue
        {
            get
            {
                if (this._bulletWeaponValue == null || this._bulletWeaponValue.Equals(string.Empty) == true)
                    return 0;

                string decrypt = LoadingWindows.Decrypt(this._bulletWeaponValue, Constant.DefalutAppName);

                int value = int.Parse(decrypt);

                return value;
            }
            set
            {

                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._bulletWeaponValue = encode;
            }
        }

        /// <summary>
        /// Encrypted score with the same null-or-empty default of 0.
        /// </summary>
        public int ObjectScore
        {
            get
            {
                if (this._objectScore == null || this._objectScore.Equals(string.Empty) == true)
                    return 0;

                string decrypt = LoadingWindows.Decrypt(this._objectScore, Constant.DefalutAppName);

                int value = int.Parse(decrypt);

                return value;
            }
            set
            {

                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._objectScore = encode;
            }
        }
    }
	
	// Game 캐릭터의 Level Data
    public struct GameCharacterLevelData
    {
        /// <summary>
        /// Per-level character stats, each an encrypted string; two are ints (Level and
        /// MaxBulletWeaponAmount) and six are floats, which decides whether int.Parse or
        /// float.Parse reads each one back.
        /// </summary>
        private string _level;
        private string _healthGaugeAmount;
        private string _characterDefense;
        private string _jumpSpeed;
        private string _highJumpSpeed;
        private string _maxCharacterMoveSpeed;
        private string _weightMoveSpeedValue;
        private string _maxBulletWeaponAmount;

        /// <summary>
        /// Level of this record, stored encrypted; a default record reads as level 0.
        /// </summary>
        public int Level
        {
            get
            {
                if (this._level == null || this._level.Equals(string.Empty) == true)
                    return 0;

                string decrypt = LoadingWindows.Decrypt(this._level, Constant.DefalutAppName);

                int value = int.Parse(decrypt);

                return value;
            }
            set
            {

                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._level = encode;
            }
        }

        /// <summary>
        /// Float stat; setting 100f stores the encryption of its ToString text and the getter
        /// returns 100f again.
        /// </summary>
        public float HealthGaugeAmount
        {
            get
            {
                if (this._healthGaugeAmount == null || this._healthGaugeAmount.Equals(string.Empty) == true)
                    return 0.0f;

                string decrypt = LoadingWindows.Decrypt(this._healthGaugeAmount, Constant.DefalutAppName);

                float value = float.Parse(decrypt);

                return value;
            }
            set
            {

                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._healthGaugeAmount = encode;
            }
        }

        /// <summary>
        /// Float stat with the same round trip; 0.0f is returned for a null or empty field.
        /// </summary>
        public float CharacterDefense
        {
            get
            {
                if (this._characterDefense == null || this._characterDefense.Equals(string.Empty) == true)
                    return 0.0f;

                string decrypt = LoadingWindows.Decrypt(this._characterDefense, Constant.DefalutAppName);

                float value = float.Parse(decrypt);

                return value;
            }
            set
            {

                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._characterDefense = encode;
            }
        }

        /// <summary>
        /// Float kept as encrypted text; a parse failure on the decrypted text surfaces as
        /// FormatException from float.Parse.
        /// </summary>
        public float JumpSpeed
        {
            get
            {
                if (this._jumpSpeed == null || this._jumpSpeed.Equals(string.Empty) == true)
                    return 0.0f;

                string decrypt = LoadingWindows.Decrypt(this._jumpSpeed, Constant.DefalutAppName);

                float value = float.Parse(decrypt);

                return value;
            }
            set
            {

                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._jumpSpeed = encode;
            }
        }

        /// <summary>
        /// Separate encrypted float from JumpSpeed; setting one never changes the other.
        /// </summary>
        public float HighJumpSpeed
        {
            get
            {
                if (this._highJumpSpeed == null || this._highJumpSpeed.Equals(string.Empty) == true)
                    return 0.0f;

                string decrypt = LoadingWindows.Decrypt(this._highJumpSpeed, Constant.DefalutAppName);

                float value = float.Parse(decrypt);

                return value;
            }
            set
            {

                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._highJumpSpeed = encode;
            }
        }

        /// <summary>
        /// Float stat, encrypted on set and decrypted on every get.
        /// </summary>
        public float MaxCharacterMoveSpeed
        {
            get
            {
                if (this._maxCharacterMoveSpeed == null || this._maxCharacterMoveSpeed.Equals(string.Empty) == true)
                    return 0.0f;

                string decrypt = LoadingWindows.Decrypt(this._maxCharacterMoveSpeed, Constant.DefalutAppName);

                float value = float.Parse(decrypt);

                return value;
            }
            set
            {

                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._maxCharacterMoveSpeed = encode;
            }
        }

        /// <summary>
        /// Float stat read through float.Parse, so its text follows the current culture's decimal
        /// separator.
        /// </summary>
        public float WeightMoveSpeedValue
        {
            get
            {
                if (this._weightMoveSpeedValue == null || this._weightMoveSpeedValue.Equals(string.Empty) == true)
                    return 0.0f;

                string decrypt = LoadingWindows.Decrypt(this._weightMoveSpeedValue, Constant.DefalutAppName);

                float value = float.Parse(decrypt);

                return value;
            }
            set
            {

                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._weightMoveSpeedValue = encode;
            }
        }

        /// <summary>
        /// One of the two int stats in this record; decrypted text with a fraction makes int.Parse
        /// throw FormatException.
        /// </summary>
        public int MaxBulletWeaponAmount
        {
            get
            {
                if (this._maxBulletWeaponAmount == null || this._maxBulletWeaponAmount.Equals(string.Empty) == true)
                    return 0;

                string decrypt = LoadingWindows.Decrypt(this._maxBulletWeaponAmount, Constant.DefalutAppName);

                int value = int.Parse(decrypt);

                return value;
            }
            set
            {

                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._maxBulletWeaponAmount = encode;
            }
        }

        /// <summary>
        /// Sets all eight character stats for one level through their setters, so each value is
        /// encrypted separately. As with the other structs, calling this on a copy taken from a
        /// List&lt;GameCharacterLevelData&gt; changes only the copy, which must then be stored back
        /// by index.
        /// </summary>
        public void SetGameCharacterLevelData(int level, float healthGaugeAmount, float characterDefense, float jumpSpeed, float highJumpSpeed, float maxCharacterMoveSpeed, float weightMoveSpeedValue, int maxBulletWeaponAmount)
        {
            this.Level = level;
            this.HealthGaugeAmount = healthGaugeAmount;
            this.CharacterDefense = characterDefense;
            this.JumpSpeed = jumpSpeed;
            this.HighJumpSpeed = highJumpSpeed;
            this.MaxCharacterMoveSpeed = maxCharacterMoveSpeed;
            this.WeightMoveSpeedValue = weightMoveSpeedValue;
            this.MaxBulletWeaponAmount = maxBulletWeaponAmount;
        }
    }

	// Game 캐릭터의 Balance
    public struct GameCharacterBalance
    {
        /// <summary>
        /// All scalar fields here are encrypted ints; _gameCharacterLevelDataList is a plain list
        /// reference shared by every copy of the struct.
        /// </summary>
        private string _indexNumber;
        private string _resistantType;
        private string _abilityType;
        private string _maxLevelInfo;
        private string _equippedBlowWeaponIndexNumber;
        private string _equippedBulletWeaponIndexNumber;
        private List<GameCharacterLevelData> _gameCharacterLevelDataList;

        /// <summary>
        /// Integer index stored as encrypted text; an unset field reads as 0.
        /// </summary>
        public int IndexNumber
        {
            get
            {
                if (this._indexNumber == null || this._indexNumber.Equals(string.Empty) == true)
                    return 0;

                string decrypt = LoadingWindows.Decrypt(this._indexNumber, Constant.DefalutAppName);

                int value = int.Parse(decrypt);

                return value;
            }
            set
            {

                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._indexNumber = encode;
            }
        }

        /// <summary>
        /// Integer type code; 0 comes back both for unset and for a stored 0.
        /// </summary>
        public int ResistantType
        {
            get
            {
                if (this._resistantType == null || this._resistantType.Equals(string.Empty) == true)
                    return 0;

                string decrypt = LoadingWindows.Decrypt(this._resistantType, Constant.DefalutAppName);

                int value = int.Parse(decrypt);

                return value;
            }
            set
            {

                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._resistantType = encode;
            }
        }

        /// <summary>
        /// Integer type code kept as encrypted text, read back with int.Parse.
        /// </summary>
        public int AbilityType
        {
            get
            {
                if (this._abilityType == null || this._abilityType.Equals(string.Empty) == true)
                    return 0;

                string decrypt = LoadingWindows.Decrypt(this._abilityType, Constant.DefalutAppName);

                int value = int.Parse(decrypt);

                return value;
            }
            set
            {

                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._abilityType = encode;
            }
        }

        /// <summary>
        /// Integer kept as encrypted text; nothing here ties it to the length of
        /// GameCharacterLevelDataList, so the two are set independently.
        /// </summary>
        public int MaxLevelInfo
        {
            get
            {
                if (this._maxLevelInfo == null || this._maxLevelInfo.Equals(string.Empty) == true)
                    return 0;

                string decrypt = LoadingWindows.Decrypt(this._maxLevelInfo, Constant.DefalutAppName);

                int value = int.Parse(decrypt);

                return value;
            }
            set
            {

                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._maxLevelInfo = encode;
            }
        }

        /// <summary>
        /// Integer index kept encrypted, with 0 returned when the field is null or empty.
        /// </summary>
        public int EquippedBlowWeaponIndexNumber
        {
            get
            {
                if (this._equippedBlowWeaponIndexNumber == null || this._equippedBlowWeaponIndexNumber.Equals(string.Empty) == true)
                    return 0;

                string decrypt = LoadingWindows.Decrypt(this._equippedBlowWeaponIndexNumber, Constant.DefalutAppName);

                int value = int.Parse(decrypt);

                return value;
            }
            set
            {

                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._equippedBlowWeaponIndexNumber = encode;
            }
        }

        /// <summary>
        /// Encrypted integer index, separate from the blow-weapon index above.
        /// </summary>
        public int EquippedBulletWeaponIndexNumber
        {
            get
            {
                if (this._equippedBulletWeaponIndexNumber == null || this._equippedBulletWeaponIndexNumber.Equals(string.Empty) == true)
                    return 0;

                string decrypt = LoadingWindows.Decrypt(this._equippedBulletWeaponIndexNumber, Constant.DefalutAppName);

                int value = int.Parse(decrypt);

                return value;
            }
            set
            {

                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._equippedBulletWeaponIndexNumber = encode;
            }
        }

        /// <summary>
        /// Returns the stored list reference, null until one is assigned; GameCharacterLevelData
        /// elements are values, so changes to one must be written back by index.
        /// </summary>
        public List<GameCharacterLevelData> GameCharacterLevelDataList
        {
            get { return this._gameCharacterLevelDataList; }
            set { this._gameCharacterLevelDataList = value; }
        }
    }

	// 타격무기의 Level Data
    public struct BlowWeaponLevelData
    {
        /// <summary>
        /// Per-level blow-weapon stats as encrypted strings: Level and ContinuousAttacksMaxCount
        /// read back as ints, AttackRange and AttackDamage as floats.
        /// </summary>
        private string _level;
        private string _attackRange;
        private string _attackDamage;
        private string _continuousAttacksMaxCount;

        /// <summary>
        /// Level of this record, stored encrypted; 0 for a default record.
        /// </summary>
        public int Level
        {
            get
            {
                if (this._level == null || this._level.Equals(string.Empty) == true)
                    return 0;

                string decrypt = LoadingWindows.Decrypt(this._level, Constant.DefalutAppName);

                int value = int.Parse(decrypt);

                return value;
            }
            set
            {

                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._level = encode;
            }
        }

        /// <summary>
        /// Float stat; setting 1.5f stores the encryption of its text and the getter parses 1.5f
        /// back under the same culture.
        /// </summary>
        public float AttackRange
        {
            get
            {
                if (this._attackRange == null || this._attackRange.Equals(string.Empty) == true)
                    return 0.0f;

                string decrypt = LoadingWindows.Decrypt(this._attackRange, Constant.DefalutAppName);

                float value = float.Parse(decrypt);

                return value;
            }
            set
            {

                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._attackRange = encode;
            }
        }

        /// <summary>
        /// Float kept as encrypted text; an unset field reads as 0.0f.
        /// </summary>
        public float AttackDamage
        {
            get
            {
                if (this._attackDamage == null || this._attackDamage.Equals(string.Empty) == true)
                    return 0.0f;

                string decrypt = LoadingWindows.Decrypt(this._attackDamage, Constant.DefalutAppName);

                float value = float.Parse(decrypt);

                return value;
            }
            set
            {

                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._attackDamage = encode;
            }
        }

        /// <summary>
        /// Integer count stored encrypted; non-integer decrypted text throws FormatException from
        /// int.Parse.
        /// </summary>
        public int ContinuousAttacksMaxCount
        {
            get
            {
                if (this._continuousAttacksMaxCount == null || this._continuousAttacksMaxCount.Equals(string.Empty) == true)
                    return 0;

                string decrypt = LoadingWindows.Decrypt(this._continuousAttacksMaxCount, Constant.DefalutAppName);

                int value = int.Parse(decrypt);

                return value;
            }
            set
            {

                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._continuousAttacksMaxCount = encode;
            }
        }

        /// <summary>
        /// Sets all four blow-weapon stats for one level, each through its own encrypting setter; a
        /// copy taken from a list must be stored back after this call.
        /// </summary>
        public void SetBlowWeaponLevelData(int level, float attackRange, float attackDamage, int continuousAttacksMaxCount)
        {
            this.Level = level;
            this.AttackRange = attackRange;
            this.AttackDamage = attackDamage;
            this.ContinuousAttacksMaxCount = continuousAttacksMaxCount;
        }
    }

	// 타격무기의 Balance
    public struct BlowWeaponBalance
    {
        /// <summary>
        /// Two encrypted ints and a plain list reference that every copy of this struct shares.
        /// </summary>
        private string _indexNumber;
        private string _maxLevelInfo;
        private List<BlowWeaponLevelData> _blowWeaponLevelDataList;

        /// <summary>
        /// Integer index kept as encrypted text; 0 when unset.
        /// </summary>
        public int IndexNumber
        {
            get
            {
                if (this._indexNumber == null || this._indexNumber.Equals(string.Empty) == true)
                    return 0;

                string decrypt = LoadingWindows.Decrypt(this._indexNumber, Constant.DefalutAppName);

                int value = int.Parse(decrypt);

                return value;
            }
            set
            {

                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._indexNumber = encode;
            }
        }

        /// <summary>
        /// Encrypted integer, set separately from the list below and not checked against its count.
        /// </summary>
        public int MaxLevelInfo
        {
            get
            {
                if (this._maxLevelInfo == null || this._maxLevelInfo.Equals(string.Empty) == true)
                    return 0;

                string decrypt = LoadingWindows.Decrypt(this._maxLevelInfo, Constant.DefalutAppName);

                int value = int.Parse(decrypt);

                return value;
            }
            set
            {

                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._maxLevelInfo = encode;
            }
        }

        /// <summary>
        /// Returns the stored list reference, null until assigned; elements are BlowWeaponLevelData
        /// values.
        /// </summary>
        public List<BlowWeaponLevelData> BlowWeaponLevelDataList
        {
            get { return this._blowWeaponLevelDataList; }
            set { this._blowWeaponLevelDataList = value; }
        }
    }

	// 총알 무기의 Level Data
    public struct BulletWeaponLevelData
    {
        /// <summary>
        /// Per-level bullet-weapon stats: Level reads back as an int, AttackDelay and AttackDamage
        /// as floats, all stored as encrypted text.
        /// </summary>
        private string _level;
        private string _attackDelay;
        private string _attackDamage;

        /// <summary>
        /// Level of this record, encrypted; 0 for a default record.
        /// </summary>
        public int Level
        {
            get
            {
                if (this._level == null || this._level.Equals(string.Empty) == true)
                    return 0;

                string decrypt = LoadingWindows.Decrypt(this._level, Constant.DefalutAppName);

                int value = int.Parse(decrypt);

                return value;
            }
            set
            {

                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._level = encode;
            }
        }

        /// <summary>
        /// Float kept as encrypted text; a null or empty field reads as 0.0f.
        /// </summary>
        public float AttackDelay
        {
            get
            {
                if (this._attackDelay == null || this._attackDelay.Equals(string.Empty) == true)
                    return 0.0f;

                string decrypt = LoadingWindows.Decrypt(this._attackDelay, Constant.DefalutAppName);

                float value = float.Parse(decrypt);

                return value;
            }
            set
            {

                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._attackDelay = encode;
            }
        }

        /// <summary>
        /// Float kept as encrypted text, separate from the blow-weapon AttackDamage field of the
        /// same name.
        /// </summary>
        public float AttackDamage
        {
            get
            {
                if (this._attackDamage == null || this._attackDamage.Equals(string.Empty) == true)
                    return 0.0f;

                string decrypt = LoadingWindows.Decrypt(this._attackDamage, Constant.DefalutAppName);

                float value = float.Parse(decrypt);

                return value;
            }
            set
            {

                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._attackDamage = encode;
            }
        }

        /// <summary>
        /// Sets the three bullet-weapon stats through their setters; on a copy read from a list,
        /// the result must be written back by index.
        /// </summary>
        public void SetBulletWeaponLevelData(int level, float attackDelay, float attackDamage)
        {
            this.Level = level;
            this.AttackDelay = attackDelay;
            this.AttackDamage = attackDamage;
        }
    }

	// 총알 무기의 Balance
    public struct BulletWeaponBalance
    {
        /// <summary>
        /// Three encrypted ints and a plain list reference shared by every copy of the struct.
        /// </summary>
        private string _indexNumber;
        private string _bulletShootType;
        private string _maxLevelInfo;
        private List<BulletWeaponLevelData> _bulletWeaponLevelDataList;

        /// <summary>
        /// Integer index stored encrypted; 0 when unset.
        /// </summary>
        public int IndexNumber
        {
            get
            {
                if (this._indexNumber == null || this._indexNumber.Equals(string.Empty) == true)
                    return 0;

                string decrypt = LoadingWindows.Decrypt(this._indexNumber, Constant.DefalutAppName);

                int value = int.Parse(decrypt);

                return value;
            }
            set
            {

                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._indexNumber = encode;
            }
        }

        /// <summary>
        /// Integer type code stored encrypted, read back through int.Parse.
        /// </summary>
        public int BulletShootType
        {
            get
            {
                if (this._bulletShootType == null || this._bulletShootType.Equals(string.Empty) == true)
                    return 0;

                string decrypt = LoadingWindows.Decrypt(this._bulletShootType, Constant.DefalutAppName);

                int value = int.Parse(decrypt);

                return value;
            }
            set
            {

                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._bulletShootType = encode;
            }
        }

        /// <summary>
        /// Encrypted integer set separately from BulletWeaponLevelDataList and not checked against
        /// its count.
        /// </summary>
        public int MaxLevelInfo
        {
            get
            {
                if (this._maxLevelInfo == null || this._maxLevelInfo.Equals(string.Empty) == true)
                    return 0;

                string decrypt = LoadingWindows.Decrypt(this._maxLevelInfo, Constant.DefalutAppName);

                int value = int.Parse(decrypt);

                return value;
            }
            set
            {

                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._maxLevelInfo = encode;
            }
        }

        /// <summary>
        /// Returns the stored list reference, null in a default struct; BulletWeaponLevelData
        /// elements are values.
        /// </summary>
        public List<BulletWeaponLevelData> BulletWeaponLevelDataList
        {
            get { return this._bulletWeaponLevelDataList; }
            set { this._bulletWeaponLevelDataList = value; }
        }
    }

	// 게임아이템 메세지 Data
    public struct GameItemMessageData
    {
        /// <summary>
        /// Only _itemType is encrypted; the twelve name and message strings are stored and returned
        /// as plain text with no null-or-empty substitution, so an unset one reads as null.
        /// </summary>
        private string _itemType;
        private string _gameItemNameEn;
        private string _gameItemMessageEn;
        private string _gameItemNameKo;
        private string _gameItemMessageKo;
        private string _gameItemNameHant;
        private string _gameItemMessageHant;
        private string _gameItemNameHans;
        private string _gameItemMessageHans;
        private string _gameItemNameJa;
        private string _gameItemMessageJa;
        private string _gameItemNameFr;
        private string _gameItemMessageFr;

        /// <summary>
        /// Integer type code kept as encrypted text; 0 when null or empty.
        /// </summary>
        public int ItemType
        {
            get
            {
                if (this._itemType == null || this._itemType.Equals(string.Empty) == true)
                    return 0;

                string decrypt = LoadingWindows.Decrypt(this._itemType, Constant.DefalutAppName);

                int value = int.Parse(decrypt);

                return value;
            }
            set
            {

                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._itemType = encode;
            }
        }

        /// <summary>
        /// Plain string property: the getter returns exactly what was assigned, with no decryption
        /// and no default for null.
        /// </summary>
        public string GameItemNameEn
        {
            get { return this._gameItemNameEn; }
            set { this._gameItemNameEn = value; }
        }

        public string GameItemMessageEn
        {
            get { return this._gameItemMessageEn; }
            set { this._gameItemMessageEn = value; }
        }

        /// <summary>
        /// Stored as plain text like the other name and message strings; unset reads as null.
        /// </summary>
        public string GameItemNameKo
        {
            get { return this._gameItemNameKo; }
            set { this._gameItemNameKo = value; }
        }

        public string GameItemMessageKo
        {
            get { return this._gameItemMessageKo; }
            set { this._gameItemMessageKo = value; }
        }

        /// <summary>
        /// Plain text with the same behaviour as the other name and message strings.
        /// </summary>
        public string GameItemNameHant
        {
            get { return this._gameItemNameHant; }
            set { this._gameItemNameHant = value; }
        }

        public string GameItemMessageHant
        {
            get { return this._gameItemMessageHant; }
            set { this._gameItemMessageHant = value; }
        }

        public string GameItemNameHans
        {
            get { return this._gameItemNameHans; }
            set { this._gameItemNameHans = value; }
        }

        public string GameItemMessageHans
        {
            get { return this._gameItemMessageHans; }
            set { this._gameItemMessageHans = value; }
        }

        /// <summary>
        /// Plain text; nothing here falls back to another language's string when this one is null.
        /// </summary>
        public string GameItemNameJa
        {
            get { return this._gameItemNameJa; }
            set { this._gameItemNameJa = value; }
        }

        public string GameItemMessageJa
        {
            get { return this._gameItemMessageJa; }
            set { this._gameItemMessageJa = value; }
        }

        public string GameItemNameFr
        {
            get { return this._gameItemNameFr; }
            set { this._gameItemNameFr = value; }
        }

        /// <summary>
        /// Last of the plain-text strings; setting it touches no other field.
        /// </summary>
        public string GameItemMessageFr
        {
            get { return this._gameItemMessageFr; }
            set { this._gameItemMessageFr = value; }
        }
    }

	// 게임아이템 구매 Balance
    public struct GameItemPurchaseBalance
    {
        /// <summary>
        /// Every field here is encrypted text: ints for the type and count codes, floats for
        /// ItemValue and ItemPreviousValue, and a bool for IsDiscount.
        /// </summary>
        private string _itemType;
        private string _itemPurchaseType;
        private string _valueType;
        private string _itemValue;
        private string _itemPreviousValue;
        private string _isDiscount;
        private string _itemCountType;
        private string _itemCount;
        private string _bonusCountType;
        private string _bonusCount;

        /// <summary>
        /// Integer type code stored encrypted; 0 when unset.
        /// </summary>
        public int ItemType
        {
            get
            {
                if (this._itemType == null || this._itemType.Equals(string.Empty) == true)
                    return 0;

                string decrypt = LoadingWindows.Decrypt(this._itemType, Constant.DefalutAppName);

                int value = int.Parse(decrypt);

                return value;
            }
            set
            {

                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._itemType = encode;
            }
        }

        /// <summary>
        /// Integer type code, encrypted on set and parsed with int.Parse on get.
        /// </summary>
        public int ItemPurchaseType
        {
            get
            {
                if (this._itemPurchaseType == null || this._itemPurchaseType.Equals(string.Empty) == true)
                    return 0;

                string decrypt = LoadingWindows.Decrypt(this._itemPurchaseType, Constant.DefalutAppName);

                int value = int.Parse(decrypt);

                return value;
            }
            set
            {

                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._itemPurchaseType = encode;
            }
        }

        /// <summary>
        /// Integer type code kept as encrypted text; 0 for a null or empty field.
        /// </summary>
        public int ValueType
        {
            get
            {
                if (this._valueType == null || this._valueType.Equals(string.Empty) == true)
                    return 0;

                string decrypt = LoadingWindows.Decrypt(this._valueType, Constant.DefalutAppName);

                int value = int.Parse(decrypt);

                return value;
            }
            set
            {

                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._valueType = encode;
            }
        }

        /// <summary>
        /// Float kept as encrypted text; 4.99f goes out through ToString and comes back through
        /// float.Parse under the same culture.
        /// </summary>
        public float ItemValue
        {
            get
            {
                if (this._itemValue == null || this._itemValue.Equals(string.Empty) == true)
                    return 0.0f;

                string decrypt = LoadingWindows.Decrypt(this._itemValue, Constant.DefalutAppName);

                float value = float.Parse(decrypt);

                return value;
            }
            set
            {

                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._itemValue = encode;
            }
        }

        /// <summary>
        /// Separate encrypted float; setting ItemValue does not change it.
        /// </summary>
        public float ItemPreviousValue
        {
            get
            {
                if (this._itemPreviousValue == null || this._itemPreviousValue.Equals(string.Empty) == true)
                    return 0.0f;

                string decrypt = LoadingWindows.Decrypt(this._itemPreviousValue, Constant.DefalutAppName);

                float value = float.Parse(decrypt);

                return value;
            }
            set
            {

                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._itemPreviousValue = encode;
            }
        }

        /// <summary>
        /// Setting true stores the encryption of "True", the text bool.ToString gives. The getter
        /// compares the decrypted text with "True" and "False" exactly, so any other text,
        /// including "true" in lower case, reads as false instead of throwing as int.Parse would.
        /// </summary>
        public bool IsDiscount
        {
            get
            {
                if (this._isDiscount == null || this._isDiscount.Equals(string.Empty) == true)
                    return false;

                string decrypt = LoadingWindows.Decrypt(this._isDiscount, Constant.DefalutAppName);

                bool value = false;

                // string.Equals is an ordinal, case-sensitive comparison here; value starts as
                // false, so text matching neither literal also ends as false.
                if (decrypt.Equals("True") == true)
                    value = true;
                else if (decrypt.Equals("False") == true)
                    value = false;

                return value;
            }
            set
            {

                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._isDiscount = encode;
            }
        }

        /// <summary>
        /// Integer type code stored encrypted; 0 when unset.
        /// </summary>
        public int ItemCountType
        {
            get
            {
                if (this._itemCountType == null || this._itemCountType.Equals(string.Empty) == true)
                    return 0;

                string decrypt = LoadingWindows.Decrypt(this._itemCountType, Constant.DefalutAppName);

                int value = int.Parse(decrypt);

                return value;
            }
            set
            {

                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._itemCountType = encode;
            }
        }

        /// <summary>
        /// Integer count; non-integer decrypted text throws FormatException.
        /// </summary>
        public int ItemCount
        {
            get
            {
                if (this._itemCount == null || this._itemCount.Equals(string.Empty) == true)
                    return 0;

                string decrypt = LoadingWindows.Decrypt(this._itemCount, Constant.DefalutAppName);

                int value = int.Parse(decrypt);

                return value;
            }
            set
            {

                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._itemCount = encode;
            }
        }

        /// <summary>
        /// Integer type code kept as encrypted text, defaulting to 0.
        /// </summary>
        public int BonusCountType
        {
            get
            {
                if (this._bonusCountType == null || this._bonusCountType.Equals(string.Empty) == true)
                    return 0;

                string decrypt = LoadingWindows.Decrypt(this._bonusCountType, Constant.DefalutAppName);

                int value = int.Parse(decrypt);

                return value;
            }
            set
            {

                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._bonusCountType = encode;
            }
        }

        /// <summary>
        /// Integer count stored encrypted; a default record reads as 0.
        /// </summary>
        public int BonusCount
        {
            get
            {
                if (this._bonusCount == null || this._bonusCount.Equals(string.Empty) == true)
                    return 0;

                string decrypt = LoadingWindows.Decrypt(this._bonusCount, Constant.DefalutAppName);

                int value = int.Parse(decrypt);

                return value;
            }
            set
            {

                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._bonusCount = encode;
            }
        }
    }
    
	// Mission 정보의 Data
    public partial struct MissionInfoData
    {
        // Mission 정보
        private string _indexNumber;
        /// <summary>
        /// Each mission field holds encrypted text; only some of them are read through the
        /// properties below.
        /// </summary>
        private string _isCumulative;
        private string _missionType;
        private string _missionCondition;
        private string _compensationType;
        private string _compensationNumber;

        /// <summary>
        /// Integer index stored encrypted; 0 when null or empty.
        /// </summary>
        public int IndexNumber
        {
            get
            {
                if (this._indexNumber == null || this._indexNumber.Equals(string.Empty) == true)
                    return 0;

                string decrypt = LoadingWindows.Decrypt(this._indexNumber, Constant.DefalutAppName);

                int value = int.Parse(decrypt);

                return value;
            }
            set
            {

                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._indexNumber = encode;
            }
        }

        /// <summary>
        /// Same bool scheme as IsDiscount: only decrypted "True" gives true, and null, empty or any
        /// other text gives false.
        /// </summary>
        public bool IsCumulative
        {
            get
            {
                if (this._isCumulative == null || this._isCumulative.Equals(string.Empty) == true)
                    return false;

                string decrypt = LoadingWindows.Decrypt(this._isCumulative, Constant.DefalutAppName);

                bool value = false;

                if (decrypt.Equals("True") == true)
                    value = true;
                else if (decrypt.Equals("False") == true)
                    value = false;

                return value;
            }
            set
            {

                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._isCumulative = encode;
            }
        }

        /// <summary>
        /// Integer type code kept as encrypted text, read back with int.Parse.
        /// </summary>
        public int MissionType
        {
            get
            {
                if (this._missionType == null || this._missionType.Equals(string.Empty) == true)
                    return 0;

                string decrypt = LoadingWindows.Decrypt(this._missionType, Constant.DefalutAppName);

                int value = int.Parse(decrypt);

                return value;
            }
            set
            {

                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._missionType = encode;
            }
        }

        /// <summary>
        /// Integer condition stored encrypted; decrypted text that is not a whole number makes
        /// int.Parse throw FormatException, and an unset field reads as 0.
        /// </summary>
        public int MissionCondition
        {
            get
            {
                if (this._missionCondition == null || this._missionCondition.Equals(string.Empty) == true)
                    return 0;

                string decrypt = LoadingWindows.Decrypt(this._missionCondition, Constant.DefalutAppName);

                int value = int.Parse(decrypt);

                return value;
            }
            set
            {

                string encode = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);

                this._missionCondition = encode;
            }
        }
    }
}
