/*
 * Runs a food pickup that bobs in place until something collides with it. On reset, the food type
 * is turned into a balance index; FoodEnergy and an encrypted ObjectScore are loaded, and the Idle
 * coroutine is started by name. ClashPatternObject only switches the state to Clash. Idle sees the
 * change and starts Clash, which shows the score text, makes the sprite hop up and fade while
 * falling back, then moves to Gone. Gone hands the object to DestroyPatternObject. As in the other
 * pattern objects, _isAlreadyWorking is set on visibility so the next state coroutine skips its
 * setup hook once.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class StagePatternObjectFood : PatternObject
{
	public enum FoodObjectType
	{
        None = 0,
        Banana1 = 1,
        Banana3 = 2,
        Strawberry1 = 3,
        GreenApple1 = 4,
        GoldEgg1 = 5,
        RedApple1 = 6,
        Melon1 = 7,
        Grapes1 = 8,
        Pineapple1 = 9,
	}

	/// <summary>
	/// Picks the balance row in ResetPatternObject; None leaves energy and score untouched.
	/// </summary>
	public FoodObjectType _foodObjectType = FoodObjectType.None;

    /// <summary>
    /// Each member name must match a coroutine method here, because StartCoroutine is called with
    /// the enum's string form.
    /// </summary>
    protected StateMachine _stateMachine = StateMachine.Idle;
	public enum StateMachine
	{
		Idle,		
		Clash,		// 충돌 처리.		
		Gone,		// 액션 완료, 퇴장.
	}

    protected float _startPosition = 0.0f;
    protected float _endPosition = 0.0f;

    protected float _foodEnergy = 0.0f;
    public float FoodEnergy
    {
        get { return _foodEnergy; }
        set
        {
            _foodEnergy = value;
        }
    }

    /// <summary>
    /// Encrypted with LoadingWindows under Constant.DefalutAppName. ObjectScore decrypts it and
    /// parses it as an int, and an unset string reads as 0.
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
    /// _isFirst limits the bob-range capture to the first visibility; _isMoveUp carries the bob
    /// direction between Idle runs.
    /// </summary>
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

        SetObjectOnVisible();
        // Marks this Idle start as a resume, so SetObjectIdle is not called for it.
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

        int eatObjectIndex = 0;
        // Type-to-index table, for example Banana3 gives 1013 and GoldEgg1 gives 1091; any
        // unlisted type leaves the index at 0.
        if (_foodObjectType == FoodObjectType.Banana1)
            eatObjectIndex = 1011;
        else if (_foodObjectType == FoodObjectType.Banana3)
            eatObjectIndex = 1013;
        else if (_foodObjectType == FoodObjectType.Strawberry1)
            eatObjectIndex = 1021;
        else if (_foodObjectType == FoodObjectType.GreenApple1)
            eatObjectIndex = 1031;
        else if (_foodObjectType == FoodObjectType.RedApple1)
            eatObjectIndex = 1032;
        else if (_foodObjectType == FoodObjectType.Melon1)
            eatObjectIndex = 1041;
        else if (_foodObjectType == FoodObjectType.Grapes1)
            eatObjectIndex = 1051;
        else if (_foodObjectType == FoodObjectType.Pineapple1)
            eatObjectIndex = 1061;
        else if (_foodObjectType == FoodObjectType.GoldEgg1)
            eatObjectIndex = 1091;

        // The lookup is skipped when the balance manager is absent or the index is 0.
        if (Managers.GameBalanceData != null && eatObjectIndex != 0)
        {
            GameBalanceDataManager.FoodBalance foodBalance = Managers.GameBalanceData.GetFoodBalance(eatObjectIndex);
            FoodEnergy = foodBalance.FoodEnergy;
            ObjectScore = foodBalance.ObjectScore;
        }
        
        SetObjectInit(settingValue);

        // Cleared so the Idle started below runs its SetObjectIdle hook.
        _isAlreadyWorking = false;

        _stateMachine = StateMachine.Idle;
        StartCoroutine(_stateMachine.ToString());
    }

    // 충돌 처리.
    public override void ClashPatternObject(int clashType)
    {
        base.ClashPatternObject(clashType);
                
        // Idle's loop checks this on its next frame and then launches Clash.
        _stateMachine = StateMachine.Clash;
    }

    // 사용자 정의 메서드 영역	
	protected virtual void SetObjectOnVisible()
    {
        // The range is taken from the position at first visibility, up to 0.075 above it, and
        // never recomputed afterwards.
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

        // Restores full opacity, because Clash fades the sprite to 0 and the object may be reused
        // after a reset.
        Color spriteAlphaColor = ThisSprite.color;
        spriteAlphaColor.a = 1.0f;
        ThisSprite.color = spriteAlphaColor;

        if (_isAlreadyWorking == false)
            SetObjectIdle();
        _isAlreadyWorking = false;

        // Starting at a random Y inside the range gives each object its own phase.
        Vector3 currentPosition = new Vector3(ThisTransform.position.x, Random.Range(_startPosition, _endPosition), ThisTransform.position.z);
        Vector3 endPosition = Vector3.zero;

        float currentMoveSpeed = 0.0f;
        if (_isMoveUp == true)
        {
            endPosition = new Vector3(ThisTransform.position.x, _endPosition, ThisTransform.position.z);
            // Keeps linear speed constant on the first, partial leg. For a range of 1.0 to 1.075
            // starting at 1.05 going up, the speed is 0.075 / 0.025 × 2 = 6, so the leg takes
            // about 0.17 s.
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
            // Lerp clamps t to 1, so the position reaches endPosition exactly and the reversal
            // below runs.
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
                // Later legs cover the whole range, so the base speed gives 0.5 s per leg.
                currentMoveSpeed = _moveSpeed;
                _isMoveUp = !_isMoveUp;
                currentPosition = ThisTransform.position;
            }

			yield return null;
		}

        StartCoroutine(_stateMachine.ToString());
    }

    protected virtual IEnumerator Clash()
    {
        ThisCollider.enabled = false;

        if(_isAlreadyWorking == false)
            SetObjectClash();

        _isAlreadyWorking = false;

        // The height at impact is the landing line that ends the hop.
        Vector3 clashObjectPosition = ThisTransform.position;

        bool isDone = false;

        bool isJump = true;
        float jumpGravity = 9.0f;
        // The hop starts upward at 2.2 units/s and slows by 9 units/s², so the rise lasts about
        // 0.24 s and peaks about 0.27 above the impact point.
        Vector2 _jumpMoveDirection = new Vector2(0, 2.2f);

        bool isAlphaDone = false;
        float t = 0.0f;
        Color spriteAlphaColor = ThisSprite.color;

        yield return null;
        while (_stateMachine == StateMachine.Clash)
        {
            if (isDone == false)
            {
                if (isJump == true)
                {
                    _jumpMoveDirection.y -= jumpGravity * Time.deltaTime;
                    ThisTransform.Translate(_jumpMoveDirection * Time.deltaTime);
                    // At the peak, vertical speed is clamped to 0 and the fall phase begins.
                    if (_jumpMoveDirection.y <= 0)
                    {
                        _jumpMoveDirection.y = 0;
                        isJump = false;
                    }
                }
                else
                {
                    if (isAlphaDone == false)
                    {
                        // The fade runs at twice real time, so a full fade from alpha 1 to 0 takes
                        // 0.5 s. The fall takes about as long as the rise, so landing can end the
                        // clash before alpha reaches 0.
                        t += Time.deltaTime * 2.0f;
                        spriteAlphaColor.a = Mathf.Lerp(1.0f, 0.0f, t);
                        ThisSprite.color = spriteAlphaColor;

                        // Lerp clamps at 0 once t reaches 1, so this comparison ends the fade.
                        if (ThisSprite.color.a == 0.0f)
                        {
                            t = 0.0f;
                            isAlphaDone = true;
                        }
                    }

                    _jumpMoveDirection.y -= jumpGravity * Time.deltaTime;
                    ThisTransform.Translate(_jumpMoveDirection * Time.deltaTime);
                    
                    // Falling back to the impact height ends the hop and sets Gone, which stops
                    // this loop.
                    if (ThisTransform.position.y <= clashObjectPosition.y)
                    {
                        isDone = true;
                        _stateMachine = StateMachine.Gone;
                    }
                }
            }

            yield return null;
        }

        // Starts Gone, whose name matches the state just set.
        StartCoroutine(_stateMachine.ToString());
    }

    protected virtual IEnumerator Gone()
    {
        ThisCollider.enabled = false;

        // Skipped when a visibility restart set the flag, so the object is not returned twice.
        if(_isAlreadyWorking == false)
            DestroyPatternObject(0);

        _isAlreadyWorking = false;

        yield return null;
    }
}
