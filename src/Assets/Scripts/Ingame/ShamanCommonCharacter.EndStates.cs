/*
 * Holds the coroutines that run the end-of-run character states (Dead3, Revive, GameOver,
 * GameSuccess) and the trigger handler used in the Bubble state. Each state coroutine does its
 * setup, yields one frame, then loops while _characterState still equals its own state. When other
 * code changes the state, the coroutine starts the coroutine whose method name matches the new
 * enum value, so state names and coroutine names must stay in step. Dead3 asks for GameOver
 * through the state delegate. GameOver and GameSuccess report a zero speed through the speed
 * delegate. The bubble handler sorts colliders by tag into ignored tiles, collected pickups, and
 * anything else, which triggers DownAction.
 */
using UnityEngine;
using System.Collections;

public partial class ShamanCommonCharacter : MonoBehaviour
{
    /// <summary>
    /// Stops movement and forces the renderer on. After 0.3 seconds of accumulated frame time it
    /// fires the state delegate once with GameOver, then keeps idling until other code changes
    /// _characterState.
    /// </summary>
    protected IEnumerator Dead3()
    {
        if (Managers.Audio != null)
        {
            Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_Cliff1, false);
        }

        CharacterMoveSpeed = 0.0f;
        _thisRenderer.enabled = true;

        // Keeps x and z but drops y one screen height below the camera; for example, a camera y of
        // 5 with ScreenSize.y of 10 puts the character at y = -5.
        ThisTransform.position = new Vector3(ThisTransform.position.x, _mainCameraTransform.position.y - ScreenSize.y, ThisTransform.position.z);
        float endCount = 0.0f;
        bool isDone = false;

        // Yielding before the loop means the first state check and time accumulation happen on the
        // next frame.
        yield return null;

        while (_characterState == CharacterState.Dead3)
        {
            // isDone latches after the first report so the GameOver request is sent only once,
            // even though the loop keeps running.
            if (!isDone)
            {
                endCount += Time.deltaTime;
                // At 60 fps (deltaTime ≈ 0.0167) this threshold is reached after about 18 frames.
                if (endCount >= 0.3f)
                {
                    endCount = 0.0f;
                    isDone = true;

                    if (_shamanCharacterStateDelegate != null)
                    {
                        _shamanCharacterStateDelegate(this, (int)CharacterState.GameOver);
                    }
                }
            }

            yield return null;
        }

        // Starting by string requires the enum value's ToString to match a coroutine method name
        // exactly. It also lets StopCoroutine(string) stop these coroutines later.
        StartCoroutine(_characterState.ToString());
    }

    /// <summary>
    /// Cancels any fire or blow attack in progress and returns the character, facing right, to
    /// CharacterSavePosition. It places the camera just ahead of the character, then waits for a
    /// state change.
    /// </summary>
    protected IEnumerator Revive()
    {
        _isFireBulletAction = false;
        _isFireBulletAble = true;
        _isBlowAttackAction = false;
        _blowAttackCount = 0;

        // StopCoroutine with a string only stops coroutines that were started by that same name
        // string. The flags are reset first so that a stopped attack cannot leave them set.
        StopCoroutine("FireBullet");
        StopCoroutine("BlowAttack");

        _stagePatternObjectPlatformMove = null;

        // Only switches clips when basic_wait is not already playing, so a running loop isn't
        // restarted. The handlers are cleared so callbacks from the previous clip can't fire.
        if (!_thisTk2dSpriteAnimator.IsPlaying("basic_wait"))
        {
            _thisTk2dSpriteAnimator.Play("basic_wait");
            _thisTk2dSpriteAnimator.AnimationCompleted = null;
            _thisTk2dSpriteAnimator.AnimationEventTriggered = null;
        }

        ThisTransform.position = CharacterSavePosition;
        CharacterDirection = CharacterDirectionType.Right;
        _thisSprite.FlipX = false;
        // The camera is offset 0.65 to the right and level with the character, keeping its own z;
        // a saved position of (10, 2) gives a camera at (10.65, 2).
        _mainCameraTransform.position = new Vector3(ThisTransform.position.x + 0.65f, ThisTransform.position.y, _mainCameraTransform.position.z);

        yield return null;

        while (_characterState == CharacterState.Revive)
        {
            yield return null;
        }

        StartCoroutine(_characterState.ToString());
    }

    /// <summary>
    /// Reports the zero speed to the speed delegate listener once on entry, then waits for the
    /// state to change.
    /// </summary>
    protected IEnumerator GameOver()
    {
        CharacterMoveSpeed = 0.0f;

        if (_shamanCharacterSpeedDelegate != null)
        {
            _shamanCharacterSpeedDelegate(this, CharacterMoveSpeed);
        }

        yield return null;

        while (_characterState == CharacterState.GameOver)
        {
            yield return null;
        }

        StartCoroutine(_characterState.ToString());
    }

    /// <summary>
    /// Stops movement and any active attacks, then plays the end motion chosen by
    /// _gameEndMotionType. Type 0 idles, types 1 and 2 run to _characterEndPosition over two
    /// seconds, and type 3 fades the sprite out over one second.
    /// </summary>
    protected IEnumerator GameSuccess()
    {
        CharacterMoveSpeed = 0.0f;

        if (_shamanCharacterSpeedDelegate != null)
        {
            _shamanCharacterSpeedDelegate(this, CharacterMoveSpeed);
        }

        // Only attacks that are actually active are stopped, and their flags are reset.
        if (_isFireBulletAction)
        {
            _isFireBulletAction = false;
            _isFireBulletAble = true;
            StopCoroutine("FireBullet");
        }

        if (_isBlowAttackAction)
        {
            _isBlowAttackAction = false;
            _blowAttackCount = 0;
            StopCoroutine("BlowAttack");
        }

        if (_gameEndMotionType == 0)
        {
            if (!_thisTk2dSpriteAnimator.IsPlaying("basic_wait"))
            {
                _thisTk2dSpriteAnimator.Play("basic_wait");
                _thisTk2dSpriteAnimator.AnimationCompleted = null;
                _thisTk2dSpriteAnimator.AnimationEventTriggered = null;
            }

            yield return null;

            while (_characterState == CharacterState.GameSuccess)
            {
                yield return null;
            }
        }
        else if (_gameEndMotionType == 1)
        {
            if (!_thisTk2dSpriteAnimator.IsPlaying("basic_run"))
            {
                _thisTk2dSpriteAnimator.Play("basic_run");
                _thisTk2dSpriteAnimator.AnimationCompleted = null;
                _thisTk2dSpriteAnimator.AnimationEventTriggered = null;
            }

            Vector3 startPosition = ThisTransform.position;
            Vector3 endPosition = _characterEndPosition;
            float endCount = 0.0f;
            bool isDone = false;

            yield return null;

            while (_characterState == CharacterState.GameSuccess)
            {
                if (!isDone)
                {
                    // Halving deltaTime makes the interpolation factor reach 1 after two seconds;
                    // at one second the character is halfway. Vector3.Lerp clamps the factor to 1,
                    // so the position lands on endPosition and Unity's approximate Vector3
                    // equality then succeeds.
                    endCount += Time.deltaTime * 0.5f;
                    ThisTransform.position = Vector3.Lerp(startPosition, endPosition, endCount);

                    // Once the target is reached, isDone stops further position writes for as long
                    // as the state stays GameSuccess.
                    if (ThisTransform.position == endPosition)
                    {
                        isDone = true;
                        endCount = 0.0f;
                    }
                }

                yield return null;
            }
        }
        else if (_gameEndMotionType == 2)
        {
            if (!_thisTk2dSpriteAnimator.IsPlaying("basic_run"))
            {
                _thisTk2dSpriteAnimator.Play("basic_run");
                _thisTk2dSpriteAnimator.AnimationCompleted = null;
                _thisTk2dSpriteAnimator.AnimationEventTriggered = null;
            }

            Vector3 startPosition = ThisTransform.position;
            Vector3 endPosition = _characterEndPosition;
            float endCount = 0.0f;
            bool isDone = false;

            yield return null;

            while (_characterState == CharacterState.GameSuccess)
            {
                if (!isDone)
                {
                    endCount += Time.deltaTime * 0.5f;
                    ThisTransform.position = Vector3.Lerp(startPosition, endPosition, endCount);

                    if (ThisTransform.position == endPosition)
                    {
                        isDone = true;
                        endCount = 0.0f;
                    }
                }

                yield return null;
            }
        }
        else if (_gameEndMotionType == 3)
        {
            if (!_thisTk2dSpriteAnimator.IsPlaying("basic_wait"))
            {
                _thisTk2dSpriteAnimator.Play("basic_wait");
                _thisTk2dSpriteAnimator.AnimationCompleted = null;
                _thisTk2dSpriteAnimator.AnimationEventTriggered = null;
            }

            // The working color copy starts fully opaque so the fade always begins at alpha 1,
            // whatever the sprite's previous alpha was.
            Color spriteAlphaColor = _thisSprite.color;
            spriteAlphaColor.a = 1.0f;
            _thisSprite.color = spriteAlphaColor;

            float endCount = 0.0f;
            bool isDone = false;

            yield return null;

            while (_characterState == CharacterState.GameSuccess)
            {
                if (!isDone)
                {
                    endCount += Time.deltaTime;
                    // Mathf.Lerp clamps its factor, so alpha falls linearly to exactly 0 after one
                    // second; at 0.25 seconds it is 0.75.
                    float alphaValue = Mathf.Lerp(1.0f, 0.0f, endCount);
                    spriteAlphaColor.a = alphaValue;
                    _thisSprite.color = spriteAlphaColor;

                    if (alphaValue == 0.0f)
                    {
                        isDone = true;
                        endCount = 0.0f;
                    }
                }

                yield return null;
            }
        }

        StartCoroutine(_characterState.ToString());
    }

    /// <summary>
    /// Does nothing outside the Bubble state. Tags are tested in sequence and the first match
    /// returns, so a collider's tag decides whether it is ignored, collected, or treated as an
    /// obstacle.
    /// </summary>
    protected void ShamanCharacterBubbleModeTriggerEvent(Collider coll)
    {
        if (_characterState != CharacterState.Bubble)
        {
            return;
        }

        // Colliders with these tags pass through the bubble with no effect.
        if (coll.CompareTag("DONT_BUBBLE_TILE"))
        {
            return;
        }
    
        if (coll.CompareTag("INFORMATION_OBJECT"))
        {
            return;
        }

        if (coll.CompareTag("DONT_MOVE_TILE"))
        {
            return;
        }

        if (coll.CompareTag("FOOD"))
        {
            StagePatternObjectFood temp = coll.GetComponent<StagePatternObjectFood>();

            if (temp != null)
            {
                // The pickup is told about the contact with argument 0, and only then reported
                // with its info type. If the tagged collider lacks the component, nothing happens,
                // but the method still returns without calling DownAction.
                temp.ClashPatternObject(0);

                if (_shamanCharacterGetObjectDelegate != null)
                {
                    _shamanCharacterGetObjectDelegate(temp, (int)CharacterInfoObjectType.Food);
                }
            }

            return;
        }

        if (coll.CompareTag("COIN"))
        {
            StagePatternObjectCoin temp = coll.GetComponent<StagePatternObjectCoin>();

            if (temp != null)
            {
                temp.ClashPatternObject(0);

                if (_shamanCharacterGetObjectDelegate != null)
                {
                    _shamanCharacterGetObjectDelegate(temp, (int)CharacterInfoObjectType.Coin);
                }
            }

            return;
        }

        if (coll.CompareTag("BULLETWEAPON"))
        {
            StagePatternObjectBulletWeapon temp = coll.GetComponent<StagePatternObjectBulletWeapon>();

            if (temp != null)
            {
                temp.ClashPatternObject(0);

                if (_shamanCharacterGetObjectDelegate != null)
                {
                    _shamanCharacterGetObjectDelegate(temp, (int)CharacterInfoObjectType.BulletWeapon);
                }
            }

            return;
        }

        // ITEM-tagged colliders are also ignored while in the bubble.
        if (coll.CompareTag("ITEM"))
        {
            return;
        }

        if (coll.CompareTag("COLLECTIONS"))
        {
            StagePatternObjectCollections temp = coll.GetComponent<StagePatternObjectCollections>();

            if (temp != null)
            {
                temp.ClashPatternObject(0);

                if (_shamanCharacterGetObjectDelegate != null)
                {
                    _shamanCharacterGetObjectDelegate(temp, (int)CharacterInfoObjectType.Collections);
                }
            }

            return;
        }

        if (coll.CompareTag("SPECIAL_COLLECTIONS"))
        {
            StagePatternObjectSpecialCollections temp = coll.GetComponent<StagePatternObjectSpecialCollections>();

            if (temp != null)
            {
                temp.ClashPatternObject(0);

                if (_shamanCharacterGetObjectDelegate != null)
                {
                    _shamanCharacterGetObjectDelegate(temp, (int)CharacterInfoObjectType.CollectionsSpecial);
                }
            }

            return;
        }

        if (coll.CompareTag("KEY_COLLECTIONS"))
        {
            StagePatternObjectKeyCollections temp = coll.GetComponent<StagePatternObjectKeyCollections>();

            if (temp != null)
            {
                temp.ClashPatternObject(0);

                if (_shamanCharacterGetObjectDelegate != null)
                {
                    _shamanCharacterGetObjectDelegate(temp, (int)CharacterInfoObjectType.CollectionsKey);
                }
            }

            return;
        }

        // Drop-prefixed tags use the drop object's ClashDropObject and the separate drop-object
        // delegate, but reuse the same CharacterInfoObjectType values as the stage pickups.
        if (coll.CompareTag("DROP_FOOD"))
        {
            DropObjectFood temp = coll.GetComponent<DropObjectFood>();

            if (temp != null)
            {
                temp.ClashDropObject(0);

                if (_shamanCharacterGetDropObjectDelegate != null)
                {
                    _shamanCharacterGetDropObjectDelegate(temp, (int)CharacterInfoObjectType.Food);
                }
            }

            return;
        }

        if (coll.CompareTag("DROP_COIN"))
        {
            DropObjectCoin temp = coll.GetComponent<DropObjectCoin>();

            if (temp != null)
            {
                temp.ClashDropObject(0);

                if (_shamanCharacterGetDropObjectDelegate != null)
                {
                    _shamanCharacterGetDropObjectDelegate(temp, (int)CharacterInfoObjectType.Coin);
                }
            }

            return;
        }

        if (coll.CompareTag("DROP_BULLETWEAPON"))
        {
            DropObjectBulletWeapon temp = coll.GetComponent<DropObjectBulletWeapon>();

            if (temp != null)
            {
                temp.ClashDropObject(0);

                if (_shamanCharacterGetDropObjectDelegate != null)
                {
                    _shamanCharacterGetDropObjectDelegate(temp, (int)CharacterInfoObjectType.BulletWeapon);
                }
            }

            return;
        }

        if (coll.CompareTag("DROP_KEY"))
        {
            DropObjectKeyCollection temp = coll.GetComponent<DropObjectKeyCollection>();

            if (temp != null)
            {
                temp.ClashDropObject(0);

                if (_shamanCharacterGetDropObjectDelegate != null)
                {
                    _shamanCharacterGetDropObjectDelegate(temp, (int)CharacterInfoObjectType.CollectionsKey);
                }
            }

            return;
        }

        // Reached by any collider whose tag matched none of the checks above, including untagged
        // ones. It plays the clash sound and calls DownAction.
        if (Managers.Audio != null)
        {
            Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_BubbleClash1, false);
        }

        DownAction();
    }
}
