/*
 * Fixed integer codes for character info object kinds; 504 has no member.
 */
using UnityEngine;

[HideInInspector]
public enum CharacterInfoObjectType : int
{
    Food = 501,
    Coin = 502,
    BulletWeapon = 503,
    Collections = 505,
    CollectionsSpecial = 506,
    CollectionsKey = 507
}
