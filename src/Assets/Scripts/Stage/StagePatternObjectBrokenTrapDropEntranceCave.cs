/*
 * A breakable cave entrance built on the broken trap's state machine. It loads its own balance
 * values by cave type, shows whole and broken sprites, and reports the crash through the state
 * delegate. SetEntranceCharacterPosition fixes the entrance at this object's x. It then looks up,
 * by selected stage level and _entranceID, where the character exits and which map and motion
 * values apply. Those values are stored encrypted and read back through int properties.
 */
using UnityEngine;

public class StagePatternObjectBrokenTrapDropEntranceCave : StagePatternObjectBrokenTrap
{
    public enum BrokenTrapDropEntranceCaveType
    {
        None,
        Wood1,
    }

    public BrokenTrapDropEntranceCaveType _brokenTrapDropEntranceCaveType;

    /// <summary>
    /// Must hold integer text, because it is parsed with int.Parse when entrance data is looked up.
    /// </summary>
    public string _entranceID;
    protected Vector3 _entrancePosition;
    protected Vector3 _exitPosition;

    // map type
    private string _stageMapType;
    /// <summary>
    /// Each of these holds encrypted text. The matching int property returns 0 while the field is
    /// null or empty, and throws from int.Parse if the decrypted text is not an integer.
    /// </summary>
    private string _stageMapIndex;
    private string _stageMapEntranceAppearMotionType;
    private string _stageMapExitAppearMotionType;
    private string _comeOutEntranceCharacterDirection;
    private string _comeOutExitCharacterDirection;

    #region Getter / Setter
    public Vector3 EntrancePosition { get { return _entrancePosition; } }
    public Vector3 ExitPosition { get { return _exitPosition; } }
    /// <summary>
    /// Same pattern as ObjectScore in the base trap: encrypt on write, decrypt and parse on read.
    /// </summary>
    public int StageMapType
    {
        get { if (_stageMapType == null || _stageMapType.Equals(string.Empty)) { return 0; } else { 
            string tagger = LoadingWindows.Decrypt(_stageMapType, Constant.DefalutAppName);
            int convert = int.Parse(tagger);
            return convert;
            } }
        set
        {            
            string tagger = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
            _stageMapType = tagger;
        }
    }
    public int StageMapIndex
    {
        get { if (_stageMapIndex == null || _stageMapIndex.Equals(string.Empty)) { return 0; } else {
            string tagger = LoadingWindows.Decrypt(_stageMapIndex, Constant.DefalutAppName);
            int convert = int.Parse(tagger);
            return convert;
            } }
        set
        {
            string tagger = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
            _stageMapIndex = tagger;
        }
    }
    public int StageMapEntranceAppearMotionType
    {
        get { if (_stageMapEntranceAppearMotionType == null || _stageMapEntranceAppearMotionType.Equals(string.Empty)) { return 0; } else {
            string tagger = LoadingWindows.Decrypt(_stageMapEntranceAppearMotionType, Constant.DefalutAppName);
            int convert = int.Parse(tagger);
            return convert;
            } }
        set
        {
            string tagger = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
            _stageMapEntranceAppearMotionType = tagger;
        }
    }
    public int StageMapExitAppearMotionType
    {
        get { if (_stageMapExitAppearMotionType == null || _stageMapExitAppearMotionType.Equals(string.Empty)) { return 0; } else {
            string tagger = LoadingWindows.Decrypt(_stageMapExitAppearMotionType, Constant.DefalutAppName);
            int convert = int.Parse(tagger);
            return convert;
            } }
        set
        {
            string tagger = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
            _stageMapExitAppearMotionType = tagger;
        }
    }
    public int ComeOutEntranceCharacterDirection
    {
        get { if (_comeOutEntranceCharacterDirection == null || _comeOutEntranceCharacterDirection.Equals(string.Empty)) { return 0; } else {
            string tagger = LoadingWindows.Decrypt(_comeOutEntranceCharacterDirection, Constant.DefalutAppName);
            int convert = int.Parse(tagger);
            return convert;
            } }
        set
        {
            string tagger = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
            _comeOutEntranceCharacterDirection = tagger;
        }
    }
    public int ComeOutExitCharacterDirection
    {
        get { if (_comeOutExitCharacterDirection == null || _comeOutExitCharacterDirection.Equals(string.Empty)) { return 0; } else {
            string tagger = LoadingWindows.Decrypt(_comeOutExitCharacterDirection, Constant.DefalutAppName);
            int convert = int.Parse(tagger);
            return convert;
            } }
        set
        {
            string tagger = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
            _comeOutExitCharacterDirection = tagger;
        }
    }
    #endregion

    #region Basic
    protected override void Awake()
    {
        base.Awake();
    }

    public override void ResetPatternObject(float settingValue)
    {
        // The base reset runs first. For DropEntranceCave it skips its own balance lookup and
        // starts Idle. Unity runs a started coroutine up to its first yield at once, so Idle's
        // entry has already run before the values below are written; Idle does not read them.
        base.ResetPatternObject(settingValue);

        int objectID = 0;
        // Only Wood1 maps to a balance id; None keeps 0 and gets the default values.
        if (_brokenTrapDropEntranceCaveType == BrokenTrapDropEntranceCaveType.Wood1)
        {
            objectID = 1001;
        }

        // Same level formula as the base: settingValue 7 gives (int)(6/5)+1 = 2.
        ObjectLevel = (int)((settingValue - 1.0f) / 5.0f) + 1;
        // Without the balance manager, the previous health, damage and score remain.
        if (Managers.GameBalanceData != null)
        {
            if (objectID != 0 && ObjectLevel != 0)
            {
                GameBalanceDataManager.BrokenTrapData brokenTrapData = Managers.GameBalanceData.GetBrokenTrapData(
                    objectID, ObjectLevel);

                ObjectHealth = brokenTrapData.ObjectHealth;
                ObjectAttackDamage = brokenTrapData.ObjectAttackDamage;
                ObjectScore = brokenTrapData.ObjectScore;
            }
            else
            {
                ObjectHealth = -9999999f;
                ObjectAttackDamage = 300;
                ObjectScore = 0;
            }
        }
    }
    #endregion
    #region Method    
    /// <summary>
    /// The entrance keeps this object's x but the character's y and z. The exit equals the entrance
    /// when the entry flags a shared position. Otherwise it is the table's exit coordinates plus
    /// coordinateCorrectionX: ExitPositionX 10 with correction 2.5 gives x 12.5, and z still comes
    /// from the character.
    /// </summary>
    public virtual void SetEntranceCharacterPosition(Vector3 entranceCharacterPosition, float coordinateCorrectionX)
    {
        _entrancePosition = new Vector3(ThisTransform.position.x, entranceCharacterPosition.y, entranceCharacterPosition.z);

        // 현재 스테이지 선택
        int stageLevel = 1;
        if (Managers.UserData != null)
        {
            // Stage level defaults to 1 when no user data manager exists.
            stageLevel = Managers.UserData.SelectStageLevel;
        }

        // With no balance manager, only the entrance is updated; exit and map values keep their
        // earlier contents.
        if (Managers.GameBalanceData != null)
        {
            // int.Parse throws if _entranceID is null or not integer text.
            GameBalanceDataManager.EntranceInfoData entranceInfoData = Managers.GameBalanceData.GetEntranceInfoDataInStage(stageLevel, int.Parse(_entranceID));
            if (entranceInfoData.IsSameEntrancePositoin)
            {
                _exitPosition = _entrancePosition;
            }
            else
            {
                _exitPosition = new Vector3(entranceInfoData.ExitPositionX + coordinateCorrectionX, entranceInfoData.ExitPositionY, entranceCharacterPosition.z);
            }
            
            StageMapType = entranceInfoData.StageMapType;
            StageMapIndex = entranceInfoData.StageMapIndex;
            StageMapEntranceAppearMotionType = entranceInfoData.StageMapEntranceAppearMotionType;
            StageMapExitAppearMotionType = entranceInfoData.StageMapExitAppearMotionType;
            ComeOutEntranceCharacterDirection = entranceInfoData.ComeOutEntranceCharacterDirection;
            ComeOutExitCharacterDirection = entranceInfoData.ComeOutExitCharacterDirection;
        }
    }
    #endregion
    #region State 
    protected override void SetObjectInit()
    {
        // The whole-cave sprite is set on every reset through the base's SetObjectInit call.
        ThisSprite.SetSprite("Trap_EnterCave_N");
    }
    protected override void SetObjectIdle()
    {
    }
    protected override void SetObjectCrash()
    {
        // Crash only notifies the listener, passing this object and a fixed code.
        if (_patternObjectStateDelegate != null)
        {
            _patternObjectStateDelegate(this, 161);
        }
    }
    protected override void SetObjectBroken()
    {
        // Broken switches to the broken-cave sprite.
        ThisSprite.SetSprite("Trap_EnterCave_B");
    }
    #endregion
}
