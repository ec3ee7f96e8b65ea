/**
 * GameStageManager
 * 게임 스테이지 생성 관리자.
 * 
 * GameStageSet을 이용해 게임에 필요 스테이지를 구축.
 * StageBalanceData.xls의 데이터에 따라 구성되며
 * 각각 Main.txt, Inner.txt, Underground.txt에서
 * 동일한 이름을 가진 데이터들이 스테이지 세트 내부에서
 * 특별 오브젝트로 기능하게 된다.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Builds the stage sets for the selected stage level from the balance data and decides which one
/// is current. There is one main set, plus underground and inner sets that stay hidden until a
/// change coroutine selects one. Frame updates and starting-point queries go only to the current
/// set. Each transition coroutine moves sets and the camera, swaps the current set, and raises
/// numeric codes through the mode-change event. _isChangeStageState keeps a second transition from
/// starting while one is running.
/// </summary>
public class GameStageManager : MonoBehaviour
{

	/* Define */
	[HideInInspector]
	public delegate void GameStageManagerDelegate(GameStageSet gameStageSet, PatternObjectSet patternObjectSet, PatternObject patternObject, int state);
	[HideInInspector]
	public delegate void GameStageManagerFirstLastPatternObjectSetDelegate(GameStageSet gameStageSet, PatternObjectSet firstPatternObjectSet, PatternObjectSet lastPatternObjectSet);
	[HideInInspector]
	public delegate void GameStageManagerModeChangeDelegate(int state);


	/* Event */
	protected GameStageManagerDelegate _gameStageManagerDelegate;
	/// <summary>
	/// Each add accessor first clears the stored delegate, so adding a handler replaces any handler
	/// added before it. At most one subscriber receives this event; remove works normally.
	/// </summary>
	public event GameStageManagerDelegate GameStageManagerEvent {
		add { _gameStageManagerDelegate = null; if(_gameStageManagerDelegate == null) this._gameStageManagerDelegate += value; }
		remove { this._gameStageManagerDelegate -= value; }
	}

	/// <summary>
	/// Holds the single subscriber for first/last pattern-object-set notifications. It is invoked
	/// from GameStageSetFirstLastPatternObjectSetEvent after the manager caches both sets.
	/// </summary>
	protected GameStageManagerFirstLastPatternObjectSetDelegate _gameStageManagerFirstLastPatternObjectSetDelegate;
	public event GameStageManagerFirstLastPatternObjectSetDelegate GameStageManagerFirstLastPatternObjectSetEvent {
		add { _gameStageManagerFirstLastPatternObjectSetDelegate = null; if(_gameStageManagerFirstLastPatternObjectSetDelegate == null) this._gameStageManagerFirstLastPatternObjectSetDelegate += value; }
		remove { this._gameStageManagerFirstLastPatternObjectSetDelegate -= value; }
	}

	/// <summary>
	/// Receives the integer codes raised at each step of the change coroutines. Every coroutine
	/// raises one code when it starts its switch and one when it ends, and some raise a third after
	/// a short delay.
	/// </summary>
	protected GameStageManagerModeChangeDelegate _gameStageManagerModeChangeDelegate;
	public event GameStageManagerModeChangeDelegate GameStageManagerModeChangeEvent {
		add { _gameStageManagerModeChangeDelegate = null; if(_gameStageManagerModeChangeDelegate == null) this._gameStageManagerModeChangeDelegate += value; }
		remove { this._gameStageManagerModeChangeDelegate -= value; }
	}
	

	/* Member Variables */
	private GameObject _thisGameObject; public GameObject ThisGameObject { get { return _thisGameObject; } }
	private Transform _thisTransform; public Transform ThisTransform { get { return _thisTransform; } }
	
	/// <summary>
	/// Cached in Awake and moved directly by the change coroutines. Any other script that also
	/// positions the main camera competes with these moves.
	/// </summary>
	private Transform _mainCameraTransform;
	
	/// <summary>
	/// The visible area in world units, taken from the orthographic camera. For example, an
	/// orthographicSize of 5 and an aspect of 16/9 give a height of 10 and a width of about 17.78.
	/// Only the height is used, to place the underground set one screen below the main view.
	/// </summary>
	private Vector2 _screenSize;
	/// <summary>
	/// The camera's x/y at Awake. Every parking spot and transition target is measured from this
	/// point rather than from the camera's current position, except the starting y in
	/// ChangeStageActiveFromMainToUnderground.
	/// </summary>
	private Vector2 _baseOffsetTransform;

	/// <summary>
	/// The template cloned once for every stage set that is created. It must carry a GameStageSet
	/// component, because GetComponent on the clone is used without a null check.
	/// </summary>
	public GameObject _gameStageSet;
	private GameStageSet _gameStageSetMain = null;
	/// <summary>
	/// Underground and inner references are null after Awake. They are filled only when
	/// ChangeStageFromMainTo... or ChangeStageActiveFromMainToUnderground picks a set by index, and
	/// they keep the last pick afterwards.
	/// </summary>
	private GameStageSet _gameStageSetUnderground = null;
	private GameStageSet _gameStageSetInner = null;

	/// <summary>
	/// Every created underground or inner set is stored here and looked up by StageSetIndexNumber,
	/// not by list position. Both lists are created only when GameBalanceData is present.
	/// </summary>
	private List<GameStageSet> _gameStageSetListUnderground = null;
	private List<GameStageSet> _gameStageSetListInner = null;

	/// <summary>
	/// The only set that receives frame updates and starting-point queries. The change coroutines
	/// reassign it together with _currentGameStageSetMode.
	/// </summary>
	private GameStageSet _currentStageSet;
	/// <summary>
	/// The change coroutines compare this mode, not the set itself, to decide whether they are
	/// allowed to run.
	/// </summary>
	private GameStageSet.GameStageSetMode _currentGameStageSetMode;

	/// <summary>
	/// Set to true while a change coroutine is between its start and end steps. Any change
	/// coroutine that starts while it is true exits at once.
	/// </summary>
	private bool _isChangeStageState = false;
	
	/// <summary>
	/// Filled from the most recent first/last notification raised by any stage set. It stays null
	/// until a set raises that event.
	/// </summary>
	private PatternObjectSet _firstPatternObjectSet;
	private PatternObjectSet _lastPatternObjectSet;


	/* Init */
	private void Awake() {
		this._thisGameObject = this.gameObject;
		this._thisTransform = this.transform;
		
		// Awake needs Camera.main to exist; the camera's transform, size and position all feed the
		// fields below.
		this._mainCameraTransform = Camera.main.transform;

		// An orthographic size is half the view height, so doubling it gives the full height.
		// Multiplying by aspect then gives the width.
		float height = 2.0f * Camera.main.orthographicSize;
		float width = height * Camera.main.aspect;
		this._screenSize = new Vector2(width, height);

		this._baseOffsetTransform = new Vector2(this._mainCameraTransform.position.x, this._mainCameraTransform.position.y);

		// 유저 데이터 global data로 사용하기 위해 초기화
		Managers.UserData.GameStageTotalAchievementElementCount = 0;

		// Falls back to level 1 when there is no user data to read the selected level from.
		int stageLevel = 1;
		if(Managers.UserData != null)
			stageLevel = Managers.UserData.SelectStageLevel;

		if(Managers.GameBalanceData != null) {
			// All three kinds of sets come from this one record for the level: a single main
			// entry, plus lists for underground and inner.
			GameBalanceDataManager.StageMapData stageMapDataInfo = Managers.GameBalanceData.GetStageMapData(stageLevel);
			
			/* Init Main */
			// MainMapData
			GameBalanceDataManager.MapDataStruct mainMapDataInfo = stageMapDataInfo.MainMapData;
			
			// The same local variables are reused, first for main and then for every underground
			// and inner entry.
			int indexNumber = mainMapDataInfo.IndexNumber;
			int createMode = mainMapDataInfo.CreateMode;
			string stageSet = mainMapDataInfo.StageSet;
			string stageBackground = mainMapDataInfo.StageBackground;
			int stageParallaxIndexNumber = mainMapDataInfo.StageParallaxIndexNumber;

			// A null or whitespace-only StageSet name means no main set is built. _currentStageSet
			// then stays null, so Start, FrameUpdate and FrameLateUpdate do nothing.
			if(stageSet != null && 
			   !stageSet.Trim().Equals(string.Empty)) {
				GameObject clone = Instantiate(this._gameStageSet) as GameObject;
				if(clone != null) {
					GameStageSet gameStageSet = clone.GetComponent<GameStageSet>();

					// Stage Set 정보에 따른 stageSet 배치를 결정한다.
					if(createMode == 1) {
						// CreateMode 1, 2 and 3 map to HORIZONTAL, VERTICAL_UP and VERTICAL_DOWN.
						// For any other value CreateGameStageSet is not called, yet the clone is
						// still wired up, placed and stored.
						gameStageSet.CreateGameStageSet(stageLevel, indexNumber, stageParallaxIndexNumber, 
						                                GameStageSet.GameStageSetMode.MAIN, GameStageSet.StageSetCreateMode.HORIZONTAL, stageSet);
					} else if(createMode == 2) {
						gameStageSet.CreateGameStageSet(stageLevel, indexNumber, stageParallaxIndexNumber,
						                                GameStageSet.GameStageSetMode.MAIN, GameStageSet.StageSetCreateMode.VERTICAL_UP, stageSet);
					} else if(createMode == 3) {
						gameStageSet.CreateGameStageSet(stageLevel, indexNumber, stageParallaxIndexNumber,
						                                GameStageSet.GameStageSetMode.MAIN, GameStageSet.StageSetCreateMode.VERTICAL_DOWN, stageSet);
					}

					// event 연결
					gameStageSet.GameStageSetEvent += GameStageSetEvent;
					// Every set, whatever its kind, routes both of its events to the same two
					// handlers. Notifications from hidden sets reach subscribers too.
					gameStageSet.GameStageSetFirstLastPatternObjectSetEvent += GameStageSetFirstLastPatternObjectSetEvent;

					// Game Stage Set Transform
					gameStageSet.ThisTransform.position = new Vector3(this._mainCameraTransform.position.x, this._mainCameraTransform.position.y, gameStageSet.ThisTransform.position.z);

					// Game Stage Background
					if(stageBackground != null &&
					   !stageBackground.Trim().Equals(string.Empty)) {
						// A background is added only when a non-blank name is given.
						gameStageSet.CreateBackground(stageBackground);
					}

					// The main set starts as the current set, so the stage runs in MAIN mode
					// unless its StageSetMode says otherwise.
					this._gameStageSetMain = gameStageSet;
					this._currentStageSet = this._gameStageSetMain;
					this._currentGameStageSetMode = this._currentStageSet.StageSetMode;
				}
			}




			/* Init Underground */
			this._gameStageSetListUnderground = new List<GameStageSet>();

			// UndergroundMapData
			List<GameBalanceDataManager.MapDataStruct> undergroundMapDataList = stageMapDataInfo.UndergroundMapDataList;
			// A null list is treated like an empty one, so no underground sets are built.
			for(int i = 0; undergroundMapDataList != null && i < undergroundMapDataList.Count; i++) {
				GameBalanceDataManager.MapDataStruct undergroundMapDataInfo = undergroundMapDataList[i];
				
				indexNumber = undergroundMapDataInfo.IndexNumber;
				createMode = undergroundMapDataInfo.CreateMode;
				stageSet = undergroundMapDataInfo.StageSet;
				stageBackground = undergroundMapDataInfo.StageBackground;
				stageParallaxIndexNumber = undergroundMapDataInfo.StageParallaxIndexNumber;
				
				if(stageSet != null && 
				   !stageSet.Trim().Equals(string.Empty)) {
					// Each entry gets its own clone. An entry with a blank StageSet name is
					// skipped and does not appear in the list.
					GameObject clone = Instantiate(this._gameStageSet) as GameObject;
					if(clone != null) {
						GameStageSet gameStageSet = clone.GetComponent<GameStageSet>();
						
						// Stage Set 정보에 따른 stageSet 배치를 결정한다.
						if(createMode == 1) {
							gameStageSet.CreateGameStageSet(stageLevel, indexNumber, stageParallaxIndexNumber, 
							                                GameStageSet.GameStageSetMode.UNDERGROUND, GameStageSet.StageSetCreateMode.HORIZONTAL, stageSet);
						} else if(createMode == 2) {
							gameStageSet.CreateGameStageSet(stageLevel, indexNumber, stageParallaxIndexNumber,
							                                GameStageSet.GameStageSetMode.UNDERGROUND, GameStageSet.StageSetCreateMode.VERTICAL_UP, stageSet);
						} else if(createMode == 3) {
							gameStageSet.CreateGameStageSet(stageLevel, indexNumber, stageParallaxIndexNumber,
							                                GameStageSet.GameStageSetMode.UNDERGROUND, GameStageSet.StageSetCreateMode.VERTICAL_DOWN, stageSet);
						}
						
						// event 연결
						gameStageSet.GameStageSetEvent += GameStageSetEvent;
						gameStageSet.GameStageSetFirstLastPatternObjectSetEvent += GameStageSetFirstLastPatternObjectSetEvent;
						
						// Game Stage Set Transform
						gameStageSet.ThisTransform.position = new Vector3(this._mainCameraTransform.position.x, this._mainCameraTransform.position.y - 100, gameStageSet.ThisTransform.position.z);
						
						// Game Stage Background
						if(stageBackground != null &&
						   !stageBackground.Trim().Equals(string.Empty)) {
							gameStageSet.CreateBackground(stageBackground);
						}
						// Hidden until a change coroutine selects it. All underground sets are
						// parked at the same spot, 100 units below the camera, and are moved into
						// view only when chosen.
						gameStageSet.SetActiveStageSet(false);

						// Index lookups later search this list, so the order of entries matters
						// only when two share an index number.
						this._gameStageSetListUnderground.Add(gameStageSet);
					}
				}
			}


			
			/* Init Inner */
			this._gameStageSetListInner = new List<GameStageSet>();
			
			// InnerMapData
			List<GameBalanceDataManager.MapDataStruct> innerMapDataList = stageMapDataInfo.InnerMapDataList;
			// As with underground, a null list produces no inner sets.
			for(int i = 0; innerMapDataList != null && i < innerMapDataList.Count; i++) {
				GameBalanceDataManager.MapDataStruct innerMapDataInfo = innerMapDataList[i];
				
				indexNumber = innerMapDataInfo.IndexNumber;
				createMode = innerMapDataInfo.CreateMode;
				stageSet = innerMapDataInfo.StageSet;
				stageBackground = innerMapDataInfo.StageBackground;
				stageParallaxIndexNumber = innerMapDataInfo.StageParallaxIndexNumber;
				
				if(stageSet != null && 
				   !stageSet.Trim().Equals(string.Empty)) {
					GameObject clone = Instantiate(this._gameStageSet) as GameObject;
					if(clone != null) {
						GameStageSet gameStageSet = clone.GetComponent<GameStageSet>();
						
						// Stage Set 정보에 따른 stageSet 배치를 결정한다.
						if(createMode == 1) {
							gameStageSet.CreateGameStageSet(stageLevel, indexNumber, stageParallaxIndexNumber, 
							                                GameStageSet.GameStageSetMode.INNER, GameStageSet.StageSetCreateMode.HORIZONTAL, stageSet);
						} else if(createMode == 2) {
							gameStageSet.CreateGameStageSet(stageLevel, indexNumber, stageParallaxIndexNumber,
							                                GameStageSet.GameStageSetMode.INNER, GameStageSet.StageSetCreateMode.VERTICAL_UP, stageSet);
						} else if(createMode == 3) {
							gameStageSet.CreateGameStageSet(stageLevel, indexNumber, stageParallaxIndexNumber,
							                                GameStageSet.GameStageSetMode.INNER, GameStageSet.StageSetCreateMode.VERTICAL_DOWN, stageSet);
						}
						
						// event 연결
						gameStageSet.GameStageSetEvent += GameStageSetEvent;
						gameStageSet.GameStageSetFirstLastPatternObjectSetEvent += GameStageSetFirstLastPatternObjectSetEvent;
						
						// Game Stage Set Transform
						gameStageSet.ThisTransform.position = new Vector3(this._mainCameraTransform.position.x - 200.0f, this._mainCameraTransform.position.y - 100, gameStageSet.ThisTransform.position.z);
						
						// Game Stage Background
						if(stageBackground != null &&
						   !stageBackground.Trim().Equals(string.Empty)) {
							gameStageSet.CreateBackground(stageBackground);
						}
						// Inner sets are parked 200 units left of and 100 below the camera, away
						// from both the main and the underground positions.
						gameStageSet.SetActiveStageSet(false);
						
						this._gameStageSetListInner.Add(gameStageSet);
					}
				}
			}
		}
	}

	/// <summary>
	/// Start runs after every Awake, so all sets already exist; only the current set, the main one,
	/// is started here.
	/// </summary>
	private void Start() {
		if(this._currentStageSet != null)
			this._currentStageSet.StartGameStageSet();
	}


	/* Update & LateUpdate */
	public void FrameUpdate(float deltaTime, Vector3 characterPosition) {
		// Inactive, non-current sets get no per-frame work. Sets the manager keeps hidden
		// therefore stay frozen.
		if(this._currentStageSet != null) {
			this._currentStageSet.FrameUpdate(deltaTime, characterPosition);
		}
	}

	public void FrameLateUpdate(float deltaTime, Vector3 characterPosition) {
		// Same forwarding as FrameUpdate, for the late-update phase.
		if(this._currentStageSet != null) {
			this._currentStageSet.FrameLateUpdate(deltaTime, characterPosition);
		}
	}


	/* Game Stage Set Event */
	private void GameStageSetEvent(GameStageSet gameStageSet, PatternObjectSet patternObjectSet, PatternObject patternObject, int state) {
		// Passes the set's event on unchanged, including its state value. It does nothing when no
		// one has subscribed.
		if(this._gameStageManagerDelegate != null) {
			this._gameStageManagerDelegate(gameStageSet, patternObjectSet, patternObject, state);
		}
	}

	private void GameStageSetFirstLastPatternObjectSetEvent(GameStageSet gameStageSet, PatternObjectSet firstPatternObjectSet, PatternObjectSet lastPatternObjectSet) {
		// Cached before forwarding so that the starting-point lookups below work even without a
		// subscriber.
		this._firstPatternObjectSet = firstPatternObjectSet;
		this._lastPatternObjectSet = lastPatternObjectSet;
		if(this._gameStageManagerFirstLastPatternObjectSetDelegate != null) {
			this._gameStageManagerFirstLastPatternObjectSetDelegate(gameStageSet, firstPatternObjectSet, lastPatternObjectSet);
		}
	}

	public StartingInfoObject GetStartingInfoObjectGameStartPoint() {
		// Requires a current set; if the main set was never built, this dereferences null.
		return this._currentStageSet.GetStartingInfoObjectGameStartPointInGameStageSet();
	}

	public StartingInfoObject GetStartingInfoObjectGameEndPoint() {
		return this._currentStageSet.GetStartingInfoObjectGameEndPointInGameStageSet();
	}

	public StartingInfoObject GetStartingInfoObjectInFirstPatternObjectSet() {
		// GetComponentsInChildren skips inactive objects by default. The set is therefore switched
		// on for the search and then returned to its earlier active state.
		bool isEnabled = this._firstPatternObjectSet.ThisGameObject.activeSelf;
		if(!isEnabled)
			this._firstPatternObjectSet.ThisGameObject.SetActive(true);

		StartingInfoObject startingInfoObject = null;
		StartingInfoObject[] startingInfoObjectList = this._firstPatternObjectSet.GetComponentsInChildren<StartingInfoObject>();

		for(int i = 0; i < startingInfoObjectList.Length; i++) {
			StartingInfoObject currentStartingInfoObject = startingInfoObjectList[i];
			// The first child with StartOrEnd equal to 1 wins, in hierarchy order. The method
			// returns null if no child matches.
			if(currentStartingInfoObject.StartOrEnd == 1) {
				startingInfoObject = currentStartingInfoObject;
				break;
			}
		}

		// Restores the saved state, so a set that was hidden before the call is hidden again
		// afterwards.
		this._firstPatternObjectSet.ThisGameObject.SetActive(isEnabled);

		return startingInfoObject;
	}

	public StartingInfoObject GetStartingInfoObjectInLastPatternObjectSet() {
		// Mirrors the first-set lookup on the last pattern object set. It also requires the
		// first/last event to have fired at least once.
		bool isEnabled = this._lastPatternObjectSet.ThisGameObject.activeSelf;
		if(!isEnabled)
			this._lastPatternObjectSet.ThisGameObject.SetActive(true);
		
		StartingInfoObject startingInfoObject = null;
		StartingInfoObject[] startingInfoObjectList = this._lastPatternObjectSet.GetComponentsInChildren<StartingInfoObject>();
		
		for(int i = 0; i < startingInfoObjectList.Length; i++) {
			StartingInfoObject currentStartingInfoObject = startingInfoObjectList[i];
			// Looks for StartOrEnd equal to 2, the counterpart of the value 1 used for the first
			// set.
			if(currentStartingInfoObject.StartOrEnd == 2) {
				startingInfoObject = currentStartingInfoObject;
				break;
			}
		}
		
		this._lastPatternObjectSet.ThisGameObject.SetActive(isEnabled);
		
		return startingInfoObject;
	}

	public void StartGameStageSet() {
		// Restarts whatever set is current at the time of the call, which may be an underground or
		// inner set after a change.
		if(this._currentStageSet != null)
			this._currentStageSet.StartGameStageSet();
	}

	public void StopGameStageSet() {

	}

	public void PauseGameStageSet() {

	}

	public void ResumeGameStageSet() {

	}

	/// <summary>
	/// Returns 0 when no underground set has the given index.
	/// </summary>
	public int GetGameStageUndergroundParallaxInfo(int undergroundIndex) {
		GameStageSet gameStageSet = this.GetGameStageSetListUnderground(undergroundIndex);
		if(gameStageSet != null) {
			return gameStageSet.StageParallaxIndexNumber;
		}

		return 0;
	}

	public int GetGameStageInnerParallaxInfo(int InnerIndex) {
		GameStageSet gameStageSet = this.GetGameStageSetListInner(InnerIndex);
		if(gameStageSet != null) {
			return gameStageSet.StageParallaxIndexNumber;
		}

		return 0;
	}

	/// <summary>
	/// A linear search where the first match wins; later sets with a duplicate index are never
	/// returned. It returns null when nothing matches.
	/// </summary>
	private GameStageSet GetGameStageSetListUnderground(int undergroundIndex) {
		GameStageSet gameStageSet = null;
		for(int i = 0; i < this._gameStageSetListUnderground.Count; i++) {
			GameStageSet currentGameStageSet = this._gameStageSetListUnderground[i];
			if(currentGameStageSet.StageSetIndexNumber == undergroundIndex) {
				gameStageSet = currentGameStageSet;
				break;
			}
		}
		return gameStageSet;
	}
	
	private GameStageSet GetGameStageSetListInner(int innerIndex) {
		GameStageSet gameStageSet = null;
		for(int i = 0; i < this._gameStageSetListInner.Count; i++) {
			GameStageSet currentGameStageSet = this._gameStageSetListInner[i];
			if(currentGameStageSet.StageSetIndexNumber == innerIndex) {
				gameStageSet = currentGameStageSet;
				break;
			}
		}
		return gameStageSet;
	}



	/// <summary>
	/// Switches from underground to main with no camera move. Main is shown at once, and after 0.5
	/// s plus changeTime it becomes current and the underground set is parked and hidden. Code 81
	/// is raised at the end.
	/// </summary>
	public IEnumerator ReviveChangeStageFromUndergroundToMain(float changeTime) {
		if(this._currentGameStageSetMode != GameStageSet.GameStageSetMode.UNDERGROUND || this._isChangeStageState) yield break;

		this._gameStageSetMain.SetActiveStageSet(true);
		this._isChangeStageState = true;
		yield return new WaitForSeconds(0.5f);
		// If no underground set was ever chosen, this block is skipped, but the flag is still
		// cleared and code 81 still raised.
		if(this._gameStageSetMain != null && this._gameStageSetUnderground != null) {
			yield return new WaitForSeconds(changeTime);
			
			this._currentStageSet = this._gameStageSetMain;
			this._currentGameStageSetMode = this._currentStageSet.StageSetMode;
			
			// Puts the underground set back at its Awake parking spot, 100 units below the base
			// position.
			this._gameStageSetUnderground.ThisTransform.position = new Vector3(this._baseOffsetTransform.x, this._baseOffsetTransform.y - 100, this._gameStageSetUnderground.ThisTransform.position.z);
			this._gameStageSetUnderground.SetActiveStageSet(false);
		}
		this._isChangeStageState = false;
		
		if(this._gameStageManagerModeChangeDelegate != null) {
			this._gameStageManagerModeChangeDelegate(81);
		}
	}

	/// <summary>
	/// The inner-to-main counterpart of the underground revive. It parks the inner set at its Awake
	/// position and raises code 91.
	/// </summary>
	public IEnumerator ReviveChangeStageFromInnerToMain(float changeTime) {
		if(this._currentGameStageSetMode != GameStageSet.GameStageSetMode.INNER || this._isChangeStageState) yield break;
		
		this._gameStageSetMain.SetActiveStageSet(true);
		this._isChangeStageState = true;
		yield return new WaitForSeconds(0.5f);
		if(this._gameStageSetMain != null && this._gameStageSetInner != null) {
			yield return new WaitForSeconds(changeTime);
			
			this._currentStageSet = this._gameStageSetMain;
			this._currentGameStageSetMode = this._currentStageSet.StageSetMode;
			
			this._gameStageSetInner.ThisTransform.position = new Vector3(this._baseOffsetTransform.x - 200, this._baseOffsetTransform.y - 100, this._gameStageSetInner.ThisTransform.position.z);
			this._gameStageSetInner.SetActiveStageSet(false);
		}
		this._isChangeStageState = false;
		
		if(this._gameStageManagerModeChangeDelegate != null) {
			this._gameStageManagerModeChangeDelegate(91);
		}
	}

	/// <summary>
	/// Main to inner. The chosen inner set is placed 100 units left of the base and shown, and code
	/// 51 is raised. After one frame and changeTime, the camera jumps there, inner becomes current,
	/// main is hidden and code 52 is raised. After 0.2 s, code 53 or 54 follows for entryType 1 or
	/// 2; any other entryType raises nothing more.
	/// </summary>
	public IEnumerator ChangeStageFromMainToInner(float changeTime, int innerIndex, int entryType) {
		if(this._currentGameStageSetMode != GameStageSet.GameStageSetMode.MAIN || this._isChangeStageState) yield break;

		GameStageSet selectGameStageSet = this.GetGameStageSetListInner(innerIndex);
		if(selectGameStageSet != null) {
			this._gameStageSetInner = selectGameStageSet;
		} else {
			// An unknown index ends the coroutine before any state changes, so the flag is never
			// set.
			yield break;
		}
		
		this._gameStageSetInner.ThisTransform.position = new Vector3(this._baseOffsetTransform.x - 100.0f, this._baseOffsetTransform.y, this._gameStageSetInner.ThisTransform.position.z);
		this._gameStageSetInner.SetActiveStageSet(true);
		this._isChangeStageState = true;
		if(this._gameStageManagerModeChangeDelegate != null) {
			this._gameStageManagerModeChangeDelegate(51);
		}
		// Lets one frame pass after activating the inner set and raising 51, before the timed wait
		// begins.
		yield return null;
		if(this._gameStageSetMain != null && this._gameStageSetInner != null) {
			yield return new WaitForSeconds(changeTime);
			
			// The camera lands exactly on the inner set's position, 100 units left of the base,
			// keeping its own z.
			this._mainCameraTransform.position = new Vector3(this._baseOffsetTransform.x - 100, this._baseOffsetTransform.y, this._mainCameraTransform.position.z);
			
			this._currentStageSet = this._gameStageSetInner;
			this._currentGameStageSetMode = this._currentStageSet.StageSetMode;
			
			this._gameStageSetMain.SetActiveStageSet(false);

		}
		this._isChangeStageState = false;
		if(this._gameStageManagerModeChangeDelegate != null) {
			this._gameStageManagerModeChangeDelegate(52);
		}

		// The follow-up code comes 0.2 s after 52, so its listeners run after the switch has
		// settled.
		yield return new WaitForSeconds(0.2f);
		if(entryType == 1) {
			if(this._gameStageManagerModeChangeDelegate != null) {
				this._gameStageManagerModeChangeDelegate(53);
			}
		} else if(entryType == 2) {
			if(this._gameStageManagerModeChangeDelegate != null) {
				this._gameStageManagerModeChangeDelegate(54);
			}
		}
	}

	/// <summary>
	/// Inner back to main. Main is shown first, code 61 comes after 0.5 s, and after changeTime the
	/// camera moves to the caller's cameraPosition (x and y only). Inner is then parked and hidden
	/// and code 62 raised; 0.2 s later comes 63 or 64 for comeOutType 1 or 2.
	/// </summary>
	public IEnumerator ChangeStageFromInnerToMain(float changeTime, int comeOutType, Vector3 cameraPosition) {
		if(this._currentGameStageSetMode != GameStageSet.GameStageSetMode.INNER || this._isChangeStageState) yield break;

		this._gameStageSetMain.SetActiveStageSet(true);
		this._isChangeStageState = true;
		yield return new WaitForSeconds(0.5f);
		if(this._gameStageManagerModeChangeDelegate != null) {
			this._gameStageManagerModeChangeDelegate(61);
		}
		if(this._gameStageSetMain != null && this._gameStageSetInner != null) {
			yield return new WaitForSeconds(changeTime);
			
			// The z of the passed position is ignored, so the camera keeps its depth.
			this._mainCameraTransform.position = new Vector3(cameraPosition.x, cameraPosition.y, this._mainCameraTransform.position.z);
			
			this._currentStageSet = this._gameStageSetMain;
			this._currentGameStageSetMode = this._currentStageSet.StageSetMode;
			
			this._gameStageSetInner.ThisTransform.position = new Vector3(this._baseOffsetTransform.x - 200, this._baseOffsetTransform.y - 100, this._gameStageSetInner.ThisTransform.position.z);
			this._gameStageSetInner.SetActiveStageSet(false);
		}
		this._isChangeStageState = false;
		if(this._gameStageManagerModeChangeDelegate != null) {
			this._gameStageManagerModeChangeDelegate(62);
		}

		yield return new WaitForSeconds(0.2f);
		if(comeOutType == 1) {
			if(this._gameStageManagerModeChangeDelegate != null) {
				this._gameStageManagerModeChangeDelegate(63);
			}
		} else if(comeOutType == 2) {
			if(this._gameStageManagerModeChangeDelegate != null) {
				this._gameStageManagerModeChangeDelegate(64);
			}
		}
	}

	/// <summary>
	/// Main to underground with a jump. The chosen set is placed one screen height plus 0.5 below
	/// the base. For example, base y 0 and screen height 10 give y −10.5. The codes follow the same
	/// pattern as the inner entry: 31, 32, then 33 or 34.
	/// </summary>
	public IEnumerator ChangeStageFromMainToUnderground(float changeTime, int undergroundIndex, int entryType) {
		if(this._currentGameStageSetMode != GameStageSet.GameStageSetMode.MAIN || this._isChangeStageState) yield break;

		GameStageSet selectGameStageSet = this.GetGameStageSetListUnderground(undergroundIndex);
		if(selectGameStageSet != null) {
			this._gameStageSetUnderground = selectGameStageSet;
		} else {
			yield break;
		}

		this._gameStageSetUnderground.ThisTransform.position = new Vector3(this._baseOffsetTransform.x, this._baseOffsetTransform.y - this._screenSize.y - 0.5f, this._gameStageSetUnderground.ThisTransform.position.z);
		this._gameStageSetUnderground.SetActiveStageSet(true);
		this._isChangeStageState = true;
		if(this._gameStageManagerModeChangeDelegate != null) {
			this._gameStageManagerModeChangeDelegate(31);
		}
		yield return null;
		if(this._gameStageSetMain != null && this._gameStageSetUnderground != null) {
			yield return new WaitForSeconds(changeTime);
			
			// The camera jumps to the same y as the underground set, so the new set fills the
			// view.
			this._mainCameraTransform.position = new Vector3(this._baseOffsetTransform.x, this._baseOffsetTransform.y - this._screenSize.y - 0.5f, this._mainCameraTransform.position.z);

			this._currentStageSet = this._gameStageSetUnderground;
			this._currentGameStageSetMode = this._currentStageSet.StageSetMode;

			this._gameStageSetMain.SetActiveStageSet(false);
		}
		this._isChangeStageState = false;
		if(this._gameStageManagerModeChangeDelegate != null) {
			this._gameStageManagerModeChangeDelegate(32);
		}

		yield return new WaitForSeconds(0.2f);
		if(entryType == 1) {
			if(this._gameStageManagerModeChangeDelegate != null) {
				this._gameStageManagerModeChangeDelegate(33);
			}
		} else if(entryType == 2) {
			if(this._gameStageManagerModeChangeDelegate != null) {
				this._gameStageManagerModeChangeDelegate(34);
			}
		}
	}

	/// <summary>
	/// Underground back to main. It follows the inner exit step by step with codes 41, 42, then 43
	/// or 44, and parks the underground set 100 units below the base.
	/// </summary>
	public IEnumerator ChangeStageFromUndergroundToMain(float changeTime, int comeOutType, Vector3 cameraPosition) {
		if(this._currentGameStageSetMode != GameStageSet.GameStageSetMode.UNDERGROUND || this._isChangeStageState) yield break;

		this._gameStageSetMain.SetActiveStageSet(true);
		this._isChangeStageState = true;
		yield return new WaitForSeconds(0.5f);
		if(this._gameStageManagerModeChangeDelegate != null) {
			this._gameStageManagerModeChangeDelegate(41);
		}
		if(this._gameStageSetMain != null && this._gameStageSetUnderground != null) {
			yield return new WaitForSeconds(changeTime);

			this._mainCameraTransform.position = new Vector3(cameraPosition.x, cameraPosition.y, this._mainCameraTransform.position.z);

			this._currentStageSet = this._gameStageSetMain;
			this._currentGameStageSetMode = this._currentStageSet.StageSetMode;

			this._gameStageSetUnderground.ThisTransform.position = new Vector3(this._baseOffsetTransform.x, this._baseOffsetTransform.y - 100, this._gameStageSetUnderground.ThisTransform.position.z);
			this._gameStageSetUnderground.SetActiveStageSet(false);
		}
		this._isChangeStageState = false;
		if(this._gameStageManagerModeChangeDelegate != null) {
			this._gameStageManagerModeChangeDelegate(42);
		}

		yield return new WaitForSeconds(0.2f);
		if(comeOutType == 1) {
			if(this._gameStageManagerModeChangeDelegate != null) {
				this._gameStageManagerModeChangeDelegate(43);
			}
		} else if(comeOutType == 2) {
			if(this._gameStageManagerModeChangeDelegate != null) {
				this._gameStageManagerModeChangeDelegate(44);
			}
		}
	}

	/// <summary>
	/// Main to underground with a visible camera scroll. The underground set becomes current before
	/// scrolling starts, so frame updates go to it during the move. Main is hidden only after the
	/// camera arrives, and codes 11 and 12 bracket the transition.
	/// </summary>
	public IEnumerator ChangeStageActiveFromMainToUnderground(Vector3 modeChangePosition, float modeChangeSpeed, int undergroundIndex) {
		if(this._currentGameStageSetMode != GameStageSet.GameStageSetMode.MAIN || this._isChangeStageState) yield break;

		GameStageSet selectGameStageSet = this.GetGameStageSetListUnderground(undergroundIndex);
		if(selectGameStageSet != null) {
			this._gameStageSetUnderground = selectGameStageSet;
		} else {
			yield break;
		}

		// Here the set's y is measured from the camera's current y, while the scroll's stopping
		// point is measured from the base y. The two agree only when the camera is still at its
		// base height.
		this._gameStageSetUnderground.ThisTransform.position = new Vector3(modeChangePosition.x, this._mainCameraTransform.position.y - this._screenSize.y - 0.5f, this._gameStageSetUnderground.ThisTransform.position.z);
		this._gameStageSetUnderground.SetActiveStageSet(true);
		this._isChangeStageState = true;
		if(this._gameStageManagerModeChangeDelegate != null) {
			this._gameStageManagerModeChangeDelegate(11);
		}
		yield return null;
		if(this._gameStageSetMain != null && this._gameStageSetUnderground != null) {
			this._currentStageSet = this._gameStageSetUnderground;
			this._currentGameStageSetMode = this._currentStageSet.StageSetMode;
			
			// 카메라 이동
			bool isDone = false;
			// Each frame moves the camera down by modeChangeSpeed × deltaTime. A speed of zero or
			// less never reaches the target, so the loop needs a positive speed.
			while(!isDone) {
				// For example, a speed of 20 at a deltaTime of 0.02 gives 0.4 units per frame, so
				// a 10.5-unit drop takes about 27 frames.
				float amtMove = modeChangeSpeed * Time.deltaTime;
				this._mainCameraTransform.Translate(Vector3.down * amtMove);
				// Snaps to the exact target, which removes any overshoot from the last step, and
				// sets x to modeChangePosition.x.
				if(this._mainCameraTransform.position.y <= (this._baseOffsetTransform.y - this._screenSize.y - 0.5f)) {
					this._mainCameraTransform.position = new Vector3(modeChangePosition.x, this._baseOffsetTransform.y - this._screenSize.y - 0.5f, this._mainCameraTransform.position.z);
					isDone = true;
				}
				
				yield return null;
			}
		}
		// One extra frame passes at the final camera position before main is hidden and code 12 is
		// raised.
		yield return null;
		if(this._gameStageSetMain != null && this._gameStageSetUnderground != null) {
			this._gameStageSetMain.SetActiveStageSet(false);
		}
		this._isChangeStageState = false;
		if(this._gameStageManagerModeChangeDelegate != null) {
			this._gameStageManagerModeChangeDelegate(12);
		}
	}

	/// <summary>
	/// Underground back to main with a scroll up. Main is shown and, after 0.3 s and code 21,
	/// becomes current; the camera then climbs until it reaches the base y. After one more frame,
	/// the underground set is parked and hidden and code 22 is raised.
	/// </summary>
	public IEnumerator ChangeStageActiveFromUndergroundToMain(float modeChangeSpeed) {
		if(this._currentGameStageSetMode != GameStageSet.GameStageSetMode.UNDERGROUND || this._isChangeStageState) yield break;

		this._gameStageSetMain.SetActiveStageSet(true);
		this._isChangeStageState = true;
		yield return new WaitForSeconds(0.3f);
		if(this._gameStageManagerModeChangeDelegate != null) {
			this._gameStageManagerModeChangeDelegate(21);
		}
		if(this._gameStageSetMain != null && this._gameStageSetUnderground != null) {
			this._currentStageSet = this._gameStageSetMain;
			this._currentGameStageSetMode = this._currentStageSet.StageSetMode;

			bool isDone = false;
			while(!isDone) {
				float amtMove = modeChangeSpeed * Time.deltaTime;
				this._mainCameraTransform.Translate(Vector3.up * amtMove);
				// Unlike the downward scroll, the x position is kept. Only y is snapped back to
				// the base.
				if(this._mainCameraTransform.position.y >= this._baseOffsetTransform.y) {
					this._mainCameraTransform.position = new Vector3(this._mainCameraTransform.position.x, this._baseOffsetTransform.y, this._mainCameraTransform.position.z);
					isDone = true;
				}
				
				yield return null;
			}
		}
		yield return null;
		if(this._gameStageSetMain != null && this._gameStageSetUnderground != null) {
			// Returns the underground set to its parking spot, ready to be chosen again by index.
			this._gameStageSetUnderground.ThisTransform.position = new Vector3(this._baseOffsetTransform.x, this._baseOffsetTransform.y - 100, this._gameStageSetUnderground.ThisTransform.position.z);
			this._gameStageSetUnderground.SetActiveStageSet(false);
		}
		this._isChangeStageState = false;
		if(this._gameStageManagerModeChangeDelegate != null) {
			this._gameStageManagerModeChangeDelegate(22);
		}
	}
}
