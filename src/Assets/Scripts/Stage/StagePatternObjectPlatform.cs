/*
 * Runs a stage platform that can pick a random sprite each time it is reset. The choice walks a
 * cumulative percentage table that runs in parallel with the sprite-name array; visibility and
 * collisions only defer to the base class.
 */
using UnityEngine;

public class StagePatternObjectPlatform : PatternObject
{
    public bool _isRandomChangeImage = false;
    public string[] _changeSpriteNames;
    /// <summary>
    /// Percent weights that pair index by index with _changeSpriteNames.
    /// </summary>
    public int[] _changeSpriteNamesProbability;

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

        // 이미지 랜덤 변경.
        if (_isRandomChangeImage == true)
        {
            // Draws a value from 0 to 99 and finds the slot whose cumulative range holds it. With
            // weights {70, 30}, values 0–69 pick the first name and 70–99 pick the second. If the
            // weights sum to less than 100, a draw past the total keeps the current sprite.
            int rand = Random.Range(0, 100);
            int beforePositionNum = 0;
            int currentPositionNum = 0;
            for (int n = 0; n < _changeSpriteNamesProbability.Length; n++)
            {
                currentPositionNum += _changeSpriteNamesProbability[n];
                if (beforePositionNum <= rand && currentPositionNum > rand)
                {
                    _thisSprite.SetSprite(_changeSpriteNames[n]);
                    break;
                }
                beforePositionNum = currentPositionNum;
            }            
        }
    }

    // 충돌 처리.
    public override void ClashPatternObject(int clashType)
    {
        base.ClashPatternObject(clashType);
    }
}
