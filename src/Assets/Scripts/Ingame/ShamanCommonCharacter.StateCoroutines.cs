/*
 * Holds the per-state coroutines of the character's state machine. Each coroutine does its entry
 * work on animation, position, speed, visibility and callbacks, yields one frame, then loops once
 * per frame while _characterState still equals its own state. When some other code changes the
 * state, the loop ends and the coroutine starts the one whose name equals the new state's
 * ToString(), so each CharacterState value reached here needs a coroutine of the same name. Most
 * states finish their own timed work and then call SetCharacterStateWait or a crash follow-up
 * setter; some do nothing further and wait for the state to change elsewhere. The animator
 * callbacks and the FireBullet, BlowAttack and BubbleMoveAction coroutines are shared with the
 * rest of the class and are cleared or stopped here.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class ShamanCommonCharacter : MonoBehaviour {

	/// <summary>
	/// Bubble state: starts the bubble movement coroutine and bubble mode, keeps the bubble
	/// collider off for the first half second, and each frame reacts to ceiling and side contacts.
	/// All bubble setup is undone when the state is left.
	/// </summary>
	protected IEnumerator Bubble ()
	{
		// The animation is restarted only when it is not already running, so re-entering the state
		// does not reset it. Nulling both callbacks keeps handlers attached for an earlier
		// animation from firing on this one.
		if (!_thisTk2dSpriteAnimator.IsPlaying ("basic_run")) {
			_thisTk2dSpriteAnimator.Play ("basic_run");
			_thisTk2dSpriteAnimator.AnimationCompleted = null;
			_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
		}

		// Stopping before starting means re-entering Bubble never leaves two copies of
		// BubbleMoveAction running. The string form matters, because StopCoroutine with a name
		// only stops coroutines that were started with that name.
		StopCoroutine ("BubbleMoveAction");
		StartCoroutine ("BubbleMoveAction");

		bool isDone = false;
		float t = 0;
		if (Managers.Audio != null) {
			Managers.Audio.PlayFXSound (AudioManager.FX_SOUND.FX_BubbleClash1, isLoop: false);
		}
		_shamanCharacterBubbleMode.StartBubbleMode ();
		// The collider stays off on entry and is switched on once 0.5 seconds have added up in the
		// loop below.
		_shamanCharacterBubbleMode.SetBubbleCollider (false);
		if (_shamanCharacterStateDelegate != null)
			_shamanCharacterStateDelegate (this, StateType.BubbleStart);

		// Yielding once before the loop lets a frame pass before the first state check and contact
		// tests.
		yield return null;
		while (_characterState == CharacterState.Bubble) {
			if (isDone == false) {
				t += Time.deltaTime;

				// isDone makes the collider switch happen only once per stay in this state.
				if (t >= 0.5f) {
					isDone = true;
					t = 0;
					_shamanCharacterBubbleMode.SetBubbleCollider (true);
				}
			}
			// A ceiling contact cancels vertical motion and clears _isBubbleUp, so the bubble
			// stops rising.
			if (CheckBubbleCeiling ()) {
				_jumpMoveDirection.y = 0;
				_isBubbleUp = false;
			}
			// A front or back contact reverses and halves the horizontal speed. For example, 0.8
			// becomes -0.4, and a second contact turns it into 0.2.
			if (CheckBubbleFront () || CheckBubbleBack ()) {
				CharacterMoveSpeed = -(CharacterMoveSpeed * 0.5f);
			}
			yield return null;
		}
		// This cleanup runs whatever the next state is, before that state's coroutine starts.
		_isBubbleUp = false;
		StopCoroutine ("BubbleMoveAction");
		_shamanCharacterBubbleMode.StopBubbleMode ();
		if (_shamanCharacterStateDelegate != null)
			_shamanCharacterStateDelegate (this, StateType.BubbleEnd);
		// The next state's coroutine is found by name, so it has to match the enum value's
		// ToString() exactly.
		StartCoroutine (_characterState.ToString());
	}

	/// <summary>
	/// Places the character at _afterModeChangeTargetPosition, makes it visible and fully opaque,
	/// reports ShamanChangeDone, then moves to Wait after one second.
	/// </summary>
	protected IEnumerator PlaceAppear ()
	{
		if (!_thisTk2dSpriteAnimator.IsPlaying ("basic_wait")) {
			_thisTk2dSpriteAnimator.Play ("basic_wait");
			_thisTk2dSpriteAnimator.AnimationCompleted = null;
			_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
			// Attack cancellation sits inside the animation guard, so a running FireBullet or
			// BlowAttack is stopped only when the animation actually switches to basic_wait.
			if (_isFireBulletAction) {
				_isFireBulletAction = false;
				_isFireBulletAble = true;
				StopCoroutine ("FireBullet");
			}

			if (_isBlowAttackAction) {
				_isBlowAttackAction = false;
				_blowAttackCount = 0;
				StopCoroutine ("BlowAttack");
			}
		}
		CharacterMoveSpeed = 0.0f;
		// Alpha is forced back to 1 because an earlier fade may have left the sprite partly
		// transparent.
		ThisTransform.position = _afterModeChangeTargetPosition;
		_thisRenderer.enabled = true;
		Color spriteAlphaColor = _thisSprite.color;
		spriteAlphaColor.a = 1;
		_thisSprite.color = spriteAlphaColor;

		float t = 0;
		bool isDone = false;
		if (_shamanCharacterStateDelegate != null)
			_shamanCharacterStateDelegate (this, StateType.ShamanChangeDone);
		
		yield return null;
		while (_characterState == CharacterState.PlaceAppear) {
			if (isDone == false) {
				t += Time.deltaTime;
				// After one accumulated second the state goes to Wait. isDone prevents repeated
				// calls on later frames if the state has not changed yet.
				if (t >= 1.0f) {
					SetCharacterStateWait ();
					isDone = true;
				}
			}
			yield return null;
		}
		StartCoroutine (_characterState.ToString ());
	}

	/// <summary>
	/// Hides the character and halts it. Nothing here ends the state; the loop only waits for the
	/// state to change elsewhere.
	/// </summary>
	protected IEnumerator MomentEnter ()
	{
		CharacterMoveSpeed = 0.0f;
		_thisRenderer.enabled = false;

		yield return null;
		while (_characterState == CharacterState.MomentEnter) {
			yield return null;
		}
		StartCoroutine (_characterState.ToString());
	}

	/// <summary>
	/// Shows the character again and halts it, then waits for the state to change elsewhere.
	/// </summary>
	protected IEnumerator MomentOut ()
	{
		CharacterMoveSpeed = 0.0f;
		_thisRenderer.enabled = true;

		yield return null;
		while (_characterState == CharacterState.MomentOut) {
			yield return null;
		}
		StartCoroutine (_characterState.ToString());
	}

	/// <summary>
	/// Fades the sprite from opaque to invisible over about one second, then disables the renderer.
	/// The state is left unchanged.
	/// </summary>
	protected IEnumerator GoInEntranceFadeOut ()
	{
		if (!_thisTk2dSpriteAnimator.IsPlaying ("basic_wait")) {
			_thisTk2dSpriteAnimator.Play ("basic_wait");
			_thisTk2dSpriteAnimator.AnimationCompleted = null;
			_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
			if (_isFireBulletAction) {
				_isFireBulletAction = false;
				_isFireBulletAble = true;
				StopCoroutine ("FireBullet");
			}

			if (_isBlowAttackAction) {
				_isBlowAttackAction = false;
				_blowAttackCount = 0;
				StopCoroutine ("BlowAttack");
			}
		}

		_thisRenderer.enabled = true;
		CharacterMoveSpeed = 0.0f;
		Color spriteAlphaColor = _thisSprite.color;
		spriteAlphaColor.a = 1.0f;  
		_thisSprite.color = spriteAlphaColor;
		float t = 0;
		bool isDone = false;
		yield return null;
		while (_characterState == CharacterState.GoInEntranceFadeOut) {
			if (isDone == false) {
				t += Time.deltaTime;
				// Mathf.Lerp clamps t to the range 0 to 1, so alpha becomes exactly 0 once t
				// reaches 1, which makes the equality test below reliable. For example, at t =
				// 0.25 alpha is 0.75.
				float alphaValue = Mathf.Lerp (1.0f, 0.0f, t);
				spriteAlphaColor.a = alphaValue;
				_thisSprite.color = spriteAlphaColor;
				if (alphaValue == 0.0f) {
					// Once faded out, the character stays hidden with isDone set until the state
					// is changed elsewhere.
					_thisRenderer.enabled = false;
					isDone = true;
				}
			}
			yield return null;
		}
		StartCoroutine (_characterState.ToString());
	}

	/// <summary>
	/// Places the character at the target position and fades it in from transparent over about one
	/// second. It reports ShamanChangeDone on entry and moves to Wait when fully opaque.
	/// </summary>
	protected IEnumerator ComeOutEntranceFadeIn ()
	{
		if (!_thisTk2dSpriteAnimator.IsPlaying ("basic_wait")) {
			_thisTk2dSpriteAnimator.Play ("basic_wait");
			_thisTk2dSpriteAnimator.AnimationCompleted = null;
			_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
			if (_isFireBulletAction) {
				_isFireBulletAction = false;
				_isFireBulletAble = true;
				StopCoroutine ("FireBullet");
			}

			if (_isBlowAttackAction) {
				_isBlowAttackAction = false;
				_blowAttackCount = 0;
				StopCoroutine ("BlowAttack");
			}
		}

		CharacterMoveSpeed = 0.0f;

		ThisTransform.position = _afterModeChangeTargetPosition;
			
		_thisRenderer.enabled = true;
		Color spriteAlphaColor = _thisSprite.color;
		// The fade starts from alpha 0 whatever the sprite's alpha was before.
		spriteAlphaColor.a = 0.0f;  
		_thisSprite.color = spriteAlphaColor;
		float t = 0;
		bool isDone = false;
		if (_shamanCharacterStateDelegate != null)
			_shamanCharacterStateDelegate (this, StateType.ShamanChangeDone);
		
		yield return null;
		while (_characterState == CharacterState.ComeOutEntranceFadeIn) {
			if (isDone == false) {
				t += Time.deltaTime;
				// Clamped lerp again, so alpha reaches exactly 1 once t is at least 1, and the
				// check below fires on that frame.
				float alphaValue = Mathf.Lerp (0.0f, 1.0f, t);
				spriteAlphaColor.a = alphaValue;
				_thisSprite.color = spriteAlphaColor;
				if (alphaValue == 1.0f) {
					SetCharacterStateWait ();
					isDone = true;
				}
			}
			yield return null;
		}
		StartCoroutine (_characterState.ToString());
	}

	/// <summary>
	/// Walks the character right until it is three sprite widths past the right limit, then hides
	/// it. The state is left unchanged.
	/// </summary>
	protected IEnumerator ComeOutWalkRight ()
	{
		if (!_thisTk2dSpriteAnimator.IsPlaying ("basic_run")) {
			_thisTk2dSpriteAnimator.Play ("basic_run");
			_thisTk2dSpriteAnimator.AnimationCompleted = null;
			_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
			if (_isFireBulletAction) {
				_isFireBulletAction = false;
				_isFireBulletAble = true;
				StopCoroutine ("FireBullet");
			}

			if (_isBlowAttackAction) {
				_isBlowAttackAction = false;
				_blowAttackCount = 0;
				StopCoroutine ("BlowAttack");
			}
		}

		CharacterMoveSpeed = 0.0f;

		CharacterDirection = CharacterDirectionType.Right;
		_thisSprite.FlipX = false;

		_thisRenderer.enabled = true;
		// For example, with _limitedRightPositonX 2 and a sprite width of 0.4, the walk stops at x
		// 3.2.
		float destinationPosition = _limitedRightPositonX + SpriteSize.x * 3;
		bool isDone = false;

		yield return null;
		while (_characterState == CharacterState.ComeOutWalkRight) {
			if (isDone == false) {
				// The movement is a fixed 0.5 units per second through Translate;
				// CharacterMoveSpeed stays 0 throughout.
				float amtMove = 0.5f * Time.deltaTime;
				ThisTransform.Translate (Vector3.right * amtMove);
				if (ThisTransform.position.x >= destinationPosition) {
					// Reaching the destination only hides the sprite; some other code has to
					// change the state.
					_thisRenderer.enabled = false;
					isDone = true;
				}
			}
			yield return null;
		}
		StartCoroutine (_characterState.ToString());
	}

	/// <summary>
	/// Mirror of ComeOutWalkRight: faces left and walks until it is three sprite widths past the
	/// left limit, then hides.
	/// </summary>
	protected IEnumerator ComeOutWalkLeft ()
	{
		if (!_thisTk2dSpriteAnimator.IsPlaying ("basic_run")) {
			_thisTk2dSpriteAnimator.Play ("basic_run");
			_thisTk2dSpriteAnimator.AnimationCompleted = null;
			_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
			if (_isFireBulletAction) {
				_isFireBulletAction = false;
				_isFireBulletAble = true;
				StopCoroutine ("FireBullet");
			}

			if (_isBlowAttackAction) {
				_isBlowAttackAction = false;
				_blowAttackCount = 0;
				StopCoroutine ("BlowAttack");
			}
		}

		CharacterMoveSpeed = 0.0f;

		CharacterDirection = CharacterDirectionType.Left;
		_thisSprite.FlipX = true;

		_thisRenderer.enabled = true;
		float destinationPosition = _limitedLeftPositonX - SpriteSize.x * 3;
		bool isDone = false;

		yield return null;
		while (_characterState == CharacterState.ComeOutWalkLeft) {
			if (isDone == false) {
				float amtMove = 0.5f * Time.deltaTime;
				ThisTransform.Translate (-Vector3.right * amtMove);
				if (ThisTransform.position.x <= destinationPosition) {
					_thisRenderer.enabled = false;
					isDone = true;
				}
			}
			yield return null;
		}
		StartCoroutine (_characterState.ToString());
	}

	/// <summary>
	/// After a hidden half-second delay, shows the character at the target with a rightward burst
	/// of MaxCharacterMoveSpeed, lets the speed decay to zero, then moves to Wait.
	/// </summary>
	protected IEnumerator WalkRightAppearToMain ()
	{
		if (!_thisTk2dSpriteAnimator.IsPlaying ("basic_run")) {
			_thisTk2dSpriteAnimator.Play ("basic_run");
			_thisTk2dSpriteAnimator.AnimationCompleted = null;
			_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
			if (_isFireBulletAction) {
				_isFireBulletAction = false;
				_isFireBulletAble = true;
				StopCoroutine ("FireBullet");
			}

			if (_isBlowAttackAction) {
				_isBlowAttackAction = false;
				_blowAttackCount = 0;
				StopCoroutine ("BlowAttack");
			}
		}
		CharacterMoveSpeed = 0.0f;

		CharacterDirection = CharacterDirectionType.Right;
		_thisSprite.FlipX = false;
		// Only x and y come from the target; the current z is kept.
		ThisTransform.position = new Vector3 (_afterModeChangeTargetPosition.x, _afterModeChangeTargetPosition.y, ThisTransform.position.z);

		Color spriteAlphaColor = _thisSprite.color;
		spriteAlphaColor.a = 1;
		_thisSprite.color = spriteAlphaColor;
		// The renderer stays off during the delay and is switched on at the same moment the burst
		// starts.
		_thisRenderer.enabled = false;
		float t = 0;
		bool isDone = false;
		if (_shamanCharacterStateDelegate != null)
			_shamanCharacterStateDelegate (this, StateType.ShamanChangeDone);
		
		yield return null;
		while (_characterState == CharacterState.WalkRightAppearToMain) {
			if (isDone == false) {
				t += Time.deltaTime;
				if (t >= 0.5f) {
					Debug.Log ("WalkRightAppearToMain Appear Effect");
					// This branch runs once; from the next frame on, the else branch below handles
					// the slowdown.
					CharacterMoveSpeed = MaxCharacterMoveSpeed;
					_thisRenderer.enabled = true;
					isDone = true;
				}
			} else {
				// Speed decays toward zero by 2 units per second from either sign and is clamped
				// to exactly 0, so the equality test below can succeed. For example, a
				// MaxCharacterMoveSpeed of 1.0 reaches 0 after 0.5 seconds.
				if (CharacterMoveSpeed > 0) {
					CharacterMoveSpeed -= Time.deltaTime * 2;
					if (CharacterMoveSpeed <= 0) {
						CharacterMoveSpeed = 0;
					}
				} else if (CharacterMoveSpeed < 0) {
					CharacterMoveSpeed += Time.deltaTime * 2;
					if (CharacterMoveSpeed >= 0) {
						CharacterMoveSpeed = 0;
					}
				}
				// SetCharacterStateWait may be called on each frame after the speed reaches 0,
				// until the state actually changes.
				if (CharacterMoveSpeed == 0) {
					SetCharacterStateWait ();
				}
			}
			yield return null;
		}
		StartCoroutine (_characterState.ToString());
	}

	/// <summary>
	/// Mirror of WalkRightAppearToMain with a leftward burst. The shared decay branch handles the
	/// negative speed.
	/// </summary>
	protected IEnumerator WalkLeftAppearToMain ()
	{
		if (!_thisTk2dSpriteAnimator.IsPlaying ("basic_run")) {
			_thisTk2dSpriteAnimator.Play ("basic_run");
			_thisTk2dSpriteAnimator.AnimationCompleted = null;
			_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
			if (_isFireBulletAction) {
				_isFireBulletAction = false;
				_isFireBulletAble = true;
				StopCoroutine ("FireBullet");
			}

			if (_isBlowAttackAction) {
				_isBlowAttackAction = false;
				_blowAttackCount = 0;
				StopCoroutine ("BlowAttack");
			}
		}
		CharacterMoveSpeed = 0.0f;

		CharacterDirection = CharacterDirectionType.Left;
		_thisSprite.FlipX = true;
		ThisTransform.position = new Vector3 (_afterModeChangeTargetPosition.x, _afterModeChangeTargetPosition.y, ThisTransform.position.z);

		Color spriteAlphaColor = _thisSprite.color;
		spriteAlphaColor.a = 1;
		_thisSprite.color = spriteAlphaColor;
		_thisRenderer.enabled = false;
		float t = 0;
		bool isDone = false;
		if (_shamanCharacterStateDelegate != null)
			_shamanCharacterStateDelegate (this, StateType.ShamanChangeDone);
		
		yield return null;
		while (_characterState == CharacterState.WalkLeftAppearToMain) {
			if (isDone == false) {
				t += Time.deltaTime;
				if (t >= 0.5f) {
					Debug.Log ("WalkRightAppearToMain Appear Effect");
					CharacterMoveSpeed = -MaxCharacterMoveSpeed;
					_thisRenderer.enabled = true;
					isDone = true;
				}
			} else {
				if (CharacterMoveSpeed > 0) {
					CharacterMoveSpeed -= Time.deltaTime * 2;
					if (CharacterMoveSpeed <= 0) {
						CharacterMoveSpeed = 0;
					}
				} else if (CharacterMoveSpeed < 0) {
					CharacterMoveSpeed += Time.deltaTime * 2;
					if (CharacterMoveSpeed >= 0) {
						CharacterMoveSpeed = 0;
					}
				}
				if (CharacterMoveSpeed == 0) {
					SetCharacterStateWait ();
				}
			}
			yield return null;
		}
		StartCoroutine (_characterState.ToString());
	}

	/// <summary>
	/// Starts three sprite widths left of the left limit at the target height and walks right at
	/// 0.5 units per second until it reaches the target x, then moves to Wait.
	/// </summary>
	protected IEnumerator WalkRightAppearToMode ()
	{
		if (!_thisTk2dSpriteAnimator.IsPlaying ("basic_run")) {
			_thisTk2dSpriteAnimator.Play ("basic_run");
			_thisTk2dSpriteAnimator.AnimationCompleted = null;
			_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
			if (_isFireBulletAction) {
				_isFireBulletAction = false;
				_isFireBulletAble = true;
				StopCoroutine ("FireBullet");
			}

			if (_isBlowAttackAction) {
				_isBlowAttackAction = false;
				_blowAttackCount = 0;
				StopCoroutine ("BlowAttack");
			}
		}
		CharacterMoveSpeed = 0.0f;

		CharacterDirection = CharacterDirectionType.Right;
		_thisSprite.FlipX = false;
		// For example, with a left limit of -2 and a sprite width of 0.5, the start x is -3.5.
		// Walking to a target x of 0 then takes 7 seconds.
		ThisTransform.position = new Vector3 (_limitedLeftPositonX - SpriteSize.x * 3, _afterModeChangeTargetPosition.y, ThisTransform.position.z);

		Color spriteAlphaColor = _thisSprite.color;
		spriteAlphaColor.a = 1;
		_thisSprite.color = spriteAlphaColor;

		_thisRenderer.enabled = true;

		float destinationPosition = _afterModeChangeTargetPosition.x;
		bool isDone = false;
		if (_shamanCharacterStateDelegate != null)
			_shamanCharacterStateDelegate (this, StateType.ShamanChangeDone);

		yield return null;
		while (_characterState == CharacterState.WalkRightAppearToMode) {
			if (isDone == false) {
				float amtMove = 0.5f * Time.deltaTime;
				ThisTransform.Translate (Vector3.right * amtMove);
				// The check uses >=, so overshooting by part of a frame's step still ends the
				// walk.
				if (ThisTransform.position.x >= destinationPosition) {
					SetCharacterStateWait ();
					isDone = true;
				}
			}
			yield return null;
		}
		StartCoroutine (_characterState.ToString());
	}

	/// <summary>
	/// Mirror of WalkRightAppearToMode: starts three widths past the right limit and walks left to
	/// the target x.
	/// </summary>
	protected IEnumerator WalkLeftAppearToMode ()
	{
		if (!_thisTk2dSpriteAnimator.IsPlaying ("basic_run")) {
			_thisTk2dSpriteAnimator.Play ("basic_run");
			_thisTk2dSpriteAnimator.AnimationCompleted = null;
			_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
			if (_isFireBulletAction) {
				_isFireBulletAction = false;
				_isFireBulletAble = true;
				StopCoroutine ("FireBullet");
			}

			if (_isBlowAttackAction) {
				_isBlowAttackAction = false;
				_blowAttackCount = 0;
				StopCoroutine ("BlowAttack");
			}
		}
		CharacterMoveSpeed = 0.0f;

		CharacterDirection = CharacterDirectionType.Left;
		_thisSprite.FlipX = true;
		ThisTransform.position = new Vector3 (_limitedRightPositonX + SpriteSize.x * 3, _afterModeChangeTargetPosition.y, ThisTransform.position.z);

		Color spriteAlphaColor = _thisSprite.color;
		spriteAlphaColor.a = 1;
		_thisSprite.color = spriteAlphaColor;

		_thisRenderer.enabled = true;

		float destinationPosition = _afterModeChangeTargetPosition.x;
		bool isDone = false;
		if (_shamanCharacterStateDelegate != null)
			_shamanCharacterStateDelegate (this, StateType.ShamanChangeDone);
		
		yield return null;
		while (_characterState == CharacterState.WalkLeftAppearToMode) {
			if (isDone == false) {
				float amtMove = 0.5f * Time.deltaTime;
				ThisTransform.Translate (-Vector3.right * amtMove);
				if (ThisTransform.position.x <= destinationPosition) {
					SetCharacterStateWait ();
					isDone = true;
				}
			}
			yield return null;
		}
		StartCoroutine (_characterState.ToString());
	}

	/// <summary>
	/// Sets the state to HighDown before the first yield, so the loop body never runs and the
	/// HighDown coroutine starts on the next frame.
	/// </summary>
	protected IEnumerator UndergroundDropEntree ()
	{
		CharacterMoveSpeed = 0.0f;
		_thisRenderer.enabled = true;
		_characterState = CharacterState.HighDown;
		yield return null;
		while (_characterState == CharacterState.UndergroundDropEntree) {
			yield return null;
		}
		StartCoroutine (_characterState.ToString());
	}

	/// <summary>
	/// Lifts the character toward 40 percent of the screen height with an easing lerp. The state is
	/// left unchanged once it arrives.
	/// </summary>
	protected IEnumerator UndergroundJumpExit ()
	{
		CharacterMoveSpeed = 0.0f;
		if (!_thisTk2dSpriteAnimator.IsPlaying ("basic_jump")) {
			_thisTk2dSpriteAnimator.Play ("basic_jump");
			_thisTk2dSpriteAnimator.AnimationCompleted = null;
			_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
			if (_isFireBulletAction) {
				_isFireBulletAction = false;
				_isFireBulletAble = true;
				StopCoroutine ("FireBullet");
			}

			if (_isBlowAttackAction) {
				_isBlowAttackAction = false;
				_blowAttackCount = 0;
				StopCoroutine ("BlowAttack");
			}
		}

		bool isDone = false;
		// x and z are kept, so the motion is only vertical.
		Vector3 endPosition = new Vector3 (_thisTransform.position.x, _screenSize.y * 0.4f, _thisTransform.position.z);
		yield return null;
		while (_characterState == CharacterState.UndergroundJumpExit) {
			if (isDone == false) {
				// Each frame covers a fraction of the remaining gap, about 5 percent at 60 fps
				// (1/60 × 3), so the motion slows as it nears the end. Unity's Vector3 == compares
				// approximately, which lets this eased approach finish.
				_thisTransform.position = Vector3.Lerp (_thisTransform.position, endPosition, Time.deltaTime * 3);
				if (_thisTransform.position == endPosition) {
					isDone = true;
				}
			}
			yield return null;
		}
		StartCoroutine (_characterState.ToString());
	}

	/// <summary>
	/// Slows a sliding character to a stop after a crash. It switches to Down if the ground is lost
	/// and to Wait when the speed reaches zero.
	/// </summary>
	protected IEnumerator Crash1AfterRun ()
	{
		// The animation is not switched while a bullet or blow attack is in progress, so those
		// animations are not cut. Unlike the entry states, this coroutine does not stop those
		// attack coroutines.
		if (!_thisTk2dSpriteAnimator.IsPlaying ("basic_run") 
		    && !_isFireBulletAction 
		    && !_isBlowAttackAction) {
			_thisTk2dSpriteAnimator.Play ("basic_run");
			_thisTk2dSpriteAnimator.AnimationCompleted = null;
			_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
		}

		yield return null;
		while (_characterState == CharacterState.Crash1AfterRun) {
			// Losing the ground switches to Down. continue skips the slowdown, and the loop exits
			// at the next check.
			if (!CheckGround ()) {
				_characterState = CharacterState.Down;
				yield return null;
				continue;
			}
			float deltaTime = Time.deltaTime;
			// Deceleration here is 4 units per second from either sign. For example, a speed of
			// 0.7 reaches 0 after 0.175 seconds.
			if (CharacterMoveSpeed > 0) {
				CharacterMoveSpeed -= deltaTime * 4;
				if (CharacterMoveSpeed <= 0) {
					CharacterMoveSpeed = 0;
				}
			} else if (CharacterMoveSpeed < 0) {
				CharacterMoveSpeed += deltaTime * 4;
				if (CharacterMoveSpeed >= 0) {
					CharacterMoveSpeed = 0;
				}
			}

			if (CharacterMoveSpeed == 0) {
				SetCharacterStateWait ();
			}
			yield return null;
		}
		StartCoroutine (_characterState.ToString());
	}

	/// <summary>
	/// Lets the character fall after a crash until it is grounded. It then plays the landing
	/// animation and chooses Wait or Crash1AfterRun depending on the remaining horizontal speed.
	/// </summary>
	protected IEnumerator Crash1AfterDown ()
	{
		if (!_thisTk2dSpriteAnimator.IsPlaying ("basic_jumping") 
		    && !_isFireBulletAction 
		    && !_isBlowAttackAction) {
			_thisTk2dSpriteAnimator.Play ("basic_jumping");
			_thisTk2dSpriteAnimator.AnimationCompleted = null;
			_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
		}
		// Vertical velocity is reset so the fall starts from rest.
		_jumpMoveDirection.y = 0;

		yield return null;
		while (_characterState == CharacterState.Crash1AfterDown) {
			float deltaTime = Time.deltaTime;
			// Any frame of 0.034 seconds or longer is treated as 1/60 of a second, so a single
			// slow frame cannot produce one large fall step.
			if (deltaTime >= 0.034f) {
				deltaTime = 0.016666668f;
			}
			if (!CheckGround ()) {
				// Gravity adds downward speed until -7 units per second, after which the speed is
				// held at -7.
				if (_jumpMoveDirection.y > -7) {
					_jumpMoveDirection.y -= Gravity * deltaTime;
				} else {
					_jumpMoveDirection.y = -7;
				}
				_thisTransform.Translate (_jumpMoveDirection * deltaTime);
			} else {
				if (!_thisTk2dSpriteAnimator.IsPlaying ("basic_down") && !_isFireBulletAction && !_isBlowAttackAction) {
					_thisTk2dSpriteAnimator.Play ("basic_down");
					_thisTk2dSpriteAnimator.AnimationCompleted = null;
					_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
				}
				// With no sideways speed left the character goes to Wait. Otherwise Crash1AfterRun
				// slides it to a stop.
				if (CharacterMoveSpeed == 0) {
					SetCharacterStateWait ();
				} else {
					SetCharacterStateCrash1AfterRun ();
				}
			}
			yield return null;
		}
		StartCoroutine (_characterState.ToString());
	}

	/// <summary>
	/// Crash reaction: plays the crash animation and sound, then moves the character a short arc
	/// forward over a quarter second. It ends in Crash1AfterDown, or earlier if something is in
	/// front.
	/// </summary>
	protected IEnumerator Crash1 ()
	{
		if (!_thisTk2dSpriteAnimator.IsPlaying ("basic_crash1") && !_isFireBulletAction && !_isBlowAttackAction) {
			_thisTk2dSpriteAnimator.Play ("basic_crash1");
			_thisTk2dSpriteAnimator.AnimationCompleted = null;
			_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
			if (Managers.Audio != null) {
				Managers.Audio.PlayFXSound (AudioManager.FX_SOUND.FX_Damaged1, isLoop: false);
			}
		}

		float boundDistance = 0.0f;
		// The push follows the facing direction: _clashDamagedTrapSize in distance and 0.7 in
		// speed, with the sign taken from the direction. If the direction is neither Right nor
		// Left, the distance stays 0 and the speed is left unchanged.
		if (CharacterDirection == CharacterDirectionType.Right) {
			boundDistance = _clashDamagedTrapSize;
			CharacterMoveSpeed = 0.7f;
		} else if (CharacterDirection == CharacterDirectionType.Left) {
			boundDistance = -_clashDamagedTrapSize;
			CharacterMoveSpeed = -0.7f;
		}
		Vector3 startPosition = _thisTransform.position;
		// The end point is also 0.05 units higher than the start.
		Vector3 endPosition = new Vector3 (_thisTransform.position.x + boundDistance, _thisTransform.position.y + 0.05f, _thisTransform.position.z);
		float t = 0.0f;
		bool isDone = false;
		yield return null;
		while (_characterState == CharacterState.Crash1) {
			if (isDone == false) {
				if (!CheckFrontClashObject ()) {
					// t grows 4 per second, so the push takes 0.25 seconds. Lerp clamps t, so the
					// end point is reached exactly.
					t += Time.deltaTime * 4;
					_thisTransform.position = Vector3.Lerp (startPosition, endPosition, t);
					if (_thisTransform.position == endPosition) {
						SetCharacterStateCrash1AfterDown ();
						isDone = true;
					}
				} else {
					// If something is in front, the push ends at the current position and the fall
					// starts at once.
					SetCharacterStateCrash1AfterDown ();
					isDone = true;
				}
			}
			yield return null;
		}
		StartCoroutine (_characterState.ToString());
	}

	/// <summary>
	/// Same flow as Crash1, but the push is 0.2 units away from the facing direction, with the
	/// speed reversed to match.
	/// </summary>
	protected IEnumerator Crash2 ()
	{
		if (!_thisTk2dSpriteAnimator.IsPlaying ("basic_crash1") && !_isFireBulletAction && !_isBlowAttackAction) {
			_thisTk2dSpriteAnimator.Play ("basic_crash1");
			_thisTk2dSpriteAnimator.AnimationCompleted = null;
			_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
			if (Managers.Audio != null) {
				Managers.Audio.PlayFXSound (AudioManager.FX_SOUND.FX_Damaged1, isLoop: false);
			}
		}

		float boundDistance = 0.0f;
		if (CharacterDirection == CharacterDirectionType.Right) {
			boundDistance = -0.2f;
			CharacterMoveSpeed = -0.7f;
		} else if (CharacterDirection == CharacterDirectionType.Left) {
			boundDistance = 0.2f;
			CharacterMoveSpeed = 0.7f;
		}
		Vector3 startPosition = _thisTransform.position;
		Vector3 endPosition = new Vector3 (_thisTransform.position.x + boundDistance, _thisTransform.position.y + 0.05f, _thisTransform.position.z);
		float t = 0.0f;
		bool isDone = false;
		yield return null;
		while (_characterState == CharacterState.Crash2) {
			if (isDone == false) {
				if (!CheckFrontClashObject ()) {		
					t += Time.deltaTime * 4;
					_thisTransform.position = Vector3.Lerp (startPosition, endPosition, t);
					if (_thisTransform.position == endPosition) {
						SetCharacterStateCrash1AfterDown ();
						isDone = true;
					}
				} else {
					SetCharacterStateCrash1AfterDown ();
					isDone = true;
				}
			}
			yield return null;
		}
		StartCoroutine (_characterState.ToString());
	}

	/// <summary>
	/// Plays the first death animation and sound. After 1.5 seconds it reports ShamanDead once; the
	/// state is left unchanged.
	/// </summary>
	protected IEnumerator Dead1 ()
	{
		CharacterMoveSpeed = 0;
		if (!_thisTk2dSpriteAnimator.IsPlaying ("basic_dead1")) {
			_thisTk2dSpriteAnimator.Play ("basic_dead1");
			_thisTk2dSpriteAnimator.AnimationCompleted = null;
			_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
			if (Managers.Audio != null) {
				Managers.Audio.PlayFXSound (AudioManager.FX_SOUND.FX_Dead1, isLoop: false);
			}
		}
		_thisRenderer.enabled = true;

		float t = 0.0f;
		bool isDone = false;
		yield return null;
		while (_characterState == CharacterState.Dead1) {
			if (isDone == false) {
				t += Time.deltaTime;
				// t is reset and isDone is set, so the delegate fires only once even if the state
				// stays Dead1.
				if (t >= 1.5f) {
					t = 0.0f;
					isDone = true;
					if(_shamanCharacterStateDelegate != null)
						_shamanCharacterStateDelegate(this, StateType.ShamanDead);
				}
			}
			yield return null;
		}
		StartCoroutine (_characterState.ToString());
	}

	/// <summary>
	/// Second death: the character jumps up, then falls off screen. It reports ShamanDead once it
	/// is one screen height below the camera.
	/// </summary>
	protected IEnumerator Dead2 ()
	{
		CharacterMoveSpeed = 0;
		if (!_thisTk2dSpriteAnimator.IsPlaying ("basic_dead2")) {
			_thisTk2dSpriteAnimator.Play ("basic_dead2");
			_thisTk2dSpriteAnimator.AnimationCompleted = null;
			_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
			if (Managers.Audio != null) {
				Managers.Audio.PlayFXSound (AudioManager.FX_SOUND.FX_Dead1, isLoop: false);
			}
		}
		_thisRenderer.enabled = true;
		// x and y are kept and only z is set to -1.
		ThisTransform.position = new Vector3 (ThisTransform.position.x, ThisTransform.position.y, -1.0f);


		bool isDone = false;
		bool isJump = true;
		// The upward launch speed comes from JumpSpeed, and gravity is applied to it each frame.
		_jumpMoveDirection.y = JumpSpeed;
		yield return null;
		while (_characterState == CharacterState.Dead2) {
			if (isDone == false) {
				if (isJump) {
					_jumpMoveDirection.y -= Gravity * Time.deltaTime;
					_thisTransform.Translate (_jumpMoveDirection * Time.deltaTime);
					// At the top of the arc the vertical speed is set to 0 and the falling phase
					// begins.
					if (_jumpMoveDirection.y <= 0) {
						_jumpMoveDirection.y = 0;
						isJump = false;
					}
				} else {
					// The fall speed is capped at 4 units per second downward.
					if (_jumpMoveDirection.y > -4) {
						_jumpMoveDirection.y -= Gravity * Time.deltaTime;
					} else {
						_jumpMoveDirection.y = -4;
					}
					_thisTransform.Translate (_jumpMoveDirection * Time.deltaTime);
					// The fall is done once y is below the camera's y minus one full screen
					// height. isDone keeps ShamanDead from being reported twice.
					if (ThisTransform.position.y <= _mainCameraTransform.position.y - ScreenSize.y) {
						isDone = true;
						if(_shamanCharacterStateDelegate != null)
							_shamanCharacterStateDelegate(this, StateType.ShamanDead);
					}
				}
			}
			yield return null;
		}
		StartCoroutine (_characterState.ToString());
	}
}
