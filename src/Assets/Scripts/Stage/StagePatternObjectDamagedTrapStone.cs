/*
 * A damaged-trap variant that adds nothing. Every override either calls the base or is empty, so
 * it behaves exactly like StagePatternObjectDamagedTrap, whose SetObject hooks are empty too.
 */
using UnityEngine;

public class StagePatternObjectDamagedTrapStone : StagePatternObjectDamagedTrap
{
    #region Basic
    protected override void Awake()
    {
        base.Awake();
    }

    public override void OnPatternObjectVisible()
    {
        base.OnPatternObjectVisible();
    }

    public override void OnPatternObjectInvisible()
    {
        base.OnPatternObjectInvisible();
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
    }
    protected override void SetObjectCrash()
    {
    }
    protected override void SetObjectBroken()
    {
    }
    #endregion
}
