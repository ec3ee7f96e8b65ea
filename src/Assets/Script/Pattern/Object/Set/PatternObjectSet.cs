/*
 * Groups the PatternObject components under one GameObject into one section of a level. It
 * measures that section, places it after the section before it, and tracks whether the character
 * is close enough for the section to count as visible. Setup has to run in order. Awake reads the
 * main orthographic camera into _screenSize. SetPatternObjectList then collects the children,
 * subscribes to their state events and creates the drop list. SetPatternSetSize derives size and
 * center from that list, and ReadyPatternSetPosition uses both to place the transform. Child state
 * codes below 900000 go to one outside listener, while higher codes spawn pooled drop objects
 * under the child and keep them in _dropObjectList until they report 101.
 */
using UnityEngine;
using System.Collections.Generic;

public class PatternObjectSet : MonoBehaviour {
	/// <summary>
	/// ReadyPatternSetPosition chooses this from an int 1, 2 or 3. FrameLateUpdate tests visibility
	/// along x only for HORIZONTAL, and along y for both vertical modes.
	/// </summary>
	public enum PatternObjectSetCreateMode {
		HORIZONTAL = 0,
		VERTICAL_UP = 1,
		VERTICAL_DOWN = 2,
	}

	[HideInInspector]
	public delegate void PatternObjectSetDelegate(PatternObjectSet patternObjectSet, PatternObject patternObject, int state);

	// Event
	protected PatternObjectSetDelegate _patternObjectSetDelegate;
	public event PatternObjectSetDelegate PatternObjectSetEvent {
		add {
			_patternObjectSetDelegate = null;
			if(_patternObjectSetDelegate == null) {
				_patternObjectSetDelegate += value;
			}
		}
		remove {
			_patternObjectSetDelegate -= value;
		}
	}

	/// <summary>
	/// Holds HORIZONTAL (value 0) until ReadyPatternSetPosition assigns it. A stageSetCreateMode
	/// outside 1 to 3 leaves the previous value in place.
	/// </summary>
	private PatternObjectSetCreateMode _currentPatternObjectSetCreateMode;

	/*
	 * *
	 * 	DHGameObject
	 * */
	protected GameObject _thisGameObject;
	public GameObject ThisGameObject {
		get {
			return _thisGameObject;
		}
	}

	/// <summary>
	/// Cached in Awake and null before Awake runs. Position reads and writes in this class go
	/// through it.
	/// </summary>
	protected Transform _thisTransform;
	public Transform ThisTransform {
		get {
			return _thisTransform;
		}
	}



	/*
	 * *
	 * 	Property
	 * */

	public bool isFullScreenSizeWidth = false;
	public bool isFullScreenSizeHeight = true;

	/// <summary>
	/// Awake sets this to zero and this class never changes it, so the center math in
	/// SetPatternSetSize reduces to negating the bounds center.
	/// </summary>
	protected Vector2 _screenCenterPosition; // 스크린 센터 위치
	/// <summary>
	/// World-space width and height of the orthographic camera view, set in Awake. It is the margin
	/// in the visibility tests, the minimum size for full-screen axes, and part of every placement
	/// formula.
	/// </summary>
	protected Vector2 _screenSize; // 스크린 사이즈

	/// <summary>
	/// Filled by SetPatternObjectList and null until then, so FrameUpdate and SetPatternSetSize
	/// both need that call to have run first.
	/// </summary>
	protected List<PatternObject> _patternObjectList;

	/// <summary>
	/// Negated center of the child bounds relative to this transform, written by SetPatternSetSize.
	/// For example, bounds x from 0 to 14 give -7, and a full-screen axis whose bounds fit the
	/// screen gives 0.
	/// </summary>
	protected Vector2 _patternSetCenterPosition;
	public Vector2 PatternSetCenterPosition {
		get {
			return _patternSetCenterPosition;
		}
	}
	/// <summary>
	/// Width and height of the ground and platform bounds, or the screen size on a full-screen
	/// axis. It stays zero until SetPatternSetSize runs.
	/// </summary>
	protected Vector2 _patternSetSize;
	public Vector2 PatternSetSize {
		get {
			return _patternSetSize;
		}
	}
	
	/// <summary>
	/// Per axis, this is position plus half the screen, minus the center, minus half the size.
	/// ReadyPatternSetPosition makes x come out as 0 for a first set. With screen width 10,
	/// center.x -6 and size.x 10, position.x is -5 - 6 + 5 = -6, and -6 + 5 + 6 - 5 = 0.
	/// </summary>
	public Vector2 PatternSetOriginalPosition {
		get {
			return new Vector2(ThisTransform.position.x + _screenSize.x * 0.5f - PatternSetCenterPosition.x - _patternSetSize.x * 0.5f,
			                   ThisTransform.position.y + _screenSize.y * 0.5f - PatternSetCenterPosition.y - _patternSetSize.y * 0.5f);
		}
	}

	/// <summary>
	/// Awake sets this to false and FrameLateUpdate flips it. FrameLateUpdate reads it so that each
	/// hook fires once per transition rather than every frame.
	/// </summary>
	protected bool _isVisible;
	public bool IsVisible {
		get {
			return _isVisible;
		}
		set {
			_isVisible = value;
		}
	}

	/// <summary>
	/// Drops spawned by PatternObjectStateEvent that have not yet reported state 101.
	/// SetPatternObjectList creates the list, so a state of 900000 or more before that call throws
	/// when adding.
	/// </summary>
	protected List<DHDropObject> _dropObjectList;


	/// <summary>
	/// Caches the GameObject and Transform, measures the camera view and starts hidden. A main
	/// camera tagged as such must exist, or Camera.main is null and this throws.
	/// </summary>
	protected virtual void Awake() {
		_thisGameObject = gameObject;
		_thisTransform = transform;

		// set screenSize
		_screenCenterPosition = Vector2.zero;
		// orthographicSize is half the view height, so a size of 5 with aspect 16:9 gives height
		// 10 and width about 17.78.
		float camHeight = 2 * Camera.main.orthographicSize;
		float camWidth = camHeight * Camera.main.aspect;
		_screenSize = new Vector2(camWidth, camHeight);

		// Starting hidden means the first FrameLateUpdate that finds the character in range calls
		// OnPatternObjectSetVisible.
		IsVisible = false;
	}

	
	/// <summary>
	/// Empty hook for subclasses. FrameLateUpdate calls it just before IsVisible becomes true.
	/// </summary>
	public virtual void OnPatternObjectSetVisible() {
	}

	/// <summary>
	/// Empty hook for subclasses. FrameLateUpdate calls it just before IsVisible becomes false.
	/// </summary>
	public virtual void OnPatternObjectSetInvisible() {
	}


	/// <summary>
	/// Forwards the frame only to ENEMY_THROW and ENEMY_GHOST children, and both branches make the
	/// same call. Every other type gets no per-frame call from here, and the list must already be
	/// built.
	/// </summary>
	public void FrameUpdate (float deltaTime, Vector3 characterPosition) {
		for(int i = 0; i < _patternObjectList.Count; i++) {
			PatternObject patternObject = _patternObjectList[i];
			if(patternObject.patternObjectType == PatternObject.PatternObjectType.ENEMY_THROW) {
				patternObject.FrameUpdate(deltaTime, characterPosition);
			}
			else if(patternObject.patternObjectType == PatternObject.PatternObjectType.ENEMY_GHOST) {
				patternObject.FrameUpdate(deltaTime, characterPosition);
			}
		}
	}

	/// <summary>
	/// The set counts as visible while the character is within one screen size of a range that runs
	/// from OriginalPosition minus half the set size to OriginalPosition plus the full set size.
	/// The show and hide tests are exact complements, so there is no dead band. For example, with
	/// screen width 10, original x 0 and size x 20, the range is -10 to 20. A character at x 25 is
	/// visible because 25 - 10 = 15 &lt; 20, and at x 30 it is not because 20 &gt;= 20.
	/// </summary>
	public void FrameLateUpdate (float deltaTime, Vector3 characterPosition) {
		if(_currentPatternObjectSetCreateMode == PatternObjectSetCreateMode.HORIZONTAL) {
			if(IsVisible == false) {
				if(characterPosition.x + _screenSize.x >= PatternSetOriginalPosition.x - PatternSetSize.x * 0.5f &&
				   characterPosition.x - _screenSize.x < PatternSetOriginalPosition.x + PatternSetSize.x) {
					OnPatternObjectSetVisible();
					IsVisible = true;
				}
			}
			else { // IsVisivle == true
				// Negation of the show test above. The hook runs before the flag changes, so a
				// subclass still sees IsVisible as true inside it.
				if(characterPosition.x + _screenSize.x < PatternSetOriginalPosition.x - PatternSetSize.x * 0.5f ||
				   characterPosition.x - _screenSize.x >= PatternSetOriginalPosition.x + PatternSetSize.x) {
					OnPatternObjectSetInvisible();
					IsVisible = false;
				}
			}
		}
		else {
			// VERTICAL_UP and VERTICAL_DOWN share this y-axis test, with the same range rule as
			// the x branch but using heights.
			if(IsVisible == false) {
				if(characterPosition.y + _screenSize.y >= PatternSetOriginalPosition.y - PatternSetSize.y * 0.5f &&
				   characterPosition.y - _screenSize.y < PatternSetOriginalPosition.y + PatternSetSize.y) {
					OnPatternObjectSetVisible();
					IsVisible = true;
				}
			}
			else { // IsVisivle == true
				if(characterPosition.y + _screenSize.y < PatternSetOriginalPosition.y - PatternSetSize.y * 0.5f ||
				   characterPosition.y - _screenSize.y >= PatternSetOriginalPosition.y + PatternSetSize.y) {
					OnPatternObjectSetInvisible();
					IsVisible = false;
				}
			}
		}
	}
	
	/// <summary>
	/// Handles child state codes. Codes below 900000 are only forwarded when a listener is set. The
	/// listed higher codes spawn drops at the child, while 900003 and any other unlisted code of
	/// 900000 or more do nothing. Every drop branch spawns from the pool, positions the drop,
	/// subscribes DropObjectEvent and adds the drop to _dropObjectList, in that order.
	/// </summary>
	protected virtual void PatternObjectStateEvent(PatternObject patternObject, int state) {
		if(state < 900000) { // 오브젝트 별 기본 State
			if(_patternObjectSetDelegate != null) {
				_patternObjectSetDelegate(this, patternObject, state);
			}
		}
		else if(state >= 900000) { // PatternObjectSet단위의 State
			if(state == 900001) { // 황금알 드랍 시작
				// Defaults to 3 and is replaced by the child's DropItemDirection when the child is
				// a StagePatternObjectUsefulTamago. The same rule repeats in the 900002, 900004,
				// 900005 and 900006 branches.
				int dropDirection = 3;
				if(patternObject is StagePatternObjectUsefulTamago) {
					StagePatternObjectUsefulTamago usefulTamago = patternObject as StagePatternObjectUsefulTamago;
					if(usefulTamago != null) {
						dropDirection = usefulTamago.DropItemDirection;
					}
				}

				// The pooled object must carry a DHDropObject, or the following lines throw on a
				// null component.
				GameObject dropObjectGameObject = PoolManager.Spawn("DropCoinObject_GoldCoin1");
				DHDropObject dropObject = dropObjectGameObject.GetComponent<DHDropObject>();
				// x is the child's x minus its SpriteCenter.x. y is lowered by SpriteCenter.y,
				// half the child's sprite height and half the drop's sprite height. For example,
				// child y 4, center y 0, child height 2 and drop height 1 give 4 - 0 - 1 - 0.5 =
				// 2.5. z is the child's z. This reads the drop's SpriteSize after spawning and
				// before ResetDropObject.
				dropObject.ResetDropObject(new Vector3(patternObject.ThisTransform.position.x - patternObject.SpriteCenter.x,
				                                       patternObject.ThisTransform.position.y - patternObject.SpriteCenter.y - patternObject.SpriteSize.y * 0.5f - dropObject.SpriteSize.y * 0.5f,
				                                       patternObject.ThisTransform.position.z),
				                           dropDirection);
				// This subscription lets DropObjectEvent take the drop out of _dropObjectList once
				// it reports 101.
				dropObject.DropObjectEvent += DropObjectEvent;
				
				_dropObjectList.Add(dropObject);
			}
			else if(state == 900002) { // 일반 점수 드랍 시작
				int dropDirection = 3;
				if(patternObject is StagePatternObjectUsefulTamago) {
					StagePatternObjectUsefulTamago usefulTamago = patternObject as StagePatternObjectUsefulTamago;
					if(usefulTamago != null) {
						dropDirection = usefulTamago.DropItemDirection;
					}
				}

				// Integer Random.Range excludes the upper bound, so this rolls 0 to 3. Gold coin,
				// strawberry, grapes and bullet weapon each have a 1 in 4 chance.
				int randomNumber = Random.Range(0, 4);
				if(randomNumber == 0) {
					GameObject dropObjectGameObject = PoolManager.Spawn("DropCoinObject_GoldCoin1");
					DHDropObject dropObject = dropObjectGameObject.GetComponent<DHDropObject>();
					dropObject.ResetDropObject(new Vector3(patternObject.ThisTransform.position.x - patternObject.SpriteCenter.x,
					                                       patternObject.ThisTransform.position.y - patternObject.SpriteCenter.y - patternObject.SpriteSize.y * 0.5f - dropObject.SpriteSize.y * 0.5f,
					                                       patternObject.ThisTransform.position.z),
					                           dropDirection);
					dropObject.DropObjectEvent += DropObjectEvent;
					
					_dropObjectList.Add(dropObject);
				}
				else if(randomNumber == 1) {
					GameObject dropObjectGameObject = PoolManager.Spawn("DropFoodObject_Strawberry1");
					DHDropObject dropObject = dropObjectGameObject.GetComponent<DHDropObject>();
					dropObject.ResetDropObject(new Vector3(patternObject.ThisTransform.position.x - patternObject.SpriteCenter.x,
					                                       patternObject.ThisTransform.position.y - patternObject.SpriteCenter.y - patternObject.SpriteSize.y * 0.5f - dropObject.SpriteSize.y * 0.5f,
					                                       patternObject.ThisTransform.position.z),
					                           dropDirection);
					dropObject.DropObjectEvent += DropObjectEvent;
					
					_dropObjectList.Add(dropObject);
				}
				else if(randomNumber == 2) {
					GameObject dropObjectGameObject = PoolManager.Spawn("DropFoodObject_Grapes1");
					DHDropObject dropObject = dropObjectGameObject.GetComponent<DHDropObject>();
					dropObject.ResetDropObject(new Vector3(patternObject.ThisTransform.position.x - patternObject.SpriteCenter.x,
					                                       patternObject.ThisTransform.position.y - patternObject.SpriteCenter.y - patternObject.SpriteSize.y * 0.5f - dropObject.SpriteSize.y * 0.5f,
					                                       patternObject.ThisTransform.position.z),
					                           dropDirection);
					dropObject.DropObjectEvent += DropObjectEvent;
					
					_dropObjectList.Add(dropObject);
				}
				else if(randomNumber == 3) {
					GameObject dropObjectGameObject = PoolManager.Spawn("DropItemObject_BulletWeapon1");
					DHDropObject dropObject = dropObjectGameObject.GetComponent<DHDropObject>();
					dropObject.ResetDropObject(new Vector3(patternObject.ThisTransform.position.x - patternObject.SpriteCenter.x,
					                                       patternObject.ThisTransform.position.y - patternObject.SpriteCenter.y - patternObject.SpriteSize.y * 0.5f - dropObject.SpriteSize.y * 0.5f,
					                                       patternObject.ThisTransform.position.z),
					                           dropDirection);
					dropObject.DropObjectEvent += DropObjectEvent;
					
					_dropObjectList.Add(dropObject);
				}
			}
			else if(state == 900003) { // 보너스 점수 드랍 시작
			}
			else if(state == 900004) { // 특별 점수 드랍 시작
				int dropDirection = 3;
				if(patternObject is StagePatternObjectUsefulTamago) {
					StagePatternObjectUsefulTamago usefulTamago = patternObject as StagePatternObjectUsefulTamago;
					if(usefulTamago != null) {
						dropDirection = usefulTamago.DropItemDirection;
					}
				}

				// Rolls 0 to 6. Values 0 to 5 each give one fixed fruit, and 6 rerolls among four.
				// Green apple, strawberry and red apple end up at 5/28 each (1/7 + 1/28). Grapes,
				// pineapple and melon are 4/28 each, and Banana1 appears only through the reroll
				// at 1/28.
				int randomNumber = Random.Range(0, 7);
				if(randomNumber == 0) {
					GameObject dropObjectGameObject = PoolManager.Spawn("DropFoodObject_GreenApple1");
					DHDropObject dropObject = dropObjectGameObject.GetComponent<DHDropObject>();
					dropObject.ResetDropObject(new Vector3(patternObject.ThisTransform.position.x - patternObject.SpriteCenter.x,
					                                       patternObject.ThisTransform.position.y - patternObject.SpriteCenter.y - patternObject.SpriteSize.y * 0.5f - dropObject.SpriteSize.y * 0.5f,
					                                       patternObject.ThisTransform.position.z),
					                           dropDirection);
					dropObject.DropObjectEvent += DropObjectEvent;
					
					_dropObjectList.Add(dropObject);
				}
				else if(randomNumber == 1) {
					GameObject dropObjectGameObject = PoolManager.Spawn("DropFoodObject_Strawberry1");
					DHDropObject dropObject = dropObjectGameObject.GetComponent<DHDropObject>();
					dropObject.ResetDropObject(new Vector3(patternObject.ThisTransform.position.x - patternObject.SpriteCenter.x,
					                                       patternObject.ThisTransform.position.y - patternObject.SpriteCenter.y - patternObject.SpriteSize.y * 0.5f - dropObject.SpriteSize.y * 0.5f,
					                                       patternObject.ThisTransform.position.z),
					                           dropDirection);
					dropObject.DropObjectEvent += DropObjectEvent;
					
					_dropObjectList.Add(dropObject);
				}
				else if(randomNumber == 2) {
					GameObject dropObjectGameObject = PoolManager.Spawn("DropFoodObject_Grapes1");
					DHDropObject dropObject = dropObjectGameObject.GetComponent<DHDropObject>();
					dropObject.ResetDropObject(new Vector3(patternObject.ThisTransform.position.x - patternObject.SpriteCenter.x,
					                                       patternObject.ThisTransform.position.y - patternObject.SpriteCenter.y - patternObject.SpriteSize.y * 0.5f - dropObject.SpriteSize.y * 0.5f,
					                                       patternObject.ThisTransform.position.z),
					                           dropDirection);
					dropObject.DropObjectEvent += DropObjectEvent;
					
					_dropObjectList.Add(dropObject);
				}
				else if(randomNumber == 3) {
					GameObject dropObjectGameObject = PoolManager.Spawn("DropFoodObject_Pineapple1");
					DHDropObject dropObject = dropObjectGameObject.GetComponent<DHDropObject>();
					dropObject.ResetDropObject(new Vector3(patternObject.ThisTransform.position.x - patternObject.SpriteCenter.x,
					                                       patternObject.ThisTransform.position.y - patternObject.SpriteCenter.y - patternObject.SpriteSize.y * 0.5f - dropObject.SpriteSize.y * 0.5f,
					                                       patternObject.ThisTransform.position.z),
					                           dropDirection);
					dropObject.DropObjectEvent += DropObjectEvent;
					
					_dropObjectList.Add(dropObject);
				}
				else if(randomNumber == 4) {
					GameObject dropObjectGameObject = PoolManager.Spawn("DropFoodObject_RedApple1");
					DHDropObject dropObject = dropObjectGameObject.GetComponent<DHDropObject>();
					dropObject.ResetDropObject(new Vector3(patternObject.ThisTransform.position.x - patternObject.SpriteCenter.x,
					                                       patternObject.ThisTransform.position.y - patternObject.SpriteCenter.y - patternObject.SpriteSize.y * 0.5f - dropObject.SpriteSize.y * 0.5f,
					                                       patternObject.ThisTransform.position.z),
					                           dropDirection);
					dropObject.DropObjectEvent += DropObjectEvent;
					
					_dropObjectList.Add(dropObject);
				}
				else if(randomNumber == 5) {
					GameObject dropObjectGameObject = PoolManager.Spawn("DropFoodObject_Melon1");
					DHDropObject dropObject = dropObjectGameObject.GetComponent<DHDropObject>();
					dropObject.ResetDropObject(new Vector3(patternObject.ThisTransform.position.x - patternObject.SpriteCenter.x,
					                                       patternObject.ThisTransform.position.y - patternObject.SpriteCenter.y - patternObject.SpriteSize.y * 0.5f - dropObject.SpriteSize.y * 0.5f,
					                                       patternObject.ThisTransform.position.z),
					                           dropDirection);
					dropObject.DropObjectEvent += DropObjectEvent;
					
					_dropObjectList.Add(dropObject);
				}
				else if(randomNumber == 6) {
					// Rerolls 0 to 3 for the green apple, strawberry, red apple and Banana1
					// choices, each at 1 in 4 within this branch.
					int saveRandomNumber = Random.Range(0, 4);
					if(saveRandomNumber == 0) {
						GameObject dropObjectGameObject = PoolManager.Spawn("DropFoodObject_GreenApple1");
						DHDropObject dropObject = dropObjectGameObject.GetComponent<DHDropObject>();
						dropObject.ResetDropObject(new Vector3(patternObject.ThisTransform.position.x - patternObject.SpriteCenter.x,
						                                       patternObject.ThisTransform.position.y - patternObject.SpriteCenter.y - patternObject.SpriteSize.y * 0.5f - dropObject.SpriteSize.y * 0.5f,
						                                       patternObject.ThisTransform.position.z),
						                           dropDirection);
						dropObject.DropObjectEvent += DropObjectEvent;
						
						_dropObjectList.Add(dropObject);
					}
					else if(saveRandomNumber == 1) {
						GameObject dropObjectGameObject = PoolManager.Spawn("DropFoodObject_Strawberry1");
						DHDropObject dropObject = dropObjectGameObject.GetComponent<DHDropObject>();
						dropObject.ResetDropObject(new Vector3(patternObject.ThisTransform.position.x - patternObject.SpriteCenter.x,
						                                       patternObject.ThisTransform.position.y - patternObject.SpriteCenter.y - patternObject.SpriteSize.y * 0.5f - dropObject.SpriteSize.y * 0.5f,
						                                       patternObject.ThisTransform.position.z),
						                           dropDirection);
						dropObject.DropObjectEvent += DropObjectEvent;
						
						_dropObjectList.Add(dropObject);
					}
					else if(saveRandomNumber == 2) {
						GameObject dropObjectGameObject = PoolManager.Spawn("DropFoodObject_RedApple1");
						DHDropObject dropObject = dropObjectGameObject.GetComponent<DHDropObject>();
						dropObject.ResetDropObject(new Vector3(patternObject.ThisTransform.position.x - patternObject.SpriteCenter.x,
						                                       patternObject.ThisTransform.position.y - patternObject.SpriteCenter.y - patternObject.SpriteSize.y * 0.5f - dropObject.SpriteSize.y * 0.5f,
						                                       patternObject.ThisTransform.position.z),
						                           dropDirection);
						dropObject.DropObjectEvent += DropObjectEvent;
						
						_dropObjectList.Add(dropObject);
					}
					else if(saveRandomNumber == 3) {
						GameObject dropObjectGameObject = PoolManager.Spawn("DropFoodObject_Banana1");
						DHDropObject dropObject = dropObjectGameObject.GetComponent<DHDropObject>();
						dropObject.ResetDropObject(new Vector3(patternObject.ThisTransform.position.x - patternObject.SpriteCenter.x,
						                                       patternObject.ThisTransform.position.y - patternObject.SpriteCenter.y - patternObject.SpriteSize.y * 0.5f - dropObject.SpriteSize.y * 0.5f,
						                                       patternObject.ThisTransform.position.z),
						                           dropDirection);
						dropObject.DropObjectEvent += DropObjectEvent;
						
						_dropObjectList.Add(dropObject);
					}
				}
			}
			else if(state == 900005) { // 미션 알림 1 드랍 시작
				int dropDirection = 3;
				if(patternObject is StagePatternObjectUsefulTamago) {
					StagePatternObjectUsefulTamago usefulTamago = patternObject as StagePatternObjectUsefulTamago;
					if(usefulTamago != null) {
						dropDirection = usefulTamago.DropItemDirection;
					}
				}

				// Rolls 0 to 2, giving Banana1, pineapple or melon at 1 in 3 each.
				int randomNumber = Random.Range(0, 3);
				if(randomNumber == 0) {
					GameObject dropObjectGameObject = PoolManager.Spawn("DropFoodObject_Banana1");
					DHDropObject dropObject = dropObjectGameObject.GetComponent<DHDropObject>();
					dropObject.ResetDropObject(new Vector3(patternObject.ThisTransform.position.x - patternObject.SpriteCenter.x,
					                                       patternObject.ThisTransform.position.y - patternObject.SpriteCenter.y - patternObject.SpriteSize.y * 0.5f - dropObject.SpriteSize.y * 0.5f,
					                                       patternObject.ThisTransform.position.z),
					                           dropDirection);
					dropObject.DropObjectEvent += DropObjectEvent;
					
					_dropObjectList.Add(dropObject);
				}
				else if(randomNumber == 1) {
					GameObject dropObjectGameObject = PoolManager.Spawn("DropFoodObject_Pineapple1");
					DHDropObject dropObject = dropObjectGameObject.GetComponent<DHDropObject>();
					dropObject.ResetDropObject(new Vector3(patternObject.ThisTransform.position.x - patternObject.SpriteCenter.x,
					                                       patternObject.ThisTransform.position.y - patternObject.SpriteCenter.y - patternObject.SpriteSize.y * 0.5f - dropObject.SpriteSize.y * 0.5f,
					                                       patternObject.ThisTransform.position.z),
					                           dropDirection);
					dropObject.DropObjectEvent += DropObjectEvent;
					
					_dropObjectList.Add(dropObject);
				}
				else if(randomNumber == 2) {
					GameObject dropObjectGameObject = PoolManager.Spawn("DropFoodObject_Melon1");
					DHDropObject dropObject = dropObjectGameObject.GetComponent<DHDropObject>();
					dropObject.ResetDropObject(new Vector3(patternObject.ThisTransform.position.x - patternObject.SpriteCenter.x,
					                                       patternObject.ThisTransform.position.y - patternObject.SpriteCenter.y - patternObject.SpriteSize.y * 0.5f - dropObject.SpriteSize.y * 0.5f,
					                                       patternObject.ThisTransform.position.z),
					                           dropDirection);
					dropObject.DropObjectEvent += DropObjectEvent;
					
					_dropObjectList.Add(dropObject);
				}
			}
			else if(state == 900006) { // 미션 알림 2 드랍 시작
				int dropDirection = 3;
				if(patternObject is StagePatternObjectUsefulTamago) {
					StagePatternObjectUsefulTamago usefulTamago = patternObject as StagePatternObjectUsefulTamago;
					if(usefulTamago != null) {
						dropDirection = usefulTamago.DropItemDirection;
					}
				}

				// Rolls 0 to 2, giving Banana3, gold egg or Banana1 at 1 in 3 each.
				int randomNumber = Random.Range(0, 3);
				if(randomNumber == 0) {
					GameObject dropObjectGameObject = PoolManager.Spawn("DropFoodObject_Banana3");
					DHDropObject dropObject = dropObjectGameObject.GetComponent<DHDropObject>();
					dropObject.ResetDropObject(new Vector3(patternObject.ThisTransform.position.x - patternObject.SpriteCenter.x,
					                                       patternObject.ThisTransform.position.y - patternObject.SpriteCenter.y - patternObject.SpriteSize.y * 0.5f - dropObject.SpriteSize.y * 0.5f,
					                                       patternObject.ThisTransform.position.z),
					                           dropDirection);
					dropObject.DropObjectEvent += DropObjectEvent;
					
					_dropObjectList.Add(dropObject);
				}
				else if(randomNumber == 1) {
					GameObject dropObjectGameObject = PoolManager.Spawn("DropFoodObject_GoldEgg1");
					DHDropObject dropObject = dropObjectGameObject.GetComponent<DHDropObject>();
					dropObject.ResetDropObject(new Vector3(patternObject.ThisTransform.position.x - patternObject.SpriteCenter.x,
					                                       patternObject.ThisTransform.position.y - patternObject.SpriteCenter.y - patternObject.SpriteSize.y * 0.5f - dropObject.SpriteSize.y * 0.5f,
					                                       patternObject.ThisTransform.position.z),
					                           dropDirection);
					dropObject.DropObjectEvent += DropObjectEvent;
					
					_dropObjectList.Add(dropObject);
				}
				else if(randomNumber == 2) {
					GameObject dropObjectGameObject = PoolManager.Spawn("DropFoodObject_Banana1");
					DHDropObject dropObject = dropObjectGameObject.GetComponent<DHDropObject>();
					dropObject.ResetDropObject(new Vector3(patternObject.ThisTransform.position.x - patternObject.SpriteCenter.x,
					                                       patternObject.ThisTransform.position.y - patternObject.SpriteCenter.y - patternObject.SpriteSize.y * 0.5f - dropObject.SpriteSize.y * 0.5f,
					                                       patternObject.ThisTransform.position.z),
					                           dropDirection);
					dropObject.DropObjectEvent += DropObjectEvent;
					
					_dropObjectList.Add(dropObject);
				}
			}
			else if(state == 901004) { // 키 오브젝트 설치 성공
				// Stays 3 here, because this state never reads the child's DropItemDirection. This
				// state spawns seven drops: one key, one Banana3, two random fruits and three gold
				// coins. All start from the same computed position.
				int dropDirection = 3;
				{
					// The key passes 0 as its direction, and the Banana3 below passes 2. Both
					// values are literals rather than dropDirection.
					GameObject dropObjectGameObject = PoolManager.Spawn("DropKeyCollectionObject_Key4");
					DHDropObject dropObject = dropObjectGameObject.GetComponent<DHDropObject>();
					dropObject.ResetDropObject(new Vector3(patternObject.ThisTransform.position.x - patternObject.SpriteCenter.x,
					                                       patternObject.ThisTransform.position.y - patternObject.SpriteCenter.y - patternObject.SpriteSize.y * 0.5f - dropObject.SpriteSize.y * 0.5f,
					                                       patternObject.ThisTransform.position.z),
					                           0);
					dropObject.DropObjectEvent += DropObjectEvent;
					
					_dropObjectList.Add(dropObject);
				}
				
				{
					GameObject dropObjectGameObject = PoolManager.Spawn("DropFoodObject_Banana3");
					DHDropObject dropObject = dropObjectGameObject.GetComponent<DHDropObject>();
					dropObject.ResetDropObject(new Vector3(patternObject.ThisTransform.position.x - patternObject.SpriteCenter.x,
					                                       patternObject.ThisTransform.position.y - patternObject.SpriteCenter.y - patternObject.SpriteSize.y * 0.5f - dropObject.SpriteSize.y * 0.5f,
					                                       patternObject.ThisTransform.position.z),
					                           2);
					dropObject.DropObjectEvent += DropObjectEvent;
					
					_dropObjectList.Add(dropObject);
				}
				
				// Two independent rolls over 0 to 5, so the same fruit can drop twice. Green apple
				// and strawberry pass the literal 1, and the other four fruits pass dropDirection,
				// which is 3.
				for(int i = 0; i < 2; i++) {
					int randomNumber = Random.Range(0, 6);
					if(randomNumber == 0) {
						GameObject dropObjectGameObject = PoolManager.Spawn("DropFoodObject_GreenApple1");
						DHDropObject dropObject = dropObjectGameObject.GetComponent<DHDropObject>();
						dropObject.ResetDropObject(new Vector3(patternObject.ThisTransform.position.x - patternObject.SpriteCenter.x,
						                                       patternObject.ThisTransform.position.y - patternObject.SpriteCenter.y - patternObject.SpriteSize.y * 0.5f - dropObject.SpriteSize.y * 0.5f,
						                                       patternObject.ThisTransform.position.z),
						                           1);
						dropObject.DropObjectEvent += DropObjectEvent;
						
						_dropObjectList.Add(dropObject);
					}
					else if(randomNumber == 1) {
						GameObject dropObjectGameObject = PoolManager.Spawn("DropFoodObject_Strawberry1");
						DHDropObject dropObject = dropObjectGameObject.GetComponent<DHDropObject>();
						dropObject.ResetDropObject(new Vector3(patternObject.ThisTransform.position.x - patternObject.SpriteCenter.x,
						                                       patternObject.ThisTransform.position.y - patternObject.SpriteCenter.y - patternObject.SpriteSize.y * 0.5f - dropObject.SpriteSize.y * 0.5f,
						                                       patternObject.ThisTransform.position.z),
						                           1);
						dropObject.DropObjectEvent += DropObjectEvent;
						
						_dropObjectList.Add(dropObject);
					}
					else if(randomNumber == 2) {
						GameObject dropObjectGameObject = PoolManager.Spawn("DropFoodObject_Grapes1");
						DHDropObject dropObject = dropObjectGameObject.GetComponent<DHDropObject>();
						dropObject.ResetDropObject(new Vector3(patternObject.ThisTransform.position.x - patternObject.SpriteCenter.x,
						                                       patternObject.ThisTransform.position.y - patternObject.SpriteCenter.y - patternObject.SpriteSize.y * 0.5f - dropObject.SpriteSize.y * 0.5f,
						                                       patternObject.ThisTransform.position.z),
						                           dropDirection);
						dropObject.DropObjectEvent += DropObjectEvent;
						
						_dropObjectList.Add(dropObject);
					}
					else if(randomNumber == 3) {
						GameObject dropObjectGameObject = PoolManager.Spawn("DropFoodObject_Pineapple1");
						DHDropObject dropObject = dropObjectGameObject.GetComponent<DHDropObject>();
						dropObject.ResetDropObject(new Vector3(patternObject.ThisTransform.position.x - patternObject.SpriteCenter.x,
						                                       patternObject.ThisTransform.position.y - patternObject.SpriteCenter.y - patternObject.SpriteSize.y * 0.5f - dropObject.SpriteSize.y * 0.5f,
						                                       patternObject.ThisTransform.position.z),
						                           dropDirection);
						dropObject.DropObjectEvent += DropObjectEvent;
						
						_dropObjectList.Add(dropObject);
					}
					else if(randomNumber == 4) {
						GameObject dropObjectGameObject = PoolManager.Spawn("DropFoodObject_RedApple1");
						DHDropObject dropObject = dropObjectGameObject.GetComponent<DHDropObject>();
						dropObject.ResetDropObject(new Vector3(patternObject.ThisTransform.position.x - patternObject.SpriteCenter.x,
						                                       patternObject.ThisTransform.position.y - patternObject.SpriteCenter.y - patternObject.SpriteSize.y * 0.5f - dropObject.SpriteSize.y * 0.5f,
						                                       patternObject.ThisTransform.position.z),
						                           dropDirection);
						dropObject.DropObjectEvent += DropObjectEvent;
						
						_dropObjectList.Add(dropObject);
					}
					else if(randomNumber == 5) {
						GameObject dropObjectGameObject = PoolManager.Spawn("DropFoodObject_Melon1");
						DHDropObject dropObject = dropObjectGameObject.GetComponent<DHDropObject>();
						dropObject.ResetDropObject(new Vector3(patternObject.ThisTransform.position.x - patternObject.SpriteCenter.x,
						                                       patternObject.ThisTransform.position.y - patternObject.SpriteCenter.y - patternObject.SpriteSize.y * 0.5f - dropObject.SpriteSize.y * 0.5f,
						                                       patternObject.ThisTransform.position.z),
						                           dropDirection);
						dropObject.DropObjectEvent += DropObjectEvent;
						
						_dropObjectList.Add(dropObject);
					}
				}
				
				// Always exactly three gold coins, each with dropDirection.
				for(int i = 0; i < 3; i++) {
					GameObject dropObjectGameObject = PoolManager.Spawn("DropCoinObject_GoldCoin1");
					DHDropObject dropObject = dropObjectGameObject.GetComponent<DHDropObject>();
					dropObject.ResetDropObject(new Vector3(patternObject.ThisTransform.position.x - patternObject.SpriteCenter.x,
					                                       patternObject.ThisTransform.position.y - patternObject.SpriteCenter.y - patternObject.SpriteSize.y * 0.5f - dropObject.SpriteSize.y * 0.5f,
					                                       patternObject.ThisTransform.position.z),
					                           dropDirection);
					dropObject.DropObjectEvent += DropObjectEvent;
					
					_dropObjectList.Add(dropObject);
				}
			}
		}
	}
	
	/// <summary>
	/// Removes the drop on state 101 and ignores every other state. Remove simply returns false if
	/// the drop is not in the list.
	/// </summary>
	protected virtual void DropObjectEvent(DHDropObject dropObject, int state) {
		if(state == 101) { // Spawn 해제
			_dropObjectList.Remove(dropObject);
		}
	}

	
	
	/// <summary>
	/// SetActive on this GameObject also deactivates or reactivates every child pattern object in
	/// the hierarchy.
	/// </summary>
	protected virtual void SetActivePatternObjectSet(bool isActive) {
		ThisGameObject.SetActive(isActive);
	}

	/// <summary>
	/// Builds the child list, subscribes PatternObjectStateEvent on each child, adds to the
	/// stage-wide achievement total, and finally creates an empty drop list.
	/// GetComponentsInChildren includes this GameObject itself and, by default, only active
	/// objects. Each call subscribes again and adds to the total again, so it is meant to run once
	/// per set.
	/// </summary>
	protected virtual void SetPatternObjectList() {
		PatternObject[] patternObjects = GetComponentsInChildren<PatternObject>();
		_patternObjectList = new List<PatternObject>(patternObjects.Length);
		for(int i = 0; i < patternObjects.Length; i++) {
			PatternObject patternObject = patternObjects[i];
			if(patternObject != null) {
				_patternObjectList.Add(patternObject);
				patternObject.PatternObjectStateEvent += PatternObjectStateEvent;

				// COIN, COLLECTIONS, KEY_COLLECTIONS, ENEMY_MOVE, ENEMY_THROW, ENEMY_BOSS, FOOD
				// and ITEM each add 1 to the total. USEFUL adds 1 only for Tamago.
				// SPECIAL_COLLECTIONS, ENEMY_BOUND, ENEMY_ELEVATOR and every unlisted type add
				// nothing.
				if(patternObject.patternObjectType == PatternObject.PatternObjectType.COIN) {
					Managers.UserData.GameStageTotalAchievementElementCount += 1;
				}
				else if(patternObject.patternObjectType == PatternObject.PatternObjectType.COLLECTIONS) {
					Managers.UserData.GameStageTotalAchievementElementCount += 1;
				}
				else if(patternObject.patternObjectType == PatternObject.PatternObjectType.KEY_COLLECTIONS) {					
					Managers.UserData.GameStageTotalAchievementElementCount += 1;
				}
				else if(patternObject.patternObjectType == PatternObject.PatternObjectType.SPECIAL_COLLECTIONS) {
				
				}
				else if(patternObject.patternObjectType == PatternObject.PatternObjectType.ENEMY_BOUND) {
					
				}
				else if(patternObject.patternObjectType == PatternObject.PatternObjectType.ENEMY_ELEVATOR) {
					
				}
				else if(patternObject.patternObjectType == PatternObject.PatternObjectType.ENEMY_MOVE) {
					Managers.UserData.GameStageTotalAchievementElementCount += 1;
				}
				else if(patternObject.patternObjectType == PatternObject.PatternObjectType.ENEMY_THROW) {
					Managers.UserData.GameStageTotalAchievementElementCount += 1;
				}
				else if(patternObject.patternObjectType == PatternObject.PatternObjectType.ENEMY_BOSS) {
					Managers.UserData.GameStageTotalAchievementElementCount += 1;
				}
				else if(patternObject.patternObjectType == PatternObject.PatternObjectType.FOOD) {
					Managers.UserData.GameStageTotalAchievementElementCount += 1;
				}
				else if(patternObject.patternObjectType == PatternObject.PatternObjectType.ITEM) {
					Managers.UserData.GameStageTotalAchievementElementCount += 1;
				}
				else if(patternObject.patternObjectType == PatternObject.PatternObjectType.USEFUL) {
					// A USEFUL child has to be a StagePatternObjectUseful for the next line to
					// work, since the cast otherwise yields null.
					StagePatternObjectUseful patternObjectUseful = patternObject as StagePatternObjectUseful;
					if(patternObjectUseful._usefulObjectType == StagePatternObjectUseful.UsefulObjectType.Tamago) {
						Managers.UserData.GameStageTotalAchievementElementCount += 1;
					}
				}
			}
		}

		// Created after the loop, so a repeated call replaces any earlier drop list.
		_dropObjectList = new List<DHDropObject>();
	}

	/// <summary>
	/// Measures bounds in local space over ground, platform and fill-tile children only; coins,
	/// enemies and other types never widen the set. Each child spans localPosition plus or minus
	/// its full SpriteSize, shifted by SpriteCenter. For example, x 2, size 1 and center 0 span 1
	/// to 3. The first matching child seeds the min and max values, and later children widen them.
	/// </summary>
	protected virtual void SetPatternSetSize() {
		float patternSetSizeX = 0f;
		float patternSetSizeY = 0f;

		float minXValue = 0f;
		float maxXValue = 0f;
		float minYValue = 0f;
		float maxYValue = 0f;

		// This flag keeps the zero starting values out of the min and max. With no matching child
		// they stay 0, so the raw size on each axis is 0.
		bool saveFirstValue = true;
		for(int i = 0; i < _patternObjectList.Count; i++) {
			PatternObject patternObject = _patternObjectList[i];
				if(patternObject.patternObjectType == PatternObject.PatternObjectType.GROUND ||
				   patternObject.patternObjectType == PatternObject.PatternObjectType.PLATFORM1 ||
				   patternObject.patternObjectType == PatternObject.PatternObjectType.PLATFORM2 ||
				   patternObject.patternObjectType == PatternObject.PatternObjectType.PLATFORM3 ||
				   patternObject.patternObjectType == PatternObject.PatternObjectType.PLATFORM_CEILING ||
				   patternObject.patternObjectType == PatternObject.PatternObjectType.PLATFORM_SINKEN ||
				   patternObject.patternObjectType == PatternObject.PatternObjectType.FILL_TILE) {
					if(saveFirstValue == true) {
						minXValue = patternObject.ThisTransform.localPosition.x - patternObject.SpriteSize.x + patternObject.SpriteCenter.x;
						maxXValue = patternObject.ThisTransform.localPosition.x + patternObject.SpriteSize.x + patternObject.SpriteCenter.x;
						minYValue = patternObject.ThisTransform.localPosition.y - patternObject.SpriteSize.y + patternObject.SpriteCenter.y;
						maxYValue = patternObject.ThisTransform.localPosition.y + patternObject.SpriteSize.y + patternObject.SpriteCenter.y;
						
						saveFirstValue = false;
					}
					else {
						float tempMinXValue = patternObject.ThisTransform.localPosition.x - patternObject.SpriteSize.x + patternObject.SpriteCenter.x;
						float tempMaxXValue = patternObject.ThisTransform.localPosition.x + patternObject.SpriteSize.x + patternObject.SpriteCenter.x;
						float tempMinYValue = patternObject.ThisTransform.localPosition.y - patternObject.SpriteSize.y + patternObject.SpriteCenter.y;
						float tempMaxYValue = patternObject.ThisTransform.localPosition.y + patternObject.SpriteSize.y + patternObject.SpriteCenter.y;
						
						minXValue = Mathf.Min(minXValue, tempMinXValue);
						maxXValue = Mathf.Max(maxXValue, tempMaxXValue);
						minYValue = Mathf.Min(minYValue, tempMinYValue);
						maxYValue = Mathf.Max(maxYValue, tempMaxYValue);
					}
				}
		}

		float resultCenterX = 0f;
		float resultCenterY = 0f;
		// On a full-screen axis, bounds no wider than the screen become exactly the screen width,
		// centered at the screen center. Wider bounds keep their own width and midpoint. For
		// example, with screen width 10, bounds 2 to 8 give size 10 and center 0, while bounds 0
		// to 14 give size 14 and center 7.
		if(isFullScreenSizeWidth == true) {
			if(maxXValue - minXValue <= _screenSize.x) {
				patternSetSizeX = _screenSize.x;
				resultCenterX = _screenCenterPosition.x;
			}
			else {
				patternSetSizeX = maxXValue - minXValue;
				resultCenterX = minXValue + patternSetSizeX * 0.5f;
			}
		}
		else {
			patternSetSizeX = maxXValue - minXValue;
			resultCenterX = minXValue + patternSetSizeX * 0.5f;
		}

		// Same rule on y. It applies by default because isFullScreenSizeHeight starts true.
		if(isFullScreenSizeHeight == true) {
			if(maxYValue - minYValue <= _screenSize.y) {
				patternSetSizeY = _screenSize.y;
				resultCenterY = _screenCenterPosition.y;
			}
			else {
				patternSetSizeY = maxYValue - minYValue;
				resultCenterY = minYValue + patternSetSizeY * 0.5f;
			}
		}
		else {
			patternSetSizeY = maxYValue - minYValue;
			resultCenterY = minYValue + patternSetSizeY * 0.5f;
		}

		_patternSetSize = new Vector2(patternSetSizeX, patternSetSizeY);
		// Screen center minus bounds center. Since the screen center is zero, this negates the
		// midpoint, so bounds x 0 to 14 store -7.
		_patternSetCenterPosition = new Vector2(_screenCenterPosition.x - resultCenterX, _screenCenterPosition.y - resultCenterY);
	}

	/// <summary>
	/// Places this set as the first section when linkFrontPatternObjectSet is null, or after that
	/// front set otherwise. It also records the create mode (1 horizontal, 2 up, 3 down).
	/// SetPatternSetSize must already have run on this set and on the front set, because the
	/// positions come from their sizes and centers. With a front set and a mode outside 1 to 3,
	/// neither position nor mode changes.
	/// </summary>
	public virtual void ReadyPatternSetPosition(PatternObjectSet linkFrontPatternObjectSet, int stageSetCreateMode) {
		if(linkFrontPatternObjectSet == null) {
			if(stageSetCreateMode == 1) {
				_currentPatternObjectSetCreateMode = PatternObjectSetCreateMode.HORIZONTAL;
			}
			else if(stageSetCreateMode == 2) {
				_currentPatternObjectSetCreateMode = PatternObjectSetCreateMode.VERTICAL_UP;
			}
			else if(stageSetCreateMode == 3) {
				_currentPatternObjectSetCreateMode = PatternObjectSetCreateMode.VERTICAL_DOWN;
			}
			

			// A first set puts PatternSetOriginalPosition.x at 0 and y at 0, whatever the mode.
			// Only the mode assignment depends on stageSetCreateMode.
			ThisTransform.position = new Vector3( -(_screenSize.x * 0.5f) + PatternSetCenterPosition.x + _patternSetSize.x * 0.5f, 0f, ThisTransform.position.z);
		}
		else {
			Vector3 linkPatternObjectSetPosition = linkFrontPatternObjectSet.ThisTransform.position;

			if(stageSetCreateMode == 1) {
				_currentPatternObjectSetCreateMode = PatternObjectSetCreateMode.HORIZONTAL;

				// Takes the front x, subtracts its center.x and adds half its width, then adds
				// this set's center.x and half width. For example, a front at x -6 with center -6
				// and width 10 gives -6 + 6 + 5 = 5. With this center -6 and width 10, the result
				// is 5 - 6 + 5 = 4. y is reset to 0.
				ThisTransform.position = new Vector3( linkPatternObjectSetPosition.x - linkFrontPatternObjectSet.PatternSetCenterPosition.x + linkFrontPatternObjectSet.PatternSetSize.x * 0.5f + (_patternSetCenterPosition.x + _patternSetSize.x * 0.5f), 0f, ThisTransform.position.z);
			}
			else if(stageSetCreateMode == 2) {
				_currentPatternObjectSetCreateMode = PatternObjectSetCreateMode.VERTICAL_UP;

				// Upward chaining uses x as for a first set. y is the front y minus its center.y
				// plus half its height, then plus this set's center.y and half height, mirroring
				// the horizontal formula.
				ThisTransform.position = new Vector3( -(_screenSize.x * 0.5f) + PatternSetCenterPosition.x + _patternSetSize.x * 0.5f, linkPatternObjectSetPosition.y - linkFrontPatternObjectSet.PatternSetCenterPosition.y + linkFrontPatternObjectSet.PatternSetSize.y * 0.5f + (_patternSetCenterPosition.y + _patternSetSize.y * 0.5f), ThisTransform.position.z);
			}
			else if(stageSetCreateMode == 3) {
				_currentPatternObjectSetCreateMode = PatternObjectSetCreateMode.VERTICAL_DOWN;

				// Downward chaining uses x as for a first set. y uses only the front's y, half the
				// screen height, this set's half height and this set's center.y, and reads neither
				// the front set's size nor its center.
				ThisTransform.position = new Vector3( -(_screenSize.x * 0.5f) + PatternSetCenterPosition.x + _patternSetSize.x * 0.5f, linkPatternObjectSetPosition.y - _screenSize.y * 0.5f - _patternSetSize.y * 0.5f + _patternSetCenterPosition.y, ThisTransform.position.z);
			}
		}
	}


	/// <summary>
	/// Empty virtual hook for subclasses that receives a reset value and a stage level. Nothing in
	/// this class calls it.
	/// </summary>
	public virtual void ResetPatternObjects(float resetValue, int stageLevel) {}
}
