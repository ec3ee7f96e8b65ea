/*
 * A damaged-trap variant whose only added behavior is playing its idle animation on entering Idle;
 * the other hooks are empty.
 */
using UnityEngine;

public class StagePatternObjectDamagedTrapBonfire : StagePatternObjectDamagedTrap
{
    #region Basic
    protected override void Awake()
    {
        base.Awake();
    }

    public override void ResetPatternObject(float settingValue)
    {
        base.ResetPatternObject(settingValue);
    }
    #endregion
    #region State 
    protected override void SetObjectInit()
    {
    }
    protected override void SetObjectIdle()
    {
        if (_thisTk2dSpriteAnimator != null)
        {    
            // 애니메이션 재생
            string animationName = _damagedTrapType.ToString() + "_idle";
            // The name comes from the trap type, so Bonfire1 gives "Bonfire1_idle". The check
            // avoids restarting an animation that is already playing, and both callbacks are
            // cleared after Play.
            if (!_thisTk2dSpriteAnimator.IsPlaying(animationName))
            {    
                _thisTk2dSpriteAnimator.Play(animationName);
                _thisTk2dSpriteAnimator.AnimationCompleted = null;
                _thisTk2dSpriteAnimator.AnimationEventTriggered = null;
            }
        }
    }
    protected override void SetObjectCrash()
    {
    }
    protected override void SetObjectBroken()
    {
    }
    #endregion
}
