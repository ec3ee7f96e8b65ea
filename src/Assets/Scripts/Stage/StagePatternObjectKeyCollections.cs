/*
 * A key collectible on a stage pattern that hovers until touched, then plays a twinkle and score
 * popup and removes itself. On reset it stores its index and score as encrypted strings and picks
 * a key sprite by index. The first time it becomes visible, it fixes a bob range above its current
 * y. Idle, Clash and Gone are coroutines launched by the enum's name, so StartCoroutine with the
 * state's ToString() moves control from one state to the next. Unlike the star collectible, it
 * keeps no collected flag.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class StagePatternObjectKeyCollections : PatternObject {

    #region EnumValueDefined

    /// <summary>
    /// Member names double as coroutine method names passed to StartCoroutine, so renaming one
    /// without the other breaks the hand-off.
    /// </summary>
    public enum StateMachine
    {
        Idle,
        Clash,
        Gone
    }

    #endregion EnumValueDefined

    #region PublicMemberValueDefined

    /// <summary>
    /// Index for this key. It is copied into IndexNumber on reset only when
    /// Managers.GameBalanceData exists.
    /// </summary>
    public int _keyCollectionsIndexNumber;

    #endregion PublicMemberValueDefined

    #region PrivateMemberValueDefined

    protected StateMachine _stateMachine;

    /// <summary>
    /// Bottom and top of the hover in world y, set once on first visibility, 0.075 apart.
    /// </summary>
    protected float _startPosition;
    protected float _endPosition;

    /// <summary>
    /// Each string holds the encrypted form of its property. Null reads back as 0.
    /// </summary>
    protected string _indexNumber = null;
    protected string _objectScore = null;

    #endregion PrivateMemberValueDefined

    #region ProtectedMemberValueDefined

    /// <summary>
    /// Stays false after the first visible call, because no reset sets it back, so the bob range is
    /// recorded only once per instance.
    /// </summary>
    protected bool _isFirst = true;

    /// <summary>
    /// Each full leg advances t by deltaTime times this value, so with 2 a leg lasts half a second.
    /// </summary>
    protected float _moveSpeed = 2f;
    protected bool _isMoveUp = true;

    #endregion ProtectedMemberValueDefined

    #region PropertyValueDefined

    /// <summary>
    /// Decrypts with LoadingWindows and Constant.DefalutAppName, returning 0 when nothing is
    /// stored. Non-numeric decrypted text makes int.Parse throw.
    /// </summary>
    public int IndexNumber
    {
        get
        {
            if (this._indexNumber == null || this._indexNumber.Equals(string.Empty))
                return 0;

            string decryptValue = LoadingWindows.Decrypt(this._indexNumber, Constant.DefalutAppName);
            int result = int.Parse(decryptValue);

            return result;
        }
        set
        {
            string encryptValue = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
            this._indexNumber = encryptValue;
        }
    }

    /// <summary>
    /// Pickup score, taken from StageKeyCollectionsObjectScore on reset.
    /// </summary>
    public int ObjectScore
    {
        get
        {
            if (this._objectScore == null || this._objectScore.Equals(string.Empty))
                return 0;

            string decryptValue = LoadingWindows.Decrypt(this._objectScore, Constant.DefalutAppName);
            int result = int.Parse(decryptValue);

            return result;
        }
        set
        {
            string encryptValue = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
            this._objectScore = encryptValue;
        }
    }

    #endregion PropertyValueDefined

    #region PublicFunctionDefined

    protected override void Awake()
    {
        base.Awake();
    }

    /// <summary>
    /// Marks the flag before restarting the current state so the restarted coroutine does not run
    /// its entry action a second time.
    /// </summary>
    public override void OnPatternObjectVisible()
    {
        base.OnPatternObjectVisible();
        this.SetObjectOnVisible();

        this._isAlreadyWorking = true;
        StartCoroutine(this._stateMachine.ToString());
    }

    public override void OnPatternObjectInvisible()
    {
        base.OnPatternObjectInvisible();
    }

    public override void ResetPatternObject(float settingValue)
    {
        base.ResetPatternObject(settingValue);

        #region Data Initialization

        // With no balance data, the index, score and sprite keep their previous values.
        if (Managers.GameBalanceData != null)
        {
            this.IndexNumber = this._keyCollectionsIndexNumber;

            this.ObjectScore = Managers.GameBalanceData.StageKeyCollectionsObjectScore;

            // Only indices 1001 to 1004 choose a sprite. Any other index leaves the current sprite
            // unchanged.
            if (this.IndexNumber == 1001)
            {
                this.ThisSprite.SetSprite("KeyCollection_YellowKey1");
            }
            else if (this.IndexNumber == 1002)
            {
                this.ThisSprite.SetSprite("KeyCollection_BlueKey1");
            }
            else if (this.IndexNumber == 1003)
            {
                this.ThisSprite.SetSprite("KeyCollection_RedKey1");
            }
            else if (this.IndexNumber == 1004)
            {
                this.ThisSprite.SetSprite("KeyCollection_GreenKey1");
            }
        }

        this.SetObjectInit(settingValue);

        #endregion Data Initialization

        #region ReSetting Data

        // False so the Idle coroutine about to start calls SetObjectIdle.
        this._isAlreadyWorking = false;

        this._stateMachine = StateMachine.Idle;
        StartCoroutine(this._stateMachine.ToString());

        #endregion ReSetting Data
    }

    /// <summary>
    /// Sets Clash, and the Idle loop notices on its next frame and hands off.
    /// </summary>
    public override void ClashPatternObject(int clashType)
    {
        base.ClashPatternObject(clashType);

        this._stateMachine = StateMachine.Clash;
    }

    #endregion PublicFunctionDefined

    #region ProtectedFunctionDefined

    protected virtual void SetObjectOnVisible()
    {
        if (this._isFirst)
        {
            // Uses the y at first visibility as the bob's lower bound, for example 2.0 to 2.075.
            this._startPosition = this.ThisTransform.position.y;
            this._endPosition = this.ThisTransform.position.y + 0.075f;

            this._isFirst = false;
        }
    }

    /// <summary>
    /// Empty per-reset hook that receives the setting value, for subclasses.
    /// </summary>
    protected virtual void SetObjectInit(float stageLevel)
    {

    }

    protected virtual void SetObjectIdle()
    {

    }

    /// <summary>
    /// Clash entry action. It spawns a pooled twinkle sized to the sprite and a pooled score text
    /// at this position that shows ObjectScore, using the text object's own z.
    /// </summary>
    protected virtual void SetObjectClash()
    {
        GameObject effectObjectTwinkleType1_GameObject = PoolManager.Spawn("EffectObjectTwinkleType1");
        EffectObjectTwinkleType effectObjectTwinkleType1 = effectObjectTwinkleType1_GameObject.GetComponent<EffectObjectTwinkleType>();
        effectObjectTwinkleType1.ResetEffectObject(this.ThisTransform,
                new Vector2(this.SpriteSize.x, this.SpriteSize.y), false);
        effectObjectTwinkleType1.StartAction();

        string effectNumber = this.ObjectScore.ToString();
        GameObject fontEffectObjectScoreType1_GameObject = PoolManager.Spawn("FontEffectObjectScoreType1");
        FontEffectObjectScoreType1 fontEffectObjectScoreType1 = fontEffectObjectScoreType1_GameObject.GetComponent<FontEffectObjectScoreType1>();
        fontEffectObjectScoreType1.ResetFontEffectObject(new Vector3(this.ThisTransform.position.x, this.ThisTransform.position.y, fontEffectObjectScoreType1.ThisTransform.position.z),
                                                                                                        effectNumber);
        fontEffectObjectScoreType1.StartAction();
    }

    /// <summary>
    /// Runs the hover while the state is Idle, and on exit starts the coroutine for whatever state
    /// was set.
    /// </summary>
    protected virtual IEnumerator Idle()
    {
        if (!this._isAlreadyWorking)
        {
            this.SetObjectIdle();
        }
        this._isAlreadyWorking = false;

        // The first leg begins at a random y inside the range, with the current x and z.
        Vector3 currentPosition = new Vector3(this.ThisTransform.position.x,
            UnityEngine.Random.Range(this._startPosition, this._endPosition), this.ThisTransform.position.z);
        Vector3 endPosition = Vector3.zero;

        float currentMoveSpeed = 0f;

        if (this._isMoveUp)
        {
            endPosition = new Vector3(this.ThisTransform.position.x, this._endPosition, this.ThisTransform.position.z);
            // Keeps the speed per unit of distance constant. If the random start sits 0.05 below
            // the top of a 0.075 range, the speed is 0.075 / 0.05 * 2 = 3, so that leg takes 1/3 s
            // at the same 0.15 units per second as a full leg.
            currentMoveSpeed = Mathf.Abs(this._startPosition - this._endPosition) / Mathf.Abs(currentPosition.y - endPosition.y) * this._moveSpeed;
        }
        else
        {
            endPosition = new Vector3(this.ThisTransform.position.x, this._startPosition, this.ThisTransform.position.z);
            currentMoveSpeed = Mathf.Abs(this._startPosition - this._endPosition) / Mathf.Abs(currentPosition.y - endPosition.y) * this._moveSpeed;
        }

        float t = 0f;

        yield return null;

        // Lerp clamps t to 1, so the position reaches endPosition and the turn below fires.
        while (this._stateMachine == StateMachine.Idle)
        {
            t += (Time.deltaTime * currentMoveSpeed);
            this.ThisTransform.position = Vector3.Lerp(currentPosition, endPosition, t);

            // Reverses direction, restarts from the current position and uses the base speed,
            // because every later leg covers the whole range.
            if (this.ThisTransform.position == endPosition)
            {
                if (this._isMoveUp)
                {
                    endPosition = new Vector3(this.ThisTransform.position.x, this._startPosition, this.ThisTransform.position.z);
                }
                else
                {
                    endPosition = new Vector3(this.ThisTransform.position.x, this._endPosition, this.ThisTransform.position.z);
                }

                t = 0f;
                currentMoveSpeed = this._moveSpeed;
                this._isMoveUp = !this._isMoveUp;
                currentPosition = this.ThisTransform.position;
            }

            yield return null;
        }

        StartCoroutine(this._stateMachine.ToString());
    }

    /// <summary>
    /// Fires the effects, then switches straight to Gone, so the loop is skipped and Gone starts
    /// after one frame.
    /// </summary>
    protected virtual IEnumerator Clash()
    {
        if (!this._isAlreadyWorking)
        {
            this.SetObjectClash();
        }
        this._isAlreadyWorking = false;

        this._stateMachine = StateMachine.Gone;

        yield return null;

        while (this._stateMachine == StateMachine.Clash)
        {
            yield return null;
        }
        StartCoroutine(this._stateMachine.ToString());
    }

    /// <summary>
    /// Calls DestroyPatternObject(0) on a normal entry. A restart from visibility only clears the
    /// flag.
    /// </summary>
    protected virtual IEnumerator Gone()
    {
        if (!this._isAlreadyWorking)
        {
            this.DestroyPatternObject(0);
        }

        this._isAlreadyWorking = false;
        yield return null;
    }

    #endregion ProtectedFunctionDefined
}
