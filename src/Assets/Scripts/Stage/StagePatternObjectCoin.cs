/*
 * Collectible coin pattern object. It spins while idle and, when clashed into, pops a floating
 * score label, hops up, fades and despawns. ResetPatternObject reads coin and score values from
 * game balance data for the coin type and restarts Idle; ClashPatternObject sets Clash, which the
 * Idle loop then starts. States are coroutines started by name. _isAlreadyWorking, set by
 * OnPatternObjectVisible, skips the per-state hook, and the despawn in Gone, for the restart it
 * triggers. The score is held only as an encrypted string.
 */
using UnityEngine;
using System.Collections;

public class StagePatternObjectCoin : PatternObject {
    /// <summary>
    /// With None no balance entry is looked up, so the values are not assigned.
    /// </summary>
    public enum CoinObjectType {
        None,
        GoldCoin1,
        GoldCoin3
    }

    public enum StateMachine {
        Idle,
        Clash,
        Gone
    }

    public CoinObjectType _coinObjectType;

    protected StateMachine _stateMachine;

    protected float _startPosition;
    protected float _endPosition;

    protected int _coinValue;
    public int CoinValue {
        get { return _coinValue; }
        set { _coinValue = value; }
    }

    /// <summary>
    /// Converted on every read and write. Null or empty reads as 0; a decrypted value that is not
    /// an integer makes int.Parse throw.
    /// </summary>
    protected string _objectScore;
    public int ObjectScore {
        get {
            if(_objectScore == null || _objectScore.Equals(string.Empty)) {
                return 0;
            }
            else {
                //복호화
                string deResult = LoadingWindows.Decrypt(_objectScore, Constant.DefalutAppName);
                int resultValue = int.Parse(deResult);
                return resultValue;
            }
        }
        set {
            //암호화
            string encResult = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
            _objectScore = encResult;
        }
    }



    protected bool _isFirst = true;
    protected float _moveSpeed = 2f;
    protected bool _isMoveUp = true;

    protected override void Awake() {
        base.Awake();
    }

    public override void OnPatternObjectVisible() {
        base.OnPatternObjectVisible();
        SetObjectOnVisible();

        _isAlreadyWorking = true;
        StartCoroutine(_stateMachine.ToString());
    }

    public override void OnPatternObjectInvisible() {
        base.OnPatternObjectInvisible();
    }

    public override void ResetPatternObject(float settingValue) {
        base.ResetPatternObject(settingValue);

        // propValue stays 0 for None, and then CoinValue and ObjectScore are not assigned and keep
        // whatever they held. The lookup is also skipped when GameBalanceData is null.
        int propValue = 0;
        if(_coinObjectType == CoinObjectType.GoldCoin1) {
            propValue = 1011;
        }
        else if(_coinObjectType == CoinObjectType.GoldCoin3) {
            propValue = 1013;
        }
        if(Managers.GameBalanceData != null && propValue != 0) {
            GameBalanceDataManager.CoinBalance coinBalance = Managers.GameBalanceData.GetCoinBalance(propValue);
            this.CoinValue = coinBalance.CoinValue;
            this.ObjectScore = coinBalance.ObjectScore;
        }

        SetObjectInit(settingValue);

        _isAlreadyWorking = false;
        _stateMachine = StateMachine.Idle;
        StartCoroutine(_stateMachine.ToString());
    }


    public override void ClashPatternObject(int clashType) {
        base.ClashPatternObject(clashType);

        // No state check, unlike the flower; the running Idle loop sees the change next frame and
        // starts Clash.
        _stateMachine = StateMachine.Clash;
    }


    protected virtual void SetObjectOnVisible() {
        // The y range is recorded only on the first visibility; nothing here sets _isFirst back to
        // true, so a pooled coin keeps its first values.
        if(this._isFirst) {
            this._startPosition = this.ThisTransform.position.y;
            this._endPosition = this.ThisTransform.position.y + 0.075f;
            this._isFirst = false;
        }
    }

    protected virtual void SetObjectInit(float stageLevel) {

    }

    protected virtual void SetObjectIdle() {

    }

    protected virtual void SetObjectClash() {
        // Reading ObjectScore decrypts it. The label is placed at the coin's x and y, keeps its
        // own z, and is started at once so it rises and despawns.
        string displayScore = this.ObjectScore.ToString();

        GameObject _go = PoolManager.Spawn("FontEffectObjectScoreType1");
        FontEffectObjectScoreType1 fontEffectObjectScoreType1 = _go.GetComponent<FontEffectObjectScoreType1>();
        fontEffectObjectScoreType1.ResetFontEffectObject(new Vector3(this.ThisTransform.position.x, this.ThisTransform.position.y, fontEffectObjectScoreType1.ThisTransform.position.z), displayScore);
        fontEffectObjectScoreType1.StartAction();
    }




    protected virtual IEnumerator Idle() {
        this.ThisCollider.enabled = true;

        // Alpha is restored to 1 because an earlier Clash fades a pooled coin.
        Color spriteAlphaColor = this.ThisSprite.color;
        spriteAlphaColor.a = 1f;
        this.ThisSprite.color = spriteAlphaColor;

        if(!_isAlreadyWorking) {
            SetObjectIdle();
        }
        _isAlreadyWorking = false;

        // The animation plays only if it is not already spinning, so a restart on visibility does
        // not restart the spin; completion and event callbacks are cleared.
        if(this._thisTk2dSpriteAnimator != null && !this._thisTk2dSpriteAnimator.IsPlaying("Coin_Spin")) {
            this._thisTk2dSpriteAnimator.Play("Coin_Spin");
            this._thisTk2dSpriteAnimator.AnimationCompleted = null;
            this._thisTk2dSpriteAnimator.AnimationEventTriggered = null;
        }

        yield return null;
        while(_stateMachine == StateMachine.Idle) {
            yield return null;
        }

        StartCoroutine(_stateMachine.ToString());
    }

    protected virtual IEnumerator Clash() {
        // The collider is disabled first so the coin cannot be collected twice.
        this.ThisCollider.enabled = false;

        if(!_isAlreadyWorking) {
            SetObjectClash();
        }
        _isAlreadyWorking = false;

        Vector3 clashObjectPosition = this.ThisTransform.position;
        bool isDone = false;
        bool isJump = true;
        // Upward speed starts at 2.5 and loses 9 per second, so it peaks after about 0.28 s and
        // about 0.35 units up. The fall back takes about 0.28 s more, while the fade (t doubled
        // per second) reaches only about alpha 0.44 before landing.
        float jumpGravity = 9f;
        Vector2 _jumpMoveDirection = new Vector2(0f, 2.5f);

        bool isAlphaDone = false;
        float t = 0f;
        Color spriteAlphaColor = this.ThisSprite.color;

        yield return null;
        while(_stateMachine == StateMachine.Clash) {
            if(!isDone) {
                if(isJump) {
                    _jumpMoveDirection.y -= jumpGravity * Time.deltaTime;
                    this.ThisTransform.Translate(_jumpMoveDirection * Time.deltaTime);

                    // At the apex, speed is clamped to 0 and the fall phase starts, fading while
                    // it drops.
                    if(_jumpMoveDirection.y <= 0f) {
                        _jumpMoveDirection.y = 0f;
                        isJump = false;
                    }
                }
                else {
                    if(!isAlphaDone) {
                        t += Time.deltaTime * 2f;
                        spriteAlphaColor.a = Mathf.Lerp(1f, 0f, t);
                        this.ThisSprite.color = spriteAlphaColor;
                        if(this.ThisSprite.color.a == 0f) {
                            t = 0f;
                            isAlphaDone = true;
                        }
                    }

                    _jumpMoveDirection.y -= jumpGravity * Time.deltaTime;
                    this.ThisTransform.Translate(_jumpMoveDirection * Time.deltaTime);
                    // The coin ends once it is back at or below its height at the moment of the
                    // clash.
                    if(this.ThisTransform.position.y <= clashObjectPosition.y) {
                        isDone = true;
                        _stateMachine = StateMachine.Gone;
                    }
                }
            }

            yield return null;
        }

        StartCoroutine(_stateMachine.ToString());
    }

    protected virtual IEnumerator Gone() {
        // Despawns unless this start came from OnPatternObjectVisible, which only re-runs the
        // current state.
        this.ThisCollider.enabled = false;

        if(!_isAlreadyWorking) {
            DestroyPatternObject(0);
        }
        _isAlreadyWorking = false;
        yield return null;
    }
}
