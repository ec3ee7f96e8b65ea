/*
 * Runs a breakable trap as a small coroutine state machine. Idle waits, Crash turns off the
 * collider and passes to Broken, Broken marks the trap broken and waits, and Gone destroys it.
 * ResetPatternObject loads per-level health, attack damage and score from the balance tables, then
 * starts Idle. DamageToObject or CrashPatternObject move the trap to Crash by changing
 * _stateMachine, and the waiting coroutine notices the change on a later frame. Each state
 * coroutine is started by its enum name, so StateMachine values and coroutine method names must
 * stay identical.
 */
using System.Collections;
using UnityEngine;

public class StagePatternObjectBrokenTrap : PatternObject
{
    public enum BrokenTrapType
    {
        None,
        DropEntranceCave,
        TopographyBlock1,
        TopographyBlock2
    }

    public enum StateMachine
    {
        Idle,
        Crash,
        Broken,
        Gone
    }

    public BrokenTrapType _brokenTrapType;

    /// <summary>
    /// Current state. Its ToString() name is passed to StartCoroutine, so each value needs a
    /// coroutine method with exactly that name.
    /// </summary>
    protected StateMachine _stateMachine;

    protected int _dropItemDirection;
    protected bool _isBroken;

    protected int _objectLevel;
    /// <summary>
    /// Sentinel meaning no balance health was loaded. DamageToObject ignores every hit while health
    /// equals it, and exact float comparison works because the same literal is assigned.
    /// </summary>
    protected float _objectHealth = -9999999f;
    protected float _objectAttackDamage;
    protected string _objectScore;

    public int _dropDirection = 3;

    #region Getter / setter
    public int DropItemDirection { get { return _dropItemDirection; } set { _dropItemDirection = value; } }
    public bool IsBroken { get { return _isBroken; } set { _isBroken = value; } }
    #endregion

    #region Balance
    protected int ObjectLevel { get { return _objectLevel; } set { _objectLevel = value; } }   
    public float ObjectHealth { get { return _objectHealth; } set { _objectHealth = value; } }
    public float ObjectAttackDamage { get { return _objectAttackDamage; } set { _objectAttackDamage = value; } }
    /// <summary>
    /// Null or empty stored text reads as 0. Any other text is decrypted and parsed, so int.Parse
    /// throws if the decrypted text is not an integer.
    /// </summary>
    public int ObjectScore
    {
        get
        {
            if (_objectScore == null || _objectScore.Equals(string.Empty))
            {
                return 0;
            }
            else
            {
                string tagger = LoadingWindows.Decrypt(_objectScore, Constant.DefalutAppName);
                int convert = int.Parse(tagger);
                return convert;
            }
        }
        set
        {
            string tagger = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
            _objectScore = tagger;
        }
    }
    #endregion
    #region Basic
    protected override void Awake()
    {
        base.Awake();
    }
    /// <summary>
    /// When the patternObject associated camera
    /// </summary>
    public override void OnPatternObjectVisible()
    {
        base.OnPatternObjectVisible();
        // Set before restarting the current state's coroutine, so that coroutine skips its entry
        // actions (collider and SetObject hook) and only resumes waiting.
        _isAlreadyWorking = true;
        StartCoroutine(_stateMachine.ToString());
    }
    /// <summary>
    /// When the patternObject associated camera
    /// </summary>
    public override void OnPatternObjectInvisible()
    {
        base.OnPatternObjectInvisible();
    }
    /// <summary>
    /// When the patternObject associated camera
    /// </summary>
    public override void OnPatternObjectRevive()
    {
        base.OnPatternObjectRevive();
    }
    #endregion

    #region Method
    public override void ResetPatternObject(float settingValue)
    {        
        base.ResetPatternObject(settingValue);

        IsBroken = false;

        SetObjectInit();
        DropItemDirection = _dropDirection;

        // The cave subclass does its own balance lookup after this call, so this type is skipped
        // here.
        if (_brokenTrapType == BrokenTrapType.DropEntranceCave)
        {            
            // do nothing!
        }
        else
        {
            int objectID = 0;
            if (_brokenTrapType == BrokenTrapType.TopographyBlock1)
            {
                objectID = 1021;
            }

            // There are five setting steps per level: 1 to 5 give level 1, 6 gives (int)(5/5)+1 =
            // 2, and 11 gives 3. The cast truncates toward zero, so 0 gives level 1, while -4
            // gives (int)(-1)+1 = 0, which takes the defaults branch.
            ObjectLevel = (int)((settingValue - 1.0f) / 5.0f) + 1;
            // When the balance manager is absent, health, damage and score keep their values from
            // before this reset.
            if (Managers.GameBalanceData != null)
            {
                if (objectID != 0 && ObjectLevel != 0)
                {
                    GameBalanceDataManager.BrokenTrapData brokenTrapData =  Managers.GameBalanceData.GetBrokenTrapData(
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

        _isAlreadyWorking = false;

        _stateMachine = StateMachine.Idle;
        StartCoroutine(_stateMachine.ToString());
    }
    public override void CrashPatternObject(int crashType)
    {
        base.CrashPatternObject(crashType);
        _stateMachine = StateMachine.Crash;
    }
    public override void ClashPatternObject(int clashType)
    {
        base.ClashPatternObject(clashType);
    }
    /// <summary>
    /// Example: health 100 hit for 30 becomes 70 and stays Idle. A later hit of 80 leaves -10,
    /// which is clamped to 0 and switches the state to Crash. The switch is only a field change,
    /// and the Idle loop starts Crash on its next frame.
    /// </summary>
    public virtual void DamageToObject(float damage)
    {
        if (IsBroken || ObjectHealth == -9999999f) 
            return;

        ObjectHealth -= damage;

        if (ObjectHealth > 0)
        {
        }
        else
        {
            ObjectHealth = 0;

            _stateMachine = StateMachine.Crash;
        }
    }
    #endregion
    #region State 
    protected virtual void SetObjectInit()
    {
    }
    protected virtual void SetObjectIdle()
    {
    }
    protected virtual void SetObjectCrash()
    {
    }
    protected virtual void SetObjectBroken()
    {
    }

    protected virtual IEnumerator Idle()
    {
        if (!_isAlreadyWorking)
        {
            ThisCollider.enabled = true;
            SetObjectIdle();
        }
        _isAlreadyWorking = false;

        yield return null;

        while (_stateMachine == StateMachine.Idle)
        {
            yield return null;
        }

        StartCoroutine(_stateMachine.ToString());
    }
    /// <summary>
    /// Crash lasts one frame: it sets Broken itself and starts Broken after yielding.
    /// </summary>
    protected virtual IEnumerator Crash()
    {
        if (!_isAlreadyWorking)
        {
            ThisCollider.enabled = false;
            SetObjectCrash();
        }
        _isAlreadyWorking = false;

        _stateMachine = StateMachine.Broken;

        yield return null;

        StartCoroutine(_stateMachine.ToString());
    }
    protected virtual IEnumerator Broken()
    {
        if (!_isAlreadyWorking)
        {
            ThisCollider.enabled = true;
            IsBroken = true;
            SetObjectBroken();
        }
        _isAlreadyWorking = false;

        yield return null;

        while (_stateMachine == StateMachine.Broken)
        {
            yield return null;
        }

        StartCoroutine(_stateMachine.ToString());
    }
    protected virtual IEnumerator Gone()
    {
        if (!_isAlreadyWorking)
        {
            DestroyPatternObject(0);
        }
        _isAlreadyWorking = false;

        yield return null;
    }
    #endregion
}
