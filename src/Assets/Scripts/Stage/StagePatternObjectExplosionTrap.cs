/*
 * Runs a one-shot explosive trap. ResetPatternObject starts Idle, which plays the type's idle
 * animation, enables the collider and waits. CrashPatternObject switches the state to Crash, which
 * disables the collider, notifies the state delegate and passes to Gone, which destroys the
 * object. States are started by enum name, so ExplosionTrapObjectState values must match the
 * coroutine names.
 */
using System.Collections;
using UnityEngine;

public class StagePatternObjectExplosionTrap : PatternObject
{
    public enum ExplosionTrapObjectType
    {
        ExplosionTrap_None,
        LandMine = 1
    }

    public enum ExplosionTrapObjectState
    {
        Idle,
        Crash,
        Gone
    }

    public ExplosionTrapObjectType _explosionTrapObjectType;

    protected ExplosionTrapObjectState _explosionTrapObjectState;

    #region Basic
    protected override void Awake()
    {
        base.Awake();
    }

    public override void ResetPatternObject(float settingValue)
    {
        base.ResetPatternObject(settingValue);

        _explosionTrapObjectState = ExplosionTrapObjectState.Idle;
        StartCoroutine(_explosionTrapObjectState.ToString());
    }

    public override void DestroyPatternObject(int destroyType)
    {
        base.DestroyPatternObject(destroyType);
    }

    public override void CrashPatternObject(int crashType)
    {
        base.CrashPatternObject(crashType);
        _explosionTrapObjectState = ExplosionTrapObjectState.Crash;
    }

    public override void ClashPatternObject(int clashType)
    {
        base.ClashPatternObject(clashType);
    }
    #endregion

    #region State 
    private IEnumerator Idle()
    {
        // The animation name is the enum name plus "_idle", so LandMine gives "LandMine_idle". The
        // animation is started only when it is not already playing.
        if (_thisTk2dSpriteAnimator != null)
        {    
            // 애니메이션 재생
            string animationName = _explosionTrapObjectType.ToString() + "_idle";
            if (!_thisTk2dSpriteAnimator.IsPlaying(animationName))
            {    
                _thisTk2dSpriteAnimator.Play(animationName);
                _thisTk2dSpriteAnimator.AnimationCompleted = null;
                _thisTk2dSpriteAnimator.AnimationEventTriggered = null;
            }
        }
        // There is no _isAlreadyWorking guard here, unlike the damaged and broken traps, so every
        // start of Idle re-enables the collider.
        ThisCollider.enabled = true;

        yield return null;

        while (_explosionTrapObjectState == ExplosionTrapObjectState.Idle)
        {
            yield return null;
        }


        StartCoroutine(_explosionTrapObjectState.ToString());
    }

    private IEnumerator Crash()
    {   
        ThisCollider.enabled = false;
        if (_patternObjectStateDelegate != null)
        {
            _patternObjectStateDelegate(this, 161);
        }
        

        // Crash sets Gone itself, so destruction follows one frame after the crash.
        _explosionTrapObjectState = ExplosionTrapObjectState.Gone;

        yield return null;

        StartCoroutine(_explosionTrapObjectState.ToString());
    }
    private IEnumerator Gone()
    {        
        DestroyPatternObject(0);

        yield return null;
    }
    #endregion
}
