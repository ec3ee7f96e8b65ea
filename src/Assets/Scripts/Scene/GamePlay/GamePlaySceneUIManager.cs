/*
 * Sits between the gameplay scene's UI panels and the rest of the game. Its public methods pass
 * display and show/hide requests on to the panel components assigned in the inspector, and it
 * relays each panel's own event outward through a matching event on this class. Awake measures the
 * UI camera's visible area in world units, subscribes to every panel, and initializes and hides
 * the result and pause panels. Start then repositions the controller and gameplay panels for the
 * camera's orthographic size. Each relay event holds at most one listener, the one added most
 * recently.
 */
using UnityEngine;

public class GamePlaySceneUIManager : MonoBehaviour
{ 
	[HideInInspector]
	public delegate void UIManagerDHControllerPanelDelegate(DHControllerPanel dhControllerPanel, int state);
	/// <summary>
	/// Outward relay for DHControllerPanel events; listeners attach here rather than to the panel
	/// itself.
	/// </summary>
	public event UIManagerDHControllerPanelDelegate UIManagerDHControllerPanelEvent
	{
		add
		{
			// Clearing the field first means adding a handler discards any earlier one, so only
			// the latest subscriber is ever called.
			_UIManagerDHControllerPanelDelegate = null;
			if(_UIManagerDHControllerPanelDelegate == null)
			{
				_UIManagerDHControllerPanelDelegate += value;
			}
		}
		remove
		{
			// Delegate subtraction leaves the stored handler untouched when the removed handler
			// does not match it.
			_UIManagerDHControllerPanelDelegate -= value;
		}
	}
	 
	[HideInInspector]
	public delegate void UIManagerGamePlayUIPanelDelegate(GamePlayUIPanel gamePlayUIPanel, int state);
	/// <summary>
	/// Same single-listener rule as the DHControllerPanel relay: each add replaces the stored
	/// handler.
	/// </summary>
	public event UIManagerGamePlayUIPanelDelegate UIManagerGamePlayUIPanelEvent
	{
		add
		{
			_UIManagerGamePlayUIPanelDelegate = null;
			if(_UIManagerGamePlayUIPanelDelegate == null)
			{
				_UIManagerGamePlayUIPanelDelegate += value;
			}
		}
		remove
		{
			_UIManagerGamePlayUIPanelDelegate -= value;
		}
	}
	 
	[HideInInspector]
	public delegate void UIManagerChangeMapPanelDelegate(ChangeMapPanel changeMapPanel, int state);
	/// <summary>
	/// Relays ChangeMapPanel events with the same replace-on-add rule.
	/// </summary>
	public event UIManagerChangeMapPanelDelegate UIManagerChangeMapPanelEvent
	{
		add
		{
			_UIManagerChangeMapPanelDelegate = null;
			if(_UIManagerChangeMapPanelDelegate == null)
			{
				_UIManagerChangeMapPanelDelegate += value;
			}
		}
		remove
		{
			_UIManagerChangeMapPanelDelegate -= value;
		}
	}
	 
	[HideInInspector]
	public delegate void UIManagerGameResultFailureUIPanelDelegate(GameResultFailureUIPanel gameResultFailureUIPanel, int state);
	/// <summary>
	/// Relays failure result panel events; a later subscriber replaces an earlier one.
	/// </summary>
	public event UIManagerGameResultFailureUIPanelDelegate UIManagerGameResultFailureUIPanelEvent
	{
		add
		{
			_UIManagerGameResultFailureUIPanelDelegate = null;
			if(_UIManagerGameResultFailureUIPanelDelegate == null)
			{
				_UIManagerGameResultFailureUIPanelDelegate += value;
			}
		}
		remove
		{
			_UIManagerGameResultFailureUIPanelDelegate -= value;
		}
	}
	 
	[HideInInspector]
	public delegate void UIManagerGameResultSuccessUIPanelDelegate(GameResultSuccessUIPanel gameResultSuccessUIPanel, int state);
	public event UIManagerGameResultSuccessUIPanelDelegate UIManagerGameResultSuccessUIPanelEvent
	{
		add
		{
			_UIManagerGameResultSuccessUIPanelDelegate = null;
			if(_UIManagerGameResultSuccessUIPanelDelegate == null)
			{
				_UIManagerGameResultSuccessUIPanelDelegate += value;
			}
		}
		remove
		{
			_UIManagerGameResultSuccessUIPanelDelegate -= value;
		}
	}
	 
	[HideInInspector]
	public delegate void UIManagerGamePauseUIPanelDelegate(GamePauseUIPanel gamePauseUIPanel, int state);
	/// <summary>
	/// Relays pause panel events; a later subscriber replaces an earlier one.
	/// </summary>
	public event UIManagerGamePauseUIPanelDelegate UIManagerGamePauseUIPanelEvent
	{
		add
		{
			_UIManagerGamePauseUIPanelDelegate = null;
			if(_UIManagerGamePauseUIPanelDelegate == null)
			{
				_UIManagerGamePauseUIPanelDelegate += value;
			}
		}
		remove
		{
			_UIManagerGamePauseUIPanelDelegate -= value;
		}
	}
	 
	[HideInInspector]
	public delegate void UIManagerIndicatorIconUIPanelDelegate(IndicatorIconUIPanel indicatorIconUIPanel, int state);
	public event UIManagerIndicatorIconUIPanelDelegate UIManagerIndicatorIconUIPanelEvent
	{
		add
		{
			_UIManagerIndicatorIconUIPanelDelegate = null;
			if(_UIManagerIndicatorIconUIPanelDelegate == null)
			{
				_UIManagerIndicatorIconUIPanelDelegate += value;
			}
		}
		remove
		{
			_UIManagerIndicatorIconUIPanelDelegate -= value;
		}
	}
	 
	[HideInInspector]
	public delegate void UIManagerToastUIPanelDelegate(ToastUIPanel toastUIPanel, int state);
	/// <summary>
	/// Relays toast panel events; a later subscriber replaces an earlier one.
	/// </summary>
	public event UIManagerToastUIPanelDelegate UIManagerToastUIPanelEvent
	{
		add
		{
			_UIManagerToastUIPanelDelegate = null;
			if(_UIManagerToastUIPanelDelegate == null)
			{
				_UIManagerToastUIPanelDelegate += value;
			}
		}
		remove
		{
			_UIManagerToastUIPanelDelegate -= value;
		}
	}
	 
	/// <summary>
	/// Must be assigned in the inspector, because Awake reads its orthographicSize, aspect and
	/// position without a null check. The collection display methods also use it to turn screen
	/// positions into world positions.
	/// </summary>
	public Camera _UICamera;
    /// <summary>
    /// Visible width (x) and height (y) of the UI camera in world units, computed once in Awake.
    /// </summary>
    private Vector2 _screenSize;
    /// <summary>
    /// The UI camera's x and y world position, captured once in Awake. MatchScreenSizeWidth
    /// measures from this stored value, so later camera movement is not reflected.
    /// </summary>
    private Vector2	_baseOffsetTransform;
	 
    // DHControllerPanel
    private UIManagerDHControllerPanelDelegate	_UIManagerDHControllerPanelDelegate;
    public DHControllerPanel	_DHControllerPanel;	 
	 
    // GamePlayUIPanel
    private UIManagerGamePlayUIPanelDelegate	_UIManagerGamePlayUIPanelDelegate;
    public GamePlayUIPanel _gamePlayUIPanel;
	 
    // ChangeMapPanel
    private UIManagerChangeMapPanelDelegate	_UIManagerChangeMapPanelDelegate;
    public ChangeMapPanel	_changeMapPanel;
	
	public UISprite	_screenSizeWidthBgSprite;
	/// <summary>
	/// Cached in InitScreenSizeWidthBgSprite, so MatchScreenSizeWidth must not run before Awake.
	/// </summary>
	private Transform	_screenSizeWidthBgSpriteTransform;
	 
    // GameResultFailureUIPanel
    private UIManagerGameResultFailureUIPanelDelegate	_UIManagerGameResultFailureUIPanelDelegate;
    public GameResultFailureUIPanel	_gameResultFailureUIPanel;	 
    // GameResultSuccessUIPanel
    private UIManagerGameResultSuccessUIPanelDelegate	_UIManagerGameResultSuccessUIPanelDelegate;
    public GameResultSuccessUIPanel	_gameResultSuccessUIPanel;	 
    // GamePauseUIPanel
    private UIManagerGamePauseUIPanelDelegate	_UIManagerGamePauseUIPanelDelegate;
    public GamePauseUIPanel	_gamePauseUIPanel;	 
    // IndicatorIconUIPanel
    private UIManagerIndicatorIconUIPanelDelegate	_UIManagerIndicatorIconUIPanelDelegate;
    public IndicatorIconUIPanel	_indicatorIconUIPanel;	 
    // ToastUIPanel
    private UIManagerToastUIPanelDelegate	_UIManagerToastUIPanelDelegate;
    public ToastUIPanel	_toastUIPanel;	 
	
	
	void Awake()
	{
		Transform	_cameraTransform		= _UICamera.transform;
		 
		// An orthographic camera's visible height is twice its orthographicSize, and its width is
		// height times aspect. For example, size 5 and aspect 1.6 give a 16 by 10 area.
		float	_ySize		= 2F * _UICamera.orthographicSize;
		float	_xSize		= _ySize * _UICamera.aspect;
		_screenSize			= new Vector2(_xSize, _ySize);
		_baseOffsetTransform	= new Vector2(_cameraTransform.position.x, _cameraTransform.position.y);
		
		
		// DHControllerPanel		
		InitDHControllerPanel();
		
		// GamePlayUIPanel		
		InitGamePlayUIPanel();
		
		// ChangeMapPanel
		InitChangeMapPanel();
		// Caches the background sprite's transform and starts it hidden, ready for
		// MatchScreenSizeWidth.
		InitScreenSizeWidthBgSprite();
		 
		// GameResultFailureUIPanel
		InitGameResultFailureUIPanel();
		// GameResultSuccessUIPanel
		InitGameResultSuccessUIPanel();
		// GamePauseUIPanel
		InitGamePauseUIPanel();
		// IndicatorIconUIPanel
		InitIndicatorIconUIPanel();
		// ToastUIPanel
		InitToastUIPanel();
	}
	
	void Start()
	{
		// panel 위치 조정
		_DHControllerPanel.RatioCameraReposition(_UICamera.orthographicSize);
		// Both panels place themselves from the camera's orthographicSize. This runs in Start,
		// after this object's Awake has subscribed to and initialized the panels.
		_gamePlayUIPanel.RatioCameraReposition(_UICamera.orthographicSize);
	}
	
	
	private void	DHControllerPanelEvent(DHControllerPanel dhControllerPanel, int state)
	{
		// The null check stops a panel event from throwing when nothing has subscribed to the
		// outward relay.
		if(_UIManagerDHControllerPanelDelegate != null)
		{
			_UIManagerDHControllerPanelDelegate(dhControllerPanel, state);
		}
	}
	
	private void	InitDHControllerPanel()
	{
		// Wires the panel's event to the relay above. Since this happens in Awake, panel events
		// raised before Awake are not forwarded.
		_DHControllerPanel.DHControllerPanelEvent	+= new DHControllerPanel.DHControllerPanelDelegate(DHControllerPanelEvent);
	}
	 
	// DHControllerPanel 지정된 사물의 정보를 디스플레이시킨다
	public void	DisplayBulletItemInfo(int bulletItemCount, int displayState)
	{
		_DHControllerPanel.DisplayBulletItemInfo(bulletItemCount);
		
		// A displayState of 1 also starts the panel's bullet item effect; any other value only
		// updates the shown count.
		if(1 == displayState)
		{
			_DHControllerPanel.StartEffectBulletItemInfo();
		}
	}
	 
	public void	DisplayEnterButton(bool isAppear)
	{
		_DHControllerPanel.DisplayEnterButton(isAppear);
	}
	 
	public void	DisplayBubbleMode(bool isBubbleMode)
	{
		_DHControllerPanel.DisplayBubbleMode(isBubbleMode);
	}
	 
	 
	private void	GamePlayUIPanelEvent(GamePlayUIPanel gamePlayUIPanel, int state)
	{
		if(_UIManagerGamePlayUIPanelDelegate != null)
		{
			_UIManagerGamePlayUIPanelDelegate(gamePlayUIPanel, state);
		}
	}
	
	private void	InitGamePlayUIPanel()
	{
		_gamePlayUIPanel.GamePlayUIPanelEvent	+= new GamePlayUIPanel.GamePlayUIPanelDelegate(GamePlayUIPanelEvent);
	}
	 
	// GamePlayUIPanel 지정된 사물의 정보를 디스플레이시킨다
	public void	DisplayGamePlayScoreInfo(int gamePlayScore, int displayState)
	{
		_gamePlayUIPanel.DisplayGamePlayScoreInfo(gamePlayScore);
		
		// Only displayState 1 plays the score effect; other values just set the number.
		if(1 == displayState)
		{
			_gamePlayUIPanel.StartEffectGamePlayScoreInfo();
		}
	}
	
	public void	DisplayGamePlayCoinInfo(int gamePlayCoinCount, int displayState)
	{
		_gamePlayUIPanel.DisplayGamePlayCoinInfo(gamePlayCoinCount);
		
		// Only displayState 1 plays the coin effect; other values just set the number.
		if(1 == displayState)
		{
			_gamePlayUIPanel.StartEffectGamePlayCoinInfo();
		}
	}
	
	public void	InitCharacterHealthGaugeBarInfo(int gamePlayHealthGaugeMaxAmount, float characterHealthGaugeMaxAmount)
	{
		// Both maxima go to the panel unchanged: the first as an int, the second as a float.
		_gamePlayUIPanel.InitCharacterHealthGaugeBarInfo(gamePlayHealthGaugeMaxAmount, characterHealthGaugeMaxAmount);
	}
	 
	public void	DisplayCharacterHealthGaugeBarInfo(float currentCharacterHealthGaugeAmount)
	{
		_gamePlayUIPanel.DisplayCharacterHealthGaugeBarInfo(currentCharacterHealthGaugeAmount);
	}
	
	
	public void	InitMissionInfoData()
	{
		_gamePlayUIPanel.InitMissionInfoData();
	}
	 
	public void	DisplayMissionInfoData(int cumulativeNumber, int missionCondition)
	{
		// Passes the progress count and the mission condition through unchanged; the panel decides
		// how to present them.
		_gamePlayUIPanel.DisplayMissionInfoData(cumulativeNumber, missionCondition);
	}	
	 
	 
	public void	InitStageCollectionsInfo()
	{
		_gamePlayUIPanel.InitStageCollectionsInfo();
	}
	 
	public void DisplayStageCollectionsInfo(int collectionIndexNumber, Vector3 gainScreenPosition)
	{
		// ScreenToWorldPoint turns the pixel position into UI-camera world space, so callers pass
		// screen coordinates and the panel receives world coordinates. Unity reads the z component
		// as distance from the camera.
		_gamePlayUIPanel.DisplayStageCollectionsInfo(collectionIndexNumber, _UICamera.ScreenToWorldPoint(gainScreenPosition));
	}
	 
	 
	public void	InitStageSpecialCollectionsInfo()
	{
		_gamePlayUIPanel.InitStageSpecialCollectionsInfo();
	}
	 
	public void DisplayStageSpecialCollectionsInfo(int specialCollectionIndexNumber, Vector3 gainScreenPosition)
	{
		// Same screen-to-world conversion as the regular collections before handing the position
		// to the panel.
		_gamePlayUIPanel.DisplayStageSpecialCollectionsInfo(specialCollectionIndexNumber, _UICamera.ScreenToWorldPoint(gainScreenPosition));
	}
	 
	 
	public void	InitStageKeyCollectionsInfo()
	{
		_gamePlayUIPanel.InitStageKeyCollectionsInfo();
	}
	 
	 
	public void	DisplayStageKeyCollectionsRemove()
	{
		_gamePlayUIPanel.DisplayStageKeyCollectionsRemove();
	}
	
	public void	DisplayStageKeyCollectionsInfo(Vector3 gainScreenPosition)
	{
		// Only a position is passed, with no index, and it is converted through the UI camera like
		// the other collections.
		_gamePlayUIPanel.DisplayStageKeyCollectionsInfo(_UICamera.ScreenToWorldPoint(gainScreenPosition));
	}
	 
	 
	public void DisplayStageAchievementInfo(int displayState)
	{
		_gamePlayUIPanel.DisplayStageAchievementInfo();
		
		// displayState 1 adds the achievement effect after the display update; other values skip
		// it.
		if(1 == displayState)
		{
			_gamePlayUIPanel.StartEffectStageAchievementInfo();
		}
	}
	 
	public void DisplayItemIconInfo()
	{
		_gamePlayUIPanel.DisplayItemIconInfo();
	}
	 
	// ChangeMapPanel
	private void	ChangeMapPanelEvent(ChangeMapPanel changeMapPanel, int state)
	{
		if(_UIManagerChangeMapPanelDelegate != null)
		{
			_UIManagerChangeMapPanelDelegate(changeMapPanel, state);
		}
	}
	
	private void	InitChangeMapPanel()
	{
		_changeMapPanel.ChangeMapPanelEvent	+= new ChangeMapPanel.ChangeMapPanelDelegate(ChangeMapPanelEvent);
	}
	 
	// ChangeMapPanel Entree > Exit 동작을 수행시킨다
	 
	public void	ChangeMapPanelEntreeAction()
	{
		// Entree and Exit come in matched pairs (plain, revive, start game), each forwarded
		// directly to the change-map panel with no state kept here.
		_changeMapPanel.ChangeMapPanelEntree();
	}
	
	public void	ChangeMapPanelExitAction()
	{
		_changeMapPanel.ChangeMapPanelExit();
	}
	
	public void	ChangeMapPanelReviveEntreeAction()
	{
		_changeMapPanel.ChangeMapPanelReviveEntree();
	}
	
	public void	ChangeMapPanelReviveExitAction()
	{
		_changeMapPanel.ChangeMapPanelReviveExit();
	}
	
	public void	ChangeMapPanelStartGameEntreeAction()
	{
		_changeMapPanel.ChangeMapPanelStartGameEntree();
	}
	
	public void	ChangeMapPanelStartGameExitAction()
	{
		_changeMapPanel.ChangeMapPanelStartGameExit();
	}
	
	
	private void	InitScreenSizeWidthBgSprite()
	{
		_screenSizeWidthBgSpriteTransform	= _screenSizeWidthBgSprite.transform;
		NGUITools.SetActive(_screenSizeWidthBgSprite.gameObject, false);
	}
	
	public void	MatchScreenSizeWidth(bool isVisible, float xPosition)
	{
		// The sprite's width divided by 240 gives the value used below; a width of 480 gives 2.
		float	increaseScale	= _screenSizeWidthBgSprite.width / 240F;
		
		// Starts at the left edge of the visible area, then shifts right by half increaseScale and
		// by xPosition. With camera x 0, a visible width of 16 and increaseScale 2, the result is
		// -8 + 1 + xPosition. The y comes from the camera, and z keeps the sprite's current depth.
		_screenSizeWidthBgSpriteTransform.position	= new Vector3(_baseOffsetTransform.x - (_screenSize.x * 0.5F) + (increaseScale * 0.5F) + xPosition, _baseOffsetTransform.y , _screenSizeWidthBgSpriteTransform.position.z);
		// Visibility is set after positioning, so a newly shown sprite appears already in place.
		NGUITools.SetActive(_screenSizeWidthBgSprite.gameObject, isVisible);
	}
	 
	 
	// GameResultFailureUIPanel
	private void	GameResultFailureUIPanelEvent(GameResultFailureUIPanel gameResultFailureUIPanel, int state)
	{
		if(_UIManagerGameResultFailureUIPanelDelegate != null)
		{
			_UIManagerGameResultFailureUIPanelDelegate(gameResultFailureUIPanel, state);
		}
	}
	
	private void	InitGameResultFailureUIPanel()
	{
		_gameResultFailureUIPanel.GameResultFailureUIPanelEvent	+= new GameResultFailureUIPanel.GameResultFailureUIPanelDelegate(GameResultFailureUIPanelEvent);
		// The panel initializes while still active, and only then is it hidden until
		// GameResultFailureUIPanelAppearAction.
		_gameResultFailureUIPanel.InitGameResultFailureUIPanel();	
		NGUITools.SetActive(_gameResultFailureUIPanel.gameObject, false);
	}
	 
	public void GameResultFailureUIPanelAppearAction()
	{
		// The object is activated before the panel's appear action runs.
		NGUITools.SetActive(_gameResultFailureUIPanel.gameObject, true);
		_gameResultFailureUIPanel.GameResultFailureUIPanelAppearAction();
	}
	 
	public void GameResultFailureUIPanelDisappearAction()
	{
		// The panel's disappear action runs before the object is deactivated.
		_gameResultFailureUIPanel.GameResultFailureUIPanelDisappearAction();
		NGUITools.SetActive(_gameResultFailureUIPanel.gameObject, false);
	}
	 
	public void	SetPauseGameResultFailureUIReviveWidget()
	{
		// Calls two failure panel methods in sequence: the revive widget first, then the mission
		// result container.
		_gameResultFailureUIPanel.SetPauseGameResultFailureUIReviveWidget();
		_gameResultFailureUIPanel.SetPauseGameResultFailureUIMissionResultContainerWidget();
	}
	 
	// GameResultSuccessUIPanel
	private void	GameResultSuccessUIPanelEvent(GameResultSuccessUIPanel gameResultSuccessUIPanel, int state)
	{
		if(_UIManagerGameResultSuccessUIPanelDelegate != null)
		{
			_UIManagerGameResultSuccessUIPanelDelegate(gameResultSuccessUIPanel, state);
		}
	}
	
	private void	InitGameResultSuccessUIPanel()
	{
		_gameResultSuccessUIPanel.GameResultSuccessUIPanelEvent	+= new GameResultSuccessUIPanel.GameResultSuccessUIPanelDelegate(GameResultSuccessUIPanelEvent);
		// Same order as the failure panel: subscribe, initialize, then hide.
		_gameResultSuccessUIPanel.InitGameResultSuccessUIPanel();	
		NGUITools.SetActive(_gameResultSuccessUIPanel.gameObject, false);
	}
	 
	public void GameResultSuccessUIPanelAppearAction()
	{
		// Activated before its appear action, mirroring the failure panel.
		NGUITools.SetActive(_gameResultSuccessUIPanel.gameObject, true);
		_gameResultSuccessUIPanel.GameResultSuccessUIPanelAppearAction();
	}
	 
	public void GameResultSuccessUIPanelDisappearAction()
	{
		_gameResultSuccessUIPanel.GameResultSuccessUIPanelDisappearAction();	
		// Deactivated only after the panel's own disappear action.
		NGUITools.SetActive(_gameResultSuccessUIPanel.gameObject, false);
	}
	 
	public void	SetPauseGameResultSuccessUIMissionResultContainerWidget()
	{
		_gameResultSuccessUIPanel.SetPauseGameResultSuccessUIMissionResultContainerWidget();
	}
	 
	// GamePauseUIPanel
	private void	GamePauseUIPanelEvent(GamePauseUIPanel gamePauseUIPanel, int state)
	{
		if(_UIManagerGamePauseUIPanelDelegate != null)
		{
			_UIManagerGamePauseUIPanelDelegate(gamePauseUIPanel, state);
		}
	}
	
	private void	InitGamePauseUIPanel()
	{
		_gamePauseUIPanel.GamePauseUIPanelEvent	+= new GamePauseUIPanel.GamePauseUIPanelDelegate(GamePauseUIPanelEvent);
		// The pause panel is also hidden after initialization until GamePauseUIPanelAppearAction
		// activates it.
		_gamePauseUIPanel.InitGamePauseUIPanel();	
		NGUITools.SetActive(_gamePauseUIPanel.gameObject, false);
	}
	 
	public void GamePauseUIPanelAppearAction()
	{
		NGUITools.SetActive(_gamePauseUIPanel.gameObject, true);
		// Activation precedes the pause panel's appear action.
		_gamePauseUIPanel.GamePauseUIPanelAppearAction();
	}
	 
	public void GamePauseUIPanelDisappearAction()
	{
		_gamePauseUIPanel.GamePauseUIPanelDisappearAction();	
		// The pause panel's disappear action runs first, then the object is deactivated.
		NGUITools.SetActive(_gamePauseUIPanel.gameObject, false);
	}
	 
	// IndicatorIconUIPanel
	private void	IndicatorIconUIPanelEvent(IndicatorIconUIPanel indicatorIconUIPanel, int state)
	{
		if(_UIManagerIndicatorIconUIPanelDelegate != null)
		{
			_UIManagerIndicatorIconUIPanelDelegate(indicatorIconUIPanel, state);
		}
	}
	
	private void	InitIndicatorIconUIPanel()
	{
		_indicatorIconUIPanel.IndicatorIconUIPanelEvent	+= new IndicatorIconUIPanel.IndicatorIconUIPanelDelegate(IndicatorIconUIPanelEvent);
		// Unlike the result and pause panels, this one is not deactivated here. Its visibility is
		// left to the panel's own Appear and Disappear methods.
		_indicatorIconUIPanel.InitIndicatorIconUIPanel();	
	}
	 
	public void IndicatorIconUIPanelAppearAction()
	{
		// No activation is done here; the panel handles showing itself.
		_indicatorIconUIPanel.AppearIndicatorIconUIPanel();
	}
	 
	public void IndicatorIconUIPanelDisappearAction()
	{
		_indicatorIconUIPanel.DisappearIndicatorIconUIPanel();	
	}
	 
	// ToastUIPanel
	private void	ToastUIPanelEvent(ToastUIPanel toastUIPanel, int state)
	{
		if(_UIManagerToastUIPanelDelegate != null)
		{
			_UIManagerToastUIPanelDelegate(toastUIPanel, state);
		}
	}
	
	private void	InitToastUIPanel()
	{
		_toastUIPanel.ToastUIPanelEvent	+= new ToastUIPanel.ToastUIPanelDelegate(ToastUIPanelEvent);
		// Like the indicator panel, it stays active after initialization and shows or hides
		// itself.
		_toastUIPanel.InitToastUIPanel();	
	}
	 
	public void ToastUIPanelAppearAction(string toastMessage, float displayTime)
	{
		// The message and displayTime go to the panel unchanged; any timing and hiding after
		// displayTime is up to the panel.
		_toastUIPanel.AppearToastUIPanel(toastMessage, displayTime);
	}
	 
	public void ToastUIPanelDisappearAction()
	{
		_toastUIPanel.DisappearToastUIPanel();	
	}
}
