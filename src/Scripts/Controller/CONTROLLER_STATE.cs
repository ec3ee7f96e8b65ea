using UnityEngine;

public class CONTROLLER_STATE
{
    //=============================================================================//
    // Controller event codes sent by DHControllerPanel.
    //=============================================================================//
    [HideInInspector]
    public enum EVENT : int
    {
        //Direction.
        RELEASE_MOVEMENT = 10,
        LEFT_DIRECTION = 11,
        RIGHT_DIRECTION = 12,

        //Swipe.
        SWIPE_UP = 23,
        SWIPE_DOWN = 24,

        //Attack.
        ATTACK_NORMAL = 51,
        ATTACK_BOMB = 52,

        //Jump.
        JUMP = 61,

        //Enter.
        ENTER = 71,

        //Bullet item info.
        BULLET_ITEM_INFO_ZERO = 81,
        BULLET_ITEM_INFO_ZERO_FALSE = 82
    }
}
