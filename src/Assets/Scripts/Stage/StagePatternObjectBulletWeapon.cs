/*
 * Runs a bullet-weapon pickup inside a stage pattern. ResetPatternObject maps the pickup type to a
 * balance-data index and loads the weapon value and an encrypted score. It then drives a small
 * state machine by starting the coroutine whose name matches the current StateMachine value. Idle
 * bobs the object up and down. ClashPatternObject switches to Clash, which spawns a gain effect
 * and a score text. Gone then returns the object through DestroyPatternObject. The
 * _isAlreadyWorking flag is shared across these steps: when it is true, the next state coroutine
 * skips its setup hook once.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class StagePatternObjectBulletWeapon : PatternObject
{
	public enum BulletWeaponObjectType
	{
        None = 0,
        BulletWeapon1 = 1,
        BulletWeapon2 = 2,
	}

	/// <summary>
	/// Chosen on the prefab; it decides which balance row ResetPatternObject loads, and None skips
	/// the lookup entirely.
	/// </summary>
	public BulletWeaponObjectType _bulletWeaponObjectType = BulletWeaponObjectType.None;

	/// <summary>
	/// The enum member's name is passed to StartCoroutine, so each state must keep exactly the name
	/// of a coroutine method in this class.
	/// </summary>
	protected StateMachine _stateMachine = StateMachine.Idle;
	public enum StateMachine
	{
		Idle,		
		Clash,		// 충돌 처리.		
		Gone,		// 액션 완료, 퇴장.
	}

    protected int _bulletWeaponValue = 0;
    public int BulletWeaponValue
    {
        get { return _bulletWeaponValue; }
        set
        {
            _bulletWeaponValue = value;
        }
    }

    /// <summary>
    /// The score is held only as a string encrypted by LoadingWindows with Constant.DefalutAppName.
    /// The getter decrypts it and runs int.Parse; a null or empty string reads as 0.
    /// </summary>
    protected string _objectScore = null;
    public int ObjectScore
    {
        get
        {
            if (_objectScore == null || _objectScore.Equals(string.Empty))
                return 0;

            string objectScore = LoadingWindows.Decrypt(_objectScore, Constant.DefalutAppName);
            int intObjectScore = int.Parse(objectScore);
            return intObjectScore;
        }
        set
        {
            string objectScore = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
            _objectScore = objectScore;
        }
    }

    /// <summary>
    /// World-space Y limits of the bob, captured once on first visibility; the top sits 0.075 above
    /// the spawn height.
    /// </summary>
    protected float _startPosition = 0.0f;
    protected float _endPosition = 0.0f;

    protected bool _isFirst = true;
    protected float _moveSpeed = 2.0f;
    /// <summary>
    /// Kept across restarts of Idle so a resumed bob continues in the direction it was going.
    /// </summary>
    protected bool _isMoveUp = true;

    protected override void Awake()
    {
        base.Awake();
    }

    public override void OnPatternObjectVisible()
    {
        base.OnPatternObjectVisible();

        SetObjectOnVisible();
        // Set after base visibility handling so the Idle coroutine started next skips
        // SetObjectIdle for this start.
        _isAlreadyWorking = true;
        StartCoroutine(_stateMachine.ToString());
    }

    public override void OnPatternObjectInvisible()
    {
        base.OnPatternObjectInvisible();
    }

    public override void ResetPatternObject(float settingValue)
    {
        base.ResetPatternObject(settingValue);
        
        // BulletWeapon1 maps to 4001 and BulletWeapon2 to 4002; None stays 0.
        int eatObjectIndex = 0;
        if (_bulletWeaponObjectType == BulletWeaponObjectType.BulletWeapon1)
            eatObjectIndex = 4001;
        else if (_bulletWeaponObjectType == BulletWeaponObjectType.BulletWeapon2)
            eatObjectIndex = 4002;

        // Without balance data or with type None, BulletWeaponValue and ObjectScore keep whatever
        // values they held before.
        if (Managers.GameBalanceData != null && eatObjectIndex != 0)
        {
            GameBalanceDataManager.ItemBulletWeaponBalance itemBulletWeaponBalance = Managers.GameBalanceData.GetItemBulletWeaponBalance(eatObjectIndex);
            BulletWeaponValue = itemBulletWeaponBalance.BulletWeaponValue;
            ObjectScore = itemBulletWeaponBalance.ObjectScore;
        }

        SetObjectInit(settingValue);

        // Cleared so the Idle started on the next line runs its SetObjectIdle hook.
        _isAlreadyWorking = false;

        _stateMachine = StateMachine.Idle;
        StartCoroutine(_stateMachine.ToString());
    }

    // 충돌 처리.
    public override void ClashPatternObject(int clashType)
    {
        base.ClashPatternObject(clashType);
                
        // Only the state changes here; the running Idle loop notices on its next frame, leaves its
        // loop and starts Clash.
        _stateMachine = StateMachine.Clash;
    }

    // 사용자 정의 메서드 영역	
	protected virtual void SetObjectOnVisible()
    {
        if (_isFirst == true)
        {
            _startPosition = ThisTransform.position.y;
            _endPosition = ThisTransform.position.y + 0.075f;
            _isFirst = false;
        }
	}
	
    protected virtual void SetObjectInit(float stageLevel)
    {
		
	}

    protected virtual void SetObjectIdle()
    {
		
	}
	
	protected virtual void SetObjectClash()
    {
        GameObject getEffectObject = PoolManager.Spawn("EffectObjectGainType1");
        EffectObjectGainType scriptEffectObject = getEffectObject.GetComponent<EffectObjectGainType>();
        scriptEffectObject.ResetEffectObject(new Vector3(ThisTransform.position.x, ThisTransform.position.y, scriptEffectObject.ThisTransform.position.z));
        scriptEffectObject.StartAction();

        string scoreValue = ObjectScore.ToString();
        // 이펙트 생성.
        GameObject fontEffectObject = PoolManager.Spawn("FontEffectObjectScoreType1");
        FontEffectObjectScoreType1 scriptFontEffectObject = fontEffectObject.GetComponent<FontEffectObjectScoreType1>();
        scriptFontEffectObject.ResetFontEffectObject(new Vector3(ThisTransform.position.x, ThisTransform.position.y, scriptFontEffectObject.ThisTransform.position.z), scoreValue);
        scriptFontEffectObject.StartAction();
	}

    protected virtual IEnumerator Idle()
    {
        ThisCollider.enabled = true;

        if (_isAlreadyWorking == false)
            SetObjectIdle();
        _isAlreadyWorking = false;

        // The bob starts from a random Y inside the range, which gives each object a random phase.
        Vector3 currentPosition = new Vector3(ThisTransform.position.x, Random.Range(_startPosition, _endPosition), ThisTransform.position.z);
        Vector3 endPosition = Vector3.zero;

        float currentMoveSpeed = 0.0f;
        if (_isMoveUp == true)
        {
            endPosition = new Vector3(ThisTransform.position.x, _endPosition, ThisTransform.position.z);
            // Scales the speed so the first, partial leg moves at the same linear pace as full
            // legs. For example, with a range of 1.0 to 1.075 and a start at 1.05 moving up, the
            // result is 0.075 / 0.025 × 2 = 6, so the leg takes 1/6 s instead of 0.5 s.
            currentMoveSpeed = (Mathf.Abs(_startPosition - _endPosition) / Mathf.Abs(currentPosition.y - endPosition.y)) * _moveSpeed;
        }
        else
        {
            endPosition = new Vector3(ThisTransform.position.x, _startPosition, ThisTransform.position.z);
            currentMoveSpeed = (Mathf.Abs(_startPosition - _endPosition) / Mathf.Abs(currentPosition.y - endPosition.y)) * _moveSpeed;
        }
        float t = 0;

        yield return null;
		while (_stateMachine == StateMachine.Idle)
		{
            // Lerp clamps t at 1, so the position lands exactly on endPosition and the turn-around
            // check below fires.
            t += Time.deltaTime * currentMoveSpeed;
            ThisTransform.position = Vector3.Lerp(currentPosition, endPosition, t);

            if (ThisTransform.position == endPosition)
            {
                if (_isMoveUp == true)
                {
                    endPosition = new Vector3(ThisTransform.position.x, _startPosition, ThisTransform.position.z);
                }
                else
                {
                    endPosition = new Vector3(ThisTransform.position.x, _endPosition, ThisTransform.position.z);
                }

                t = 0;
                // After the first leg every leg spans the full range, so the plain _moveSpeed
                // gives 0.5 s per leg.
                currentMoveSpeed = _moveSpeed;
                _isMoveUp = !_isMoveUp;
                currentPosition = ThisTransform.position;
            }

			yield return null;
		}

        // Reached only after ClashPatternObject or a reset changes the state; this starts the
        // coroutine for the new state.
        StartCoroutine(_stateMachine.ToString());
	}

    protected virtual IEnumerator Clash()
    {
        ThisCollider.enabled = false;

        if(_isAlreadyWorking == false)
            SetObjectClash();

        _isAlreadyWorking = false;

        // Gone is set before the wait loop, so that loop never runs and Clash hands over to Gone
        // after one frame.
        _stateMachine = StateMachine.Gone;

        yield return null;
        while (_stateMachine == StateMachine.Clash)
        {
            yield return null;
        }

        StartCoroutine(_stateMachine.ToString());
    }

    protected virtual IEnumerator Gone()
    {
        ThisCollider.enabled = false;

        // DestroyPatternObject(0) is skipped when the flag was set by a visibility restart.
        if (_isAlreadyWorking == false)
            DestroyPatternObject(0);

        _isAlreadyWorking = false;

        yield return null;
    }
}
