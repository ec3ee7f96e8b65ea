/*
 * Groups the stage markers of one map page. At init it hooks each StageInfoInMapContainer's event,
 * passes its map index down and initializes it. Later calls refresh every marker, or mark the last
 * stage reached and bounce an arrow sprite above it. Stage events with state 1 are forwarded to
 * this container's own subscriber, with the container attached so the listener can tell which map
 * sent it. InitMapSelectMainUIMapContainer must run first: until then the stage list is null, so
 * the other public methods do nothing, and the arrow tween is unset.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class MapSelectMainUIMapContainer : MonoBehaviour {

	[HideInInspector]
	public delegate void MapSelectMainUIMapContainerDelegate(MapSelectMainUIMapContainer mapSelectMainUIMapContainer, StageInfoInMapContainer stageInfoInMapContainer, int state);
	
	private MapSelectMainUIMapContainerDelegate _mapSelectMainUIMapContainerDelegate;
	public event MapSelectMainUIMapContainerDelegate MapSelectMainUIMapContainerEvent {

		add {
			_mapSelectMainUIMapContainerDelegate = null;
			if(_mapSelectMainUIMapContainerDelegate == null) {
				_mapSelectMainUIMapContainerDelegate += value;
			}
		}

		remove {
			_mapSelectMainUIMapContainerDelegate -= value;
		}
	}

	protected Transform _thisTransform;
	public Transform ThisTransform {

		get {
			return this._thisTransform;
		}
	}

	public int mapIndexNumber = 0;
	private string _mapIndexNumber;
	/// <summary>
	/// The index is held only as an encrypted string. The getter returns 0 when nothing has been
	/// stored; otherwise it decrypts and parses, so int.Parse throws if the decrypted text is not
	/// an integer.
	/// </summary>
	public int MapIndexNumber {

		get {
			if(this._mapIndexNumber == null || this._mapIndexNumber.Equals(string.Empty)) {
				return 0;
			}
			string mapIndexNumberDecrypted = LoadingWindows.Decrypt(this._mapIndexNumber, Constant.DefalutAppName);
			int intMapIndexNumber = int.Parse(mapIndexNumberDecrypted);
			return intMapIndexNumber;
		}

		set {
			string valueString = value.ToString();
			string mapIndexNumberEncrypted = LoadingWindows.Encrypt(valueString, Constant.DefalutAppName);
			this._mapIndexNumber = mapIndexNumberEncrypted;
		}
	}

	public UISprite _mapSelectMainUISelectStageArrowSprite;
	private TweenPosition _mapSelectMainUISelectStageArrowTweenPosition;

	/// <summary>
	/// Filled in the Inspector. The list below is built from it at init and is what every later
	/// method walks.
	/// </summary>
	public StageInfoInMapContainer[] _stageInfoInMapContainerObjects;
	private List<StageInfoInMapContainer> _stageInfoInMapContainerList;

	#region Container Execution Function
	/// <summary>
	/// Handler attached to every stage marker; only state 1 is passed on, and all other states stop
	/// here.
	/// </summary>
	private void StageInfoInMapContainerEvent(StageInfoInMapContainer stageInfoInMapContainer, int state) {
		
		if(state == 1) {
			
			if(this._mapSelectMainUIMapContainerDelegate != null) {
				this._mapSelectMainUIMapContainerDelegate(this, stageInfoInMapContainer, state);
			}
		}
	}
	#endregion
	
	public void InitMapSelectMainUIMapContainer() {
	
		this._thisTransform = this.transform;
		// Moves the Inspector value into the encrypted property before the loop, because each
		// stage reads MapIndexNumber from it.
		this.MapIndexNumber = this.mapIndexNumber;
		this._stageInfoInMapContainerList = new List<StageInfoInMapContainer>();
		for(int i = 0; i < this._stageInfoInMapContainerObjects.Length; i++) {
		
			StageInfoInMapContainer stageInfoInMapContainer = this._stageInfoInMapContainerObjects[i];
			// Each stage gets this container's handler and map index before its own init runs.
			stageInfoInMapContainer.StageInfoInMapContainerEvent += new StageInfoInMapContainer.StageInfoInMapContainerDelegate(StageInfoInMapContainerEvent);
			stageInfoInMapContainer.MapIndexNumber = this.MapIndexNumber;
			stageInfoInMapContainer.InitStageInfoInMapContainer();
			this._stageInfoInMapContainerList.Add(stageInfoInMapContainer);
		}
		this._mapSelectMainUISelectStageArrowTweenPosition = this._mapSelectMainUISelectStageArrowSprite.GetComponent<TweenPosition>();
		// The arrow starts hidden and is shown only when SetMapSelectMainUILastMapContainer finds
		// the last stage on this map.
		this.StopStageArrowAnimation();
	}

	public void SetMapSelectMainUIMapContainer() {
	
		if(this._stageInfoInMapContainerList != null) {
			for(int i = 0; i < this._stageInfoInMapContainerList.Count; i++) {
			
				StageInfoInMapContainer stageInfoInMapContainer = this._stageInfoInMapContainerList[i];
				stageInfoInMapContainer.SetStageInfoInMapContainer();
			}
		}
	}

	/// <summary>
	/// Only the first stage whose StageIndexNumber equals lastStageLevel is marked. If none match,
	/// neither any stage nor the arrow is changed.
	/// </summary>
	public void SetMapSelectMainUILastMapContainer(int lastStageLevel) {
	
		if(this._stageInfoInMapContainerList != null) {
			for(int i = 0; i < this._stageInfoInMapContainerList.Count; i++) {

				StageInfoInMapContainer stageInfoInMapContainer = this._stageInfoInMapContainerList[i];
				if(stageInfoInMapContainer.StageIndexNumber == lastStageLevel) {
					stageInfoInMapContainer.SetLastStageInfoInMapContainer();
					this.StartStageArrowAnimation(new Vector2(stageInfoInMapContainer.ThisTransform.localPosition.x, stageInfoInMapContainer.ThisTransform.localPosition.y));
					break;
				}
			}
		}
	}
	
	/// <summary>
	/// Returns false before init or when no stage on this map has the given level.
	/// </summary>
	public bool CheckExistStageLevelInMapContainer(int stageLevel) {
		
		bool result = false;
		if(this._stageInfoInMapContainerList != null) {
			for(int i = 0; i < this._stageInfoInMapContainerList.Count; i++) {
				
				StageInfoInMapContainer stageInfoInMapContainer = this._stageInfoInMapContainerList[i];
				if(stageInfoInMapContainer.StageIndexNumber == stageLevel) {
					result = true;
					break;
				}
			}
		}
		return result;
	}
	
	/// <summary>
	/// The arrow bobs between 50 and 30 units above the stage, 5 to its right. For example, a stage
	/// at (100, 200) gives a ping-pong from (105, 250) to (105, 230) lasting 0.3 s each way. Since
	/// ignoreTimeScale is false, it follows game time scale. The sprite is activated first so the
	/// tween runs on a visible object.
	/// </summary>
	private void StartStageArrowAnimation(Vector2 stageInfoPosition) {
	
		NGUITools.SetActive(this._mapSelectMainUISelectStageArrowSprite.gameObject, true);
		if(this._mapSelectMainUISelectStageArrowTweenPosition != null) {
			this._mapSelectMainUISelectStageArrowTweenPosition.enabled = true;
			this._mapSelectMainUISelectStageArrowTweenPosition.ResetToBeginning();
			this._mapSelectMainUISelectStageArrowTweenPosition.style = UITweener.Style.PingPong;
			this._mapSelectMainUISelectStageArrowTweenPosition.from = new Vector3(stageInfoPosition.x + 5.0f, stageInfoPosition.y + 50.0f, 0.0f);
			this._mapSelectMainUISelectStageArrowTweenPosition.to = new Vector3(stageInfoPosition.x + 5.0f, stageInfoPosition.y + 30.0f, 0.0f);
			this._mapSelectMainUISelectStageArrowTweenPosition.duration = 0.3f;
			this._mapSelectMainUISelectStageArrowTweenPosition.ignoreTimeScale = false;
			this._mapSelectMainUISelectStageArrowTweenPosition.Play(true);
		}
	}
	
	/// <summary>
	/// Disables the tween before hiding the sprite, so the arrow stops moving as well as
	/// disappearing.
	/// </summary>
	public void StopStageArrowAnimation() {
		
		if(this._mapSelectMainUISelectStageArrowTweenPosition != null) {
			this._mapSelectMainUISelectStageArrowTweenPosition.enabled = false;
		}
		NGUITools.SetActive(this._mapSelectMainUISelectStageArrowSprite.gameObject, false);
	}
}
