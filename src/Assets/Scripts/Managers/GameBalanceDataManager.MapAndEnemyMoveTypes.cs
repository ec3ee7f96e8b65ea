/*
 * Declares the value types that hold map, parallax background, entrance, special-collection,
 * drop-rate and enemy tuning data for GameBalanceDataManager; this part of the class adds only
 * nested structs and no MonoBehaviour logic. Each int, float and bool is kept in a private string
 * field holding the output of LoadingWindows.Encrypt keyed with Constant.DefalutAppName, and its
 * property decrypts and parses that string on every read, so the field never holds the plain
 * value. An unset or empty field reads back as 0, 0.0f, false or null. Composite data nests by
 * value: StageMapData embeds a MapDataStruct and lists of the other structs, and both enemy
 * structs embed a DropProbabilityData. Each Set method routes its arguments through the property
 * setters, so they are encrypted the same way.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ゲームバランスデータの管理
/// </summary>
public partial class GameBalanceDataManager : MonoBehaviour 
{
    #region  構造体の宣言

    /// <summary>
    /// 背景データ
    /// </summary>
    public struct ParallaxBackgroundDataStruct
    {
        /// <summary>
        /// Holds ciphertext rather than the number. A default-constructed struct leaves it null,
        /// which the getter turns into 0, so an unset mode and a stored 0 read back identically.
        /// </summary>
        private string _createMode;
        /// <summary>
        /// 生成方法(未実装)
        /// </summary>
        public int CreateMode
        {
            get
            {
                // Null covers a struct that was never assigned; an empty string is treated the
                // same way. Both cases return before Decrypt runs, so nothing is decrypted or
                // parsed for them.
                if (this._createMode == null || this._createMode.Equals(string.Empty))
                {
                    return 0;
                }
                else
                {
                    // Decryption runs on every read and nothing is cached, so two reads of
                    // CreateMode decrypt the same string twice; hot loops should copy the value to
                    // a local.
                    string work = LoadingWindows.Decrypt(this._createMode, Constant.DefalutAppName);
                    // int.Parse throws FormatException when the decrypted text is not an integer
                    // and OverflowException when it is outside the int range; there is no
                    // fallback, so the exception reaches whoever read the property.
                    int returnValue = int.Parse(work);
                    return returnValue;
                }
            }
            set
            {
                // The setter encrypts every value, zero included: assigning 3 stores Encrypt("3",
                // key), and assigning 0 stores a non-null ciphertext of "0", which still reads
                // back as 0.
                string work = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
                this._createMode = work;
            }
        }


        /// <summary>
        /// Holds the encrypted object path, or null when no path was given; the setter normalizes
        /// an empty path to null, so this field is never an empty string through the setter.
        /// </summary>
        private string _parallaxBackground;
        /// <summary>
        /// 背景オブジェクトのパス
        /// </summary>
        public string ParallaxBackground
        {
            get
            {
                // An unset path returns null rather than an empty string, so callers only need a
                // null check before loading the object.
                if (this._parallaxBackground == null || this._parallaxBackground.Equals(string.Empty))
                {
                    return null;
                }
                else
                {
                    // The decrypted text is returned as is, with no trimming or validation;
                    // whatever string went into the setter comes back out.
                    string work = LoadingWindows.Decrypt(this._parallaxBackground, Constant.DefalutAppName);
                    return work;
                }
            }
            set
            {
                // An empty value is stored as null, so assigning "" and later reading gives null,
                // not ""; this keeps a single "no background" state.
                if (value == null || value.Equals(string.Empty))
                {
                    this._parallaxBackground = null;
                }
                else
                {
                    string work = LoadingWindows.Encrypt(value, Constant.DefalutAppName);
                    this._parallaxBackground = work;
                }
            }
        }


        /// <summary>
        /// Encrypted ratio; a default struct reads 0.0f, so an unset ratio behaves as a ratio of
        /// zero for anything that multiplies by it.
        /// </summary>
        private string _moveSpeedRatio;
        /// <summary>
        /// 移動速度倍率
        /// </summary>
        public float MoveSpeedRatio
        {
            get
            {
                if (this._moveSpeedRatio == null || this._moveSpeedRatio.Equals(string.Empty))
                {
                    return 0.0f;
                }
                else
                {
                    string work = LoadingWindows.Decrypt(this._moveSpeedRatio, Constant.DefalutAppName);
                    // value.ToString() in the setter and float.Parse here both follow the current
                    // culture, so the round trip holds only when the culture is the same at write
                    // and read; 1.5 becomes "1.5" or "1,5" depending on the culture's decimal
                    // separator.
                    float returnValue = float.Parse(work);
                    return returnValue;
                }
            }
            set
            {
                // Writes the culture-formatted text of the float through Encrypt; no range check
                // is applied, so negative or zero ratios are stored as given.
                string work = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
                this._moveSpeedRatio = work;
            }
        }


        /// <summary>
        /// ステージ背景データの代入
        /// </summary>
        /// <param name="createMode"></param>
        /// <param name="parallaxBackground"></param>
        public void SetParallaxBackgroundData(int createMode, string parallaxBackground, float moveSpeedRatio)
        {
            // Each assignment passes through its property setter, so all three arguments are
            // encrypted and a null or empty path becomes null. The struct is a value type: calling
            // this on an element read from a List changes only a temporary copy, so set a local
            // variable and store it back into the list.
            CreateMode = createMode;
            ParallaxBackground = parallaxBackground;
            MoveSpeedRatio = moveSpeedRatio;
        }
    }

    /// <summary>
    /// マップの背景データ
    /// </summary>
    public struct MapParallaxBackgroundDataStruct
    {
        /// <summary>
        /// Encrypted ordering number; two entries may hold the same number, since nothing here
        /// checks for duplicates.
        /// </summary>
        private string _indexNumber;
        /// <summary>
        /// 記入順
        /// </summary>
        public int IndexNumber
        {
            get
            {
                if (this._indexNumber == null || this._indexNumber.Equals(string.Empty))
                {
                    return 0;
                }
                else
                {
                    string work = LoadingWindows.Decrypt(this._indexNumber, Constant.DefalutAppName);
                    int returnValue = int.Parse(work);
                    return returnValue;
                }
            }
            set
            {
                string work = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
                this._indexNumber = work;
            }
        }


        /// <summary>
        /// Unlike the scalar fields this list is stored unencrypted and by reference, so every copy
        /// of the struct points at the same list instance.
        /// </summary>
        private List<ParallaxBackgroundDataStruct> _parallaxBackgroundDataList;
        /// <summary>
        /// 背景オブジェクトのリスト
        /// </summary>
        public List<ParallaxBackgroundDataStruct> ParallaxBackgroundDataList
        {
            get
            {
                // Returns the shared list itself; adding or removing entries through it is seen by
                // every copy of this struct and by whoever supplied the list.
                return this._parallaxBackgroundDataList;
            }
            set
            {
                // Accepts null; a default-constructed struct also leaves the list null, so readers
                // must check before iterating.
                this._parallaxBackgroundDataList = value;
            }
        }


        /// <summary>
        /// ステージ背景データの代入
        /// </summary>
        /// <param name="indexNumber"></param>
        /// <param name="ParallaxBackgroundDataList"></param>
        public void SetMapParallaxBackgroundData(int indexNumber, List<ParallaxBackgroundDataStruct> parallaxBackgroundDataList)
        {
            // Goes through the encrypting setter, unlike the list on the next line.
            IndexNumber = indexNumber;
            // Stores the caller's list reference without copying it, so later changes the caller
            // makes to that list show up here.
            ParallaxBackgroundDataList = parallaxBackgroundDataList;
        }
    }

    /// <summary>
    /// 各マップのデータ
    /// </summary>
    public struct MapDataStruct
    {
        /// <summary>
        /// Encrypted index of this map entry; any int is accepted, including negatives, since the
        /// setter performs no range check.
        /// </summary>
        private string _indexNumber;
        /// <summary>
        /// Index番号
        /// </summary>
        public int IndexNumber
        {
            get
            {
                if (this._indexNumber == null || this._indexNumber.Equals(string.Empty))
                {
                    return 0;
                }
                else
                {
                    string work = LoadingWindows.Decrypt(this._indexNumber, Constant.DefalutAppName);
                    int returnValue = int.Parse(work);
                    return returnValue;
                }
            }
            set
            {
                string work = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
                this._indexNumber = work;
            }
        }


        /// <summary>
        /// The setter stores any int, so values other than the documented modes pass through
        /// unchanged and are left for the reader of CreateMode to handle.
        /// </summary>
        private string _createMode;
        /// <summary>
        /// 生成方法(0=地上マップ、１=地下マップ)
        /// </summary>
        public int CreateMode
        {
            get
            {
                if (this._createMode == null || this._createMode.Equals(string.Empty))
                {
                    return 0;
                }
                else
                {
                    // Decrypts and parses like the other int properties; a corrupted field raises
                    // FormatException here rather than returning a default mode.
                    string work = LoadingWindows.Decrypt(this._createMode, Constant.DefalutAppName);
                    int returnValue = int.Parse(work);
                    return returnValue;
                }
            }
            set
            {
                string work = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
                this._createMode = work;
            }
        }


        /// <summary>
        /// Encrypted path of the stage object; null and empty both mean no object, and both read
        /// back as null.
        /// </summary>
        private string _stageSet;
        /// <summary>
        /// 各マップオブジェクトのパス
        /// </summary>
        public string StageSet
        {
            get
            {
                if (this._stageSet == null || this._stageSet.Equals(string.Empty))
                {
                    return null;
                }
                else
                {
                    string work = LoadingWindows.Decrypt(this._stageSet, Constant.DefalutAppName);
                    return work;
                }
            }
            set
            {
                // Normalizing "" to null lets the getter's null check alone identify a missing
                // stage object.
                if (value == null || value.Equals(string.Empty))
                {
                    this._stageSet = null;
                }
                else
                {
                    string work = LoadingWindows.Encrypt(value, Constant.DefalutAppName);
                    this._stageSet = work;
                }
            }
        }


        /// <summary>
        /// Same null-or-encrypted scheme as StageSet, kept in a separate field so the two paths can
        /// be set independently.
        /// </summary>
        private string _stageBackground;
        /// <summary>
        /// 背景オブジェクトのパス
        /// </summary>
        public string StageBackground
        {
            get
            {
                if (this._stageBackground == null || this._stageBackground.Equals(string.Empty))
                {
                    return null;
                }
                else
                {
                    string work = LoadingWindows.Decrypt(this._stageBackground, Constant.DefalutAppName);
                    return work;
                }
            }
            set
            {
                // An empty background path is stored as null and read back as null, exactly like
                // StageSet.
                if (value == null || value.Equals(string.Empty))
                {
                    this._stageBackground = null;
                }
                else
                {
                    string work = LoadingWindows.Encrypt(value, Constant.DefalutAppName);
                    this._stageBackground = work;
                }
            }
        }


        /// <summary>
        /// Only the encrypted number is stored; nothing in this struct resolves it into background
        /// data, so resolving it is left to whatever code reads StageParallaxIndexNumber.
        /// </summary>
        private string _stageParallaxIndexNumber;
        /// <summary>
        /// 背景のIndexNumber
        /// </summary>
        public int StageParallaxIndexNumber
        {
            get
            {
                if (this._stageParallaxIndexNumber == null || this._stageParallaxIndexNumber.Equals(string.Empty))
                {
                    return 0;
                }
                else
                {
                    string work = LoadingWindows.Decrypt(this._stageParallaxIndexNumber, Constant.DefalutAppName);
                    int returnValue = int.Parse(work);
                    return returnValue;
                }
            }
            set
            {
                // Zero is encrypted like any other value, so a map that names index 0 and one that
                // never set it read the same.
                string work = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
                this._stageParallaxIndexNumber = work;
            }
        }


        /// <summary>
        /// 各マップオブジェクトを代入する処理
        /// </summary>
        /// <param name="indexNumber">Index番号</param>
        /// <param name="stageSet">表オブジェクトのパス</param>
        /// <param name="stageBackground">背景オブジェクトのパス</param>
        public void SetMapData(int indexNumber, int createMode, string stageSet, string stageBackground, int stageParallaxIndexNumber)
        {
            // Assigns all five fields through their setters, so the two paths get null
            // normalization and the three ints get encrypted; like the other Set methods it must
            // be called on the struct variable that will be kept, not on a temporary copy.
            IndexNumber = indexNumber;
            CreateMode = createMode;
            StageSet = stageSet;
            StageBackground = stageBackground;
            StageParallaxIndexNumber = stageParallaxIndexNumber;
        }
    }

    /// <summary>
    /// ステージマップのデータ
    /// </summary>
    public struct StageMapData
    {
        /// <summary>
        /// Encrypted stage level; a default StageMapData reads level 0 with every list null.
        /// </summary>
        private string _stageLevel;
        /// <summary>
        /// ステージレベル
        /// </summary>
        public int StageLevel
        {
            get
            {
                if (this._stageLevel == null || this._stageLevel.Equals(string.Empty))
                {
                    return 0;
                }
                else
                {
                    string work = LoadingWindows.Decrypt(this._stageLevel, Constant.DefalutAppName);
                    int returnValue = int.Parse(work);
                    return returnValue;
                }
            }
            set
            {
                string work = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
                this._stageLevel = work;
            }
        }


        /// <summary>
        /// Encrypted total count; the code stores it independently and does not derive it from any
        /// list in this struct.
        /// </summary>
        private string _numberOfCollectionsInStage;
        /// <summary>
        /// ステージ内の回収対象の総数
        /// </summary>
        public int NumberOfCollectionsInStage
        {
            get
            {
                if (this._numberOfCollectionsInStage == null || this._numberOfCollectionsInStage.Equals(string.Empty))
                {
                    return 0;
                }
                else
                {
                    // Parsed again on each read, so counting loops that compare against this total
                    // repeat the decryption each time they read it.
                    string work = LoadingWindows.Decrypt(this._numberOfCollectionsInStage, Constant.DefalutAppName);
                    int returnValue = int.Parse(work);
                    return returnValue;
                }
            }
            set
            {
                string work = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
                this._numberOfCollectionsInStage = work;
            }
        }


        /// <summary>
        /// Kept separately from the normal collection count and encrypted with the same key.
        /// </summary>
        private string _numberOfSpecialCollectionsInStage;
        /// <summary>
        /// ステージ内の特別回収対象の総数
        /// </summary>
        public int NumberOfSpecialCollectionsInStage
        {
            get
            {
                if (this._numberOfSpecialCollectionsInStage == null || this._numberOfSpecialCollectionsInStage.Equals(string.Empty))
                {
                    return 0;
                }
                else
                {
                    string work = LoadingWindows.Decrypt(this._numberOfSpecialCollectionsInStage, Constant.DefalutAppName);
                    int returnValue = int.Parse(work);
                    return returnValue;
                }
            }
            set
            {
                string work = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
                this._numberOfSpecialCollectionsInStage = work;
            }
        }


        /// <summary>
        /// A plain list of ints, stored without encryption, in contrast to the scalar fields around
        /// it.
        /// </summary>
        private List<int> _stageMissionInfoList;
        /// <summary>
        /// ステージ内のミッション内容
        /// </summary>
        public List<int> StageMissionInfoList
        {
            get
            {
                return this._stageMissionInfoList;
            }
            set
            {
                this._stageMissionInfoList = value;
            }
        }


        /// <summary>
        /// MainMapData is a struct held by value: the getter returns a copy, and C# rejects
        /// assigning a member such as MainMapData.IndexNumber through the property, so build or
        /// edit a MapDataStruct locally and assign the whole value.
        /// </summary>
        private MapDataStruct _mainMapData;
        /// <summary>
        /// マップの通常の表オブジェクトと背景のデータ
        /// </summary>
        public MapDataStruct MainMapData
        {
            get
            {
                return this._mainMapData;
            }
            set
            {
                // Copying the struct copies its fields' ciphertext strings as they are; nothing is
                // decrypted or re-encrypted on assignment.
                this._mainMapData = value;
            }
        }

        /// <summary>
        /// Null until assigned; entries are MapDataStruct values, so editing one means reading it,
        /// changing the copy and writing it back into the list.
        /// </summary>
        private List<MapDataStruct> _undergroundMapDataList;
        /// <summary>
        /// 地下の各マップのデータ
        /// </summary>
        public List<MapDataStruct> UndergroundMapDataList
        {
            get
            {
                return this._undergroundMapDataList;
            }
            set
            {
                this._undergroundMapDataList = value;
            }
        }


        /// <summary>
        /// Separate from the underground list; both use the same element type and both are shared
        /// by reference between copies of StageMapData.
        /// </summary>
        private List<MapDataStruct> _innerMapDataList;
        /// <summary>
        /// 中の各マップのデータ
        /// </summary>
        public List<MapDataStruct> InnerMapDataList
        {
            get
            {
                return this._innerMapDataList;
            }
            set
            {
                this._innerMapDataList = value;
            }
        }


        /// <summary>
        /// Parallax entries for the main map, stored directly rather than wrapped in
        /// MapParallaxBackgroundDataStruct with an index.
        /// </summary>
        private List<ParallaxBackgroundDataStruct> _mainParallaxBackgroundDataList;
        /// <summary>
        /// 寝ていない背景オブジェクトのリスト
        /// </summary>
        public List<ParallaxBackgroundDataStruct> MainParallaxBackgroundDataList
        {
            get
            {
                return this._mainParallaxBackgroundDataList;
            }
            set
            {
                this._mainParallaxBackgroundDataList = value;
            }
        }


        /// <summary>
        /// Each element pairs an index with its own list of parallax entries, giving a two-level
        /// structure for the underground maps.
        /// </summary>
        private List<MapParallaxBackgroundDataStruct> _mapUndergroundParallaxBackgroundDataList;
        /// <summary>
        /// 地下マップの背景オブジェクトのリスト
        /// </summary>
        public List<MapParallaxBackgroundDataStruct> MapUndergroundParallaxBackgroundDataList
        {
            get
            {
                return this._mapUndergroundParallaxBackgroundDataList;
            }
            set
            {
                this._mapUndergroundParallaxBackgroundDataList = value;
            }
        }


        /// <summary>
        /// Same two-level layout as the underground list, kept in a separate field.
        /// </summary>
        private List<MapParallaxBackgroundDataStruct> _mapInnerParallaxBackgroundDataList;
        /// <summary>
        /// 中のマップの背景オブジェクトのリスト
        /// </summary>
        public List<MapParallaxBackgroundDataStruct> MapInnerParallaxBackgroundDataList
        {
            get
            {
                return this._mapInnerParallaxBackgroundDataList;
            }
            set
            {
                this._mapInnerParallaxBackgroundDataList = value;
            }
        }


        /// <summary>
        /// Null until assigned; the list holds EntranceInfoData values, so per-entrance edits
        /// follow the same copy-and-write-back rule.
        /// </summary>
        private List<EntranceInfoData> _entranceInfoDataList;
        /// <summary>
        /// 入口の情報リスト
        /// </summary>
        public List<EntranceInfoData> EntranceInfoDataList
        {
            get
            {
                return this._entranceInfoDataList;
            }
            set
            {
                this._entranceInfoDataList = value;
            }
        }
    }

    /// <summary>
    /// ステージ開始時の入口の情報
    /// </summary>
    public struct EntranceInfoData
    {
        /// <summary>
        /// Encrypted entrance number; nothing here checks it against the entries in
        /// EntranceInfoDataList.
        /// </summary>
        private string _entranceID;
        /// <summary>
        /// どの入口か
        /// </summary>
        public int EntranceID
        {
            get
            {
                if (this._entranceID == null || this._entranceID.Equals(string.Empty))
                {
                    return 0;
                }
                else
                {
                    string work = LoadingWindows.Decrypt(this._entranceID, Constant.DefalutAppName);
                    int returnValue = int.Parse(work);
                    return returnValue;
                }
            }
            set
            {
                string work = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
                this._entranceID = work;
            }
        }


        /// <summary>
        /// The bool is stored as the encrypted text of bool.ToString(), that is "True" or "False".
        /// </summary>
        private string _isSameEntrancePositoin;
        /// <summary>
        /// EntrancePositionとExitPositionが同じならTrue
        /// </summary>
        public bool IsSameEntrancePositoin
        {
            get
            {
                // A missing field reads as false, so a default EntranceInfoData reports the
                // positions as different.
                if (this._isSameEntrancePositoin == null || this._isSameEntrancePositoin.Equals(string.Empty))
                {
                    return false;
                }
                else
                {
                    string work = LoadingWindows.Decrypt(this._isSameEntrancePositoin, Constant.DefalutAppName);
                    bool returnValue = false;
                    // The match is exact and case-sensitive: decrypted "True" gives true, "False"
                    // gives false, and any other text, such as "true" or "1", leaves the initial
                    // false in place instead of throwing.
                    if(work.Equals("True"))
                    {
                        returnValue = true;
                    }
                    else if (work.Equals("False"))
                    {
                        returnValue = false;
                    }
                    return returnValue;
                }
            }
            set
            {
                // bool.ToString() yields "True" or "False", exactly the strings the getter
                // compares against, so a value written here reads back unchanged.
                string work = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
                this._isSameEntrancePositoin = work;
            }
        }


        /// <summary>
        /// Encrypted X coordinate of the exit; a default struct reads 0.0f, which is
        /// indistinguishable from an exit placed at X = 0.
        /// </summary>
        private string _exitPositionX;
        /// <summary>
        /// 出口のX位置
        /// </summary>
        public float ExitPositionX
        {
            get
            {
                if (this._exitPositionX == null || this._exitPositionX.Equals(string.Empty))
                {
                    return 0.0f;
                }
                else
                {
                    // float.Parse throws FormatException if the decrypted text is not a number in
                    // the current culture's format.
                    string work = LoadingWindows.Decrypt(this._exitPositionX, Constant.DefalutAppName);
                    float returnValue = float.Parse(work);
                    return returnValue;
                }
            }
            set
            {
                string work = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
                this._exitPositionX = work;
            }
        }


        /// <summary>
        /// Stored separately from X with the same encrypted float scheme; the pair is only combined
        /// by code that reads both.
        /// </summary>
        private string _exitPositionY;
        /// <summary>
        /// 出口のY位置
        /// </summary>
        public float ExitPositionY
        {
            get
            {
                if (this._exitPositionY == null || this._exitPositionY.Equals(string.Empty))
                {
                    return 0.0f;
                }
                else
                {
                    string work = LoadingWindows.Decrypt(this._exitPositionY, Constant.DefalutAppName);
                    float returnValue = float.Parse(work);
                    return returnValue;
                }
            }
            set
            {
                string work = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
                this._exitPositionY = work;
            }
        }


        /// <summary>
        /// Any int is stored; the setter does not limit it to the three documented map kinds.
        /// </summary>
        private string _stageMapType;
        /// <summary>
        /// 出口のマップの種類。０＝メイン、１＝地下、２＝中＞　
        /// </summary>
        public int StageMapType
        {
            get
            {
                if (this._stageMapType == null || this._stageMapType.Equals(string.Empty))
                {
                    return 0;
                }
                else
                {
                    // Unset reads 0, which the existing documentation treats as the main map, so a
                    // default struct points at the main map.
                    string work = LoadingWindows.Decrypt(this._stageMapType, Constant.DefalutAppName);
                    int returnValue = int.Parse(work);
                    return returnValue;
                }
            }
            set
            {
                string work = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
                this._stageMapType = work;
            }
        }


        /// <summary>
        /// Its meaning depends on StageMapType, but the setter stores it independently, so the two
        /// can be set in any order or left inconsistent.
        /// </summary>
        private string _stageMapIndex;
        /// <summary>
        /// 出口のマップの種類が０の場合、ナンバーは0に設定されます。
        /// １の場合は、どのマップかを指す、中の番号。
        /// ２の場合は、どのマップかを指す、中のマップがどの出口からでてくるかの番号。
        /// </summary>
        public int StageMapIndex
        {
            get
            {
                if (this._stageMapIndex == null || this._stageMapIndex.Equals(string.Empty))
                {
                    return 0;
                }
                else
                {
                    string work = LoadingWindows.Decrypt(this._stageMapIndex, Constant.DefalutAppName);
                    int returnValue = int.Parse(work);
                    return returnValue;
                }
            }
            set
            {
                string work = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
                this._stageMapIndex = work;
            }
        }


        /// <summary>
        /// Encrypted motion-type code for appearing at the entrance; the numbering is not defined
        /// in this struct.
        /// </summary>
        private string _stageMapEntranceAppearMotionType;
        /// <summary>
        /// 入口に現れた時のモーションタイプ
        /// </summary>
        public int StageMapEntranceAppearMotionType
        {
            get
            {
                if (this._stageMapEntranceAppearMotionType == null || this._stageMapEntranceAppearMotionType.Equals(string.Empty))
                {
                    return 0;
                }
                else
                {
                    string work = LoadingWindows.Decrypt(this._stageMapEntranceAppearMotionType, Constant.DefalutAppName);
                    int returnValue = int.Parse(work);
                    return returnValue;
                }
            }
            set
            {
                string work = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
                this._stageMapEntranceAppearMotionType = work;
            }
        }


        /// <summary>
        /// Paired with the entrance motion type; the two are stored and read independently.
        /// </summary>
        private string _stageMapExitAppearMotionType;
        /// <summary>
        /// 出口に現れた時のモーションタイプ
        /// </summary>
        public int StageMapExitAppearMotionType
        {
            get
            {
                if (this._stageMapExitAppearMotionType == null || this._stageMapExitAppearMotionType.Equals(string.Empty))
                {
                    return 0;
                }
                else
                {
                    string work = LoadingWindows.Decrypt(this._stageMapExitAppearMotionType, Constant.DefalutAppName);
                    int returnValue = int.Parse(work);
                    return returnValue;
                }
            }
            set
            {
                string work = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
                this._stageMapExitAppearMotionType = work;
            }
        }


        /// <summary>
        /// Encrypted direction code; unset reads 0 like every other int here.
        /// </summary>
        private string _comeOutEntranceCharacterDirection;
        /// <summary>
        /// 入口から出た時のキャラ向き
        /// </summary>
        public int ComeOutEntranceCharacterDirection
        {
            get
            {
                if (this._comeOutEntranceCharacterDirection == null || this._comeOutEntranceCharacterDirection.Equals(string.Empty))
                {
                    return 0;
                }
                else
                {
                    string work = LoadingWindows.Decrypt(this._comeOutEntranceCharacterDirection, Constant.DefalutAppName);
                    int returnValue = int.Parse(work);
                    return returnValue;
                }
            }
            set
            {
                string work = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
                this._comeOutEntranceCharacterDirection = work;
            }
        }


        /// <summary>
        /// Encrypted like its entrance counterpart; the two directions are separate values and may
        /// differ.
        /// </summary>
        private string _comeOutExitCharacterDirection;
        /// <summary>
        /// 出口から出た時のキャラ向き
        /// </summary>
        public int ComeOutExitCharacterDirection
        {
            get
            {
                if (this._comeOutExitCharacterDirection == null || this._comeOutExitCharacterDirection.Equals(string.Empty))
                {
                    return 0;
                }
                else
                {
                    string work = LoadingWindows.Decrypt(this._comeOutExitCharacterDirection, Constant.DefalutAppName);
                    int returnValue = int.Parse(work);
                    return returnValue;
                }
            }
            set
            {
                string work = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
                this._comeOutExitCharacterDirection = work;
            }
        }


        /// <summary>
        /// Ten positional parameters, eight of them int and two float; swapping two adjacent ints
        /// compiles silently, so callers must match this exact order. Every value goes through its
        /// encrypting setter.
        /// </summary>
        public void SetEntranceInfoData(int entranceID, bool isSameEntrancePositoin, float exitPositionX, float exitPositionY, int stageMapType, int stageMapIndex, 
        int stageMapEntranceAppearMotionType, int stageMapExitAppearMotionType, int comeOutEntranceCharacterDirection, int comeOutExitCharacterDirection)
        {
            EntranceID = entranceID;
            // Passes the bool through the setter, which stores the encrypted "True" or "False".
            IsSameEntrancePositoin = isSameEntrancePositoin;
            ExitPositionX = exitPositionX;
            ExitPositionY = exitPositionY;
            StageMapType = stageMapType;
            StageMapIndex = stageMapIndex;
            StageMapEntranceAppearMotionType = stageMapEntranceAppearMotionType;
            StageMapExitAppearMotionType = stageMapExitAppearMotionType;
            ComeOutEntranceCharacterDirection = comeOutEntranceCharacterDirection;
            ComeOutExitCharacterDirection = comeOutExitCharacterDirection;
        }
    }

    /// <summary>
    /// ステージ内の特別回収オブジェクトの配置情報
    /// </summary>
    public struct StageSpecialCollectionsInfo
    {
        /// <summary>
        /// This struct has no Set method, so each of the four properties must be assigned one by
        /// one; each assignment encrypts on its own.
        /// </summary>
        private string _indexNumber;
        /// <summary>
        /// Index
        /// </summary>
        public int IndexNumber
        {
            get
            {
                if (this._indexNumber == null || this._indexNumber.Equals(string.Empty))
                {
                    return 0;
                }
                else
                {
                    string work = LoadingWindows.Decrypt(this._indexNumber, Constant.DefalutAppName);
                    int returnValue = int.Parse(work);
                    return returnValue;
                }
            }
            set
            {
                string work = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
                this._indexNumber = work;
            }
        }


        /// <summary>
        /// Encrypted stage level this entry belongs to; nothing here ties it to
        /// StageMapData.StageLevel.
        /// </summary>
        private string _whereIsTheStageLevel;
        /// <summary>
        /// どのレベルのステージの情報か
        /// </summary>
        public int WhereIsTheStageLevel
        {
            get
            {
                if (this._whereIsTheStageLevel == null || this._whereIsTheStageLevel.Equals(string.Empty))
                {
                    return 0;
                }
                else
                {
                    string work = LoadingWindows.Decrypt(this._whereIsTheStageLevel, Constant.DefalutAppName);
                    int returnValue = int.Parse(work);
                    return returnValue;
                }
            }
            set
            {
                string work = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
                this._whereIsTheStageLevel = work;
            }
        }


        /// <summary>
        /// Encrypted type code of the special collection object; any int is accepted.
        /// </summary>
        private string _specialCollectionType;
        /// <summary>
        /// 特別回収オブジェクトのタイプ
        /// </summary>
        public int SpecialCollectionType
        {
            get
            {
                if (this._specialCollectionType == null || this._specialCollectionType.Equals(string.Empty))
                {
                    return 0;
                }
                else
                {
                    string work = LoadingWindows.Decrypt(this._specialCollectionType, Constant.DefalutAppName);
                    int returnValue = int.Parse(work);
                    return returnValue;
                }
            }
            set
            {
                string work = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
                this._specialCollectionType = work;
            }
        }


        /// <summary>
        /// Encrypted score for this object; it is separate from the same-named property in the
        /// enemy structs.
        /// </summary>
        private string _objectScore;
        /// <summary>
        /// 特別回収オブジェクトを回収した時のスコア
        /// </summary>
        public int ObjectScore
        {
            get
            {
                if (this._objectScore == null || this._objectScore.Equals(string.Empty))
                {
                    return 0;
                }
                else
                {
                    // Read paths for the score decrypt on each access; int.Parse throws if the
                    // field is corrupted.
                    string work = LoadingWindows.Decrypt(this._objectScore, Constant.DefalutAppName);
                    int returnValue = int.Parse(work);
                    return returnValue;
                }
            }
            set
            {
                string work = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
                this._objectScore = work;
            }
        }
    }

    /// <summary>
    /// ドロップの確率データ
    /// </summary>
    public struct DropProbabilityData
    {
        /// <summary>
        /// Integer percentages stored encrypted; neither the setters nor SetDropProbabilityData
        /// check that the six values are within 0 to 100 or that they sum to 100.
        /// </summary>
        private string _coinDropProbability;
        /// <summary>
        /// コインを落とす確率(%)
        /// </summary>
        public int CoinDropProbability
        {
            get
            {
                if (this._coinDropProbability == null || this._coinDropProbability.Equals(string.Empty))
                {
                    return 0;
                }
                else
                {
                    string work = LoadingWindows.Decrypt(this._coinDropProbability, Constant.DefalutAppName);
                    int returnValue = int.Parse(work);
                    return returnValue;
                }
            }
            set
            {
                string work = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
                this._coinDropProbability = work;
            }
        }


        /// <summary>
        /// Encrypted like the coin rate; only the setter's stringify-and-encrypt path writes it.
        /// </summary>
        private string _bulletDropProbability;
        /// <summary>
        /// 弾を獲得する確率
        /// </summary>
        public int BulletDropProbability
        {
            get
            {
                if (this._bulletDropProbability == null || this._bulletDropProbability.Equals(string.Empty))
                {
                    return 0;
                }
                else
                {
                    string work = LoadingWindows.Decrypt(this._bulletDropProbability, Constant.DefalutAppName);
                    int returnValue = int.Parse(work);
                    return returnValue;
                }
            }
            set
            {
                string work = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
                this._bulletDropProbability = work;
            }
        }


        /// <summary>
        /// Chance of no drop, kept as its own value rather than derived from the other five.
        /// </summary>
        private string _noneDropProbability;
        /// <summary>
        /// 何もドロップしない可能性
        /// </summary>
        public int NoneDropProbability
        {
            get
            {
                if (this._noneDropProbability == null || this._noneDropProbability.Equals(string.Empty))
                {
                    return 0;
                }
                else
                {
                    string work = LoadingWindows.Decrypt(this._noneDropProbability, Constant.DefalutAppName);
                    int returnValue = int.Parse(work);
                    return returnValue;
                }
            }
            set
            {
                string work = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
                this._noneDropProbability = work;
            }
        }


        /// <summary>
        /// First of the three food-size rates, each held in its own encrypted field.
        /// </summary>
        private string _lowFoodDropProbability;
        /// <summary>
        /// 小さい食べ物がドロップする可能性
        /// </summary>
        public int LowFoodDropProbability
        {
            get
            {
                if (this._lowFoodDropProbability == null || this._lowFoodDropProbability.Equals(string.Empty))
                {
                    return 0;
                }
                else
                {
                    string work = LoadingWindows.Decrypt(this._lowFoodDropProbability, Constant.DefalutAppName);
                    int returnValue = int.Parse(work);
                    return returnValue;
                }
            }
            set
            {
                string work = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
                this._lowFoodDropProbability = work;
            }
        }


        /// <summary>
        /// Middle food rate, read independently of the low and high rates.
        /// </summary>
        private string _middleFoodDropProbability;
        /// <summary>
        /// 中くらいの食べ物がドロップする可能性
        /// </summary>
        public int MiddleFoodDropProbability
        {
            get
            {
                if (this._middleFoodDropProbability == null || this._middleFoodDropProbability.Equals(string.Empty))
                {
                    return 0;
                }
                else
                {
                    string work = LoadingWindows.Decrypt(this._middleFoodDropProbability, Constant.DefalutAppName);
                    int returnValue = int.Parse(work);
                    return returnValue;
                }
            }
            set
            {
                string work = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
                this._middleFoodDropProbability = work;
            }
        }


        /// <summary>
        /// High food rate; a default struct reads 0, so all six rates are zero until set.
        /// </summary>
        private string _highFoodDropProbability;
        /// <summary>
        /// 大きい食べ物がドロップする可能性
        /// </summary>
        public int HighFoodDropProbability
        {
            get
            {
                if (this._highFoodDropProbability == null || this._highFoodDropProbability.Equals(string.Empty))
                {
                    return 0;
                }
                else
                {
                    string work = LoadingWindows.Decrypt(this._highFoodDropProbability, Constant.DefalutAppName);
                    int returnValue = int.Parse(work);
                    return returnValue;
                }
            }
            set
            {
                string work = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
                this._highFoodDropProbability = work;
            }
        }


        /// <summary>
        /// ドロップデータの代入
        /// </summary>
        /// <param name="coinDropProbability">コインを落とす確率(%)</param>
        /// <param name="bulletDropProbability">弾を獲得する確率</param>
        /// <param name="noneDropProbability">何もドロップしない可能性</param>
        /// <param name="lowFoodDropProbability">小さい食べ物がドロップする可能性</param>
        /// <param name="middleFoodDropProbability">中くらいの食べ物がドロップする可能性</param>
        /// <param name="highFoodDropProbability">大きい食べ物がドロップする可能性</param>
        public void SetDropProbabilityData(int coinDropProbability, int bulletDropProbability, int noneDropProbability, int lowFoodDropProbability, int middleFoodDropProbability, int highFoodDropProbability)
        {
            // Six int parameters in a row: swapping any two compiles without warning and moves a
            // rate to the wrong slot, so the argument order must follow this signature.
            CoinDropProbability = coinDropProbability;
            BulletDropProbability = bulletDropProbability;
            NoneDropProbability = noneDropProbability;
            LowFoodDropProbability = lowFoodDropProbability;
            MiddleFoodDropProbability = middleFoodDropProbability;
            HighFoodDropProbability = highFoodDropProbability;
        }
    }

    /// <summary>
    /// ゴールデンハンバーガー走り回りの敵キャラのパラメーターdata
    /// </summary>
    public struct EnemyMoveData
    {
        /// <summary>
        /// Encrypted enemy level; it is stored per entry and does not have to be unique within
        /// EnemyMoveDataList.
        /// </summary>
        private string _level;
        /// <summary>
        /// レベル
        /// </summary>
        public int Level
        {
            get
            {
                if (this._level == null || this._level.Equals(string.Empty))
                {
                    return 0;
                }
                else
                {
                    string work = LoadingWindows.Decrypt(this._level, Constant.DefalutAppName);
                    int returnValue = int.Parse(work);
                    return returnValue;
                }
            }
            set
            {
                string work = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
                this._level = work;
            }
        }


        /// <summary>
        /// Encrypted durability as a float, so fractional values such as 2.5 are kept.
        /// </summary>
        private string _objectHealth;
        /// <summary>
        /// ポイントが入るまでの耐久値
        /// </summary>
        public float ObjectHealth
        {
            get
            {
                if (this._objectHealth == null || this._objectHealth.Equals(string.Empty))
                {
                    return 0.0f;
                }
                else
                {
                    string work = LoadingWindows.Decrypt(this._objectHealth, Constant.DefalutAppName);
                    float returnValue = float.Parse(work);
                    return returnValue;
                }
            }
            set
            {
                string work = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
                this._objectHealth = work;
            }
        }


        /// <summary>
        /// Encrypted damage value; the setter accepts negatives and zero as given.
        /// </summary>
        private string _objectAttackDamage;
        /// <summary>
        /// 当たった時のダメージ
        /// </summary>
        public float ObjectAttackDamage
        {
            get
            {
                if (this._objectAttackDamage == null || this._objectAttackDamage.Equals(string.Empty))
                {
                    return 0.0f;
                }
                else
                {
                    string work = LoadingWindows.Decrypt(this._objectAttackDamage, Constant.DefalutAppName);
                    float returnValue = float.Parse(work);
                    return returnValue;
                }
            }
            set
            {
                string work = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
                this._objectAttackDamage = work;
            }
        }


        /// <summary>
        /// Encrypted movement speed; unset reads 0.0f, which would leave an enemy that uses it
        /// stationary.
        /// </summary>
        private string _objectMoveSpeed;
        /// <summary>
        /// 移動速度
        /// </summary>
        public float ObjectMoveSpeed
        {
            get
            {
                if (this._objectMoveSpeed == null || this._objectMoveSpeed.Equals(string.Empty))
                {
                    return 0.0f;
                }
                else
                {
                    string work = LoadingWindows.Decrypt(this._objectMoveSpeed, Constant.DefalutAppName);
                    float returnValue = float.Parse(work);
                    return returnValue;
                }
            }
            set
            {
                string work = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
                this._objectMoveSpeed = work;
            }
        }


        /// <summary>
        /// Encrypted int; the setter does not limit it to a percentage range.
        /// </summary>
        private string _enemyAngryProbability;
        /// <summary>
        /// キレた時の確率
        /// </summary>
        public int EnemyAngryProbability
        {
            get
            {
                if (this._enemyAngryProbability == null || this._enemyAngryProbability.Equals(string.Empty))
                {
                    return 0;
                }
                else
                {
                    string work = LoadingWindows.Decrypt(this._enemyAngryProbability, Constant.DefalutAppName);
                    int returnValue = int.Parse(work);
                    return returnValue;
                }
            }
            set
            {
                string work = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
                this._enemyAngryProbability = work;
            }
        }


        /// <summary>
        /// Encrypted revive count; 0 is both the unset value and a valid count.
        /// </summary>
        private string _reviveCount;
        /// <summary>
        /// 復活回数
        /// </summary>
        public int ReviveCount
        {
            get
            {
                if (this._reviveCount == null || this._reviveCount.Equals(string.Empty))
                {
                    return 0;
                }
                else
                {
                    string work = LoadingWindows.Decrypt(this._reviveCount, Constant.DefalutAppName);
                    int returnValue = int.Parse(work);
                    return returnValue;
                }
            }
            set
            {
                string work = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
                this._reviveCount = work;
            }
        }


        /// <summary>
        /// DropProbabilityData is held by value, so each EnemyMoveData carries its own copy of the
        /// six encrypted rates.
        /// </summary>
        private DropProbabilityData _dropProbability;
        /// <summary>
        /// ドロップする時の確率
        /// </summary>
        public DropProbabilityData DropProbability
        {
            get
            {
                // Returns a copy: to change one rate, read DropProbability into a local, set the
                // rate on it, then assign the local back; editing the returned value directly is
                // rejected by C#.
                return this._dropProbability;
            }
            set
            {
                this._dropProbability = value;
            }
        }


        /// <summary>
        /// Encrypted score for this enemy, independent of the special-collection score.
        /// </summary>
        private string _objectScore;
        /// <summary>
        /// 回収した時のスコアー
        /// </summary>
        public int ObjectScore
        {
            get
            {
                if (this._objectScore == null || this._objectScore.Equals(string.Empty))
                {
                    return 0;
                }
                else
                {
                    string work = LoadingWindows.Decrypt(this._objectScore, Constant.DefalutAppName);
                    int returnValue = int.Parse(work);
                    return returnValue;
                }
            }
            set
            {
                string work = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
                this._objectScore = work;
            }
        }

        /// <summary>
        /// ゴールデンハンバーガー走り回りの敵キャラのパラメーターの代入
        /// </summary>
        /// <param name="level">レベル</param>
        /// <param name="objectHealth">ポイントが入るまでの耐久値</param>
        /// <param name="objectAttackDamage">当たった時のダメージ</param>
        /// <param name="objectMoveSpeed">移動速度</param>
        /// <param name="enemyAngryProbability">キレた時の確率</param>
        /// <param name="reviveCount">復活回数</param>
        /// <param name="dropProbabilityData">ドロップする時の確率</param>
        /// <param name="objectScore">回収した時のスコアー</param>
        public void SetEnemyMoveData(int level, float objectHealth, float objectAttackDamage, float objectMoveSpeed, int enemyAngryProbability, int reviveCount, DropProbabilityData dropProbabilityData, int objectScore)
        {
            // All eight values go through their setters, so the six scalars are encrypted and the
            // drop data is copied in.
            Level = level;
            ObjectHealth = objectHealth;
            ObjectAttackDamage = objectAttackDamage;
            ObjectMoveSpeed = objectMoveSpeed;
            EnemyAngryProbability = enemyAngryProbability;
            ReviveCount = reviveCount;
            // Copies the caller's DropProbabilityData; later changes to the caller's variable do
            // not reach this struct, and the copied rates stay in their encrypted form.
            DropProbability = dropProbabilityData;
            ObjectScore = objectScore;
        }


    }

    /// <summary>
    /// ゴールデンハンバーガー左右に歩く敵キャラのデータ
    /// </summary>
    public struct EnemyMoveBalance
    {
        /// <summary>
        /// This struct has no Set method; EnemyMoveType is encrypted when assigned, while the list
        /// beside it is not.
        /// </summary>
        private string _enemyMoveType;
        /// <summary>
        /// 敵の移動タイプ
        /// </summary>
        public int EnemyMoveType
        {
            get
            {
                if (this._enemyMoveType == null || this._enemyMoveType.Equals(string.Empty))
                {
                    return 0;
                }
                else
                {
                    // Parsed on every read; a default EnemyMoveBalance reads type 0 with a null
                    // list.
                    string work = LoadingWindows.Decrypt(this._enemyMoveType, Constant.DefalutAppName);
                    int returnValue = int.Parse(work);
                    return returnValue;
                }
            }
            set
            {
                string work = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
                this._enemyMoveType = work;
            }
        }


        /// <summary>
        /// Holds EnemyMoveData values by reference to the list; copies of EnemyMoveBalance share
        /// it, and its elements must be edited by copy and write-back.
        /// </summary>
        private List<EnemyMoveData> _enemyMoveDataList;
        /// <summary>
        /// 各ゴールデンハンバーガー左右に歩く敵キャラのパラメーター
        /// </summary>
        public List<EnemyMoveData> EnemyMoveDataList
        {
            get
            {
                return this._enemyMoveDataList;
            }
            set
            {
                this._enemyMoveDataList = value;
            }
        }
    }

    /// <summary>
    /// ノッターニのデータ
    /// </summary>
    public struct EnemyBoundData
    {
        /// <summary>
        /// Encrypted level, following the same scheme as EnemyMoveData; the two structs share
        /// property names but are separate types.
        /// </summary>
        private string _level;
        /// <summary>
        /// レベル
        /// </summary>
        public int Level
        {
            get
            {
                if (this._level == null || this._level.Equals(string.Empty))
                {
                    return 0;
                }
                else
                {
                    string work = LoadingWindows.Decrypt(this._level, Constant.DefalutAppName);
                    int returnValue = int.Parse(work);
                    return returnValue;
                }
            }
            set
            {
                string work = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
                this._level = work;
            }
        }


        /// <summary>
        /// Encrypted durability for this enemy type, parsed as a float on each read.
        /// </summary>
        private string _objectHealth;
        /// <summary>
        /// ポイントが入るまでの耐久値
        /// </summary>
        public float ObjectHealth
        {
            get
            {
                if (this._objectHealth == null || this._objectHealth.Equals(string.Empty))
                {
                    return 0.0f;
                }
                else
                {
                    string work = LoadingWindows.Decrypt(this._objectHealth, Constant.DefalutAppName);
                    float returnValue = float.Parse(work);
                    return returnValue;
                }
            }
            set
            {
                string work = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
                this._objectHealth = work;
            }
        }


        /// <summary>
        /// Encrypted damage value, stored and read independently of the health value.
        /// </summary>
        private string _objectAttackDamage;
        /// <summary>
        /// 当たった時のダメージ
        /// </summary>
        public float ObjectAttackDamage
        {
            get
            {
                if (this._objectAttackDamage == null || this._objectAttackDamage.Equals(string.Empty))
                {
                    return 0.0f;
                }
                else
                {
                    string work = LoadingWindows.Decrypt(this._objectAttackDamage, Constant.DefalutAppName);
                    float returnValue = float.Parse(work);
                    return returnValue;
                }
            }
            set
            {
                string work = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
                this._objectAttackDamage = work;
            }
        }


        /// <summary>
        /// Encrypted lower bound of the wait time; nothing here checks that it is not greater than
        /// MaxWaitTime.
        /// </summary>
        private string _minWaitTime;
        /// <summary>
        /// 次の行動に移動するまでの最小時間
        /// </summary>
        public float MinWaitTime
        {
            get
            {
                if (this._minWaitTime == null || this._minWaitTime.Equals(string.Empty))
                {
                    return 0.0f;
                }
                else
                {
                    string work = LoadingWindows.Decrypt(this._minWaitTime, Constant.DefalutAppName);
                    float returnValue = float.Parse(work);
                    return returnValue;
                }
            }
            set
            {
                string work = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
                this._minWaitTime = work;
            }
        }


        /// <summary>
        /// Upper bound paired with MinWaitTime; both default to 0.0f, giving a zero-length range on
        /// an unset struct.
        /// </summary>
        private string _maxWaitTime;
        /// <summary>
        /// 次の行動に移動するまでの最大時間
        /// </summary>
        public float MaxWaitTime
        {
            get
            {
                if (this._maxWaitTime == null || this._maxWaitTime.Equals(string.Empty))
                {
                    return 0.0f;
                }
                else
                {
                    string work = LoadingWindows.Decrypt(this._maxWaitTime, Constant.DefalutAppName);
                    float returnValue = float.Parse(work);
                    return returnValue;
                }
            }
            set
            {
                string work = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
                this._maxWaitTime = work;
            }
        }


        /// <summary>
        /// Encrypted lower bound of the vertical jump speed; the pair is not ordered or validated
        /// by the setters.
        /// </summary>
        private string _minJumpSpeed;
        /// <summary>
        /// 垂直ジャンプ速度の最小
        /// </summary>
        public float MinJumpSpeed
        {
            get
            {
                if (this._minJumpSpeed == null || this._minJumpSpeed.Equals(string.Empty))
                {
                    return 0.0f;
                }
                else
                {
                    string work = LoadingWindows.Decrypt(this._minJumpSpeed, Constant.DefalutAppName);
                    float returnValue = float.Parse(work);
                    return returnValue;
                }
            }
            set
            {
                string work = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
                this._minJumpSpeed = work;
            }
        }


        /// <summary>
        /// Upper bound of the jump speed; whatever picks a speed between the two must handle min
        /// greater than max itself.
        /// </summary>
        private string _maxJumpSpeed;
        /// <summary>
        /// 垂直ジャンプ速度の最大
        /// </summary>
        public float MaxJumpSpeed
        {
            get
            {
                if (this._maxJumpSpeed == null || this._maxJumpSpeed.Equals(string.Empty))
                {
                    return 0.0f;
                }
                else
                {
                    string work = LoadingWindows.Decrypt(this._maxJumpSpeed, Constant.DefalutAppName);
                    float returnValue = float.Parse(work);
                    return returnValue;
                }
            }
            set
            {
                string work = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
                this._maxJumpSpeed = work;
            }
        }


        /// <summary>
        /// Encrypted revive count; unset reads 0.
        /// </summary>
        private string _reviveCount;
        /// <summary>
        /// 復活回数
        /// </summary>
        public int ReviveCount
        {
            get
            {
                if (this._reviveCount == null || this._reviveCount.Equals(string.Empty))
                {
                    return 0;
                }
                else
                {
                    string work = LoadingWindows.Decrypt(this._reviveCount, Constant.DefalutAppName);
                    int returnValue = int.Parse(work);
                    return returnValue;
                }
            }
            set
            {
                string work = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
                this._reviveCount = work;
            }
        }


        /// <summary>
        /// Embedded by value like in EnemyMoveData, so each EnemyBoundData owns a separate copy of
        /// the drop rates.
        /// </summary>
        private DropProbabilityData _dropProbability;
        /// <summary>
        /// ドロップする時の確率
        /// </summary>
        public DropProbabilityData DropProbability
        {
            get
            {
                // Returns a copy of the drop data; changes must be made on a local and assigned
                // back to take effect.
                return this._dropProbability;
            }
            set
            {
                this._dropProbability = value;
            }
        }


        /// <summary>
        /// Encrypted score; parsed with int.Parse, which throws on text that is not a valid
        /// integer.
        /// </summary>
        private string _objectScore;
        /// <summary>
        /// 回収した時のスコアー
        /// </summary>
        public int ObjectScore
        {
            get
            {
                if (this._objectScore == null || this._objectScore.Equals(string.Empty))
                {
                    return 0;
                }
                else
                {
                    string work = LoadingWindows.Decrypt(this._objectScore, Constant.DefalutAppName);
                    int returnValue = int.Parse(work);
                    return returnValue;
                }
            }
            set
            {
                string work = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
                this._objectScore = work;
            }
        }


        /// <summary>
        /// ノッターニのデータ
        /// </summary>
        /// <param name="level">レベル</param>
        /// <param name="objectHealth">ポイントが入るまでの耐久値</param>
        /// <param name="objectAttackDamage">当たった時のダメージ</param>
        /// <param name="minWaitTime">次の行動に移動するまでの最小時間</param>
        /// <param name="maxWaitTime">次の行動に移動するまでの最大時間</param>
        /// <param name="minJumpSpeed">垂直ジャンプ速度の最小</param>
        /// <param name="maxJumpSpeed">垂直ジャンプ速度の最大</param>
        /// <param name="reviveCount">復活回数</param>
        /// <param name="dropProbabilityData">ドロップする時の確率</param>
        /// <param name="objectScore">回収した時のスコアー</param>
        public void SetEnemyBoundData(int level, float objectHealth, float objectAttackDamage, float minWaitTime, float maxWaitTime, float minJumpSpeed, 
        float maxJumpSpeed, int reviveCount, DropProbabilityData dropProbabilityData, int objectScore)
        {
            // Ten positional parameters where four floats in a row (minWaitTime, maxWaitTime,
            // minJumpSpeed, maxJumpSpeed) can be swapped without a compile error, so argument
            // order must follow this signature.
            Level = level;
            ObjectHealth = objectHealth;
            ObjectAttackDamage = objectAttackDamage;
            MinWaitTime = minWaitTime;
            MaxWaitTime = maxWaitTime;
            MinJumpSpeed = minJumpSpeed;
            MaxJumpSpeed = maxJumpSpeed;
            ReviveCount = reviveCount;
            // Stores a copy of the caller's drop data, so changing the caller's variable
            // afterwards leaves this struct unchanged.
            DropProbability = dropProbabilityData;
            ObjectScore = objectScore;
        }
    }
    #endregion

}
