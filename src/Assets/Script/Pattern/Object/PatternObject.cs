/*
 * Base component for an object placed by a stage pattern. Awake caches its GameObject, Transform,
 * Collider, tk2dSprite and tk2dSpriteAnimator. When a sprite is present, it also stores the
 * half-size and center of the untrimmed sprite bounds. The hooks for visibility, revive, reset,
 * clash, crash and per-frame update are empty virtuals. Destroying only deactivates the object
 * through SetActivePatternObject, and one listener at a time can be attached to the state event.
 */
using UnityEngine;

public class PatternObject : MonoBehaviour {
	public enum PatternObjectType {
		NONE = 0,
		COIN,
		COLLECTIONS,
		KEY_COLLECTIONS,
		SPECIAL_COLLECTIONS,
		ENEMY_BOUND,
		ENEMY_ELEVATOR,
		ENEMY_MOVE,
		ENEMY_BOSS,
		ENEMY_THROW,
		ENEMY_GHOST,
		FOOD,
		ITEM,
		USEFUL,
		GROUND,
		PLATFORM1,
		PLATFORM2,
		PLATFORM3,
		PLATFORM_CEILING,
		PLATFORM_SINKEN,
		FILL_TILE,
	}

	[HideInInspector]
	public delegate void PatternObjectStateDelegate(PatternObject patternObject, int state);

	// Event
	protected PatternObjectStateDelegate _patternObjectStateDelegate;
	/// <summary>
	/// Adding a handler first clears the stored delegate, so the event keeps only the handler added
	/// last.
	/// </summary>
	public event PatternObjectStateDelegate PatternObjectStateEvent {
		add {
			_patternObjectStateDelegate = null;
			if(_patternObjectStateDelegate == null) {
				_patternObjectStateDelegate += value;
			}
		}
		remove {
			_patternObjectStateDelegate -= value;
		}
	}

	// Make a pattern object type variable.
	public PatternObjectType patternObjectType = PatternObjectType.NONE;

	/*
	 * *
	 * 	DHGameObject
	 * */
	protected GameObject _thisGameObject;

	protected Transform _thisTransform;
	public Transform ThisTransform {
		get {
			return _thisTransform;
		}
	}

	protected Collider _thisCollider;
	public Collider ThisCollider {
		get {
			return _thisCollider;
		}
	}

	protected tk2dSprite _thisSprite;
	public tk2dSprite ThisSprite {
		get {
			return _thisSprite;
		}
	}

	protected tk2dSpriteAnimator _thisTk2dSpriteAnimator;

	/*
	 * *
	 * 	Property
	 * */
	protected Vector2 _spriteSize; // extents of the untrimmed sprite
	/// <summary>
	/// Half-extents of the untrimmed bounds, so the full sprite width is twice SpriteSize.x.
	/// </summary>
	public Vector2 SpriteSize {
		get {
			return _spriteSize;
		}
	}

	protected Vector2 _spriteCenter; // center of the untrimmed sprite
	public Vector2 SpriteCenter {
		get {
			return _spriteCenter;
		}
	}

	protected bool _isAlreadyWorking;


	/// <summary>
	/// Derived classes that override Awake must call this one, because every cached field is set
	/// only here, including the GameObject that SetActivePatternObject toggles.
	/// </summary>
	protected virtual void Awake() {
		_thisGameObject = gameObject;
		_thisTransform = transform;
		_thisCollider = collider;
		_thisSprite = GetComponent<tk2dSprite>();
		_thisTk2dSpriteAnimator = GetComponent<tk2dSpriteAnimator>();

		// Without a tk2dSprite, SpriteSize and SpriteCenter stay zero.
		if(_thisSprite != null) {
			Bounds untrimmedBounds = _thisSprite.GetUntrimmedBounds();
			_spriteSize = new Vector2(untrimmedBounds.extents.x, untrimmedBounds.extents.y);
			_spriteCenter = new Vector2(untrimmedBounds.center.x, untrimmedBounds.center.y);
		}
	}


	/// <summary>
	/// These hooks do nothing here; derived classes override the ones they use.
	/// </summary>
	public virtual void OnPatternObjectVisible() {
	}

	public virtual void OnPatternObjectInvisible() {
	}

	public virtual void OnPatternObjectRevive() {
	}

	public virtual void ResetPatternObject(float settingValue) {
	}

	public virtual void ClashPatternObject(int clashType) {
	}

	public virtual void CrashPatternObject(int crashType) {
	}

	public virtual void FrameUpdate(float deltaTime, Vector3 characterPosition) {
	}

	// The object stays in its PatternObjectSet: it is only deactivated, and a revive activates it again.
	public virtual void DestroyPatternObject(int destroyType = 0) {
		SetActivePatternObject(false);
	}

	public virtual void SetActivePatternObject(bool isActivePatternObject) {
		_thisGameObject.SetActive(isActivePatternObject);
	}
}
