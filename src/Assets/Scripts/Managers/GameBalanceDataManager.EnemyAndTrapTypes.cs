/*
 * Holds per-level balance records for several enemy kinds and two trap kinds, nested inside
 * GameBalanceDataManager, each paired with a wrapper struct that carries a type number and a list
 * of those records. Every numeric stat lives in a private string field. Setters turn the number
 * into text with ToString and pass it through LoadingWindows.Encrypt with Constant.DefalutAppName;
 * getters undo this with LoadingWindows.Decrypt followed by int.Parse or float.Parse. A field that
 * is null or empty reads as 0, so a default-constructed record reports zero stats without calling
 * Decrypt. DropProbabilityData values and the record lists are stored as given, without this
 * encoding.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml.Serialization;
using System;
using System.Security.Cryptography;
public partial class GameBalanceDataManager : MonoBehaviour
{



  /// <summary>
  /// Pairs one type number with the list of EnemyBoundData records for it. Because this is a
  /// struct, assigning it or reading it out of a collection yields a copy. Setting EnemyBoundType
  /// on that copy leaves the stored instance unchanged unless the copy is written back.
  /// </summary>
  public struct EnemyBoundBalance
  {
    /// <summary>
    /// Holds the type number only in its encrypted text form, never as an int. EnemyBoundType is
    /// the only way to read or write it.
    /// </summary>
    string _enemyBoundType;
    /// <summary>
    /// For a default-constructed struct this stays null until EnemyBoundDataList is assigned, so
    /// callers that iterate it need an assigned list first.
    /// </summary>
    List<EnemyBoundData> _enemyBoundDataList;
    //current game mode type
    public int EnemyBoundType { get{
      // A null field means the value was never set, as in default(EnemyBoundBalance). This returns
      // 0 before Decrypt is reached, so an unset type and a type explicitly set to 0 read the
      // same.
      if (_enemyBoundType == null || _enemyBoundType.Equals(string.Empty))
      {
        return 0;
      }
      // Reverses the setter's Encrypt with the same Constant.DefalutAppName argument. A value
      // written under a different argument would not come back as the original digits.
      string returnString = LoadingWindows.Decrypt(_enemyBoundType, Constant.DefalutAppName);
      // The decrypted text must be a plain integer. int.Parse throws FormatException for other
      // text and OverflowException outside the int range, and this getter does not catch either.
      int value = int.Parse(returnString);
      return value;
    }
      set{
        // Example: setting 7 encrypts the text "7"; a later read decrypts it back to "7" and
        // parses it as 7. Every read repeats the decrypt and parse, so a hot loop pays that cost
        // on each access.
        string encrypted = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
        _enemyBoundType = encrypted;
      } }

    //enemy data list with all game mode
    public List<EnemyBoundData> EnemyBoundDataList { get{return _enemyBoundDataList;}set{ this._enemyBoundDataList = value; } }
  }
  /// <summary>
  /// Per-level stats for one enemy kind: level, health, attack damage, revive count, drop data and
  /// score. Each numeric member is encrypted text behind a property, and SetEnemyElevatorData fills
  /// all of them at once.
  /// </summary>
  public struct EnemyElevatorData
  {
    /// <summary>
    /// Like every string field in this struct, this holds encrypted text produced by the matching
    /// property's setter rather than a readable number.
    /// </summary>
    string _level;
    string _objectHealth;
    string _objectAttackDamage;
    string _reviveCount;
    /// <summary>
    /// Kept unencrypted and returned exactly as assigned, unlike the string-backed stats beside it.
    /// </summary>
    DropProbabilityData _dropProbability;
    string _objectScore;
    //now level
    public int Level{
      get{
      // An unset level reads as 0 because no text exists to decrypt.
      if (_level == null || _level.Equals(string.Empty))
      {
        return 0;
      }
      string returnString = LoadingWindows.Decrypt(_level, Constant.DefalutAppName);
      // Level is parsed as an integer, so its stored text must have come from an int's ToString.
      // Text from a float such as "2.5" would make int.Parse throw.
      int value = int.Parse(returnString);
      return value;
    }
    set{
        // Example: Level = 4 stores Encrypt("4"); reading Level then decrypts and parses back to
        // 4.
        string encrypted = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
        _level = encrypted;
      }
    }

    //objext health
    public float ObjectHealth{
      get{
      // Both a never-assigned health and an empty string give 0f, so a record missing its health
      // value reads as having no health rather than failing.
      if (_objectHealth == null || _objectHealth.Equals(string.Empty))
      {
        return 0f;
      }
      string returnString = LoadingWindows.Decrypt(_objectHealth, Constant.DefalutAppName);
      // Health is parsed as a float, so a stored value like "150" or "150.5" both read back as
      // floats.
      float value = float.Parse(returnString);
      return value;
    }
    set{
       // The float is turned into text with its default ToString before encryption, and the getter
       // reads that same text back with float.Parse.
       string encrypted = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
       _objectHealth = encrypted;
      }
    }
    //object attack damage
    public float ObjectAttackDamage{
      get{
      // Returns 0f when no attack damage was ever assigned.
      if (_objectAttackDamage == null || _objectAttackDamage.Equals(string.Empty))
      {
        return 0f;
      }
      string returnString = LoadingWindows.Decrypt(_objectAttackDamage, Constant.DefalutAppName);
      float value = float.Parse(returnString);
      return value;
    }
    set{
       // Each assignment replaces the whole encrypted string. Writing the same number twice
       // re-encrypts it rather than comparing against the current value.
       string encrypted = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
       _objectAttackDamage = encrypted;
      }
    }
    //hp revive
    public int ReviveCount{
      get{
      // An unset revive count reads as 0, the same as an explicit zero.
      if (_reviveCount == null || _reviveCount.Equals(string.Empty))
      {
        return 0;
      }
      string returnString = LoadingWindows.Decrypt(_reviveCount, Constant.DefalutAppName);
      // Parsed as an int, so the stored text must hold a whole number; a decrypt result with extra
      // characters throws FormatException.
      int value = int.Parse(returnString);
      return value;
    }
    set{
       string encrypted = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
       _reviveCount = encrypted;
      }
    }
    //gimmick
    public DropProbabilityData DropProbability{get{return _dropProbability;}set{this._dropProbability = value;}}
    //enemy score
    public int ObjectScore{
      get{
      // A missing score reads as 0 rather than throwing.
      if (_objectScore == null || _objectScore.Equals(string.Empty))
      {
        return 0;
      }
      string returnString = LoadingWindows.Decrypt(_objectScore, Constant.DefalutAppName);
      int value = int.Parse(returnString);
      return value;
    }
    set{
       // Example: ObjectScore = 250 stores Encrypt("250"), and the getter returns 250 after
       // Decrypt and int.Parse.
       string encrypted = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
       _objectScore = encrypted;
      }
    }

    //set
    public void SetEnemyElevatorData(int level,float objectHealth,float objectAttackDamage,int reviveCount
      ,DropProbabilityData dropProbabilityData,int objectScore)
    {
      // Each line goes through its property setter, so every numeric argument is encrypted on the
      // way in. The six assignments are independent, so their order does not matter. All fields
      // are overwritten, and none keeps an earlier value. Calling this on a copy pulled from a
      // List<EnemyElevatorData> changes only the copy, so the updated struct has to be stored back
      // into the list.
      Level = level;
      ObjectHealth = objectHealth;
      ObjectAttackDamage = objectAttackDamage;
      ReviveCount = reviveCount;
      DropProbability = dropProbabilityData;
      ObjectScore = objectScore;
    }
  }

  /// <summary>
  /// Groups EnemyElevatorData records under one encrypted type number. It works the same way as
  /// EnemyBoundBalance: a struct with value-copy semantics and a list that is null until assigned.
  /// </summary>
  public struct EnemyElevatorBalance
  {
    /// <summary>
    /// Encrypted text of the type number, written only by the EnemyElevatorType setter.
    /// </summary>
    string _enemyElevatorType;
    List<EnemyElevatorData> _enemyElevatorDataList;

    //current game mode type
    public int EnemyElevatorType { get{
      // Returns 0 for a default-constructed balance whose type was never set.
      if (_enemyElevatorType == null || _enemyElevatorType.Equals(string.Empty))
      {
        return 0;
      }
      string returnString = LoadingWindows.Decrypt(_enemyElevatorType, Constant.DefalutAppName);
      // Throws if the decrypted text is not an integer; nothing here recovers from that.
      int value = int.Parse(returnString);
      return value;
    }
      set{
        // Example: EnemyElevatorType = 2 stores Encrypt("2"), and reading it returns 2.
        string encrypted = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
        _enemyElevatorType = encrypted;
        }}

    //enemy data list with all game mode
    public List<EnemyElevatorData> EnemyElevatorDataList { get{return _enemyElevatorDataList;}set{ this._enemyElevatorDataList = value; } }
  }

  /// <summary>
  /// Per-level stats for an enemy kind that adds bullet damage and move speed to the elevator
  /// record's fields. All numeric members use the same encrypted-text storage.
  /// </summary>
  public struct EnemyThrowData
  {
    string _level;
    string _objectHealth;
    string _objectAttackDamage;
    /// <summary>
    /// Encrypted text of the bullet damage, kept separately from the contact attack damage in
    /// _objectAttackDamage.
    /// </summary>
    string _objectBulletAttackDamage;
    /// <summary>
    /// Encrypted text of the move speed, read back as a float.
    /// </summary>
    string _objectMoveSpeed;
    string _reviveCount;
    DropProbabilityData _dropProbability;
    string _objectScore;
    //now level
    public int Level{
      get{
      // A level that was never written reads as 0.
      if (_level == null || _level.Equals(string.Empty))
      {
        return 0;
      }
      string returnString = LoadingWindows.Decrypt(_level, Constant.DefalutAppName);
      int value = int.Parse(returnString);
      return value;
    }
    set{
        string encrypted = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
        _level = encrypted;
      }
    }

    //objext health
    public float ObjectHealth{
      get{
      // Health falls back to 0f when unset.
      if (_objectHealth == null || _objectHealth.Equals(string.Empty))
      {
        return 0f;
      }
      string returnString = LoadingWindows.Decrypt(_objectHealth, Constant.DefalutAppName);
      float value = float.Parse(returnString);
       return value;
    }
    set{
       string encrypted = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
       _objectHealth = encrypted;
      }
    }

    //object attack damage
    public float ObjectAttackDamage{
      get{
      if (_objectAttackDamage == null || _objectAttackDamage.Equals(string.Empty))
      {
        return 0f;
      }
      string returnString = LoadingWindows.Decrypt(_objectAttackDamage, Constant.DefalutAppName);
      // Parsed as a float, so an integer-looking stored value such as "30" reads as 30f.
      float value = float.Parse(returnString);
      return value;
    }
    set{
       string encrypted = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
       _objectAttackDamage = encrypted;
      }
    }

    //object bullet attack damage
    public float ObjectBulletAttackDamage{
      get{
      // Unset bullet damage reads as 0f, independent of whether ObjectAttackDamage was set.
      if (_objectBulletAttackDamage == null || _objectBulletAttackDamage.Equals(string.Empty))
      {
        return 0f;
      }
      string returnString = LoadingWindows.Decrypt(_objectBulletAttackDamage, Constant.DefalutAppName);
      // Throws FormatException if the decrypted text is not a number.
      float value = float.Parse(returnString);
      return value;
    }
    set{
       string encrypted = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
       _objectBulletAttackDamage = encrypted;
      }
    }

    //object move speed
    public float ObjectMoveSpeed{
      get{
      // An unset move speed reads as 0f.
      if (_objectMoveSpeed == null || _objectMoveSpeed.Equals(string.Empty))
      {
        return 0f;
      }
      string returnString = LoadingWindows.Decrypt(_objectMoveSpeed, Constant.DefalutAppName);
      float value = float.Parse(returnString);
      return value;
    }
    set{
       // Example: ObjectMoveSpeed = 1.5f stores Encrypt of its ToString text, and a later read
       // parses that text back to 1.5f.
       string encrypted = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
       _objectMoveSpeed = encrypted;
      }
    }
    //hp revive
    public int ReviveCount{
      get{
      // An unset revive count reads as 0.
      if (_reviveCount == null || _reviveCount.Equals(string.Empty))
      {
        return 0;
      }
      string returnString = LoadingWindows.Decrypt(_reviveCount, Constant.DefalutAppName);
      int value = int.Parse(returnString);
      return value;
    }
    set{
       string encrypted = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
       _reviveCount = encrypted;
      }
    }
    //gimmick
    public DropProbabilityData DropProbability{get{return _dropProbability;}set{this._dropProbability = value;}}
    //enemy score
    public int ObjectScore{
      get{
      // Returns 0 when the score was never assigned.
      if (_objectScore == null || _objectScore.Equals(string.Empty))
      {
        return 0;
      }
      string returnString = LoadingWindows.Decrypt(_objectScore, Constant.DefalutAppName);
      int value = int.Parse(returnString);
      return value;
    }
    set{
       string encrypted = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
       _objectScore = encrypted;
      }
    }
    //set

    public void SetEnemyThrowData(int level,float objectHealth,float objectAttackDamage
      ,float objectBulletAttackDamage,float objectMoveSpeed,int reviveCount
      ,DropProbabilityData dropProbabilityData,int objectScore)
    {
      // Writes all eight members through their setters, encrypting the seven numeric ones and
      // storing DropProbability as given. On a struct taken from a list, the result must be
      // written back to take effect.
      Level = level;
      ObjectHealth = objectHealth;
      ObjectAttackDamage = objectAttackDamage;
      ObjectBulletAttackDamage = objectBulletAttackDamage;
      ObjectMoveSpeed = objectMoveSpeed;
      ReviveCount = reviveCount;
      DropProbability = dropProbabilityData;
      ObjectScore = objectScore;
    }
  }

  /// <summary>
  /// Holds one type number and the list of EnemyThrowData records for it. The list is null on a
  /// default instance.
  /// </summary>
  public struct EnemyThrowBalance
  {
    /// <summary>
    /// Encrypted text of the throw type number.
    /// </summary>
    string _enemyThrowType;
    List<EnemyThrowData> _enemyThrowDataList;

    //current game mode type
    public int EnemyThrowType { get{
      // Reads 0 when the type was never set.
      if (_enemyThrowType == null || _enemyThrowType.Equals(string.Empty))
      {
        return 0;
      }
      string returnString = LoadingWindows.Decrypt(_enemyThrowType, Constant.DefalutAppName);
      // int.Parse throws on text that is not a whole number.
      int value = int.Parse(returnString);
      return value;
    }
      set{
        string encrypted = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
        _enemyThrowType = encrypted;
        }}

    //enemy data list with all game mode
    public List<EnemyThrowData> EnemyThrowDataList { get{return _enemyThrowDataList;}set{ this._enemyThrowDataList = value; } }
  }
  /// <summary>
  /// The largest per-level record here. It has the throw record's stats plus an anger probability
  /// held as an integer, and every numeric member is stored as encrypted text.
  /// </summary>
  public struct EnemyBossData
  {
    string _level;
    string _objectHealth;
    string _objectAttackDamage;
    string _objectBulletAttackDamage;
    string _objectMoveSpeed;
    /// <summary>
    /// Encrypted text of an integer probability. It is parsed with int.Parse, so fractional values
    /// cannot be stored here.
    /// </summary>
    string _enemyAngryProbability;
    string _reviveCount;
    DropProbabilityData _dropProbability;
    string _objectScore;
    //now level
    public int Level{
      get{
      // An unset level reads as 0.
      if (_level == null || _level.Equals(string.Empty))
      {
        return 0;
      }
      string returnString = LoadingWindows.Decrypt(_level, Constant.DefalutAppName);
      int value = int.Parse(returnString);
      return value;
    }
    set{
        string encrypted = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
        _level = encrypted;
      }
    }

    //objext health
    public float ObjectHealth{
      get{
      // Health defaults to 0f when no text is stored.
      if (_objectHealth == null || _objectHealth.Equals(string.Empty))
      {
        return 0f;
      }
      string returnString = LoadingWindows.Decrypt(_objectHealth, Constant.DefalutAppName);
      float value = float.Parse(returnString);
      return value;
    }
    set{
       string encrypted = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
       _objectHealth = encrypted;
      }
    }

    //object attack damage
    public float ObjectAttackDamage{
      get{
      // Attack damage reads 0f when unset.
      if (_objectAttackDamage == null || _objectAttackDamage.Equals(string.Empty))
      {
        return 0f;
      }
      string returnString = LoadingWindows.Decrypt(_objectAttackDamage, Constant.DefalutAppName);
      float value = float.Parse(returnString);
      return value;
    }
    set{
       string encrypted = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
       _objectAttackDamage = encrypted;
      }
    }

    //object bullet attack damage
    public float ObjectBulletAttackDamage{
      get{
      // Bullet damage reads 0f when unset.
      if (_objectBulletAttackDamage == null || _objectBulletAttackDamage.Equals(string.Empty))
      {
        return 0f;
      }
      string returnString = LoadingWindows.Decrypt(_objectBulletAttackDamage, Constant.DefalutAppName);
      float value = float.Parse(returnString);
      return value;
    }
    set{
       string encrypted = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
       _objectBulletAttackDamage = encrypted;
      }
    }

    //object move speed
    public float ObjectMoveSpeed{
      get{
      // Move speed reads 0f when unset.
      if (_objectMoveSpeed == null || _objectMoveSpeed.Equals(string.Empty))
      {
        return 0f;
      }
      string returnString = LoadingWindows.Decrypt(_objectMoveSpeed, Constant.DefalutAppName);
      float value = float.Parse(returnString);
      return value;
    }
    set{
       string encrypted = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
       _objectMoveSpeed = encrypted;
      }
    }
    //angry probability
    public int EnemyAngryProbability{
      get{
      // Returns 0 when no probability was written, the same as an explicit 0.
      if (_enemyAngryProbability == null || _enemyAngryProbability.Equals(string.Empty))
      {
        return 0;
      }
      string returnString = LoadingWindows.Decrypt(_enemyAngryProbability, Constant.DefalutAppName);
      // Example: EnemyAngryProbability = 25 stores Encrypt("25"), and reading it gives 25.
      int value = int.Parse(returnString);
      return value;
    }
    set{
       // Takes an int, so its ToString text is plain digits with an optional minus sign, which
       // int.Parse in the getter accepts.
       string encrypted = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
       _enemyAngryProbability = encrypted;
      }
    }
    //hp revive
    public int ReviveCount{
      get{
      // An unset revive count reads as 0.
      if (_reviveCount == null || _reviveCount.Equals(string.Empty))
      {
        return 0;
      }
      string returnString = LoadingWindows.Decrypt(_reviveCount, Constant.DefalutAppName);
      int value = int.Parse(returnString);
      return value;
    }
    set{
       string encrypted = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
       _reviveCount = encrypted;
      }
    }
    //gimmick
    public DropProbabilityData DropProbability{get{return _dropProbability;}set{this._dropProbability = value;}}
    //enemy score
    public int ObjectScore{
      get{
      // An unset score reads as 0.
      if (_objectScore == null || _objectScore.Equals(string.Empty))
      {
        return 0;
      }
      string returnString = LoadingWindows.Decrypt(_objectScore, Constant.DefalutAppName);
      int value = int.Parse(returnString);
      return value;
    }
    set{
       string encrypted = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
       _objectScore = encrypted;
      }
    }
    //set

    public void SetEnemyBossData(int level,float objectHealth,float objectAttackDamage
      ,float objectBulletAttackDamage,float objectMoveSpeed,int enemyAngryProbability,int reviveCount
      ,DropProbabilityData dropProbabilityData,int objectScore)
    {
      // Fills all nine members in one call through the property setters, overwriting every
      // existing value. Callers must pass each stat, because none is kept from the previous state.
      Level = level;
      ObjectHealth = objectHealth;
      ObjectAttackDamage = objectAttackDamage;
      ObjectBulletAttackDamage = objectBulletAttackDamage;
      ObjectMoveSpeed = objectMoveSpeed;
      EnemyAngryProbability = enemyAngryProbability;
      ReviveCount = reviveCount;
      DropProbability = dropProbabilityData;
      ObjectScore = objectScore;
    }
  }

  /// <summary>
  /// Wraps a type number and the list of EnemyBossData records. It follows the same rules as the
  /// other balance structs: copies on assignment, and a null list until set.
  /// </summary>
  public struct EnemyBossBalance
  {
    /// <summary>
    /// Encrypted text of the boss type number.
    /// </summary>
    string _enemyBossType;
    List<EnemyBossData> _enemyBossDataList;

    //current game mode type
    public int EnemyBossType { get{
      // Returns 0 for a type that was never assigned.
      if (_enemyBossType == null || _enemyBossType.Equals(string.Empty))
      {
        return 0;
      }
      string returnString = LoadingWindows.Decrypt(_enemyBossType, Constant.DefalutAppName);
      // Throws if the decrypted text is not an integer.
      int value = int.Parse(returnString);
      return value;
    }
      set{
        string encrypted = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
        _enemyBossType = encrypted;
        }}

    //enemy data list with all game mode
    public List<EnemyBossData> EnemyBossDataList { get{return _enemyBossDataList;}set{ this._enemyBossDataList = value; } }
  }

  /// <summary>
  /// Per-level stats with move speed but no bullet damage. Otherwise it has the same encrypted-text
  /// layout as the other records.
  /// </summary>
  public struct EnemyGhostData
  {
    string _level;
    string _objectHealth;
    string _objectAttackDamage;
    /// <summary>
    /// Encrypted move speed, parsed as a float on read.
    /// </summary>
    string _objectMoveSpeed;
    string _reviveCount;
    DropProbabilityData _dropProbability;
    string _objectScore;
    //now level
    public int Level{
      get{
      // A level that was never set reads as 0.
      if (_level == null || _level.Equals(string.Empty))
      {
        return 0;
      }
      string returnString = LoadingWindows.Decrypt(_level, Constant.DefalutAppName);
      int value = int.Parse(returnString);
      return value;
    }
    set{
        string encrypted = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
        _level = encrypted;
      }
    }

    //objext health
    public float ObjectHealth{
      get{
      // An unset health reads as 0f.
      if (_objectHealth == null || _objectHealth.Equals(string.Empty))
      {
        return 0f;
      }
      string returnString = LoadingWindows.Decrypt(_objectHealth, Constant.DefalutAppName);
      float value = float.Parse(returnString);
      return value;
    }
    set{
       string encrypted = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
       _objectHealth = encrypted;
      }
    }

    //object attack damage
    public float ObjectAttackDamage{
      get{
      // An unset attack damage reads as 0f.
      if (_objectAttackDamage == null || _objectAttackDamage.Equals(string.Empty))
      {
        return 0f;
      }
      string returnString = LoadingWindows.Decrypt(_objectAttackDamage, Constant.DefalutAppName);
      float value = float.Parse(returnString);
      return value;
    }
    set{
       string encrypted = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
       _objectAttackDamage = encrypted;
      }
    }

    //object move speed
    public float ObjectMoveSpeed{
      get{
      // An unset move speed reads as 0f.
      if (_objectMoveSpeed == null || _objectMoveSpeed.Equals(string.Empty))
      {
        return 0f;
      }
      string returnString = LoadingWindows.Decrypt(_objectMoveSpeed, Constant.DefalutAppName);
      float value = float.Parse(returnString);
      return value;
    }
    set{
       string encrypted = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
       _objectMoveSpeed = encrypted;
      }
    }
    //hp revive
    public int ReviveCount{
      get{
      // An unset revive count reads as 0.
      if (_reviveCount == null || _reviveCount.Equals(string.Empty))
      {
        return 0;
      }
      string returnString = LoadingWindows.Decrypt(_reviveCount, Constant.DefalutAppName);
      int value = int.Parse(returnString);
      return value;
    }
    set{
       string encrypted = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
       _reviveCount = encrypted;
      }
    }
    //gimmick
    public DropProbabilityData DropProbability{get{return _dropProbability;}set{this._dropProbability = value;}}
    //enemy score
    public int ObjectScore{
      get{
      // An unset score reads as 0.
      if (_objectScore == null || _objectScore.Equals(string.Empty))
      {
        return 0;
      }
      string returnString = LoadingWindows.Decrypt(_objectScore, Constant.DefalutAppName);
      int value = int.Parse(returnString);
      return value;
    }
    set{
       string encrypted = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
       _objectScore = encrypted;
      }
    }
    //set

    public void SetEnemyGhostData(int level,float objectHealth,float objectAttackDamage
      ,float objectMoveSpeed,int reviveCount
      ,DropProbabilityData dropProbabilityData,int objectScore)
    {
      // Assigns all seven members, encrypting the numeric ones. On a copy from a list, the change
      // stays local until the copy is written back.
      Level = level;
      ObjectHealth = objectHealth;
      ObjectAttackDamage = objectAttackDamage;
      ObjectMoveSpeed = objectMoveSpeed;
      ReviveCount = reviveCount;
      DropProbability = dropProbabilityData;
      ObjectScore = objectScore;
    }
  }

  /// <summary>
  /// Holds one type number with its list of EnemyGhostData records. The list is null until
  /// assigned.
  /// </summary>
  public struct EnemyGhostBalance
  {
    string _enemyGhostType;
    List<EnemyGhostData> _enemyGhostDataList;

    //current game mode type
    public int EnemyGhostType { get{
      // Reads 0 if the type was never set.
      if (_enemyGhostType == null || _enemyGhostType.Equals(string.Empty))
      {
        return 0;
      }
      string returnString = LoadingWindows.Decrypt(_enemyGhostType, Constant.DefalutAppName);
      // int.Parse throws on non-integer text.
      int value = int.Parse(returnString);
      return value;
    }
      set{
        string encrypted = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
        _enemyGhostType = encrypted;
        }}

    //enemy data list with all game mode
    public List<EnemyGhostData> EnemyGhostDataList { get{return _enemyGhostDataList;}set{ this._enemyGhostDataList = value; } }
  }

  /// <summary>
  /// Per-level stats with the same member set as EnemyGhostData. It is a separate type, so lists of
  /// each cannot be mixed.
  /// </summary>
  public struct EnemyFlyingData
  {
    string _level;
    string _objectHealth;
    string _objectAttackDamage;
    /// <summary>
    /// Encrypted text of the move speed.
    /// </summary>
    string _objectMoveSpeed;
    string _reviveCount;
    DropProbabilityData _dropProbability;
    string _objectScore;
    //now level
    public int Level{
      // A never-assigned level reads as 0.
      get{
      if (_level == null || _level.Equals(string.Empty))
      {
        return 0;
      }
      string returnString = LoadingWindows.Decrypt(_level, Constant.DefalutAppName);
      int value = int.Parse(returnString);
      return value;
    }
    set{
        string encrypted = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
        _level = encrypted;
      }
    }

    //objext health
    public float ObjectHealth{
      // Health falls back to 0f.
      get{
      if (_objectHealth == null || _objectHealth.Equals(string.Empty))
      {
        return 0f;
      }
      string returnString = LoadingWindows.Decrypt(_objectHealth, Constant.DefalutAppName);
      float value = float.Parse(returnString);
      return value;
    }
    set{
       string encrypted = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
       _objectHealth = encrypted;
      }
    }

    //object attack damage
    public float ObjectAttackDamage{
      // Attack damage falls back to 0f.
      get{
      if (_objectAttackDamage == null || _objectAttackDamage.Equals(string.Empty))
      {
        return 0f;
      }
      string returnString = LoadingWindows.Decrypt(_objectAttackDamage, Constant.DefalutAppName);
      float value = float.Parse(returnString);
      return value;
    }
    set{
       string encrypted = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
       _objectAttackDamage = encrypted;
      }
    }

    //object move speed
    public float ObjectMoveSpeed{
      // Move speed falls back to 0f.
      get{
      if (_objectMoveSpeed == null || _objectMoveSpeed.Equals(string.Empty))
      {
        return 0f;
      }
      string returnString = LoadingWindows.Decrypt(_objectMoveSpeed, Constant.DefalutAppName);
      float value = float.Parse(returnString);
      return value;
    }
    set{
       string encrypted = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
       _objectMoveSpeed = encrypted;
      }
    }
    //hp revive
    public int ReviveCount{
      // Revive count falls back to 0.
      get{
      if (_reviveCount == null || _reviveCount.Equals(string.Empty))
      {
        return 0;
      }
      string returnString = LoadingWindows.Decrypt(_reviveCount, Constant.DefalutAppName);
      int value = int.Parse(returnString);
      return value;
    }
    set{
       string encrypted = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
       _reviveCount = encrypted;
      }
    }
    //gimmick
    public DropProbabilityData DropProbability{get{return _dropProbability;}set{this._dropProbability = value;}}
    //enemy score
    public int ObjectScore{
      // Score falls back to 0.
      get{
      if (_objectScore == null || _objectScore.Equals(string.Empty))
      {
        return 0;
      }
      string returnString = LoadingWindows.Decrypt(_objectScore, Constant.DefalutAppName);
      int value = int.Parse(returnString);
      return value;
    }
    set{
       string encrypted = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
       _objectScore = encrypted;
      }
    }
    //set

    public void SetEnemyFlyingData(int level,float objectHealth,float objectAttackDamage
      ,float objectMoveSpeed,int reviveCount
      ,DropProbabilityData dropProbabilityData,int objectScore)
    {
      // Writes all seven members through their setters, replacing any earlier values.
      Level = level;
      ObjectHealth = objectHealth;
      ObjectAttackDamage = objectAttackDamage;
      ObjectMoveSpeed = objectMoveSpeed;
      ReviveCount = reviveCount;
      DropProbability = dropProbabilityData;
      ObjectScore = objectScore;
    }
  }

  /// <summary>
  /// Groups EnemyFlyingData records under one encrypted type number. It has value semantics, and
  /// its list is null by default.
  /// </summary>
  public struct EnemyFlyingBalance
  {
    string _enemyFlyingType;
    List<EnemyFlyingData> _enemyFlyingDataList;

    //current game mode type
    public int EnemyFlyingType { get{
      // Returns 0 when the type is unset.
      if (_enemyFlyingType == null || _enemyFlyingType.Equals(string.Empty))
      {
        return 0;
      }
      string returnString = LoadingWindows.Decrypt(_enemyFlyingType, Constant.DefalutAppName);
      // Throws on text that is not a whole number.
      int value = int.Parse(returnString);
      return value;
    }
      set{
        string encrypted = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
        _enemyFlyingType = encrypted;
        }}

    //enemy data list with all game mode
    public List<EnemyFlyingData> EnemyFlyingDataList { get{return _enemyFlyingDataList;}set{ this._enemyFlyingDataList = value; } }
  }

  /// <summary>
  /// Per-level stats for one trap kind: level, health, attack damage, revive count, drop data and
  /// score, with no speed or bullet damage.
  /// </summary>
  public struct BrokenTrapData
  {
    string _level;
    string _objectHealth;
    string _objectAttackDamage;
    /// <summary>
    /// Encrypted revive count, parsed as an int on read.
    /// </summary>
    string _reviveCount;
    DropProbabilityData _dropProbability;
    string _objectScore;
    //now level
    public int Level{
      // An unset level reads as 0.
      get{
      if (_level == null || _level.Equals(string.Empty))
      {
        return 0;
      }
      string returnString = LoadingWindows.Decrypt(_level, Constant.DefalutAppName);
      int value = int.Parse(returnString);
      return value;
    }
    set{
        string encrypted = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
        _level = encrypted;
      }
    }

    //objext health
    public float ObjectHealth{
      // An unset health reads as 0f.
      get{
      if (_objectHealth == null || _objectHealth.Equals(string.Empty))
      {
        return 0f;
      }
      string returnString = LoadingWindows.Decrypt(_objectHealth, Constant.DefalutAppName);
      float value = float.Parse(returnString);
      return value;
    }
    set{
       string encrypted = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
       _objectHealth = encrypted;
      }
    }
    //object attack damage
    public float ObjectAttackDamage{
      // An unset attack damage reads as 0f.
      get{
      if (_objectAttackDamage == null || _objectAttackDamage.Equals(string.Empty))
      {
        return 0f;
      }
      string returnString = LoadingWindows.Decrypt(_objectAttackDamage, Constant.DefalutAppName);
      float value = float.Parse(returnString);
      return value;
    }
    set{
       string encrypted = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
       _objectAttackDamage = encrypted;
      }
    }
    //hp revive
    public int ReviveCount{
      // An unset revive count reads as 0.
      get{
      if (_reviveCount == null || _reviveCount.Equals(string.Empty))
      {
        return 0;
      }
      string returnString = LoadingWindows.Decrypt(_reviveCount, Constant.DefalutAppName);
      int value = int.Parse(returnString);
      return value;
    }
    set{
       string encrypted = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
       _reviveCount = encrypted;
      }
    }
    //gimmick
    public DropProbabilityData DropProbability{get{return _dropProbability;}set{this._dropProbability = value;}}
    //enemy score
    public int ObjectScore{
      // An unset score reads as 0.
      get{
      if (_objectScore == null || _objectScore.Equals(string.Empty))
      {
        return 0;
      }
      string returnString = LoadingWindows.Decrypt(_objectScore, Constant.DefalutAppName);
      int value = int.Parse(returnString);
      return value;
    }
    set{
       string encrypted = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
       _objectScore = encrypted;
      }
    }
    //set

    public void SetBrokenTrapData(int level,float objectHealth,float objectAttackDamage
      ,int reviveCount
      ,DropProbabilityData dropProbabilityData,int objectScore)
    {
      // Assigns all six members through their setters. Every numeric value except DropProbability
      // is encrypted before it is stored.
      Level = level;
      ObjectHealth = objectHealth;
      ObjectAttackDamage = objectAttackDamage;
      ReviveCount = reviveCount;
      DropProbability = dropProbabilityData;
      ObjectScore = objectScore;
    }
  }

  /// <summary>
  /// Holds a trap type number and the list of BrokenTrapData records for it. The list is null until
  /// assigned.
  /// </summary>
  public struct BrokenTrapBalance
  {
    string _brokenTrapType;
    List<BrokenTrapData> _brokenTrapDataList;

    //current game mode type
    public int BrokenTrapType { get{
      // Returns 0 when the type was never written.
      if (_brokenTrapType == null || _brokenTrapType.Equals(string.Empty))
      {
        return 0;
      }
      string returnString = LoadingWindows.Decrypt(_brokenTrapType, Constant.DefalutAppName);
      // Throws if the decrypted text is not an integer.
      int value = int.Parse(returnString);
      return value;
    }
      set{
        string encrypted = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
        _brokenTrapType = encrypted;
        }}

    //enemy data list with all game mode
    public List<BrokenTrapData> BrokenTrapDataList { get{return _brokenTrapDataList;}set{ this._brokenTrapDataList = value; } }
  }

  /// <summary>
  /// Has the same member set and storage rules as BrokenTrapData, but is kept as its own type for
  /// the other trap kind.
  /// </summary>
  public struct DamagedTrapData
  {
    string _level;
    string _objectHealth;
    string _objectAttackDamage;
    /// <summary>
    /// Encrypted revive count.
    /// </summary>
    string _reviveCount;
    DropProbabilityData _dropProbability;
    string _objectScore;
    //now level
    public int Level{
      // An unset level reads as 0.
      get{
      if (_level == null || _level.Equals(string.Empty))
      {
        return 0;
      }
      string returnString = LoadingWindows.Decrypt(_level, Constant.DefalutAppName);
      int value = int.Parse(returnString);
      return value;
    }
    set{
        string encrypted = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
        _level = encrypted;
      }
    }

    //objext health
    public float ObjectHealth{
      // An unset health reads as 0f.
      get{
      if (_objectHealth == null || _objectHealth.Equals(string.Empty))
      {
        return 0f;
      }
      string returnString = LoadingWindows.Decrypt(_objectHealth, Constant.DefalutAppName);
      float value = float.Parse(returnString);
      return value;
    }
    set{
       string encrypted = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
       _objectHealth = encrypted;
      }
    }
    //object attack damage
    public float ObjectAttackDamage{
      // An unset attack damage reads as 0f.
      get{
      if (_objectAttackDamage == null || _objectAttackDamage.Equals(string.Empty))
      {
        return 0f;
      }
      string returnString = LoadingWindows.Decrypt(_objectAttackDamage, Constant.DefalutAppName);
      float value = float.Parse(returnString);
      return value;
    }
    set{
       string encrypted = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
       _objectAttackDamage = encrypted;
      }
    }
    //hp revive
    public int ReviveCount{
      // An unset revive count reads as 0.
      get{
      if (_reviveCount == null || _reviveCount.Equals(string.Empty))
      {
        return 0;
      }
      string returnString = LoadingWindows.Decrypt(_reviveCount, Constant.DefalutAppName);
      int value = int.Parse(returnString);
      return value;
    }
    set{
       string encrypted = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
       _reviveCount = encrypted;
      }
    }
    //gimmick
    public DropProbabilityData DropProbability{get{return _dropProbability;}set{this._dropProbability = value;}}
    //enemy score
    public int ObjectScore{
      // An unset score reads as 0.
      get{
      if (_objectScore == null || _objectScore.Equals(string.Empty))
      {
        return 0;
      }
      string returnString = LoadingWindows.Decrypt(_objectScore, Constant.DefalutAppName);
      int value = int.Parse(returnString);
      return value;
    }
    set{
       string encrypted = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
       _objectScore = encrypted;
      }
    }
    //set

    public void SetDamagedTrapData(int level,float objectHealth,float objectAttackDamage
      ,int reviveCount
      ,DropProbabilityData dropProbabilityData,int objectScore)
    {
      // Overwrites all six members, encrypting each numeric argument.
      Level = level;
      ObjectHealth = objectHealth;
      ObjectAttackDamage = objectAttackDamage;
      ReviveCount = reviveCount;
      DropProbability = dropProbabilityData;
      ObjectScore = objectScore;
    }
  }

  /// <summary>
  /// Pairs a trap type number with its list of DamagedTrapData records. It copies on assignment,
  /// and its list is null until set.
  /// </summary>
  public struct DamagedTrapBalance
  {
    string _damagedTrapType;
    List<DamagedTrapData> _damagedTrapDataList;

    //current game mode type
    public int DamagedTrapType { get{
      // Returns 0 when the type is unset.
      if (_damagedTrapType == null || _damagedTrapType.Equals(string.Empty))
      {
        return 0;
      }
      string returnString = LoadingWindows.Decrypt(_damagedTrapType, Constant.DefalutAppName);
      // Throws on non-integer text.
      int value = int.Parse(returnString);
      return value;
    }
      set{
        string encrypted = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
        _damagedTrapType = encrypted;
        }}

    //enemy data list with all game mode
    public List<DamagedTrapData> DamagedTrapDataList { get{return _damagedTrapDataList;}set{ this._damagedTrapDataList = value; } }
  }

  public partial struct SignsObjectData
  {
    /// <summary>
    /// Declares the same stored fields as BrokenTrapData: string-held level, health, attack damage,
    /// revive count and score, plus an unencoded DropProbabilityData.
    /// </summary>
    string _level;
    string _objectHealth;
    string _objectAttackDamage;
    string _reviveCount;
    /// <summary>
    /// Holds drop data as a DropProbabilityData value rather than encrypted text, matching the
    /// other records.
    /// </summary>
    DropProbabilityData _dropProbability;
    string _objectScore;

  }
}
