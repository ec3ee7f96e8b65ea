/*
 * Pattern object that pulses while idle and, when clashed into, vanishes, waits three seconds and
 * regrows. Idle, Clash and Recharge are coroutines started by name from _stateMachine; each loops
 * until the state changes, then starts the next. ClashPatternObject takes Idle to Clash by
 * shrinking the scale to zero. Clash calls SetRechargeState after 3 seconds, and Recharge grows
 * back to full scale and then calls SetIdleState. _isAlreadyWorking marks a restart from
 * OnPatternObjectVisible so that the per-state Set hooks are skipped once.
 */
using UnityEngine;
using System.Collections;

public class StagePatternObjectBubbleFlower : PatternObject {
    public enum StateMachine {
        Idle,
        Clash,
        Recharge
    }

    protected StateMachine _stateMachine;

    protected bool _isMoveUp = true;

    protected override void Awake() {
        base.Awake();
    }

    /// <summary>
    /// Restarts the current state's coroutine with _isAlreadyWorking set, so its hook is skipped
    /// for this one start.
    /// </summary>
    public override void OnPatternObjectVisible() {
        base.OnPatternObjectVisible();
        SetObjectOnVisible();

        _isAlreadyWorking = true;
        StartCoroutine(_stateMachine.ToString());
    }

    public override void OnPatternObjectInvisible() {
        base.OnPatternObjectInvisible();
    }

    /// <summary>
    /// Fresh start: _isAlreadyWorking false lets Idle call SetObjectIdle.
    /// </summary>
    public override void ResetPatternObject(float settingValue) {
        base.ResetPatternObject(settingValue);
        SetObjectInit(settingValue);

        _isAlreadyWorking = false;
        _stateMachine = StateMachine.Idle;
        StartCoroutine(_stateMachine.ToString());
    }

    public override void CrashPatternObject(int crashType) {
        base.CrashPatternObject(crashType);
    }

    public override void ClashPatternObject(int clashType) {
        base.ClashPatternObject(clashType);

        // Only an idle flower reacts; clashes during Clash or Recharge are ignored.
        if(_stateMachine == StateMachine.Idle) {
            this.ThisTransform.localScale = new Vector3(0f, 0f, 1f);
            _stateMachine = StateMachine.Clash;
        }
    }

    /// <summary>
    /// These hooks are empty here; each runs once per state start, unless the start came from
    /// OnPatternObjectVisible.
    /// </summary>
    protected virtual void SetObjectOnVisible() {

    }

    protected virtual void SetObjectInit(float stageLevel) {

    }

    protected virtual void SetObjectIdle() {

    }

    protected virtual void SetObjectClash() {

    }

    protected virtual void SetObjectRecharge() {

    }


    public virtual bool CheckIdleState() {
        bool result = false;

        if(_stateMachine == StateMachine.Idle) {
            result = true;
        }

        return result;
    }

    /// <summary>
    /// Snaps scale to 1 and switches state; the running loop then exits and starts Idle.
    /// </summary>
    public void SetIdleState() {
        if(_stateMachine != StateMachine.Idle) {
            this.ThisTransform.localScale = new Vector3(1f, 1f, 1f);
            _stateMachine = StateMachine.Idle;
        }
    }

    /// <summary>
    /// Shrinks to zero scale, which Recharge then reads as its starting scale.
    /// </summary>
    public void SetRechargeState() {
        if(_stateMachine != StateMachine.Recharge) {
            this.ThisTransform.localScale = new Vector3(0f, 0f, 1f);
            _stateMachine = StateMachine.Recharge;
        }
    }




    protected virtual IEnumerator Idle() {
        if(!_isAlreadyWorking) {
            SetObjectIdle();
        }
        _isAlreadyWorking = false;

        // The collider is enabled only in Idle; Clash and Recharge disable it.
        this.ThisCollider.enabled = true;

        // The x scale swings between 1 and 0.8 with y at 1. Each way takes one second, because t
        // grows by deltaTime and Lerp lands exactly on toScale once t reaches 1.
        Vector3 fromScale = new Vector3(1f, 1f, 1f);
        Vector3 toScale = new Vector3(0.8f, 1f, 1f);
        bool isOut = false;
        float t = 0f;

        yield return null;
        while(_stateMachine == StateMachine.Idle) {
            t += Time.deltaTime;
            this.ThisTransform.localScale = Vector3.Lerp(fromScale, toScale, t);
            if(this.ThisTransform.localScale == toScale) {
                t = 0f;
                if(!isOut) {
                    fromScale = new Vector3(0.8f, 1f, 1f);
                    toScale = new Vector3(1f, 1f, 1f);
                    isOut = true;
                }
                else {
                    fromScale = new Vector3(1f, 1f, 1f);
                    toScale = new Vector3(0.8f, 1f, 1f);
                    isOut = false;
                }
            }

            yield return null;
        }

        StartCoroutine(_stateMachine.ToString());
    }

    protected virtual IEnumerator Clash() {
        if(!_isAlreadyWorking) {
            SetObjectClash();
        }
        _isAlreadyWorking = false;

        this.ThisCollider.enabled = false;

        bool isDone = false;

        float t = 0f;

        yield return null;
        while(_stateMachine == StateMachine.Clash) {
            if(!isDone) {
                t += Time.deltaTime;
                // After 3 seconds SetRechargeState changes the state, so the loop exits and starts
                // Recharge; isDone keeps the timer from firing twice.
                if(t >= 3f) {
                    t = 0f;
                    isDone = true;
                    SetRechargeState();
                }
            }

            yield return null;
        }

        StartCoroutine(_stateMachine.ToString());
    }

    protected virtual IEnumerator Recharge() {
        if(!_isAlreadyWorking) {
            SetObjectRecharge();
        }
        _isAlreadyWorking = false;

        this.ThisCollider.enabled = false;

        Vector3 currentScale = this.ThisTransform.localScale;
        Vector3 toScale = new Vector3(1f, 1f, 1f);
        // Keeps growth at 0.5 scale per second whatever the start. From scale 0 the speed is
        // 1/1*0.5 = 0.5, so it takes 2 s; from 0.5 it is 1/0.5*0.5 = 1, so the remaining 0.5 takes
        // 1 s. At a start scale of exactly 1 the float division gives infinity, and the clamped
        // Lerp finishes at once.
        float currentScaleSpeed = Mathf.Abs(0 - toScale.x) / Mathf.Abs(currentScale.x - toScale.x) * 0.5f;
        bool isDone = false;
        float t = 0f;

        yield return null;
        while(_stateMachine == StateMachine.Recharge) {
            if(!isDone) {
                t += Time.deltaTime * currentScaleSpeed;
                this.ThisTransform.localScale = Vector3.Lerp(currentScale, toScale, t);
                if(this.ThisTransform.localScale == toScale) {
                    t = 0f;
                    isDone = true;
                    SetIdleState();
                }
            }

            yield return null;
        }

        StartCoroutine(_stateMachine.ToString());
    }
}
