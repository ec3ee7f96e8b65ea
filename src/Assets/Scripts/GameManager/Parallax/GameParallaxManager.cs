/*
 * Builds the parallax backgrounds for the selected stage and switches which one is live. Awake
 * reads the parallax camera's view size and position. It then clones a prefab once for the main
 * background and once per data entry for underground and inner backgrounds, parking the non-main
 * layers out of the way and inactive. Frame updates and start, stop and speed calls go only to the
 * current layer. Transition coroutines swap the current layer between main and an inner or
 * underground layer, carry the move speed across, and share one flag so a transition started while
 * another runs exits at once.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// There is no Update here, so the current layer only advances when an outside caller invokes
/// FrameUpdate and FrameLateUpdate each frame.
/// </summary>
public class GameParallaxManager : MonoBehaviour {

	private GameObject _thisGameObject;
	public  GameObject ThisGameObject { get {return _thisGameObject;} }
	private Transform _thisTransform;
	public  Transform ThisTransform { get {return _thisTransform;} }
	/// <summary>
	/// Visible width and height of the parallax camera in world units, filled in Awake and used to
	/// place a layer exactly one screen above or below the view.
	/// </summary>
	private Vector2 _screenSize;
	/// <summary>
	/// The camera's x and y position; a live layer is placed here and parked layers are offset from
	/// it.
	/// </summary>
	private Vector2 _baseOffsetTransform;
	
	/// <summary>
	/// Prefab cloned for every layer; GetComponent on each clone is used without a null check, so
	/// the prefab must carry a DHParallaxStageLayer.
	/// </summary>
	public GameObject _parallaxStageLayer;

	/// <summary>
	/// Built once in Awake, and null if the stage has no main background data.
	/// </summary>
	private DHParallaxStageLayer _mainParallaxStageLayer;
	/// <summary>
	/// Holds the layer picked by the latest transition into that mode, or null when the requested
	/// index matched nothing.
	/// </summary>
	private DHParallaxStageLayer _undergroundParallaxStageLayer;
	private DHParallaxStageLayer _innerParallaxStageLayer;

	/// <summary>
	/// Every layer built for the stage, searched by StageParallaxIndexNumber when a transition asks
	/// for one.
	/// </summary>
	private List<DHParallaxStageLayer> _undergroundParallaxStageLayerList;
	private List<DHParallaxStageLayer> _innerParallaxStageLayerList;

	/// <summary>
	/// Target of the forwarded calls; it stays null if no main layer was built, and then those
	/// calls do nothing.
	/// </summary>
	private DHParallaxStageLayer _currentParallaxStageLayer;
	private DHParallaxStageLayer.CurrentStageLayerMode _currentParallaxStageLayerMode;
	public  DHParallaxStageLayer.CurrentStageLayerMode CurrentParallaxStageLayerMode { get {return _currentParallaxStageLayerMode;} }

	/// <summary>
	/// Set by a transition before its first yield and cleared at its end, so any transition started
	/// in between yields break immediately.
	/// </summary>
	private bool _isChangeStageState;
	
	private void Awake() 
	{
		_thisGameObject = this.gameObject;
		_thisTransform = this.transform;
		
		// 픽셀 사이즈를 DH2DRealFixedResolution.cs를 참고
		Camera cameraScreenSize = GameObject.FindWithTag("ParallaxCamera").camera;
		// Orthographic height is twice orthographicSize; for example, size 5 at aspect 1.5 gives a
		// 10 by 15 view. The camera is found by the "ParallaxCamera" tag.
		float cameraHeight = 2f * cameraScreenSize.orthographicSize;
		float cameraWidth = cameraHeight * cameraScreenSize.aspect;
		_screenSize = new Vector2( cameraWidth, cameraHeight );
		_baseOffsetTransform = new Vector2( cameraScreenSize.transform.position.x, cameraScreenSize.transform.position.y );

		// Falls back to stage 1 when there is no user data.
		int stageLevel = 1;
		if(Managers.UserData != null)
		{
			stageLevel = Managers.UserData.SelectStageLevel;
		}
		
		// Without balance data, no layer is built, both lists stay null and the current layer
		// stays null.
		if(Managers.GameBalanceData != null)
		{
			GameBalanceDataManager.StageMapData stageMapData = Managers.GameBalanceData.GetStageMapData(stageLevel);
			
			// 스테이지 메인 배경 설정
			List<GameBalanceDataManager.ParallaxBackgroundDataStruct> mainParallaxBackgroundDataList = stageMapData.MainParallaxBackgroundDataList;
			if(mainParallaxBackgroundDataList != null && mainParallaxBackgroundDataList.Count > 0)
			{
				GameObject parallaxStageLayerObject = Instantiate(_parallaxStageLayer) as GameObject;
				if(parallaxStageLayerObject != null)
				{
					_mainParallaxStageLayer = parallaxStageLayerObject.GetComponent<DHParallaxStageLayer>();
					// The main layer always takes index 0 and becomes the first current layer.
					_mainParallaxStageLayer.CreateStageLayer(0, DHParallaxStageLayer.CurrentStageLayerMode.MAIN, mainParallaxBackgroundDataList);
					_mainParallaxStageLayer.ThisTransform.localPosition = new Vector3( _baseOffsetTransform.x, _baseOffsetTransform.y, 0f ); // 카메라의 중앙으로 로컬좌표를 조정함

					_currentParallaxStageLayer = _mainParallaxStageLayer;
					_currentParallaxStageLayerMode = _currentParallaxStageLayer.StageLayerMode;
				}
			}
			
			// 스테이지 지하 배경 설정
			_undergroundParallaxStageLayerList = new List<DHParallaxStageLayer>();
			List<GameBalanceDataManager.MapParallaxBackgroundDataStruct> mapUndergroundParallaxBackgroundDataList = stageMapData.MapUndergroundParallaxBackgroundDataList;
			// The loop condition rechecks the list for null, so a null list builds nothing.
			// Entries with empty data are skipped, so the list can hold fewer layers than there
			// are entries.
			for(int mapUndergroundCounter=0; mapUndergroundParallaxBackgroundDataList != null && mapUndergroundCounter<mapUndergroundParallaxBackgroundDataList.Count; mapUndergroundCounter++)
			{
				int indexNumber = mapUndergroundParallaxBackgroundDataList[mapUndergroundCounter].IndexNumber;
				List<GameBalanceDataManager.ParallaxBackgroundDataStruct> undergroundParallaxBackgroundDataList = mapUndergroundParallaxBackgroundDataList[mapUndergroundCounter].ParallaxBackgroundDataList;
				if(undergroundParallaxBackgroundDataList != null && undergroundParallaxBackgroundDataList.Count > 0)
				{
					GameObject parallaxStageLayerObject = Instantiate(_parallaxStageLayer) as GameObject;
					if(parallaxStageLayerObject != null)
					{
						DHParallaxStageLayer parallaxStageLayer = parallaxStageLayerObject.GetComponent<DHParallaxStageLayer>();
						parallaxStageLayer.CreateStageLayer(indexNumber, DHParallaxStageLayer.CurrentStageLayerMode.UNDERGROUND, undergroundParallaxBackgroundDataList);
						// Parked 100 units below the camera centre and hidden until a transition
						// brings it in.
						parallaxStageLayer.ThisTransform.localPosition = new Vector3( _baseOffsetTransform.x, _baseOffsetTransform.y-100f, 0f ); // 카메라의 중앙보다 아래쪽으로(local) 조정함
						parallaxStageLayer.SetActiveStageLayer(false);
						_undergroundParallaxStageLayerList.Add(parallaxStageLayer);
					}
				}
			}
			
			// 스테이지 인너 배경 설정
			_innerParallaxStageLayerList = new List<DHParallaxStageLayer>();
			List<GameBalanceDataManager.MapParallaxBackgroundDataStruct> mapInnerParallaxBackgroundDataList = stageMapData.MapInnerParallaxBackgroundDataList;
			for(int mapInnerCounter=0; mapInnerParallaxBackgroundDataList != null && mapInnerCounter<mapInnerParallaxBackgroundDataList.Count; mapInnerCounter++)
			{
				int indexNumber = mapInnerParallaxBackgroundDataList[mapInnerCounter].IndexNumber;
				List<GameBalanceDataManager.ParallaxBackgroundDataStruct> innerParallaxBackgroundDataList = mapInnerParallaxBackgroundDataList[mapInnerCounter].ParallaxBackgroundDataList;
				if(innerParallaxBackgroundDataList != null && innerParallaxBackgroundDataList.Count > 0)
				{
					GameObject parallaxStageLayerObject = Instantiate(_parallaxStageLayer) as GameObject;
					if(parallaxStageLayerObject != null)
					{
						DHParallaxStageLayer parallaxStageLayer = parallaxStageLayerObject.GetComponent<DHParallaxStageLayer>();
						parallaxStageLayer.CreateStageLayer(indexNumber, DHParallaxStageLayer.CurrentStageLayerMode.INNER, innerParallaxBackgroundDataList);
						// Parked 200 units left of the camera centre and hidden until a transition
						// brings it in.
						parallaxStageLayer.ThisTransform.localPosition = new Vector3( _baseOffsetTransform.x-200f, _baseOffsetTransform.y, 0f ); // 카메라의 중앙보다 좌측으로(local) 조정함
						parallaxStageLayer.SetActiveStageLayer(false);
						_innerParallaxStageLayerList.Add(parallaxStageLayer);
					}
				}
			}
		}
	}

	public void FrameUpdate(float deltaTime)
	{
		if(_currentParallaxStageLayer != null)
		{
			_currentParallaxStageLayer.FrameUpdate(deltaTime);
		}
	}
	
	public void FrameLateUpdate(float deltaTime)
	{
		if(_currentParallaxStageLayer != null)
		{
			_currentParallaxStageLayer.FrameLateUpdate(deltaTime);
		}
	}

	// 현재 스테이지의 배경이 움직이는 처리 시작
	public void StartCurrentStageLayer()
	{
		if(_currentParallaxStageLayer != null)
		{
			_currentParallaxStageLayer.StartStageLayer();
		}
	}
	
	// 현재 스테이지의 배경이 움직이는 처리 중지
	public void StopCurrentStageLayer()
	{
		if(_currentParallaxStageLayer != null)
		{
			_currentParallaxStageLayer.StopStageLayer();
		}
	}

	// 현재 스테이지의 배경이 움직이는 스피드를 변경
	public void ChangeSpeedStageLayer(float layerSpeed)
	{
		if(_currentParallaxStageLayer != null)
		{
			_currentParallaxStageLayer.ChangeSpeedStageLayer(layerSpeed);
		}
	}

	// 지하 스테이지 인덱스에 대응되는 스테이지 배경을 리턴
	private DHParallaxStageLayer GetDHParallaxStageLayerUnderground(int undergroundIndex)
	{
		DHParallaxStageLayer selectDHParallaxStageLayer = null;
		// Linear search that stops at the first match, so with duplicate indices the earliest
		// built layer wins; it returns null if nothing matches.
		for(int counter=0; counter<_undergroundParallaxStageLayerList.Count; counter++)
		{
			DHParallaxStageLayer dHParallaxStageLayer = _undergroundParallaxStageLayerList[counter];
			if(dHParallaxStageLayer.StageParallaxIndexNumber == undergroundIndex)
			{
				selectDHParallaxStageLayer = dHParallaxStageLayer;
				break;
			}
		}
		return selectDHParallaxStageLayer;
	}

	// 인너 스테이지 인덱스에 대응되는 스테이지 배경을 리턴
	private DHParallaxStageLayer GetDHParallaxStageLayerInner(int innerIndex)
	{
		DHParallaxStageLayer selectDHParallaxStageLayer = null;
		for(int counter=0; counter<_innerParallaxStageLayerList.Count; counter++)
		{
			DHParallaxStageLayer dHParallaxStageLayer = _innerParallaxStageLayerList[counter];
			if(dHParallaxStageLayer.StageParallaxIndexNumber == innerIndex)
			{
				selectDHParallaxStageLayer = dHParallaxStageLayer;
				break;
			}
		}
		return selectDHParallaxStageLayer;
	}
	
	// 메인 스테이지에서 인너 스테이지로 변경
	public IEnumerator ChangeStageFromMainToInner(float changeTime, int innerIndex)
	{
		// Only runs from the main mode, and only when no other transition is in progress.
		if(_currentParallaxStageLayerMode != DHParallaxStageLayer.CurrentStageLayerMode.MAIN || _isChangeStageState)
		{
			yield break;
		}
		
		// When no inner layer matches, the field becomes null and the null-checked steps below
		// skip it.
		DHParallaxStageLayer selectDHParallaxStageLayer = GetDHParallaxStageLayerInner(innerIndex);
		if(selectDHParallaxStageLayer != null)
		{
			_innerParallaxStageLayer = selectDHParallaxStageLayer;
		}
		else
		{
			_innerParallaxStageLayer = null;
		}

		// Raising the flag before the first yield means a second call in the same frame is already
		// refused.
		_isChangeStageState = true;
		yield return null;

		// The swap happens all at once after changeTime seconds, with no movement in between.
		yield return new WaitForSeconds(changeTime);
		
		if(_innerParallaxStageLayer != null)
		{
			_innerParallaxStageLayer.ThisTransform.position = new Vector3(_baseOffsetTransform.x, _baseOffsetTransform.y, _innerParallaxStageLayer.ThisTransform.position.z);
			_innerParallaxStageLayer.SetActiveStageLayer(true);
			// Starts at the main layer's current speed so the scroll rate carries over across the
			// switch.
			_innerParallaxStageLayer.StartStageLayer(_mainParallaxStageLayer.CurrentStageLayerMoveSpeed);
			_currentParallaxStageLayer = _innerParallaxStageLayer;
			_currentParallaxStageLayerMode = _currentParallaxStageLayer.StageLayerMode;
		}
		if(_mainParallaxStageLayer != null)
		{
			// Main is moved 200 units left of the centre, keeping its own z, then stopped and
			// hidden.
			_mainParallaxStageLayer.ThisTransform.position = new Vector3(_baseOffsetTransform.x-200f, _baseOffsetTransform.y, _mainParallaxStageLayer.ThisTransform.position.z);
			_mainParallaxStageLayer.StopStageLayer();
			_mainParallaxStageLayer.SetActiveStageLayer(false);
		}
		
		_isChangeStageState = false;
	}
	
	// 이너 스테이지에서 메인 스테이지로 변경
	public IEnumerator ChangeStageFromInnerToMain(float changeTime)
	{
		// Checks only the flag, not the current mode, so it can also run when main is already
		// current.
		if(_isChangeStageState)
		{
			yield break;
		}

		_isChangeStageState = true;

		// The swap waits a fixed half second plus changeTime.
		yield return new WaitForSeconds(0.5f);

		yield return new WaitForSeconds(changeTime);
		
		if(_mainParallaxStageLayer != null)
		{
			_mainParallaxStageLayer.ThisTransform.position = new Vector3(_baseOffsetTransform.x, _baseOffsetTransform.y, _mainParallaxStageLayer.ThisTransform.position.z);
			_mainParallaxStageLayer.SetActiveStageLayer(true);
			// Main takes over the speed of whichever layer was current.
			_mainParallaxStageLayer.StartStageLayer(_currentParallaxStageLayer.CurrentStageLayerMoveSpeed);
			_currentParallaxStageLayer = _mainParallaxStageLayer;
			_currentParallaxStageLayerMode = _currentParallaxStageLayer.StageLayerMode;
		}
		if(_innerParallaxStageLayer != null)
		{
			// The inner layer goes back to its parking spot from Awake, 200 units left.
			_innerParallaxStageLayer.ThisTransform.position = new Vector3(_baseOffsetTransform.x-200f, _baseOffsetTransform.y, _innerParallaxStageLayer.ThisTransform.position.z);
			_innerParallaxStageLayer.StopStageLayer();
			_innerParallaxStageLayer.SetActiveStageLayer(false);
		}
		
		_isChangeStageState = false;
	}

	// 지상 스테이지에서 지하 스테이지로 변경
	public IEnumerator ChangeStageFromMainToUnderground(float changeTime, int undergroundIndex)
	{
		if(_currentParallaxStageLayerMode != DHParallaxStageLayer.CurrentStageLayerMode.MAIN || _isChangeStageState)
		{
			yield break;
		}
		
		DHParallaxStageLayer selectDHParallaxStageLayer = GetDHParallaxStageLayerUnderground(undergroundIndex);
		if(selectDHParallaxStageLayer != null)
		{
			_undergroundParallaxStageLayer = selectDHParallaxStageLayer;
		}
		else
		{
			_undergroundParallaxStageLayer = null;
		}

		_isChangeStageState = true;
		yield return null;
		
		yield return new WaitForSeconds(changeTime);
		
		if(_undergroundParallaxStageLayer != null)
		{
			_undergroundParallaxStageLayer.ThisTransform.position = new Vector3(_baseOffsetTransform.x, _baseOffsetTransform.y, _undergroundParallaxStageLayer.ThisTransform.position.z);
			_undergroundParallaxStageLayer.SetActiveStageLayer(true);
			_undergroundParallaxStageLayer.StartStageLayer(_mainParallaxStageLayer.CurrentStageLayerMoveSpeed);
			_currentParallaxStageLayer = _undergroundParallaxStageLayer;
			_currentParallaxStageLayerMode = _currentParallaxStageLayer.StageLayerMode;
		}
		if(_mainParallaxStageLayer != null)
		{
			// Main is parked just above the view: camera y plus screen height plus 0.5. For
			// example, y 0 with height 10 puts it at 10.5.
			_mainParallaxStageLayer.ThisTransform.position = new Vector3(_baseOffsetTransform.x, _baseOffsetTransform.y+_screenSize.y+0.5f, _mainParallaxStageLayer.ThisTransform.position.z);
			_mainParallaxStageLayer.StopStageLayer();
			_mainParallaxStageLayer.SetActiveStageLayer(false);
		}
		
		_isChangeStageState = false;
	}

	// 지하 스테이지에서 지상 스테이지로 변경
	public IEnumerator ChangeStageFromUndergroundToMain(float changeTime)
	{
		// Like the inner return, only the flag is checked here.
		if(_isChangeStageState)
		{
			yield break;
		}
		
		_isChangeStageState = true;

		yield return new WaitForSeconds(0.5f);

		yield return new WaitForSeconds(changeTime);
		
		if(_mainParallaxStageLayer != null)
		{
			_mainParallaxStageLayer.ThisTransform.position = new Vector3(_baseOffsetTransform.x, _baseOffsetTransform.y, _mainParallaxStageLayer.ThisTransform.position.z);
			_mainParallaxStageLayer.SetActiveStageLayer(true);
			_mainParallaxStageLayer.StartStageLayer(_currentParallaxStageLayer.CurrentStageLayerMoveSpeed);
			_currentParallaxStageLayer = _mainParallaxStageLayer;
			_currentParallaxStageLayerMode = _currentParallaxStageLayer.StageLayerMode;
		}
		if(_undergroundParallaxStageLayer != null)
		{
			// The underground layer goes back to its parking spot from Awake, 100 units below.
			_undergroundParallaxStageLayer.ThisTransform.position = new Vector3(_baseOffsetTransform.x, _baseOffsetTransform.y-100f, _undergroundParallaxStageLayer.ThisTransform.position.z);
			_undergroundParallaxStageLayer.StopStageLayer();
			_undergroundParallaxStageLayer.SetActiveStageLayer(false);
		}
		
		_isChangeStageState = false;
	}

	// 지상 스테이지에서 지하 스테이지로 변경(배경에 따라 화면이 아래위로 표현 시키는 연출에서 타이밍을 체킹 가능하기에 추가)
	public IEnumerator ChangeStageActiveFromMainToUnderground(float changeMoveSpeed, int undergroundIndex)
	{
		// Scrolls both layers upward each frame instead of switching after a fixed wait, so the
		// caller can follow the transition as it plays out.
		if(_currentParallaxStageLayerMode != DHParallaxStageLayer.CurrentStageLayerMode.MAIN || _isChangeStageState)
		{
			yield break;
		}
		
		DHParallaxStageLayer selectDHParallaxStageLayer = GetDHParallaxStageLayerUnderground(undergroundIndex);
		if(selectDHParallaxStageLayer != null)
		{
			_undergroundParallaxStageLayer = selectDHParallaxStageLayer;
		}
		else
		{
			_undergroundParallaxStageLayer = null;
		}

		if(_undergroundParallaxStageLayer != null)
		{
			// Placed one screen height plus 0.5 below the centre and shown before the scroll
			// starts. For example, y 0 with height 10 gives -10.5.
			_undergroundParallaxStageLayer.ThisTransform.position = new Vector3(_baseOffsetTransform.x, _baseOffsetTransform.y-_screenSize.y-0.5f, _undergroundParallaxStageLayer.ThisTransform.position.z);
			_undergroundParallaxStageLayer.SetActiveStageLayer(true);
		}
		
		_isChangeStageState = true;
		yield return null;
		
		bool isDone = false;
		if(_undergroundParallaxStageLayer != null)
		{
			// Begins at main's speed so its own parallax keeps moving while it slides up.
			_undergroundParallaxStageLayer.StartStageLayer(_mainParallaxStageLayer.CurrentStageLayerMoveSpeed);
		}
		while(!isDone)
		{
			// Distance scales with frame time, so changeMoveSpeed is in world units per second;
			// for example, 20 at 0.016 seconds moves 0.32 units in that frame.
			float amtMove = changeMoveSpeed * Time.deltaTime;
			if(_undergroundParallaxStageLayer != null)
			{
				_undergroundParallaxStageLayer.TranslateParallaxStageLayer(Vector3.up, amtMove);
			}
			if(_mainParallaxStageLayer != null)
			{
				_mainParallaxStageLayer.TranslateParallaxStageLayer(Vector3.up, amtMove);
				// Only the main layer's position check decides when the scroll ends; the
				// underground layer moves by the same amount alongside it.
				if(_mainParallaxStageLayer.CheckParallaxStageLayerPosition(Vector3.up))
				{
					isDone = true;
				}
			}
			yield return null;
		}
		
		if(_undergroundParallaxStageLayer != null)
		{
			_currentParallaxStageLayer = _undergroundParallaxStageLayer;
			_currentParallaxStageLayerMode = _currentParallaxStageLayer.StageLayerMode;
			// After the scroll, the new current layer is snapped exactly to the camera centre,
			// whatever position the per-frame steps left it at.
			_currentParallaxStageLayer.ThisTransform.position = new Vector3(_baseOffsetTransform.x, _baseOffsetTransform.y, _currentParallaxStageLayer.ThisTransform.position.z);
		}
		if(_mainParallaxStageLayer != null)
		{
			_mainParallaxStageLayer.StopStageLayer();
			// Main is parked above the view, the same spot the timed transition uses.
			_mainParallaxStageLayer.ThisTransform.position = new Vector3(_baseOffsetTransform.x, _baseOffsetTransform.y+_screenSize.y+0.5f, _mainParallaxStageLayer.ThisTransform.position.z);
			_mainParallaxStageLayer.SetActiveStageLayer(false);
		}
		
		_isChangeStageState = false;
	}
	
	// 지하 스테이지에서 지상 스테이지로 변경(배경에 따라 화면이 아래위로 표현 시키는 연출에서 타이밍을 체킹 가능하기에 추가)
	public IEnumerator ChangeStageActiveFromUndergroundToMain(float changeMoveSpeed)
	{
		if(_isChangeStageState)
		{
			yield break;
		}
		
		// Main is shown before the wait, starting from wherever the earlier downward transition
		// parked it, which is above the view.
		if(_mainParallaxStageLayer != null)
		{
			_mainParallaxStageLayer.SetActiveStageLayer(true);
		}

		_isChangeStageState = true;
		// A fixed 0.3 second pause comes before the layers start moving.
		yield return new WaitForSeconds(0.3f);
		
		bool isDone = false;
		if(_mainParallaxStageLayer != null)
		{
			// Main resumes at the speed of the layer that was current.
			_mainParallaxStageLayer.StartStageLayer(_currentParallaxStageLayer.CurrentStageLayerMoveSpeed);
		}
		while(!isDone)
		{
			float amtMove = changeMoveSpeed * Time.deltaTime;
			if(_undergroundParallaxStageLayer != null)
			{
				// Both layers move down by the same amount each frame, so main comes in from above
				// as the underground layer leaves.
				_undergroundParallaxStageLayer.TranslateParallaxStageLayer(Vector3.down, amtMove);
			}
			if(_mainParallaxStageLayer != null)
			{
				_mainParallaxStageLayer.TranslateParallaxStageLayer(Vector3.down, amtMove);
				// The loop ends only when main reports it has reached its position for the
				// downward move.
				if(_mainParallaxStageLayer.CheckParallaxStageLayerPosition(Vector3.down))
				{
					isDone = true;
				}
			}
			yield return null;
		}
		
		if(_mainParallaxStageLayer != null)
		{
			_currentParallaxStageLayer = _mainParallaxStageLayer;
			_currentParallaxStageLayerMode = _currentParallaxStageLayer.StageLayerMode;
			// Main is snapped exactly to the camera centre before it becomes current again.
			_currentParallaxStageLayer.ThisTransform.position = new Vector3(_baseOffsetTransform.x, _baseOffsetTransform.y, _currentParallaxStageLayer.ThisTransform.position.z);
		}
		if(_undergroundParallaxStageLayer != null)
		{
			_undergroundParallaxStageLayer.StopStageLayer();
			// The underground layer is stopped and returned to its parking spot from Awake, 100
			// units below the centre, then hidden.
			_undergroundParallaxStageLayer.ThisTransform.position = new Vector3(_baseOffsetTransform.x, _baseOffsetTransform.y-100f, _undergroundParallaxStageLayer.ThisTransform.position.z);
			_undergroundParallaxStageLayer.SetActiveStageLayer(false);
		}
		
		_isChangeStageState = false;
	}
}
