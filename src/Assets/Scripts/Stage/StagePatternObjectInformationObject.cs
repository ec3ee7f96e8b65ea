/*
 * Runs an information marker that bobs in place and stores an encrypted index number taken from
 * the inspector value _informationNumber. Its state machine has only Idle and Clash, and a
 * collision never changes the state. Instead, ClashPatternObject restarts ClashInformation, which
 * turns the collider off for 0.4 s and then back on, while Idle keeps bobbing. Visibility and
 * reset both restart the coroutine named by the current state.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class StagePatternObjectInformationObject : PatternObject
{
	public enum InformationObjectType
	{
        None = 0,
        Information = 1,
	}

	/// <summary>
	/// Only an inspector setting; nothing in this class reads it.
	/// </summary>
	public InformationObjectType _informationObjectType = InformationObjectType.None;

    protected StateMachine _stateMachine = StateMachine.Idle;
	public enum StateMachine
	{
		Idle,		
		Clash,		// 충돌 처리.		
	}

    /// <summary>
    /// Set on the prefab and copied into the encrypted InformationIndexNumber each time the object
    /// is reset.
    /// </summary>
    public int _informationNumber = 0;

    protected float _startPosition = 0.0f;
    protected float _endPosition = 0.0f;

    /// <summary>
    /// InformationIndexNumber encrypts on set and decrypts with int.Parse on get; a null or empty
    /// string reads as 0.
    /// </summary>
    protected string _informationIndexNumber = null;
    public int InformationIndexNumber
    {
        get
        {
            if (_informationIndexNumber == null || _informationIndexNumber.Equals(string.Empty))
                return 0;

            string informationIndexNumber = LoadingWindows.Decrypt(_informationIndexNumber, Constant.DefalutAppName);
            int intIndexNumber = int.Parse(informationIndexNumber);
            return intIndexNumber;
        }
        set
        {
            string informationIndexNumber = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
            _informationIndexNumber = informationIndexNumber;
        }
    }

    protected bool _isFirst = true;
    protected float _moveSpeed = 2.0f;
    protected bool _isMoveUp = true;

    protected override void Awake()
    {
        base.Awake();
    }

    public override void OnPatternObjectVisible()
    {
        base.OnPatternObjectVisible();

        // Captures the bob range only once, from the current Y to 0.075 above it.
        if (_isFirst == true)
        {
            _startPosition = ThisTransform.position.y;
            _endPosition = ThisTransform.position.y + 0.075f;
            _isFirst = false;
        }

        // The Idle coroutine started next sees this and skips SetObjectIdle for this start.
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
        
        SetObjectInit();

        // Runs after SetObjectInit, so the stored number always reflects _informationNumber at
        // reset time.
        InformationIndexNumber = _informationNumber;

        _isAlreadyWorking = false;

        _stateMachine = StateMachine.Idle;
        StartCoroutine(_stateMachine.ToString());
    }

    // 충돌 처리.
    public override void ClashPatternObject(int clashType)
    {
        base.ClashPatternObject(clashType);

        // Stopping by name before restarting means a repeated hit restarts the 0.4 s window
        // instead of running two timers. This works because ClashInformation is always started by
        // name.
        StopCoroutine("ClashInformation");
        StartCoroutine("ClashInformation");
    }

    // 사용자 정의 메서드 영역	
	protected virtual void SetObjectInit()
    {
		
	}

    protected virtual void SetObjectIdle()
    {
		
	}
	
	protected virtual void SetObjectClash()
    {
	}

    protected virtual IEnumerator Idle()
    {
        ThisCollider.enabled = true;

        if (_isAlreadyWorking == false)
            SetObjectIdle();
        _isAlreadyWorking = false;

        // A random starting height inside the range gives each marker its own bob phase.
        Vector3 currentPosition = new Vector3(ThisTransform.position.x, Random.Range(_startPosition, _endPosition), ThisTransform.position.z);
        Vector3 endPosition = Vector3.zero;

        float currentMoveSpeed = 0.0f;
        if (_isMoveUp == true)
        {
            endPosition = new Vector3(ThisTransform.position.x, _endPosition, ThisTransform.position.z);
            // Equalizes pace on the partial first leg. For example, a range of 2.0 to 2.075
            // starting at 2.025 going up gives 0.075 / 0.05 × 2 = 3, so the leg takes 1/3 s.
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
            t += Time.deltaTime * currentMoveSpeed;
            // t is clamped by Lerp, so the position lands on endPosition and the direction flips
            // below.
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
                // Full legs afterwards use the base speed, which is 0.5 s per leg.
                currentMoveSpeed = _moveSpeed;
                _isMoveUp = !_isMoveUp;
                currentPosition = ThisTransform.position;
            }

			yield return null;
		}

        // Reached only when a reset or another caller changes the state away from Idle.
        StartCoroutine(_stateMachine.ToString());
	}

    protected virtual IEnumerator ClashInformation()
    {
        ThisCollider.enabled = false;

        // The collider stays off for 0.4 s so the same contact is not reported again at once.
        yield return new WaitForSeconds(0.4f);

        ThisCollider.enabled = true;
    }
}
