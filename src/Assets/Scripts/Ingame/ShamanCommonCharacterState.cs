/*
 * Part of ShamanCommonCharacter that holds its delegate types and enums, maps entrance codes to
 * character states, and provides the raycast checks used by the Bubble logic. Each check casts
 * from the sprite's center height for one half-size of the sprite. On hitting a collider with one
 * of the listed tags, it moves the character flush against that collider and returns true.
 */
using UnityEngine;
using System;

public partial class ShamanCommonCharacter : MonoBehaviour {

	#region Delegate

	[HideInInspector] public delegate void ShamanCharacterStateDelegate(ShamanCommonCharacter shamanCommonCharacter, int state);

	[HideInInspector] public delegate void ShamanCharacterSpeedDelegate(ShamanCommonCharacter shamanCommonCharacter, float characterSpeed);

	[HideInInspector] public delegate void ShamanCharacterGetObjectDelegate(PatternObject po, float sendValue);

	[HideInInspector] public delegate void ShamanCharacterGetDropObjectDelegate(DHDropObject dropObject, float sendValue);

	#endregion

	#region Enum

	[HideInInspector] public enum CharacterType : int {
		ShamanCharacter1 = 1,
		ShamanCharacter2 = 2
	}

	[HideInInspector] public enum CharacterDirectionType : int {
		Right = 1,
		Left = 2
	}

	/// <summary>
	/// Members from Idle onward take implicit consecutive values (Idle 1, Ready 2, and so on), so
	/// inserting one shifts every later value; GameOver and GameSuccess are fixed.
	/// </summary>
	[HideInInspector] public enum CharacterState : int {
		None = 0,
		Idle,
		Ready,
		Wait,
		Run,
		Jump,
		Down,
		HighJump,
		HighDown,
		Crash1,
		Crash2,
		Crash1AfterRun,
		Crash1AfterDown,
		Dead1,
		Dead2,
		Dead3,
		Revive,
		Bubble,
		PlaceAppear,
		MomentEnter,
		MomentOut,
		GoInEntranceFadeOut,
		ComeOutEntranceFadeIn,
		ComeOutWalkRight,
		ComeOutWalkLeft,
		WalkRightAppearToMain,
		WalkLeftAppearToMain,
		WalkRightAppearToMode,
		WalkLeftAppearToMode,
		UndergroundDropEntree,
		UndergroundJumpExit,
		GameOver = 10001,		// Game Over (state code of GameManager)
		GameSuccess = 20001		// Game Success (state code of GameManager)
	}

	#endregion

	#region Entrance Mode

	/// <summary>
	/// Unlisted codes leave the state unchanged, but every code, listed or not, is still forwarded
	/// to the get-object delegate as its float value.
	/// </summary>
	protected void GetInfoEntranceMode(PatternObject patternObject, int entranceMode) {
		if(entranceMode == 9101) {					// Main Stage - Underground Stage Drop Entrance
			SetCharacterStateMomentEnter();
		} else if(entranceMode == 9111) {			// Underground Stage - Exit Cave Spring
			SetCharacterStateUndergroundJumpExit();
		} else if(entranceMode == 9201 || entranceMode == 9211 ||
		          entranceMode == 9301 || entranceMode == 9311) {	// Swipe Entrance / Exit
			SetCharacterStateGoInEntranceFadeOut();
		} else if(entranceMode == 9401 || entranceMode == 9501) {	// Come Out Right
			SetCharacterStateComeOutWalkRight();
		} else if(entranceMode == 9411 || entranceMode == 9511) {	// Come Out Left
			SetCharacterStateComeOutWalkLeft();
		} else if(entranceMode == 9601) {			// Moment Entrance
			SetCharacterStateMomentEnter();
		} else if(entranceMode == 9602) {			// Moment Exit
			SetCharacterStateMomentOut();
		}

		if(_shamanCharacterGetObjectDelegate != null) _shamanCharacterGetObjectDelegate(patternObject, entranceMode);
	}

	#endregion

	#region Bubble Collision Check

	protected bool CheckBubbleCeiling() {
		bool isAbleCeiling = false;
		RaycastHit[] hits = Physics.RaycastAll(new Vector3(_thisTransform.position.x, 
			_thisTransform.position.y + SpriteCenter.y, _thisTransform.position.z), Vector3.up, SpriteSize.y);
		for(int i = 0; i < hits.Length; i++) {
			Collider _collider = hits[i].collider;
			// When several tagged colliders are hit, each one moves the character in turn and the
			// last in the array decides, since RaycastAll gives no order. The new y puts the
			// sprite top on the collider bottom: center 10, extent 1, SpriteSize.y 0.5 and
			// SpriteCenter.y 0.5 give y = 8, so the top is 8 + 0.5 + 0.5 = 9.
			if(_collider.CompareTag("GROUND") || _collider.CompareTag("STATIC_OBJECT") || 
			   _collider.CompareTag("GROUND_MOVE_H") || _collider.CompareTag("GROUND_MOVE_V") || 
			   _collider.CompareTag("GATE_OBJECT") || _collider.CompareTag("BUBBLE_ITEM") || 
			   _collider.CompareTag("DONT_BUBBLE_TILE")) {
				// for Bubble Crash
				ThisTransform.position = new Vector3(ThisTransform.position.x, _collider.bounds.center.y - 
					_collider.bounds.extents.y - SpriteSize.y - SpriteCenter.y, ThisTransform.position.z);
				isAbleCeiling = true;
			}
		}
		return isAbleCeiling;
	}

	protected bool CheckBubbleFront() {
		// A flipped sprite faces left, so front is -x when flipped and +x otherwise;
		// CheckBubbleBack uses the reverse.
		if(_thisSprite.FlipX) {
			return CheckBubbleSide(-Vector3.right);
		} else {
			return CheckBubbleSide(Vector3.right);
		}
	}

	protected bool CheckBubbleBack() {
		if(_thisSprite.FlipX) {
			return CheckBubbleSide(Vector3.right);
		} else {
			return CheckBubbleSide(-Vector3.right);
		}
	}

	/// <summary>
	/// Casts for SpriteSize.x, a half width; this tag list also includes BROKEN_OBJECT, which the
	/// ceiling check leaves out.
	/// </summary>
	private bool CheckBubbleSide(Vector3 direction) {
		bool isClash = false;
		RaycastHit[] hits = Physics.RaycastAll(new Vector3(_thisTransform.position.x, 
			_thisTransform.position.y + SpriteCenter.y, _thisTransform.position.z), direction, SpriteSize.x);
		for(int i = 0; i < hits.Length; i++) {
			Collider _collider = hits[i].collider;
			if(_collider.CompareTag("GROUND") || _collider.CompareTag("GROUND_MOVE_H") || 
			   _collider.CompareTag("GROUND_MOVE_V") || _collider.CompareTag("STATIC_OBJECT") || 
			   _collider.CompareTag("GATE_OBJECT") || _collider.CompareTag("BROKEN_OBJECT") || 
			   _collider.CompareTag("BUBBLE_ITEM") || _collider.CompareTag("DONT_BUBBLE_TILE")) {
				// for Bubble Bound
				if(direction.x < 0) {
					_thisTransform.position = new Vector3(_collider.bounds.center.x + _collider.bounds.extents.x + 
						SpriteSize.x, _thisTransform.position.y, _thisTransform.position.z);
				} else {
					_thisTransform.position = new Vector3(_collider.bounds.center.x - _collider.bounds.extents.x - 
						SpriteSize.x, _thisTransform.position.y, _thisTransform.position.z);
				}
				isClash = true;
			}
		}
		return isClash;
	}

	#endregion
}
