/*
 * Runs the character's two attacks and its ray-based collision handling. BlowAttack and FireBullet
 * are coroutines that start tk2d clips, hook animator callbacks and set flags. FireBullet also
 * spawns a pooled bullet in front of the sprite and keeps _isFireBulletAble false until its delay
 * ends. The collision checks cast rays from the sprite centre or its edge, pick colliders by tag,
 * and move the transform flush against what they hit. CheckGround runs the horizontal clash checks
 * before its own rays, and the back check runs only when the front check found nothing.
 */
#region Using
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
#endregion Using

public partial class ShamanCommonCharacter : MonoBehaviour {
	#region BLOW Action
	/// <summary>
	/// Plays basic_attack1 only when it is not already playing. It installs both animator
	/// callbacks, plays the swing sound and raises _isBlowAttackAction. The coroutine then stays
	/// alive while that flag is true, so a caller yielding on it waits until the flag is cleared.
	/// </summary>
	protected IEnumerator BlowAttack() {
		if (!_thisTk2dSpriteAnimator.IsPlaying ("basic_attack1")) {
			_thisTk2dSpriteAnimator.Play ("basic_attack1");
			_thisTk2dSpriteAnimator.AnimationCompleted = BlowAttack1AnimationCompleted;
			_thisTk2dSpriteAnimator.AnimationEventTriggered = BlowAttack1AnimationEventTriggered;

			// FX_Effect Sound Play
			// Bone Swing FX_SOUND
			if (Managers.Audio != null) {
				Managers.Audio.PlayFXSound (AudioManager.FX_SOUND.FX_BoneSwing1, false);
			}
			_isBlowAttackAction = true;
		} else {
			// If the clip is already playing, a repeat call does not restart it and instead lowers
			// the flag. That also ends any earlier BlowAttack coroutine still waiting on the flag.
			_isBlowAttackAction = false;
		}

		// Form Battle Scene
		yield return null;
		while (_isBlowAttackAction) {
			yield return null;
		}
	}
	#endregion BLOW Memeber Action

	#region Fire Bullet Action
	/// <summary>
	/// Completion callback that FireBullet installs for basic_attack2. It switches to the loop clip
	/// that matches the current state and removes both callbacks so they do not fire for that clip.
	/// States other than Wait, Run, Jump and Down leave the animator as it is, but
	/// _isFireBulletAction is cleared in every state.
	/// </summary>
	protected void FireBulletAnimationCompleted(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip) {
		if (_characterState == CharacterState.Wait) {
			if (!_thisTk2dSpriteAnimator.IsPlaying ("basic_wait")) {
				_thisTk2dSpriteAnimator.Play ("basic_wait");
				// Clearing the handlers keeps this method from being called again when the wait
				// clip completes.
				_thisTk2dSpriteAnimator.AnimationCompleted = null;
				_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
			}
		} else if (_characterState == CharacterState.Run) {
			if (!_thisTk2dSpriteAnimator.IsPlaying ("basic_run")) {
				_thisTk2dSpriteAnimator.Play ("basic_run");
				_thisTk2dSpriteAnimator.AnimationCompleted = null;
				_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
			}
		} else if (_characterState == CharacterState.Jump || _characterState == CharacterState.Down) {
			if (!_thisTk2dSpriteAnimator.IsPlaying ("basic_jumping")) {
				_thisTk2dSpriteAnimator.Play ("basic_jumping");
				_thisTk2dSpriteAnimator.AnimationCompleted = null;
				_thisTk2dSpriteAnimator.AnimationEventTriggered = null;
			}
		}
		_isFireBulletAction = false;
	}

	/// <summary>
	/// _isFireBulletAble stays false for the whole coroutine and returns to true only at its end,
	/// which rate-limits firing. If basic_attack2 is already playing, no bullet is spawned and the
	/// coroutine ends after the wait below.
	/// </summary>
	protected IEnumerator FireBullet() {
		_isFireBulletAble = false;
		if (!_thisTk2dSpriteAnimator.IsPlaying ("basic_attack2")) {
			_thisTk2dSpriteAnimator.Play ("basic_attack2");
			_thisTk2dSpriteAnimator.AnimationCompleted = FireBulletAnimationCompleted;
			_thisTk2dSpriteAnimator.AnimationEventTriggered = null;

			// This flag picks the length of the delay at the end; FireBulletAnimationCompleted
			// clears it later.
			_isFireBulletAction = true;
			// Bullet Type Call
			string weaponBulletName = "ShamanWeaponBulletTypeBone";
			if (Managers.UserData != null) {
				int userSelectBulletTypeIndex = Managers.UserData.GamePlayBulletItemIndex;
				if (userSelectBulletTypeIndex == 4001) {
					weaponBulletName = "ShamanWeaponBulletTypeBone";
				} else if (userSelectBulletTypeIndex == 4002) {
				}
			}
			// The spawned object must carry a ShamanWeaponBulletType component, because its
			// ThisTransform and FireBulletAction are used straight away.
			GameObject _go = PoolManager.Spawn (weaponBulletName);
			ShamanWeaponBulletType shamanWeaponBulletTypeObject = _go.GetComponent<ShamanWeaponBulletType> ();
			// The bullet starts SpriteCenter.x to the side the sprite faces: the offset is
			// subtracted when FlipX is set and added otherwise. Its y is raised by SpriteCenter.y,
			// and its z is set 0.0002 below the character's.
			if (_thisSprite.FlipX) {
				shamanWeaponBulletTypeObject.ThisTransform.position = new Vector3 (ThisTransform.position.x - SpriteCenter.x, ThisTransform.position.y + SpriteCenter.y, ThisTransform.position.z - 0.0002f);
			} else {
				shamanWeaponBulletTypeObject.ThisTransform.position = new Vector3 (ThisTransform.position.x + SpriteCenter.x, ThisTransform.position.y + SpriteCenter.y, ThisTransform.position.z - 0.0002f);
			}

			// Speed is 2.2 plus 0.75 times the absolute move speed. For example,
			// CharacterMoveSpeed -2 gives 2.2 + 1.5 = 3.7, and a speed of 0 gives 2.2, so moving
			// in either direction makes the shot faster.
			float fireBulletSpeed = 2.2f;
			if (CharacterMoveSpeed > 0) {
				fireBulletSpeed += CharacterMoveSpeed * 0.75f;
			} else if (CharacterMoveSpeed < 0) {
				fireBulletSpeed += -(CharacterMoveSpeed * 0.75f);
			}
			// FlipX is passed on so the bullet can travel in the direction the sprite faces.
			shamanWeaponBulletTypeObject.FireBulletAction (FireBulletDamage, fireBulletSpeed, _thisSprite.FlipX);

			// FX_Effect Sound Play
			// Bullet FX_SOUND
			if (Managers.Audio != null) {
				Managers.Audio.PlayFXSound (AudioManager.FX_SOUND.FX_Bullet1Swing, false);
			}
		}
		// Fire Bullet Delay
		if (_isFireBulletAction) {
			yield return new WaitForSeconds (FireBulletDelayTime);
		} else {
			yield return null;
		}
		_isFireBulletAble = true;
	}
	#endregion Fire Bullet Action

	#region Protected Collision Check Util Function
	/// <summary>
	/// Snaps y onto the top of the given platform's collider, but only in Wait or Run, so jumping
	/// or falling characters are left alone. The top is center.y + extents.y. For example, center 1
	/// and extents 0.25 give a top of 1.25; with SpriteSize.y 0.5 and SpriteCenter.y 0.2, y becomes
	/// 1.25 + 0.5 - 0.2 = 1.55.
	/// </summary>
	public void SetCharacterPosition(StagePatternObjectPlatformMove stagePatternObjectPlatformMove) {
		if (_characterState == CharacterState.Wait || _characterState == CharacterState.Run) {
			_thisTransform.position = new Vector3 (_thisTransform.position.x, stagePatternObjectPlatformMove.ThisCollider.bounds.center.y + 
				stagePatternObjectPlatformMove.ThisCollider.bounds.extents.y + SpriteSize.y - SpriteCenter.y, _thisTransform.position.z);
		}
	}

	/// <summary>
	/// Resolves horizontal contact first, then casts a ray straight down from the sprite centre,
	/// SpriteSize.y + 0.02 long. Each landable hit snaps y to stand on that collider, so with
	/// several hits the last one in RaycastAll order decides y. It returns true when a landable
	/// surface or a moving platform was hit.
	/// </summary>
	protected bool CheckGround() {
		// The return value is ignored; the call is made for its side effects, which are zeroing
		// the speed and pushing x out of walls before the vertical snap.
		CheckFrontClashObject ();
		bool isAbleGround = false;
		bool isPlatformCheck = false;
		RaycastHit[] hits;
		// Both branches cast the same centre ray; FlipX matters only for the edge ray further
		// down.
		if (_thisSprite.FlipX) {
			hits = Physics.RaycastAll (new Vector3 (_thisTransform.position.x, _thisTransform.position.y + SpriteCenter.y, _thisTransform.position.z), 
				Vector3.down, SpriteSize.y + 0.02f);
		} else {
			hits = Physics.RaycastAll (new Vector3 (_thisTransform.position.x, _thisTransform.position.y + SpriteCenter.y, _thisTransform.position.z), 
				Vector3.down, SpriteSize.y + 0.02f);
		}
		for (int i = 0; i < hits.Length; i++) {
			RaycastHit hit = hits [i];
			Collider _collider = hit.collider;
			if (_collider.CompareTag ("GROUND") || _collider.CompareTag ("PLATFORM1") || 
				_collider.CompareTag ("PLATFORM2") || _collider.CompareTag ("PLATFORM3") || 
				_collider.CompareTag ("STATIC_OBJECT") || 
				_collider.CompareTag ("BROKEN_OBJECT") || _collider.CompareTag ("GATE_OBJECT")) {
				// for Y position Land
				_thisTransform.position = new Vector3 (_thisTransform.position.x, _collider.bounds.center.y + 
					_collider.bounds.extents.y + SpriteSize.y - SpriteCenter.y, _thisTransform.position.z);
				isAbleGround = true;
			} else if (_collider.CompareTag ("GROUND_MOVE_H") || _collider.CompareTag ("PLATFORM_MOVE_H")) {
				// A horizontally moving platform is stored in _stagePatternObjectPlatformMove and
				// told the character's x through SetGapPosition after the snap. isPlatformCheck
				// keeps that reference from being cleared at the end.
				_stagePatternObjectPlatformMove = _collider.GetComponent<StagePatternObjectPlatformMove> ();
				// for Y position Land
				_thisTransform.position = new Vector3 (_thisTransform.position.x, _collider.bounds.center.y + 
					_collider.bounds.extents.y + SpriteSize.y - SpriteCenter.y, _thisTransform.position.z);
				_stagePatternObjectPlatformMove.SetGapPosition (ThisTransform.position.x);
				isAbleGround = true;
				isPlatformCheck = true;
			} else if (_collider.CompareTag ("GROUND_MOVE_V") || _collider.CompareTag ("PLATFORM_MOVE_V")) {
				_stagePatternObjectPlatformMove = _collider.GetComponent<StagePatternObjectPlatformMove> ();
				// for Y position Land
				_thisTransform.position = new Vector3 (_thisTransform.position.x, _collider.bounds.center.y + 
					_collider.bounds.extents.y + SpriteSize.y - SpriteCenter.y, _thisTransform.position.z);
				_stagePatternObjectPlatformMove.SetGapPosition (ThisTransform.position.x);
				isAbleGround = true;
				isPlatformCheck = true;
			} else if (_collider.CompareTag ("SPRING_OBJECT")) {
				if (_characterState == CharacterState.Down || _characterState == CharacterState.HighDown) {
					StagePatternObjectUsefulSpring usefulSpring = _collider.GetComponent<StagePatternObjectUsefulSpring> ();
					// for Y position Land
					_thisTransform.position = new Vector3 (_thisTransform.position.x, _collider.bounds.center.y + 
						_collider.bounds.extents.y + SpriteSize.y - SpriteCenter.y, _thisTransform.position.z);

					if (usefulSpring._springObjectType == StagePatternObjectUsefulSpring.SpringObjectType.ExitCaveSpring) {
						// Spring Action
						usefulSpring.StartSpringAction ();

						// Get Entrance Mode
						GetInfoEntranceMode (
							usefulSpring, 
							9111
						);

						// FX_Effect Sound Play
						// Spring Jump FX_SOUND
						if (Managers.Audio != null) {
							Managers.Audio.PlayFXSound (AudioManager.FX_SOUND.FX_SpringJump1, false);
						}
					} else if (usefulSpring._springObjectType == StagePatternObjectUsefulSpring.SpringObjectType.SmallSpring) {
						// Spring Action
						usefulSpring.StartSpringAction ();

						// Spring Hight Jump
						SpringHighJumpAction ();

						// FX_Effect Sound Play
						// Spring Jump FX_SOUND
						if (Managers.Audio != null) {
							Managers.Audio.PlayFXSound (AudioManager.FX_SOUND.FX_SpringJump1, false);
						}
					}
				}
			} 
		}
		// When the centre ray found nothing, a second ray is cast from half a sprite width ahead
		// on the facing side. This lets the character stand when only its leading half is over a
		// ledge. Tags are handled exactly as for the centre ray.
		if (!isAbleGround) {
			RaycastHit[] hits2;
			if (_thisSprite.FlipX) {
				hits2 = Physics.RaycastAll (new Vector3 (_thisTransform.position.x - SpriteSize.x * 0.5f, _thisTransform.position.y + SpriteCenter.y, _thisTransform.position.z), 
					Vector3.down, SpriteSize.y + 0.02f);
			} else {
				hits2 = Physics.RaycastAll (new Vector3 (_thisTransform.position.x + SpriteSize.x * 0.5f, _thisTransform.position.y + SpriteCenter.y, _thisTransform.position.z), 
					Vector3.down, SpriteSize.y + 0.02f);
			}
			for (int i = 0; i < hits2.Length; i++) {
				RaycastHit hit = hits2 [i];
				Collider _collider = hit.collider;
				if (_collider.CompareTag ("GROUND") || _collider.CompareTag ("PLATFORM1") || 
					_collider.CompareTag ("PLATFORM2") || _collider.CompareTag ("PLATFORM3") || 
					_collider.CompareTag ("STATIC_OBJECT") || 
					_collider.CompareTag ("BROKEN_OBJECT") || _collider.CompareTag ("GATE_OBJECT")) {
					// for Y position Land
					_thisTransform.position = new Vector3 (_thisTransform.position.x, _collider.bounds.center.y + _collider.bounds.extents.y + SpriteSize.y - SpriteCenter.y, _thisTransform.position.z);
					isAbleGround = true;
				} else if (_collider.CompareTag ("GROUND_MOVE_H") || _collider.CompareTag ("PLATFORM_MOVE_H")) {
					_stagePatternObjectPlatformMove = _collider.GetComponent<StagePatternObjectPlatformMove> ();
					// for Y position Land
					_thisTransform.position = new Vector3 (_thisTransform.position.x, _collider.bounds.center.y + 
						_collider.bounds.extents.y + SpriteSize.y - SpriteCenter.y, _thisTransform.position.z);
					_stagePatternObjectPlatformMove.SetGapPosition (ThisTransform.position.x);
					isAbleGround = true;
					isPlatformCheck = true;
				} else if (_collider.CompareTag ("GROUND_MOVE_V") || _collider.CompareTag ("PLATFORM_MOVE_V")) {
					_stagePatternObjectPlatformMove = _collider.GetComponent<StagePatternObjectPlatformMove> ();
					// for Y position Land
					_thisTransform.position = new Vector3 (_thisTransform.position.x, _collider.bounds.center.y + _collider.bounds.extents.y + SpriteSize.y - SpriteCenter.y, _thisTransform.position.z);
					_stagePatternObjectPlatformMove.SetGapPosition (ThisTransform.position.x);
					isAbleGround = true;
					isPlatformCheck = true;
				} else if (_collider.CompareTag ("SPRING_OBJECT")) {
					if (_characterState == CharacterState.Down || _characterState == CharacterState.HighDown) {
						StagePatternObjectUsefulSpring usefulSpring = _collider.GetComponent<StagePatternObjectUsefulSpring> ();
						// for Y position Land
						_thisTransform.position = new Vector3 (_thisTransform.position.x, _collider.bounds.center.y + 
							_collider.bounds.extents.y + SpriteSize.y - SpriteCenter.y, _thisTransform.position.z);

						if (usefulSpring._springObjectType == StagePatternObjectUsefulSpring.SpringObjectType.ExitCaveSpring) {
							// Spring Action
							usefulSpring.StartSpringAction ();

							// Get Entrance Mode
							GetInfoEntranceMode (
								usefulSpring, 
								9111
							);

							// FX_Effect Sound Play
							// Spring Jump FX_SOUND
							if (Managers.Audio != null) {
								Managers.Audio.PlayFXSound (AudioManager.FX_SOUND.FX_SpringJump1, false);
							}
						} else if (usefulSpring._springObjectType == StagePatternObjectUsefulSpring.SpringObjectType.SmallSpring) {
							// Spring Action
							usefulSpring.StartSpringAction ();

							// Spring Hight Jump
							SpringHighJumpAction ();

							// FX_Effect Sound Play
							// Spring Jump FX_SOUND
							if (Managers.Audio != null) {
								Managers.Audio.PlayFXSound (AudioManager.FX_SOUND.FX_SpringJump1, false);
							}
						}
					}
				} 
			}
		}
		// Drops the platform reference when neither ray touched a moving platform during this
		// call, so the character stops following it once it walks or jumps off.
		if (_stagePatternObjectPlatformMove != null && !isPlatformCheck) {
			_stagePatternObjectPlatformMove = null;
		}
		return isAbleGround;
	}

	/// <summary>
	/// Casts up from the sprite centre for half the sprite height and pushes the character below
	/// any blocking collider. The new y is bottom - SpriteSize.y*0.5 - SpriteCenter.y. For example,
	/// a collider with center 4 and extents 0.5 has its bottom at 3.5; with SpriteSize.y 1 and
	/// SpriteCenter.y 0.2, y becomes 3.5 - 0.5 - 0.2 = 2.8.
	/// </summary>
	protected bool CheckCeiling() {
		bool isAbleCeiling = false;
		RaycastHit[] hits;
		if (_thisSprite.FlipX) {
			hits = Physics.RaycastAll (new Vector3 (_thisTransform.position.x, 
				_thisTransform.position.y + SpriteCenter.y, _thisTransform.position.z), Vector3.up, SpriteSize.y * 0.5f);
		} else {
			hits = Physics.RaycastAll (new Vector3 (_thisTransform.position.x, 
				_thisTransform.position.y + SpriteCenter.y, _thisTransform.position.z), Vector3.up, SpriteSize.y * 0.5f);
		}
		for (int i = 0; i < hits.Length; i++) {
			RaycastHit hit = hits [i];
			Collider _collider = hit.collider;
			// PLATFORM1-3, the PLATFORM_MOVE tags and BROKEN_OBJECT are not in this list, so the
			// character passes up through them and can only land on them from above in
			// CheckGround.
			if (_collider.CompareTag ("GROUND") || _collider.CompareTag ("STATIC_OBJECT") || 
				_collider.CompareTag ("GROUND_MOVE_H") || _collider.CompareTag ("GROUND_MOVE_V") || 
				_collider.CompareTag ("GATE_OBJECT") || _collider.CompareTag ("BUBBLE_ITEM")) {
				// for Crash
				ThisTransform.position = new Vector3 (ThisTransform.position.x, _collider.bounds.center.y - 
					_collider.bounds.extents.y - SpriteSize.y * 0.5f - SpriteCenter.y, ThisTransform.position.z);
				isAbleCeiling = true;
			} 
		}
		// Same leading-edge fallback as in CheckGround, used only when the centre ray hit nothing.
		if (!isAbleCeiling) {
			RaycastHit[] hits2;
			if (_thisSprite.FlipX) {
				hits2 = Physics.RaycastAll (new Vector3 (_thisTransform.position.x - SpriteSize.x * 0.5f, 
					_thisTransform.position.y + SpriteCenter.y, _thisTransform.position.z), Vector3.up, SpriteSize.y * 0.5f);
			} else {
				hits2 = Physics.RaycastAll (new Vector3 (_thisTransform.position.x + SpriteSize.x * 0.5f, 
					_thisTransform.position.y + SpriteCenter.y, _thisTransform.position.z), Vector3.up, SpriteSize.y * 0.5f);
			}
			for (int i = 0; i < hits2.Length; i++) {
				RaycastHit hit = hits2 [i];
				Collider _collider = hit.collider;
				if (_collider.CompareTag ("GROUND") || _collider.CompareTag ("STATIC_OBJECT") || 
					_collider.CompareTag ("GROUND_MOVE_H") || _collider.CompareTag ("GROUND_MOVE_V") || 
					_collider.CompareTag ("GATE_OBJECT") || _collider.CompareTag ("BUBBLE_ITEM")) {
					// for Crash
					ThisTransform.position = new Vector3 (ThisTransform.position.x, _collider.bounds.center.y - 
						_collider.bounds.extents.y - SpriteSize.y * 0.5f - SpriteCenter.y, ThisTransform.position.z);
					isAbleCeiling = true;
				} 
			}	
		}
		return isAbleCeiling;
	}

	/// <summary>
	/// Casts from the sprite's front edge at its lower half, SpriteSize.x*0.75 long in the facing
	/// direction. A blocking hit zeroes CharacterMoveSpeed, ends the Crash1 or Crash2 state, and
	/// puts x so the character stays 0.75 of its width away from the collider's near face. It
	/// returns true on any clash and otherwise returns CheckBackClashObject's result.
	/// </summary>
	protected bool CheckFrontClashObject() {
		bool isClash = false;
		RaycastHit[] hits;
		if (_thisSprite.FlipX) {
			hits = Physics.RaycastAll (new Vector3 (_thisTransform.position.x + SpriteCenter.x - SpriteSize.x * 0.5f, 
				_thisTransform.position.y - SpriteSize.y * 0.5f + SpriteCenter.y, _thisTransform.position.z), -Vector3.right, 
				SpriteSize.x * 0.75f);
		} else {
			hits = Physics.RaycastAll (new Vector3 (_thisTransform.position.x - SpriteCenter.x + SpriteSize.x * 0.5f, 
				_thisTransform.position.y - SpriteSize.y * 0.5f + SpriteCenter.y, _thisTransform.position.z), Vector3.right, 
				SpriteSize.x * 0.75f);
		}
		for (int i = 0; i < hits.Length; i++) {
			RaycastHit hit = hits [i];
			Collider _collider = hit.collider;
			if (_collider.CompareTag ("GROUND") || _collider.CompareTag ("GROUND_MOVE_H") || 
				_collider.CompareTag ("GROUND_MOVE_V")) {
				CharacterMoveSpeed = 0;
				// for Crash1 object after down
				if (_characterState == CharacterState.Crash1 || _characterState == CharacterState.Crash2) {
					SetCharacterStateCrash1AfterDown ();
				}
				// When FlipX is not set, x is center - extents - 0.75*width - SpriteCenter.x. For
				// example, center 5, extents 0.5, width 1 and SpriteCenter.x 0.1 give 5 - 0.5 -
				// 0.75 - 0.1 = 3.65. When FlipX is set, the mirrored sum is used on the collider's
				// other face.
				if (_thisSprite.FlipX) {
					_thisTransform.position = new Vector3 (_collider.bounds.center.x + 
						_collider.bounds.extents.x + SpriteSize.x * 0.75f + SpriteCenter.x, _thisTransform.position.y, _thisTransform.position.z);
				} else {
					_thisTransform.position = new Vector3 (_collider.bounds.center.x - 
						_collider.bounds.extents.x - SpriteSize.x * 0.75f - SpriteCenter.x, _thisTransform.position.y, _thisTransform.position.z);
				}
				isClash = true;
			} else if (_collider.CompareTag ("STATIC_OBJECT")) {
				CharacterMoveSpeed = 0;
				// for Crash1 object after down
				if (_characterState == CharacterState.Crash1 || _characterState == CharacterState.Crash2) {
					SetCharacterStateCrash1AfterDown ();
				}
				if (_thisSprite.FlipX) {
					_thisTransform.position = new Vector3 (_collider.bounds.center.x + _collider.bounds.extents.x + 
						SpriteSize.x * 0.75f + SpriteCenter.x, _thisTransform.position.y, _thisTransform.position.z);
				} else {
					_thisTransform.position = new Vector3 (_collider.bounds.center.x - _collider.bounds.extents.x - 
						SpriteSize.x * 0.75f - SpriteCenter.x, _thisTransform.position.y, _thisTransform.position.z);
				}
				isClash = true;
			} else if (_collider.CompareTag ("GATE_OBJECT")) {
				// Get StagePatternObject
				StagePatternObjectGateTrap stadgePatternObjectGateTrap = _collider.GetComponent<StagePatternObjectGateTrap> ();
				// The delegate is optional; when it is set, it receives the gate component and
				// 211f before the character is stopped like at a wall.
				if (_shamanCharacterGetObjectDelegate != null) {
					_shamanCharacterGetObjectDelegate (stadgePatternObjectGateTrap, 211f);
				}
				CharacterMoveSpeed = 0;
				// for Crash1 object after down
				if (_characterState == CharacterState.Crash1 || _characterState == CharacterState.Crash2) {
					SetCharacterStateCrash1AfterDown ();
				}
				if (_thisSprite.FlipX) {
					_thisTransform.position = new Vector3 (_collider.bounds.center.x + _collider.bounds.extents.x + 
						SpriteSize.x * 0.75f + SpriteCenter.x, _thisTransform.position.y, _thisTransform.position.z);
				} else {
					_thisTransform.position = new Vector3 (_collider.bounds.center.x - _collider.bounds.extents.x - 
						SpriteSize.x * 0.75f - SpriteCenter.x, _thisTransform.position.y, _thisTransform.position.z);
				}
				isClash = true;
			} else if (_collider.CompareTag ("BROKEN_OBJECT")) {
				StagePatternObjectBrokenTrap stagePatternObjectBrokenTrap = _collider.GetComponent<StagePatternObjectBrokenTrap> ();
				// for Crash1 object after down
				if (_characterState == CharacterState.Crash1 || _characterState == CharacterState.Crash2) {
					SetCharacterStateCrash1AfterDown ();
				}
				// A broken trap blocks nothing. Only the DropEntranceCave type reacts, by starting
				// the entrance mode with 9101 and counting as a clash without zeroing speed. Other
				// broken types are passed through, and an unbroken trap acts as a wall.
				if (stagePatternObjectBrokenTrap.IsBroken) {
					if (stagePatternObjectBrokenTrap._brokenTrapType == StagePatternObjectBrokenTrap.BrokenTrapType.DropEntranceCave) {
						GetInfoEntranceMode(
							stagePatternObjectBrokenTrap, 
							9101
						);
						isClash = true;
					}
				} else {
					CharacterMoveSpeed = 0;
					if (_thisSprite.FlipX) {
						_thisTransform.position = new Vector3 (_collider.bounds.center.x + _collider.bounds.extents.x + 
							SpriteSize.x * 0.75f + SpriteCenter.x, _thisTransform.position.y, _thisTransform.position.z);
					} else {
						_thisTransform.position = new Vector3 (_collider.bounds.center.x - _collider.bounds.extents.x - 
							SpriteSize.x * 0.75f - SpriteCenter.x, _thisTransform.position.y, _thisTransform.position.z);
					}
					isClash = true;
				}
			} else if (_collider.CompareTag ("BUBBLE_ITEM")) {
				CharacterMoveSpeed = 0;
				// for Crash1 object after down
				if (_characterState == CharacterState.Crash1 || _characterState == CharacterState.Crash2) {
					SetCharacterStateCrash1AfterDown ();
				}
				if (_thisSprite.FlipX) {
					_thisTransform.position = new Vector3 (_collider.bounds.center.x + _collider.bounds.extents.x + 
						SpriteSize.x * 0.75f + SpriteCenter.x, _thisTransform.position.y, _thisTransform.position.z);
				} else {
					_thisTransform.position = new Vector3 (_collider.bounds.center.x - _collider.bounds.extents.x - 
						SpriteSize.x * 0.75f - SpriteCenter.x, _thisTransform.position.y, _thisTransform.position.z);
				}
				isClash = true;
			} 
		}
		// Front contact takes precedence: the back ray is cast only when nothing was hit in front.
		if (isClash) {
			return isClash;
		}
		return CheckBackClashObject();
	}

	/// <summary>
	/// Casts from the same front-edge point as CheckFrontClashObject but backward, SpriteSize.x*0.6
	/// long. A hit pushes the character forward past the collider's far face. Tag handling matches
	/// the front check, except that a gate behind the character does not invoke the delegate.
	/// </summary>
	protected bool CheckBackClashObject() {
		bool isClash = false;
		RaycastHit[] hits;
		if (_thisSprite.FlipX) {
			hits = Physics.RaycastAll (new Vector3 (_thisTransform.position.x + SpriteCenter.x - SpriteSize.x * 0.5f, 
				_thisTransform.position.y - SpriteSize.y * 0.5f + SpriteCenter.y, _thisTransform.position.z), Vector3.right, 
				SpriteSize.x * 0.6f);
		} else {
			hits = Physics.RaycastAll (new Vector3 (_thisTransform.position.x - SpriteCenter.x + SpriteSize.x * 0.5f, 
				_thisTransform.position.y - SpriteSize.y * 0.5f + SpriteCenter.y, _thisTransform.position.z), -Vector3.right, 
				SpriteSize.x * 0.6f);
		}
		for (int i = 0; i < hits.Length; i++) {
			RaycastHit hit = hits [i];
			Collider _collider = hit.collider;
			if (_collider.CompareTag ("GROUND") || _collider.CompareTag ("GROUND_MOVE_H") || 
				_collider.CompareTag ("GROUND_MOVE_V")) {
				CharacterMoveSpeed = 0;
				// for Crash1 object after down
				if (_characterState == CharacterState.Crash1 || _characterState == CharacterState.Crash2) {
					SetCharacterStateCrash1AfterDown ();
				}
				// When FlipX is not set, x is center + extents + 0.6*width - SpriteCenter.x. For
				// example, center 2, extents 0.5, width 1 and SpriteCenter.x 0.1 give 2 + 0.5 +
				// 0.6 - 0.1 = 3.0.
				if (_thisSprite.FlipX) {
					_thisTransform.position = new Vector3 (_collider.bounds.center.x - 
						_collider.bounds.extents.x - SpriteSize.x * 0.6f + SpriteCenter.x, _thisTransform.position.y, _thisTransform.position.z);
				} else {
					_thisTransform.position = new Vector3 (_collider.bounds.center.x + 
						_collider.bounds.extents.x + SpriteSize.x * 0.6f - SpriteCenter.x, _thisTransform.position.y, _thisTransform.position.z);
				}
				isClash = true;
			} else if (_collider.CompareTag ("STATIC_OBJECT")) {
				CharacterMoveSpeed = 0;
				// for Crash1 object after down
				if (_characterState == CharacterState.Crash1 || _characterState == CharacterState.Crash2) {
					SetCharacterStateCrash1AfterDown ();
				}
				if (_thisSprite.FlipX) {
					_thisTransform.position = new Vector3 (_collider.bounds.center.x - _collider.bounds.extents.x - 
						SpriteSize.x * 0.6f + SpriteCenter.x, _thisTransform.position.y, _thisTransform.position.z);
				} else {
					_thisTransform.position = new Vector3 (_collider.bounds.center.x + _collider.bounds.extents.x + 
						SpriteSize.x * 0.6f - SpriteCenter.x, _thisTransform.position.y, _thisTransform.position.z);
				}
				isClash = true;
			} else if (_collider.CompareTag ("GATE_OBJECT")) {
				// Unlike the front check, a gate hit from behind only stops the character and
				// sends no notice.
				CharacterMoveSpeed = 0;
				// for Crash1 object after down
				if (_characterState == CharacterState.Crash1 || _characterState == CharacterState.Crash2) {
					SetCharacterStateCrash1AfterDown ();
				}
				if (_thisSprite.FlipX) {
					_thisTransform.position = new Vector3 (_collider.bounds.center.x - 
						_collider.bounds.extents.x - SpriteSize.x * 0.6f + SpriteCenter.x, _thisTransform.position.y, _thisTransform.position.z);
				} else {
					_thisTransform.position = new Vector3 (_collider.bounds.center.x + 
						_collider.bounds.extents.x + SpriteSize.x * 0.6f - SpriteCenter.x, _thisTransform.position.y, _thisTransform.position.z);
				}
				isClash = true;
			} else if (_collider.CompareTag ("BROKEN_OBJECT")) {
				StagePatternObjectBrokenTrap stagePatternObjectBrokenTrap = _collider.GetComponent<StagePatternObjectBrokenTrap> ();
				// for Crash1 object after down
				if (_characterState == CharacterState.Crash1 || _characterState == CharacterState.Crash2) {
					SetCharacterStateCrash1AfterDown ();
				}
				// Same rule as in the front check: a broken DropEntranceCave trap starts the
				// entrance mode with 9101, other broken traps are ignored, and an unbroken one
				// blocks.
				if (stagePatternObjectBrokenTrap.IsBroken) {
					if (stagePatternObjectBrokenTrap._brokenTrapType == StagePatternObjectBrokenTrap.BrokenTrapType.DropEntranceCave) {
						GetInfoEntranceMode(
							stagePatternObjectBrokenTrap, 
							9101
						);
						isClash = true;
					}
				} else {
					CharacterMoveSpeed = 0;
					if (_thisSprite.FlipX) {
						_thisTransform.position = new Vector3 (_collider.bounds.center.x - _collider.bounds.extents.x - 
							SpriteSize.x * 0.6f + SpriteCenter.x, _thisTransform.position.y, _thisTransform.position.z);
					} else {
						_thisTransform.position = new Vector3 (_collider.bounds.center.x + _collider.bounds.extents.x + 
							SpriteSize.x * 0.6f - SpriteCenter.x, _thisTransform.position.y, _thisTransform.position.z);
					}
					isClash = true;
				}
			} else if (_collider.CompareTag ("BUBBLE_ITEM")) {
				CharacterMoveSpeed = 0;
				// for Crash1 object after down
				if (_characterState == CharacterState.Crash1 || _characterState == CharacterState.Crash2) {
					SetCharacterStateCrash1AfterDown ();
				}
				if (_thisSprite.FlipX) {
					_thisTransform.position = new Vector3 (_collider.bounds.center.x - 
						_collider.bounds.extents.x - SpriteSize.x * 0.6f + SpriteCenter.x, _thisTransform.position.y, _thisTransform.position.z);
				} else {
					_thisTransform.position = new Vector3 (_collider.bounds.center.x + 
						_collider.bounds.extents.x + SpriteSize.x * 0.6f - SpriteCenter.x, _thisTransform.position.y, _thisTransform.position.z);
				}
				isClash = true;
			}
		}
		return isClash;
	}
	#endregion Protected Collision Check Util Function
}
