/**
 * GameStageSet
 * A game stage (MAIN, UNDERGROUND or INNER map) built from the stage set data.
 * 
 * The stage set string of the map data names PatternObjectSet prefabs joined with '+'.
 * Each one is loaded from Resources/StageSet/, laid out after the previous one
 * in the create mode's direction, and its events are relayed to GameStageManager.
 * The stage background string names background sprites joined with '+'.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Expected order: Awake creates the empty set list and CreateGameStageSet fills it.
/// StartGameStageSet then reports the first and last sets, and FrameUpdate and FrameLateUpdate take
/// the per-frame work.
/// </summary>
public class GameStageSet : MonoBehaviour
{

	/* Define */
	[HideInInspector]
	public enum GameStageSetMode {
		NONE = 0,
		MAIN = 1,
		UNDERGROUND = 2,
		INNER = 3,
	}

	[HideInInspector]
	public enum StageSetCreateMode {
		NONE = 0,
		HORIZONTAL = 1,
		VERTICAL_UP = 2,
		VERTICAL_DOWN = 3,
	}

	[HideInInspector]
	public delegate void GameStageSetDelegate(GameStageSet gameStageSet, PatternObjectSet patternObjectSet, PatternObject patternObject, int state);
	[HideInInspector]
	public delegate void GameStageSetFirstLastPatternObjectSetDelegate(GameStageSet gameStageSet, PatternObjectSet firstPatternObjectSet, PatternObjectSet lastPatternObjectSet);


	/* Event */
	protected GameStageSetDelegate _gameStageSetDelegate;
	public event GameStageSetDelegate GameStageSetEvent {
		// Each add clears the stored delegate first, so only the handler added last receives
		// events; the first/last event below works the same way.
		add { _gameStageSetDelegate = null; if(_gameStageSetDelegate == null) this._gameStageSetDelegate += value; }
		remove { this._gameStageSetDelegate -= value; }
	}

	protected GameStageSetFirstLastPatternObjectSetDelegate _gameStageSetFirstLastPatternObjectSetDelegate;
	public event GameStageSetFirstLastPatternObjectSetDelegate GameStageSetFirstLastPatternObjectSetEvent {
		add { _gameStageSetFirstLastPatternObjectSetDelegate = null; if(_gameStageSetFirstLastPatternObjectSetDelegate == null) this._gameStageSetFirstLastPatternObjectSetDelegate += value; }
		remove { this._gameStageSetFirstLastPatternObjectSetDelegate -= value; }
	}


	/* Member Variables */
	private GameObject _thisGameObject;
	private Transform _thisTransform; public Transform ThisTransform { get { return _thisTransform; } }

	// background sprite prefab (tk2dSprite)
	public GameObject _stageBackground;

	private GameStageSetMode _stageSetMode = GameStageSetMode.NONE; public GameStageSetMode StageSetMode { get { return _stageSetMode; } }
	private StageSetCreateMode _currentStageSetCreateMode = StageSetCreateMode.NONE; public StageSetCreateMode CurrentStageSetCreateMode { get { return _currentStageSetCreateMode; } }
	private int _stageSetIndexNumber; public int StageSetIndexNumber { get { return _stageSetIndexNumber; } }
	private int _stageParallaxIndexNumber; public int StageParallaxIndexNumber { get { return _stageParallaxIndexNumber; } }

	/// <summary>
	/// Sets are kept in creation order: index 0 is the first name in the stage set string and the
	/// last index is the last name.
	/// </summary>
	private List<PatternObjectSet> _patternObjectSetList;

	private StartingInfoObject _startingInfoObjectGameStartPoint;
	private StartingInfoObject _startingInfoObjectGameEndPoint;


	/* Init */
	private void Awake() {
		this._thisGameObject = this.gameObject;
		this._thisTransform = this.transform;

		this._patternObjectSetList = new List<PatternObjectSet>();
	}


	/* Create */
	public void CreateGameStageSet(int stageLevel, int indexNumber, int stageParallaxIndexNumber, GameStageSetMode gameStageSetMode, StageSetCreateMode stageSetCreateMode, string stageSet) {
		// All settings are stored before any set is built; CreateBackground reads the create mode
		// again later.
		this._stageSetIndexNumber = indexNumber;
		this._stageParallaxIndexNumber = stageParallaxIndexNumber;
		this._stageSetMode = gameStageSetMode;
		this._currentStageSetCreateMode = stageSetCreateMode;

		PatternObjectSet linkFrontPatternObjectSet = null;
		// Names are trimmed, so "SetA + SetB" loads StageSet/SetA and then StageSet/SetB.
		string[] stageSetNames = stageSet.Split('+');
		for(int i = 0; i < stageSetNames.Length; i++) {
			// Each name must resolve to a prefab under Resources/StageSet that carries a
			// PatternObjectSet, because the loaded object and its component are used without null
			// checks.
			GameObject clone = Instantiate(Resources.Load("StageSet/" + stageSetNames[i].Trim())) as GameObject;
			PatternObjectSet patternObjectSet = clone.GetComponent<PatternObjectSet>();
			patternObjectSet.ThisTransform.parent = this.ThisTransform;

			// The start point is the first set's, the end point the last set's (read before the sets are hidden)
			StartingInfoObject[] startingInfoObjectList = patternObjectSet.GetComponentsInChildren<StartingInfoObject>();
			for(int j = 0; j < startingInfoObjectList.Length; j++) {
				StartingInfoObject startingInfoObject = startingInfoObjectList[j];
				// The start point is the first StartOrEnd 1 found across all sets. Every
				// StartOrEnd 2 overwrites the end point, so the last one found wins: with sets A
				// and B each holding both, the start comes from A and the end from B.
				if(startingInfoObject.StartOrEnd == 1 && this._startingInfoObjectGameStartPoint == null) {
					this._startingInfoObjectGameStartPoint = startingInfoObject;
				} else if(startingInfoObject.StartOrEnd == 2) {
					this._startingInfoObjectGameEndPoint = startingInfoObject;
				}
			}

			// Reset the pattern objects, then link the set after the previous one
			patternObjectSet.ResetPatternObjects(0f, stageLevel);
			// The first set gets a null front link; each later set is placed against the set built
			// just before it.
			patternObjectSet.ReadyPatternSetPosition(linkFrontPatternObjectSet, (int)stageSetCreateMode);

			// Event
			patternObjectSet.PatternObjectSetEvent += PatternObjectSetEvent;

			this._patternObjectSetList.Add(patternObjectSet);
			linkFrontPatternObjectSet = patternObjectSet;
		}
	}

	// Background sprites one after another in the create mode's direction; a leading '<' flips a sprite horizontally, '-' vertically
	public void CreateBackground(string stageBackground) {
		// linkPosition and linkSize hold the previous sprite's placed center and bounds size,
		// which the next sprite is placed against.
		Vector3 linkPosition = Vector3.zero;
		Vector3 linkSize = Vector3.zero;

		string[] backgroundNames = stageBackground.Split('+');
		for(int i = 0; i < backgroundNames.Length; i++) {
			string backgroundName = backgroundNames[i].Trim();

			GameObject clone = Instantiate(this._stageBackground) as GameObject;
			tk2dSprite backgroundSprite = clone.GetComponent<tk2dSprite>();
			Transform backgroundTransform = clone.transform;
			backgroundTransform.parent = this.ThisTransform;

			// Only the first character decides the flip, so "<-Bg" flips in X alone. TrimStart
			// then strips every leading '<', '>' and '-', so a '>' prefix is removed without
			// flipping.
			if(backgroundName.StartsWith("<")) {
				backgroundSprite.FlipX = true;
			} else if(backgroundName.StartsWith("-")) {
				backgroundSprite.FlipY = true;
			}
			backgroundSprite.SetSprite(backgroundName.TrimStart('<', '>', '-'));

			Bounds bounds = backgroundSprite.GetBounds();
			Vector3 position = Vector3.zero;
			// The first sprite is centered on the stage set origin. Each later one is centered
			// half of both sizes away from the previous center, e.g. previous width 10 at x 0 and
			// new width 6 give x = 0 + 5 + 3 = 8. NONE and HORIZONTAL both go right.
			if(i > 0) {
				if(this._currentStageSetCreateMode == StageSetCreateMode.VERTICAL_UP) {
					position = new Vector3(linkPosition.x, linkPosition.y + linkSize.y * 0.5f + bounds.size.y * 0.5f, 0f);
				} else if(this._currentStageSetCreateMode == StageSetCreateMode.VERTICAL_DOWN) {
					position = new Vector3(linkPosition.x, linkPosition.y - linkSize.y * 0.5f - bounds.size.y * 0.5f, 0f);
				} else {
					position = new Vector3(linkPosition.x + linkSize.x * 0.5f + bounds.size.x * 0.5f, linkPosition.y, 0f);
				}
			}
			// Subtracting the bounds center puts the sprite's visual center, not its pivot, at the
			// computed position; the prefab's z is kept.
			backgroundTransform.localPosition = new Vector3(position.x - bounds.center.x, position.y - bounds.center.y, backgroundTransform.localPosition.z);

			linkPosition = position;
			linkSize = bounds.size;
		}
	}


	/* Active & Start */
	public void SetActiveStageSet(bool isActive) {
		this._thisGameObject.SetActive(isActive);
	}

	public void StartGameStageSet() {
		// Needs at least one set from CreateGameStageSet, because the list is indexed directly;
		// with a single set, first and last are the same object.
		if(this._gameStageSetFirstLastPatternObjectSetDelegate != null) {
			this._gameStageSetFirstLastPatternObjectSetDelegate(this, this._patternObjectSetList[0], this._patternObjectSetList[this._patternObjectSetList.Count - 1]);
		}
	}


	/* Update & LateUpdate */
	public void FrameUpdate(float deltaTime, Vector3 characterPosition) {
		for(int i = 0; i < this._patternObjectSetList.Count; i++) {
			PatternObjectSet patternObjectSet = this._patternObjectSetList[i];
			// Hidden sets skip the frame update; FrameLateUpdate runs on all sets, which is how a
			// hidden set can become visible again.
			if(patternObjectSet.IsVisible) {
				patternObjectSet.FrameUpdate(deltaTime, characterPosition);
			}
		}
	}

	// Sets near the character become visible (PatternObjectSet.FrameLateUpdate)
	public void FrameLateUpdate(float deltaTime, Vector3 characterPosition) {
		for(int i = 0; i < this._patternObjectSetList.Count; i++) {
			this._patternObjectSetList[i].FrameLateUpdate(deltaTime, characterPosition);
		}
	}


	/* Pattern Object Set Event */
	private void PatternObjectSetEvent(PatternObjectSet patternObjectSet, PatternObject patternObject, int state) {
		// Relays a set's event with this stage set added as the first argument; with no listener,
		// nothing happens.
		if(this._gameStageSetDelegate != null) {
			this._gameStageSetDelegate(this, patternObjectSet, patternObject, state);
		}
	}


	/* Starting Info Object */
	public StartingInfoObject GetStartingInfoObjectGameStartPointInGameStageSet() {
		// Null when no set holds a start point; the end-point getter below is null in the same
		// way.
		return this._startingInfoObjectGameStartPoint;
	}

	public StartingInfoObject GetStartingInfoObjectGameEndPointInGameStageSet() {
		return this._startingInfoObjectGameEndPoint;
	}
}
