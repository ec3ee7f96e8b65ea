/*
 * Runs one play scene as a state machine. Awake measures the camera view, takes the parallax,
 * stage, UI and camera-shake components from the same GameObject, subscribes to their events and
 * spawns the selected character. Start then launches the GameInitialize coroutine. Each GameState
 * value has a coroutine of the same name that does its entry work, waits while _gameState is
 * unchanged, and then starts the coroutine named by the new state, so any handler moves the game
 * on just by assigning _gameState. Update and LateUpdate advance the character, parallax and stage
 * every frame and make the camera follow the character inside bounds that are computed when a
 * stage set is built. Character, stage and UI events feed score, health, mission progress,
 * collected items and the switches between main, underground and inner stages into
 * Managers.UserData and the UI.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Expects GameParallaxManager, GameStageManager, GamePlaySceneUIManager and DHCameraShake on the
/// same GameObject, because Awake fetches them with GetComponent and the rest of the class uses
/// those references directly.
/// </summary>
public class GameManager : MonoBehaviour {
	//////////////////////////////////////////////////
	// Value(Field) Region
	
	// Common
	[HideInInspector] public enum GameState {
		/// <summary>
		/// Each member name must match an IEnumerator method of the same name in this class,
		/// because states are entered with StartCoroutine(_gameState.ToString()); renaming one side
		/// alone stops the chain at that state.
		/// </summary>
		GameInitialize = 0,									// Game Initialize
		/// <summary>
		/// Set by GameInitialize after two seconds of scaled time, and left when the character
		/// raises state event 501, which switches to GamePlayMode.
		/// </summary>
		GameReady = 1,												// Game Ready
		/// <summary>
		/// The only state in which player input is acted on, the health drain runs and LateUpdate
		/// moves the camera.
		/// </summary>
		GamePlayMode = 2,											// Game Play Mode
		/// <summary>
		/// Entered from a fatal hit, a sinking platform or an empty health gauge; its coroutine
		/// picks one of three death animations from _playerDeadType.
		/// </summary>
		GamePlayerDead = 3,										// Game Playre Dead
		/// <summary>
		/// Set by character state event 10001; its coroutine saves, shows the failure panel and
		/// slows time to 0.1.
		/// </summary>
		GameOver = 4,														// Game Over
		/// <summary>
		/// Set by change map panel state 32 after the revive button; it is left when change map
		/// panel state 41 sets GamePlayMode.
		/// </summary>
		GamePlayerRevive = 5,								// Game Playre Revive
		/// <summary>
		/// Set by character state event 20001; its coroutine counts clear missions, saves and shows
		/// the success panel.
		/// </summary>
		GameSuccess = 6,												// Game Success
		/// <summary>
		/// Entered only from GameReady or GamePlayMode; _pausePreviousGameState keeps the state to
		/// return to, and the GamePause coroutine holds timeScale at 0.
		/// </summary>
		GamePause = 7,														// Game Pause
	} // GameState
	
	
	//////////////////////////////////////////////////
	// Private(Only Class Member) Region

	// Common
	private GameState _gameState = GameState.GameInitialize;							// Game State
	/// <summary>
	/// Written just before each switch into GamePause; the pause panel's return button copies it
	/// back into _gameState, and the GamePause coroutine then starts that state's coroutine again
	/// from its beginning, so its entry steps run again.
	/// </summary>
	private GameState _pausePreviousGameState = GameState.GameInitialize;	// Game Pause Previous State

  // Screen & Camera
  protected Camera _mainCamera;																					// Main Camera Setting
  /// <summary>
  /// Cached transform of the main camera; LateUpdate and ResetMainCameraPosition write its
  /// position, and z is always kept unchanged.
  /// </summary>
  protected Transform _mainCameraTransform;															// Main Camera Transform
  /// <summary>
  /// Visible world size of the orthographic camera in units, x as width and y as height, computed
  /// once in Awake; camera bounds, character movement limits, UI width fitting and the vertical
  /// camera caps are all derived from it.
  /// </summary>
  private Vector2 _screenSize;																							// Screen Size
  /// <summary>
  /// Camera position at scene load; its y is the reference for the vertical camera caps and its x
  /// is part of _gameStartCoordinateCorrectionX on the main stage.
  /// </summary>
  private Vector2 _baseOffsetTransform = Vector2.zero;									// Base Offset Transform
  
  // Parallax
  private GameParallaxManager _parallaxManager = null;
  
  // Game Stage
  private GameStageManager _gameStageManager = null;												// Game Stage Manager
  
  // UI
  private GamePlaySceneUIManager _gameUIManager = null;											// Game UI Manager
  
  // Camera Effect
  private DHCameraShake _cameraShakeScript = null;

  // Context : ShamanCommonCharacter
  private ShamanCommonCharacter _currentCharacter = null;					// Current Selected Character
  /// <summary>
  /// Last value reported by the character's speed event; its absolute value raises the horizontal
  /// follow rate in LateUpdate and it is forwarded to the parallax layers.
  /// </summary>
  private float _characterMoveSpeed = 0f;														// Character Move Speed
  
  // Game Play Info
  private int _selectBGMIndex;																							// Select BGM Index
	private bool _isGameOver = false;																					// Game Over Check
  /// <summary>
  /// Death cause code: 101 to 199 is a drain death that keeps late updates running and plays Dead1;
  /// 501 to 503 are sinking platforms and play Dead3; other codes such as 201, 301, 401 and 402
  /// play Dead2. A death by an unlisted enemy or trap subtype keeps the previous code.
  /// </summary>
  private int _playerDeadType = 0;																					// Player Dead Type
  
  // Base Stage Camera Position
  private float _mainStageStartCameraPositionX;															// Main Stage Start Camera Position
  /// <summary>
  /// Horizontal camera clamp for the main stage, set when a main stage set reports its first and
  /// last pattern sets; if start is not below end, the camera is pinned to start.
  /// </summary>
  private float _mainStageEndCameraPositionX;															// Main Stage End Camera Position
  /// <summary>
  /// Underground clamp pair, filled and used the same way as the main stage pair but only while the
  /// mode is UNDERGROUND.
  /// </summary>
  private float _undergroundStageStartCameraPositionX;												// Underground Stage Start Camera Position
  private float _undergroundStageEndCameraPositionX;												// Underground Stage End Camera Position
  /// <summary>
  /// Inner stage clamp pair, filled and used like the main stage pair while the mode is INNER.
  /// </summary>
  private float _innerStageStartCameraPositionX;														// Inner Stage Start Camera Position
  private float _innerStageEndCameraPositionX;															// Inner Stage End Camera Position
  
  // Special
  private GameStageSet.GameStageSetMode _currentGameStageSetMode;						// Current Game Stage Set Mode
  /// <summary>
  /// Together with _currentGameStageSetMode, chosen when a stage set is built; the create mode
  /// picks the vertical camera rule. Both are set to NONE at the start of every stage transition,
  /// which stops camera following until the next set is built.
  /// </summary>
  private GameStageSet.StageSetCreateMode _currentStageSetCreateMode;				// Current Stage Set Create Mode
  /// <summary>
  /// Broken trap entrance stored at event 9101; the return events and mode change states 43 and 44
  /// read it, and it is cleared once the character has been placed.
  /// </summary>
  private StagePatternObjectBrokenTrapDropEntranceCave _stagePatternObjectBrokenTrapDropEntranceCave = null;	// Broken Trap Drop Entrance Cave Object
  /// <summary>
  /// Sign entrance stored at events 9101, 9201, 9211, 9601 or 9602; wherever both stored entrances
  /// are checked, this one is tried first, and it is cleared after the character is placed.
  /// </summary>
  private StagePatternObjectSignsObjectEntrance _stagePatternObjectSignsObjectEntranceObject = null;					// Signs Object Entrance Cave Object
	/// <summary>
	/// On the main stage this is the base camera x plus the first pattern set's x; on underground
	/// and inner stages it is 0. It is handed to the entrance objects together with the character's
	/// position.
	/// </summary>
	private float _gameStartCoordinateCorrectionX;																			// Game Start Coordinate Correction X
  
	// Game Play Item Info
	private string _isDefenseUP = string.Empty;	// Ghost - is Defense Up
	/// <summary>
	/// The buff flags and the defense multiplier are held only as text returned by
	/// LoadingWindows.Encrypt; an empty string means never set and reads back as false or 0.
	/// </summary>
	private string _isStaminaUP = string.Empty; // Pizza Crust - is Stamina Up
	private string _defenseUPValue = string.Empty; // Ghost - Damaged Decrease Value
  
	
	//////////////////////////////////////////////////
	// Property Region

	// Common
	public Camera ThisMainCamera {	// Main Camera Property
		// Camera.main captured in Awake; used to turn collected item world positions into screen
		// points for the UI.
		get { return _mainCamera; } 
	}
	
	public Transform MainCameraTransform {	// Main Camera Transform Property
		// Same transform that LateUpdate moves; exposed so other components can read where the
		// camera is.
		get { return _mainCameraTransform; } 
	}


  // Context : ShamanCommonCharacter
  private float CharacterMoveSpeed { // Character Move Speed Property
    // Private wrapper around _characterMoveSpeed; written by ShamanCharacterSpeedEvent and read by
    // the camera follow and parallax speed logic.
    get { return _characterMoveSpeed; }
    set { _characterMoveSpeed = value; }
  }
  
	
	// Game Play Info
	public bool IsDefenseUP { // Ghost - is Defense Up
		get { 
			// An unset field returns false without calling Decrypt; otherwise the text is
			// decrypted on every read, including once per damage event.
			if( _isDefenseUP == null || _isDefenseUP.Equals( string.Empty ) ) return false;
			
			string tmpString = LoadingWindows.Decrypt( _isDefenseUP, Constant.DefalutAppName );
			bool tmpValue = false;
			// bool.ToString yields "True" or "False", which is what the setter encrypts; any other
			// decrypted text falls through and reads as false.
			if( tmpString.Equals( "True" ) ) tmpValue = true;
			else if( tmpString.Equals( "False" ) ) tmpValue = false;
			
			return tmpValue;
		} 
		set {
			// Encrypts the string form on every write, so the backing field never holds the plain
			// value.
			string tmpString = LoadingWindows.Encrypt( value.ToString(), Constant.DefalutAppName );
			
			_isDefenseUP = tmpString;
		} 
	}
	
	public bool IsStaminaUP { // Pizza Crust - is Stamina Up
		// Decoded the same way as IsDefenseUP; GameInitialize, GameOver and GameSuccess read it to
		// convert health between the boosted and the original maximum.
		get { 
			if( _isStaminaUP == null || _isStaminaUP.Equals( string.Empty ) ) return false;
			
			string tmpString = LoadingWindows.Decrypt( _isStaminaUP, Constant.DefalutAppName );
			bool tmpValue = false;
			if( tmpString.Equals( "True" ) ) tmpValue = true;
			else if( tmpString.Equals( "False" ) ) tmpValue = false;
			
			return tmpValue;
		} 
		set {
			string tmpString = LoadingWindows.Encrypt( value.ToString(), Constant.DefalutAppName );
			
			_isStaminaUP = tmpString;
		} 
	}
	
	public float DefenseUPValue { // Ghost - Damaged Decrease Value
		get { 
			// An unset field gives 0; otherwise the decrypted text goes through float.Parse, which
			// throws FormatException for text that is not a number.
			if( _defenseUPValue == null || _defenseUPValue.Equals( string.Empty ) ) return 0f;
			
			string tmpString = LoadingWindows.Decrypt( _defenseUPValue, Constant.DefalutAppName );
			float tmpValue = float.Parse( tmpString );
			
			return tmpValue;
		} 
		set {
			// value.ToString() writes the float in the current culture's format, and the getter
			// reads it back with float.Parse under the same culture.
			string tmpString = LoadingWindows.Encrypt( value.ToString(), Constant.DefalutAppName );
			
			_defenseUPValue = tmpString;
		} 
	}

	
	//////////////////////////////////////////////////
	// Method(Function) Region
	
	
	//////////////////////////////////////////////////
	// Unity Default Method

	void Awake() {
		// Skips Unity's GUI layout pass for this component.
		base.useGUILayout = false;
		
	  // Camera.main must exist when the scene loads; every camera computation and the screen size
	  // below read this reference.
	  _mainCamera = Camera.main;																							// Camera Setting
	  _mainCameraTransform = _mainCamera.transform;														// Camera Transform Data
	  
	  // orthographicSize is half the visible height of an orthographic camera. Example: size 5 at
	  // aspect 16:9 gives a height of 10 and a width of about 17.78 units.
	  var screenHeight = 2 * _mainCamera.orthographicSize;
	  var screenWidth = screenHeight * _mainCamera.aspect;
	  
	  _screenSize = new Vector2( screenWidth, screenHeight );																				// Screen Size Data Save
	  // Stored once; later camera moves do not update it, so the vertical caps stay fixed relative
	  // to the scene's starting camera.
	  _baseOffsetTransform = new Vector2( _mainCameraTransform.position.x, _mainCameraTransform.position.y );	// Base Offset Transform Setting
	    
	  _parallaxManager = GetComponent<GameParallaxManager>();										// Parallax Manager Setting
	  
	  _gameStageManager = GetComponent<GameStageManager>();											// Game Stage Manager Setting
	  // The stage manager reports scored objects, the first and last pattern sets of a newly built
	  // stage set, and the steps of stage transitions through these three events.
	  _gameStageManager.GameStageManagerEvent += GameStageManagerEvent;						// Game Stage Manager Event Regist
	  _gameStageManager.GameStageManagerFirstLastPatternObjectSetEvent += GameStageManagerFirstLastPatternObjectSetEvent;	// Game Stage Manager First Last Pattern Object Set Event
	  _gameStageManager.GameStageManagerModeChangeEvent += GameStageManagerModeChangeEvent;	// Game Stage Manager Mode Change Event Regist
	  
	  _gameUIManager = GetComponent<GamePlaySceneUIManager>();										// Game UI Manager Setting
	  // Every UI panel reports through an event carrying an int state code; each code is handled
	  // by the matching UIManager handler below.
	  _gameUIManager.UIManagerDHControllerPanelEvent += UIManagerDHControllerPanelEvent;					// UI Manager DH Controller Panel Event Regist
	  _gameUIManager.UIManagerGamePlayUIPanelEvent += UIManagerGamePlayUIPanelEvent;						// UI Manager Game Play UI Panel Event Regist
	  _gameUIManager.UIManagerChangeMapPanelEvent += UIManagerChangeMapPanelEvent;							// UI Manager Change Map Panel Event Regist
	  _gameUIManager.UIManagerGameResultFailureUIPanelEvent += UIManagerGameResultFailureUIPanelEvent;		// UI Manager Game Result Failure UI Panel Event Regist
	  _gameUIManager.UIManagerGameResultSuccessUIPanelEvent += UIManagerGameResultSuccessUIPanelEvent;		// UI Manager Game Result Success UI Panel Event Regist
	  _gameUIManager.UIManagerGamePauseUIPanelEvent += UIManagerGamePauseUIPanelEvent;						// UI Manager Game Pause UI Panel Event Regist
	  _gameUIManager.UIManagerIndicatorIconUIPanelEvent += UIManagerIndicatorIconUIPanelEvent;		// UI Manager Indicator Icon UI Panel Event Regist
	  _gameUIManager.UIManagerToastUIPanelEvent += UIManagerToastUIPanelEvent;									// UI Manager Toast UI Panel Event Regist
	  
	  // Used only by character state event 401.
	  _cameraShakeScript = GetComponent<DHCameraShake>();																// Camera Screen Shake
	  
	  _isGameOver = false;
	  _playerDeadType = 0;
	  
	  // The character is created only when user data exists; the frame methods and the state
	  // coroutines all work through _currentCharacter.
	  if( Managers.UserData != null ) {
	  	UserDataManager.GameCharacter characterData = Managers.UserData.GetCurrentGameCharacter();
	  	
	  	// The prefab path is built from the selected character's index under a Resources folder.
	  	// Example: index 3 loads ShamanCharacter/ShamanCharacter3.
	  	string characterName = "ShamanCharacter/ShamanCharacter" + characterData.IndexNumber;
	  	
	  	GameObject characterPrefab = Resources.Load( characterName ) as GameObject;
	  	
			// Spawned one screen width left of the origin at a small positive z; GameReady later
			// passes the stage start point to the character.
			GameObject characterObject = Instantiate( characterPrefab, new Vector3( -screenWidth, 0f, 0.0015f ), Quaternion.identity ) as GameObject;
			
			// Its events are not subscribed here; SetShamanCharacter does that at the start of
			// GameInitialize.
			_currentCharacter = characterObject.GetComponent<ShamanCommonCharacter>();
	  } // if
	} // Awake()
	
	
	/// <summary>
	/// Start runs after Awake, so the components and the character prepared there are in place
	/// before the state machine begins.
	/// </summary>
	void Start() {
	  if( Managers.Audio != null ) {
	  	// Music from the previous scene is stopped; music starts again when a stage set is built
	  	// or the change map panel reports state 71.
	  	Managers.Audio.StopBGMSound();
	  } // if
	  
	  if( Managers.UserData != null ) {
			// Prepares the run's play data before GameInitialize reads counts and health from it.
			Managers.UserData.ReadyGamePlayData();
	  	
	  	_gameState = GameState.GameInitialize;
	  	// The enum name doubles as the coroutine name, so this starts GameInitialize.
	  	StartCoroutine( _gameState.ToString() );		// Game Initialize
	  } // if
	  
	  // The regular banner is hidden at scene start unless banner ads are switched off in the
	  // balance data.
	  if( !Managers.GameBalanceData.IsNoBannerAds ) {
	  	if( Managers.DHAdmobBanner != null ) Managers.DHAdmobBanner.HideBanner();
	  } // if
	} // Start()
	
	
	/// <summary>
	/// Unity calls this with true when the app goes to the background and with false when it comes
	/// back.
	/// </summary>
	void OnApplicationPause( bool pause ) {
    // On return to the foreground, a running game is put behind the pause panel, while a result
    // screen restarts its delayed widget refresh.
    if (!pause) {
    	if( _gameState == GameState.GameReady || _gameState == GameState.GamePlayMode ) {
    		if( Managers.GameBalanceData != null ) {
    			if( !Managers.GameBalanceData.IsNoGamePlayBannerAds ) {
				  	// Swaps the in-play banner for the regular banner while the pause panel is up;
				  	// pause panel state 101 swaps them back.
				  	if( Managers.DHAdmobBanner != null ) Managers.DHAdmobBanner.HideBannerGamePlay();
				  } // if
				  
				  if( !Managers.GameBalanceData.IsNoBannerAds ) {
				  	if( Managers.DHAdmobBanner != null ) Managers.DHAdmobBanner.ShowBanner();
				  } // if
				} // if
        
	    	// Saved before switching so the pause panel's return button can restore Ready or
	    	// PlayMode; the active state coroutine notices the change and starts GamePause, which
	    	// sets timeScale to 0.
	    	_pausePreviousGameState = _gameState;
	      _gameUIManager.GamePauseUIPanelAppearAction();		// Game Pause UI Panel Appear
	    	_gameState = GameState.GamePause;
	    } else if( _gameState == GameState.GameOver || _gameState == GameState.GameSuccess ) {
    		// Stopping by name first keeps only one PauseAfterAction running if the app is resumed
    		// several times in a row.
    		StopCoroutine( "PauseAfterAction" );
				StartCoroutine( "PauseAfterAction" );
	    } // if
    } else {
    	// Going to the background: unless the run has already ended properly, the current pause
    	// snapshot is written out through DataStream.
    	if( !Managers.UserData.IsGameCorrectDone ) {
    		UserDataManager.PauseUserDataStruct tmpPauseUserDataStruct = Managers.UserData.GetPauseUserDataStruct();
    		Managers.DataStream.SavePauseUserData( tmpPauseUserDataStruct );
    	} // if
    } // if
	} // OnApplicationPause()
	
	
	// Coroutine
	IEnumerator PauseAfterAction() {
    // WaitForSeconds counts scaled time. With GameOver's timeScale of 0.1 this waits 0.1 scaled
    // seconds, about one real second; at timeScale 1 it waits one second.
    yield return new WaitForSeconds( 1f * Time.timeScale );
    
    // Revive Die
    if( _gameState == GameState.GameOver ) {
      // Refreshes the revive widget on the failure panel after the app comes back.
      _gameUIManager.SetPauseGameResultFailureUIReviveWidget();
    // Mission Result
    } else if( _gameState == GameState.GameSuccess ) {
      // Refreshes the mission result container on the success panel after the app comes back.
      _gameUIManager.SetPauseGameResultSuccessUIMissionResultContainerWidget();
    } // if
	} // PauseAfterAction()
	

	/// <summary>
	/// Runs in every state, so the character, parallax and stage get their frame update even while
	/// paused, dead or on a result screen; at timeScale 0 the deltaTime passed on is 0.
	/// </summary>
	void Update() {
    // The Android back key pauses the game exactly like the in-game pause button and a return from
    // the background.
    if( Application.platform == RuntimePlatform.Android && Input.GetKeyUp( KeyCode.Escape ) ) {
    	if( _gameState == GameState.GameReady || _gameState == GameState.GamePlayMode ) {
    		if( Managers.GameBalanceData != null ) {
    			if( !Managers.GameBalanceData.IsNoGamePlayBannerAds ) {
				  	if( Managers.DHAdmobBanner != null ) Managers.DHAdmobBanner.HideBannerGamePlay();
				  } // if
				  
				  if( !Managers.GameBalanceData.IsNoBannerAds ) {
				  	if( Managers.DHAdmobBanner != null ) Managers.DHAdmobBanner.ShowBanner();
				  } // if
				} // if
        
	    	_pausePreviousGameState = _gameState;
	      _gameUIManager.GamePauseUIPanelAppearAction();		// Game Pause UI Panel Appear
	    	_gameState = GameState.GamePause;
	    } // if
    } // if
    
    // A single deltaTime is read once and given to all three systems so they advance by the same
    // step.
    float tmpDeltaTime = Time.deltaTime;
    
    _currentCharacter.FrameUpdate( tmpDeltaTime );
    
    _parallaxManager.FrameUpdate( tmpDeltaTime );
    
    // The stage manager receives the character's position after the character has moved this
    // frame.
    _gameStageManager.FrameUpdate( tmpDeltaTime, _currentCharacter.ThisTransform.position );
	} // Update()
	
	
	/// <summary>
	/// Runs after every Update, so it works on positions already moved this frame: first the late
	/// updates of the three systems, then the camera.
	/// </summary>
	void LateUpdate() {
    float tmpDeltaTime = Time.deltaTime;
    
    // Frame Check
    if( _gameState == GameState.GamePlayMode || _gameState == GameState.GameReady ) {
    	// Late updates run in Ready and PlayMode; in GamePlayerDead and GameOver they continue
    	// only for drain deaths with codes 101 to 199, otherwise they stop.
    	_currentCharacter.FrameLateUpdate( tmpDeltaTime );
    	_parallaxManager.FrameLateUpdate( tmpDeltaTime );
    	_gameStageManager.FrameLateUpdate( tmpDeltaTime, _currentCharacter.ThisTransform.position );
    } else if( _gameState == GameState.GamePlayerDead || _gameState == GameState.GameOver ) {
    	if( _playerDeadType >= 101 && _playerDeadType < 200 ) {
	    	_currentCharacter.FrameLateUpdate( tmpDeltaTime );
	    	_parallaxManager.FrameLateUpdate( tmpDeltaTime );
	    	_gameStageManager.FrameLateUpdate( tmpDeltaTime, _currentCharacter.ThisTransform.position );
	    } // if
    } // if
    
    // Main Camera Position Setting
    if( _gameState == GameState.GamePlayMode ) {
	    // LateUpdate moves the camera only in GamePlayMode and only while a stage mode is set;
	    // during a transition the mode is NONE and the camera stays where it is.
	    if( _currentGameStageSetMode == GameStageSet.GameStageSetMode.MAIN ) {
		    // Camera Position X
		    float tmpLookAheadPositionX = _currentCharacter.ThisTransform.position.x;
		    // Look-ahead: the target sits 0.65 units ahead in the facing direction, where 1 is
		    // right and 2 is left; in the bubble state no offset is added.
		    if( !_currentCharacter.CheckCharacterStateBubble() ) {
		    	if( _currentCharacter.CurrentCharacterDirection() == 1 ) {	// Right Direction
		    		tmpLookAheadPositionX += 0.65f;
		    	} else if( _currentCharacter.CurrentCharacterDirection()== 2 ) { 	// Left Direction
		    		tmpLookAheadPositionX -= 0.65f;
		    	} // if
		    } // if
		    
				// Speed magnitude raises the follow rate so the camera keeps pace with a running
				// character.
				float tmpSpeedValue = Mathf.Abs( CharacterMoveSpeed );
		    
		    float tmpResultCameraPositionX = _mainCameraTransform.position.x;
		    
		    // When the start bound is not below the end bound the stage is too narrow to scroll,
		    // so the camera is pinned to the start bound.
		    if( _mainStageStartCameraPositionX < _mainStageEndCameraPositionX ) {
			    if( !_currentCharacter.CheckCharacterStateBubble() ) {
			    	// The Lerp fraction grows with speed. Example: deltaTime 0.016 and speed 2
			    	// give 0.016 × (0.7 + 2.5) = 0.0512, closing about 5% of the gap this frame;
			    	// at speed 0 it closes about 1.1%.
			    	tmpResultCameraPositionX = Mathf.Lerp( _mainCameraTransform.position.x, tmpLookAheadPositionX, tmpDeltaTime * ( 0.7f + ( tmpSpeedValue * 1.25f ) ) );
			    } else {
			    	// In the bubble state a fixed rate of 6 per second is used, a fraction of
			    	// 0.096 at deltaTime 0.016.
			    	tmpResultCameraPositionX = Mathf.Lerp( _mainCameraTransform.position.x, tmpLookAheadPositionX, tmpDeltaTime * 6f );
			    } // if
			    
		    	// The result is clamped so the camera never shows beyond the stage's first and
		    	// last pattern sets.
		    	if( tmpResultCameraPositionX <= _mainStageStartCameraPositionX ) {
		    		tmpResultCameraPositionX = _mainStageStartCameraPositionX;
		    	} else if( tmpResultCameraPositionX >= _mainStageEndCameraPositionX ) {
		    		tmpResultCameraPositionX = _mainStageEndCameraPositionX;
		    	} // if
		    } else {
	    		tmpResultCameraPositionX = _mainStageStartCameraPositionX;
		    } // if
		    
		    // Camera Position Y
		    float tmpResultCameraPositionY = 0f;
		    // Horizontal and vertical-up sets follow the character's y at 4 per second and never
		    // go below 0.
		    if( _currentStageSetCreateMode == GameStageSet.StageSetCreateMode.HORIZONTAL ) {	// Horizontal
			    tmpResultCameraPositionY = Mathf.Lerp( _mainCameraTransform.position.y, _currentCharacter.ThisTransform.position.y, tmpDeltaTime * 4f );
		    	if( tmpResultCameraPositionY <= 0f ) {
		    		tmpResultCameraPositionY = 0f;
		    	} // if
		    } else if( _currentStageSetCreateMode == GameStageSet.StageSetCreateMode.VERTICAL_UP ) {	// Vertical Up
			    tmpResultCameraPositionY = Mathf.Lerp( _mainCameraTransform.position.y, _currentCharacter.ThisTransform.position.y, tmpDeltaTime * 4f );
		    	if( tmpResultCameraPositionY <= 0f ) {
		    		tmpResultCameraPositionY = 0f;
		    	} // if
		    } else if( _currentStageSetCreateMode == GameStageSet.StageSetCreateMode.VERTICAL_DOWN ) {	// Vertical Down
			    // Vertical-down sets aim 0.25 below the character and are capped at base y plus
			    // one screen height. Example: base 0 and height 10 give a cap of 10.
			    tmpResultCameraPositionY = Mathf.Lerp( _mainCameraTransform.position.y, _currentCharacter.ThisTransform.position.y - 0.25f, tmpDeltaTime * 4f );
		    	if( tmpResultCameraPositionY >= ( _baseOffsetTransform.y + _screenSize.y ) ) {
		    		tmpResultCameraPositionY = ( _baseOffsetTransform.y + _screenSize.y );
		    	} // if
		    } // if
		    
		    // Main Camera Setting
		    _mainCameraTransform.position = new Vector3( tmpResultCameraPositionX, tmpResultCameraPositionY, _mainCameraTransform.position.z );

	    } else if( _currentGameStageSetMode == GameStageSet.GameStageSetMode.UNDERGROUND ) {	// Underground
		    // Camera Position X
		    float tmpLookAheadPositionX = _currentCharacter.ThisTransform.position.x;
		    // Same look-ahead as on the main stage.
		    if( !_currentCharacter.CheckCharacterStateBubble() ) {
		    	if( _currentCharacter.CurrentCharacterDirection() == 1 ) {	// Right Direction
		    		tmpLookAheadPositionX += 0.65f;
		    	} else if( _currentCharacter.CurrentCharacterDirection()== 2 ) { 	// Left Direction
		    		tmpLookAheadPositionX -= 0.65f;
		    	} // if
		    } // if
		    
				float tmpSpeedValue = Mathf.Abs( CharacterMoveSpeed );
		    
		    float tmpResultCameraPositionX = _mainCameraTransform.position.x;
		    
		    // Same pinning rule as on the main stage, using the underground bounds.
		    if( _undergroundStageStartCameraPositionX < _undergroundStageEndCameraPositionX ) {
			    if( !_currentCharacter.CheckCharacterStateBubble() ) {
			    	// Same speed-based follow fraction as on the main stage.
			    	tmpResultCameraPositionX = Mathf.Lerp( _mainCameraTransform.position.x, tmpLookAheadPositionX, tmpDeltaTime * ( 0.7f + ( tmpSpeedValue * 1.25f ) ) );
			    } else {
			    	tmpResultCameraPositionX = Mathf.Lerp( _mainCameraTransform.position.x, tmpLookAheadPositionX, tmpDeltaTime * 6f );
			    } // if
			    
		    	if( tmpResultCameraPositionX <= _undergroundStageStartCameraPositionX ) {
		    		tmpResultCameraPositionX = _undergroundStageStartCameraPositionX;
		    	} else if( tmpResultCameraPositionX >= _undergroundStageEndCameraPositionX ) {
		    		tmpResultCameraPositionX = _undergroundStageEndCameraPositionX;
		    	} // if
		    } else {
	    		tmpResultCameraPositionX = _undergroundStageStartCameraPositionX;
		    } // if
		    
		    // Camera Position Y
		    float tmpResultCameraPositionY = 0f;
		    if( _currentStageSetCreateMode == GameStageSet.StageSetCreateMode.HORIZONTAL ) {	// Horizontal
			    // Underground sets aim 0.25 above the character and are capped at base y minus one
			    // screen height minus 0.5. Example: base 0 and height 10 give a ceiling of -10.5.
			    tmpResultCameraPositionY = Mathf.Lerp( _mainCameraTransform.position.y, _currentCharacter.ThisTransform.position.y + 0.25f, tmpDeltaTime * 4f );
		    	if( tmpResultCameraPositionY >= ( _baseOffsetTransform.y - _screenSize.y - 0.5f ) ) {
		    		tmpResultCameraPositionY = ( _baseOffsetTransform.y - _screenSize.y - 0.5f );
		    	} // if
		    } else if( _currentStageSetCreateMode == GameStageSet.StageSetCreateMode.VERTICAL_UP ) {	// Vertical Up
			    tmpResultCameraPositionY = Mathf.Lerp( _mainCameraTransform.position.y, _currentCharacter.ThisTransform.position.y + 0.25f, tmpDeltaTime * 4f );
		    	if( tmpResultCameraPositionY >= ( _baseOffsetTransform.y - _screenSize.y - 0.5f ) ) {
		    		tmpResultCameraPositionY = ( _baseOffsetTransform.y - _screenSize.y - 0.5f );
		    	} // if
		    } else if( _currentStageSetCreateMode == GameStageSet.StageSetCreateMode.VERTICAL_DOWN ) {	// Vertical Down
			    // Vertical-down underground sets aim 0.25 below the character but use the same
			    // ceiling as the other underground modes.
			    tmpResultCameraPositionY = Mathf.Lerp( _mainCameraTransform.position.y, _currentCharacter.ThisTransform.position.y - 0.25f, tmpDeltaTime * 4f );
		    	if( tmpResultCameraPositionY >= ( _baseOffsetTransform.y - _screenSize.y - 0.5f ) ) {
		    		tmpResultCameraPositionY = ( _baseOffsetTransform.y - _screenSize.y - 0.5f );
		    	} // if
		    } // if
		    
		    // Main Camera Setting
		    _mainCameraTransform.position = new Vector3( tmpResultCameraPositionX, tmpResultCameraPositionY, _mainCameraTransform.position.z );

	    } else if( _currentGameStageSetMode == GameStageSet.GameStageSetMode.INNER ) {	// Inner
		    // Camera Position X
		    float tmpLookAheadPositionX = _currentCharacter.ThisTransform.position.x;
		    if( !_currentCharacter.CheckCharacterStateBubble() ) {
		    	if( _currentCharacter.CurrentCharacterDirection() == 1 ) {	// Right Direction
		    		tmpLookAheadPositionX += 0.65f;
		    	} else if( _currentCharacter.CurrentCharacterDirection()== 2 ) { 	// Left Direction
		    		tmpLookAheadPositionX -= 0.65f;
		    	} // if
		    } // if
		    
				float tmpSpeedValue = Mathf.Abs( CharacterMoveSpeed );
		    
		    float tmpResultCameraPositionX = _mainCameraTransform.position.x;
		    
		    // Inner stages use the same pinning and clamping, with their own bounds.
		    if( _innerStageStartCameraPositionX < _innerStageEndCameraPositionX ) {
			    if( !_currentCharacter.CheckCharacterStateBubble() ) {
			    	tmpResultCameraPositionX = Mathf.Lerp( _mainCameraTransform.position.x, tmpLookAheadPositionX, tmpDeltaTime * ( 0.7f + ( tmpSpeedValue * 1.25f ) ) );
			    } else {
			    	tmpResultCameraPositionX = Mathf.Lerp( _mainCameraTransform.position.x, tmpLookAheadPositionX, tmpDeltaTime * 6f );
			    } // if
			    
		    	if( tmpResultCameraPositionX <= _innerStageStartCameraPositionX ) {
		    		tmpResultCameraPositionX = _innerStageStartCameraPositionX;
		    	} else if( tmpResultCameraPositionX >= _innerStageEndCameraPositionX ) {
		    		tmpResultCameraPositionX = _innerStageEndCameraPositionX;
		    	} // if
		    } else {
	    		tmpResultCameraPositionX = _innerStageStartCameraPositionX;
		    } // if
		    
		    // Camera Position Y
		    float tmpResultCameraPositionY = 0f;
		    // Inner stages use the main stage's vertical rules: a floor of 0, or for vertical-down
		    // a cap one screen height above base y.
		    if( _currentStageSetCreateMode == GameStageSet.StageSetCreateMode.HORIZONTAL ) {	// Horizontal
			    tmpResultCameraPositionY = Mathf.Lerp( _mainCameraTransform.position.y, _currentCharacter.ThisTransform.position.y, tmpDeltaTime * 4f );
		    	if( tmpResultCameraPositionY <= 0f ) {
		    		tmpResultCameraPositionY = 0f;
		    	} // if
		    } else if( _currentStageSetCreateMode == GameStageSet.StageSetCreateMode.VERTICAL_UP ) {	// Vertical Up
			    tmpResultCameraPositionY = Mathf.Lerp( _mainCameraTransform.position.y, _currentCharacter.ThisTransform.position.y, tmpDeltaTime * 4f );
		    	if( tmpResultCameraPositionY <= 0f ) {
		    		tmpResultCameraPositionY = 0f;
		    	} // if
		    } else if( _currentStageSetCreateMode == GameStageSet.StageSetCreateMode.VERTICAL_DOWN ) {	// Vertical Down
			    tmpResultCameraPositionY = Mathf.Lerp( _mainCameraTransform.position.y, _currentCharacter.ThisTransform.position.y - 0.25f, tmpDeltaTime * 4f );
		    	if( tmpResultCameraPositionY >= ( _baseOffsetTransform.y + _screenSize.y ) ) {
		    		tmpResultCameraPositionY = ( _baseOffsetTransform.y + _screenSize.y );
		    	} // if
		    } // if
		    
		    // Main Camera Setting
		    _mainCameraTransform.position = new Vector3( tmpResultCameraPositionX, tmpResultCameraPositionY, _mainCameraTransform.position.z );

	    } // if
    } // if
	} // LateUpdate()
	
	
	//////////////////////////////////////////////////
	// Event Region
	
	// UIManager Event
	void UIManagerChangeMapPanelEvent( ChangeMapPanel changeMapPanel, int state ) {
		// Only states 32, 41 and 71 do work; the other listed codes are accepted and ignored.
		if( state == 11 ) {				// Change Map Panel Start Game Entree End
		} else if( state == 21 ) {	// Change Map Panel Mode Change Entree End
			// Main Stage -> Underground Stage
		} else if( state == 31 ) {	// Change Map Panel Mode Change Entree End
			// Main Stage -> Underground Stage
		} else if( state == 32 ) {	// Change Map Panel Mode Change Event1
			// Revive begins here; the GamePlayerRevive coroutine resets the run counters and
			// health.
			_gameState = GameState.GamePlayerRevive;		// Game Revive
			
			// Revive always continues on the main stage: from underground or inner, the parallax
			// and the stage are switched back with a duration of 0.
			if( _currentGameStageSetMode == GameStageSet.GameStageSetMode.MAIN ) {
			} else if( _currentGameStageSetMode == GameStageSet.GameStageSetMode.UNDERGROUND ) {
				StartCoroutine( _parallaxManager.ChangeStageFromUndergroundToMain( 0f ) );
				StartCoroutine( _gameStageManager.ReviveChangeStageFromUndergroundToMain( 0f ) );
			} else if( _currentGameStageSetMode == GameStageSet.GameStageSetMode.INNER ) {
				StartCoroutine( _parallaxManager.ChangeStageFromInnerToMain( 0f ) );
				StartCoroutine( _gameStageManager.ReviveChangeStageFromInnerToMain( 0f ) );
			} // if
		} else if( state == 41 ) {	// Change Map Panel Mode Change End
			// Main Stage -> Underground Stage
			_gameState = GameState.GamePlayMode;		// Game Play Mode
			
			// State 41 ends the revive transition: play resumes and the character is set to wait.
			_currentCharacter.SetCharacterStateWait();
		} else if( state == 42 ) {	// Change Map Panel Mode Change Event1
		} else if( state == 61 ) {	// Change Map Panel Game Start Entree End
		} else if( state == 62 ) {	// Change Map Panel Game Start Entree End
		} else if( state == 71 ) {	// Change Map Panel Game Result Success Entree End
	    // Integer Random.Range excludes its upper bound, so this yields 1 and the first stage
	    // track plays; the first and last set handler reuses _selectBGMIndex whenever a main stage
	    // set is built.
	    _selectBGMIndex = Random.Range( 1, 2 );		// 1 < = Max Value
	    if( _selectBGMIndex == 1 && Managers.Audio != null ) Managers.Audio.PlayBGMSound( AudioManager.BGM_SOUND.BGM_Stage1, true );
	    
		} else if( state == 72 ) {	// Change Map Panel Game Result Success Entree End
		} // if
	} // UIManagerChangeMapPanelEvent()


	/// <summary>
	/// Maps controller codes to input methods: 10 to 12 for horizontal direction, 23 and 24 for
	/// swipes, 51 and 52 for attacks, 61 for jump and 71 for enter; 1001 and 1002 are accepted with
	/// no action here.
	/// </summary>
	void UIManagerDHControllerPanelEvent( DHControllerPanel dhControllerPanel, int state ) {
		if( state == 51 ) {		// Attack1 Button Input
			Attack1ButtonInput();
		} else if( state == 52 ) {		// Attack2 Button Input
			Attack2ButtonInput();
		} else if( state == 61 ) {		// Jump Button Input
			JumpButtonInput();
		} else if( state == 71 ) {		// Enter Button Input
			EnterButtonInput();
		} else if( state == 10 ) {		// No Direction Button Input
			NothingDirectionButtonInput();
		} else if( state == 11 ) {		// Left Direction Button Input
			LeftDirectionButtonInput();
		} else if( state == 12 ) {		// Right Direction Button Input
			RightDirectionButtonInput();
		} else if( state == 23 ) {		// Swipe Gesture Up
			UpSwipeGesture();
		} else if( state == 24 ) {		// Swipe Gesture Down
			DownSwipeGesture();
		} else if( state == 1001 ) {	// Setting Button Input
		} else if( state == 1002 ) {	// Pause Button Input
		} // if
	} // UIManagerDHControllerPanelEvent()
	
	
	/// <summary>
	/// Only code 10, the pause button, is handled; like the back key it pauses only from Ready or
	/// PlayMode.
	/// </summary>
	void UIManagerGamePlayUIPanelEvent( GamePlayUIPanel gamePlayUIPanel, int state ) {
		if( state == 10 ) {		// Game Pause Button Input
    	if( _gameState == GameState.GameReady || _gameState == GameState.GamePlayMode ) {
    		if( Managers.GameBalanceData != null ) {
    			if( !Managers.GameBalanceData.IsNoGamePlayBannerAds ) {
				  	if( Managers.DHAdmobBanner != null ) Managers.DHAdmobBanner.HideBannerGamePlay();
				  } // if
				  
				  if( !Managers.GameBalanceData.IsNoBannerAds ) {
				  	if( Managers.DHAdmobBanner != null ) Managers.DHAdmobBanner.ShowBanner();
				  } // if
				} // if
        
	    	_pausePreviousGameState = _gameState;
	      _gameUIManager.GamePauseUIPanelAppearAction();		// Game Pause UI Panel Appear
	    	_gameState = GameState.GamePause;
	    } // if
		} // if
	} // UIManagerGamePlayUIPanelEvent()
	
	
	/// <summary>
	/// Failure panel codes: 1004 revive, 3001 to 3023 purchase results shown as one-second toasts,
	/// 9001 and 9002 indicator toggles, and 101, 201 and 301 leaving for MapSelectScene.
	/// </summary>
	void UIManagerGameResultFailureUIPanelEvent( GameResultFailureUIPanel gameResultFailureUIPanel, int state ) {
		if( state == 1004 ) {			// Revive Ruby Button Input
    	if( Managers.GameBalanceData != null ) {
    		if( !Managers.GameBalanceData.IsNoBannerAds ) {
			  	// Swaps the regular banner back to the in-play banner because play resumes after
			  	// the revive.
			  	if( Managers.DHAdmobBanner != null ) Managers.DHAdmobBanner.HideBanner();
			  } // if
			  
			  if( !Managers.GameBalanceData.IsNoGamePlayBannerAds ) {
			  	if( Managers.DHAdmobBanner != null ) Managers.DHAdmobBanner.ShowBannerGamePlay();
			  } // if
			} // if
			
			// The panel is hidden and timeScale returns from GameOver's 0.1 to 1 before the revive
			// transition starts.
			_gameUIManager.GameResultFailureUIPanelDisappearAction();		// Game Result Failure UI Panel Disappear
			
			Time.timeScale = 1f;			// Game Restart
			// The change map panel later reports state 32, which sets GamePlayerRevive.
			_gameUIManager.ChangeMapPanelReviveEntreeAction();					// Change Map Panel Revive Entree
			
      // Counted per run; GameSuccess counts mission 711 only when this is still 0.
      if( Managers.UserData != null ) Managers.UserData.GamePlayReviveCount++;
      
		} else if( state == 3001 ) {	// Purchase Item State Fail
      if( Managers.UserData != null ) {
        // Toast text is looked up by the player's language code; purchase toasts stay for one
        // second.
        string toastMessage = Constant.ToastMessageNotEnoughReviveString( Managers.UserData.LanguageCode );
        _gameUIManager.ToastUIPanelAppearAction( toastMessage, 1f );
      } // if
		} else if( state == 3002 ) {	// Purchase Item State Success
      if( Managers.UserData != null ) {
        string toastMessage = Constant.ToastMessagePurchaseSuccessString( Managers.UserData.LanguageCode );
        _gameUIManager.ToastUIPanelAppearAction( toastMessage, 1f );
      } // if
		} else if( state == 3003 ) {	// Purchase Item State Fail
      if( Managers.UserData != null ) {
        string toastMessage = Constant.ToastMessageNotEnoughRubyString( Managers.UserData.LanguageCode );
        _gameUIManager.ToastUIPanelAppearAction( toastMessage, 1f );
      } // if
		} else if( state == 3004 ) {	// Purchase Item State Fail
      if( Managers.UserData != null ) {
        string toastMessage = Constant.ToastMessageNotEnoughCoinString( Managers.UserData.LanguageCode );
        _gameUIManager.ToastUIPanelAppearAction( toastMessage, 1f );
      } // if
		} else if( state == 3011 ) {	// Purchase Game Money State Success
      if( Managers.UserData != null ) {
        string toastMessage = Constant.ToastMessageGameMoneyPurchaseSuccessString( Managers.UserData.LanguageCode );
        _gameUIManager.ToastUIPanelAppearAction( toastMessage, 1f );
      } // if
		} else if( state == 3012 ) {	// Purchase Game Money State Fail
      if( Managers.UserData != null ) {
        string toastMessage = Constant.ToastMessageGameMoneyPurchaseFailString( Managers.UserData.LanguageCode );
        _gameUIManager.ToastUIPanelAppearAction( toastMessage, 1f );
      } // if
		} else if( state == 3013 ) {	// Purchase Game Money State Fail
      if( Managers.UserData != null ) {
        string toastMessage = Constant.ToastMessageConnectFailString( Managers.UserData.LanguageCode );
        _gameUIManager.ToastUIPanelAppearAction( toastMessage, 1f );
      } // if
		} else if( state == 3021 ) {	// Purchase Game Coin State Success
      if( Managers.UserData != null ) {
        string toastMessage = Constant.ToastMessageGameCoinPurchaseSuccessString( Managers.UserData.LanguageCode );
        _gameUIManager.ToastUIPanelAppearAction( toastMessage, 1f );
      } // if
		} else if( state == 3022 ) {	// Purchase Game Coin State Fail
      if( Managers.UserData != null ) {
        string toastMessage = Constant.ToastMessageGameCoinPurchaseFailString( Managers.UserData.LanguageCode );
        _gameUIManager.ToastUIPanelAppearAction( toastMessage, 1f );
      } // if
		} else if( state == 3023 ) {	// Purchase Game Coin State Fail
      if( Managers.UserData != null ) {
        string toastMessage = Constant.ToastMessageNotEnoughRubyString( Managers.UserData.LanguageCode );
        _gameUIManager.ToastUIPanelAppearAction( toastMessage, 1f );
      } // if
		} else if( state == 9001 ) {	// Indicator Icon UI Panel Appear
			_gameUIManager.IndicatorIconUIPanelAppearAction();		// Indicator Icon UI Panel Appear
		} else if( state == 9002 ) {	// Indicator Icon UI Panel Disappear
			_gameUIManager.IndicatorIconUIPanelDisappearAction();	// Indicator Icon UI Panel Disappear
      
		} else if( state == 101 ) {		// Map List Button Activity
    	// Leaving the scene: the banner is hidden and MapSelectSceneData tells the next scene
    	// which view to open, 3 for the map list.
    	if( Managers.DHAdmobBanner != null ) Managers.DHAdmobBanner.HideBanner();
			_gameUIManager.GameResultFailureUIPanelDisappearAction();		// Game Result Failure UI Panel Disappear
			if( Managers.UserData != null ) {
				Managers.UserData.MapSelectSceneData = 3;
				// Application.LoadLevel loads the scene by name; without user data the button only
				// hides the panel.
				Application.LoadLevel( "MapSelectScene" );
			} // if
		} else if( state == 201 ) {		// Main Menu Button Action
    	if( Managers.DHAdmobBanner != null ) Managers.DHAdmobBanner.HideBanner();
			_gameUIManager.GameResultFailureUIPanelDisappearAction();		// Game Result Failure UI Panel Disappear
			if( Managers.UserData != null ) {
				// 1 opens the main menu in the map select scene.
				Managers.UserData.MapSelectSceneData = 1;
				Application.LoadLevel( "MapSelectScene" );
			} // if
      
		} else if( state == 301 ) {		// Help Button Activity
    	if( Managers.DHAdmobBanner != null ) Managers.DHAdmobBanner.HideBanner();
			_gameUIManager.GameResultFailureUIPanelDisappearAction();		// Game Result Failure UI Panel Disappear
			if( Managers.UserData != null ) {
				// 2 opens help in the map select scene.
				Managers.UserData.MapSelectSceneData = 2;
				Application.LoadLevel( "MapSelectScene" );
			} // if
		} // if
	} // UIManagerGameResultFailureUIPanelEvent()
	
	
	/// <summary>
	/// Success panel navigation uses the same codes and MapSelectSceneData values as the failure
	/// panel, plus the indicator toggles.
	/// </summary>
	void UIManagerGameResultSuccessUIPanelEvent( GameResultSuccessUIPanel gameResultSuccessUIPanel, int state ) {
		if( state == 101 ) {				// Map List Button Activity
    	if( Managers.DHAdmobBanner != null ) Managers.DHAdmobBanner.HideBanner();
			_gameUIManager.GameResultSuccessUIPanelDisappearAction();		// Game Result Success UI Panel Disappear
			if( Managers.UserData != null ) {
				Managers.UserData.MapSelectSceneData = 3;
				Application.LoadLevel( "MapSelectScene" );
			} // if
		} else if( state == 201 ) {			// Main Menu Button Action
    	if( Managers.DHAdmobBanner != null ) Managers.DHAdmobBanner.HideBanner();
			_gameUIManager.GameResultSuccessUIPanelDisappearAction();		// Game Result Success UI Panel Disappear
			if( Managers.UserData != null ) {
				Managers.UserData.MapSelectSceneData = 1;
				Application.LoadLevel( "MapSelectScene" );
			} // if
		} else if( state == 301 ) {			// Help Button Activity
    	if( Managers.DHAdmobBanner != null ) Managers.DHAdmobBanner.HideBanner();
			_gameUIManager.GameResultSuccessUIPanelDisappearAction();		// Game Result Success UI Panel Disappear
			if( Managers.UserData != null ) {
				Managers.UserData.MapSelectSceneData = 2;
				Application.LoadLevel( "MapSelectScene" );
			} // if
      
		} else if( state == 9001 ) {	// Indicator Icon UI Panel Appear
			_gameUIManager.IndicatorIconUIPanelAppearAction();		// Indicator Icon UI Panel Appear
		} else if( state == 9002 ) {	// Indicator Icon UI Panel Disappear
			_gameUIManager.IndicatorIconUIPanelDisappearAction();	// Indicator Icon UI Panel Disappear
		} // if
	} // UIManagerGameResultSuccessUIPanelEvent()
	
	
	/// <summary>
	/// Pause panel codes: 101 resumes, 201 and 301 leave the scene, 9001 and 9002 toggle the
	/// indicator.
	/// </summary>
	void UIManagerGamePauseUIPanelEvent( GamePauseUIPanel gamePauseUIPanel, int state ) {
		if( state == 101 ) {					// Return Game Play Button Input
    	// Swaps the regular banner back to the in-play banner, reversing the swap made when the
    	// pause began.
    	if( Managers.GameBalanceData != null ) {
    		if( !Managers.GameBalanceData.IsNoBannerAds ) {
			  	if( Managers.DHAdmobBanner != null ) Managers.DHAdmobBanner.HideBanner();
			  } // if
			  
			  if( !Managers.GameBalanceData.IsNoGamePlayBannerAds ) {
			  	if( Managers.DHAdmobBanner != null ) Managers.DHAdmobBanner.ShowBannerGamePlay();
			  } // if
			} // if
			
			_gameUIManager.GamePauseUIPanelDisappearAction();		// Game Pause UI Panel Disappear
			
			// Restoring the saved state ends the GamePause loop, which sets timeScale back to 1
			// and starts the saved state's coroutine from its beginning.
			_gameState = _pausePreviousGameState;		// Game Continue
			
		} else if( state == 201 ) {				// Main Menu Button Input
			// The exit paths act only when user data exists.
			if( Managers.UserData != null ) {
	    	if( Managers.DHAdmobBanner != null ) Managers.DHAdmobBanner.HideBanner();
				_gameUIManager.GamePauseUIPanelDisappearAction();		// Game Pause UI Panel Disappear
				Managers.UserData.MapSelectSceneData = 1;
				Application.LoadLevel( "MapSelectScene" );
			} // if
		} else if( state == 301 ) {				// Help Button Input
			if( Managers.UserData != null ) {
	    	if( Managers.DHAdmobBanner != null ) Managers.DHAdmobBanner.HideBanner();
				_gameUIManager.GamePauseUIPanelDisappearAction();		// Game Pause UI Panel Disappear
				Managers.UserData.MapSelectSceneData = 2;
				Application.LoadLevel( "MapSelectScene" );
			} // if

		} else if( state == 9001 ) {	// Indicator Icon UI Panel Appear
			_gameUIManager.IndicatorIconUIPanelAppearAction();		// Indicator Icon UI Panel Appear
		} else if( state == 9002 ) {	// Indicator Icon UI Panel Disappear
			_gameUIManager.IndicatorIconUIPanelDisappearAction();	// Indicator Icon UI Panel Disappear
		} // if
	} // UIManagerGamePauseUIPanelEvent()
	
	
	/// <summary>
	/// Subscribed in Awake; it takes no action for any state.
	/// </summary>
	void UIManagerIndicatorIconUIPanelEvent( IndicatorIconUIPanel indicatorIconUIPanel, int state ) {
	} // UIManagerIndicatorIconUIPanelEvent()
	
	
	/// <summary>
	/// Subscribed in Awake; it takes no action for any state.
	/// </summary>
	void UIManagerToastUIPanelEvent( ToastUIPanel toastUIPanel, int state ) {
	} // UIManagerToastUIPanelEvent()
	

	// Game Stage Event
	void GameStageManagerEvent( GameStageSet gameStageSet, PatternObjectSet patternObjectSet, PatternObject patternObject, int state ) {
		// Each code casts the pattern object to the class that code stands for; mission code 101
		// is counted for every kill handled here except ghosts, and type-specific codes follow.
		if( state == 11001 ) {			// Game Play Add Score - StagePatternObjectEnemyMove
			// The as cast gives null for any other class, so the code and the object's class must
			// agree.
			StagePatternObjectEnemyMove monoBehaviour = patternObject as StagePatternObjectEnemyMove;
			int currentGamePlayAddScore = monoBehaviour.ObjectScore;
			
			ProcessingMissionData( 101, 1 );
      // Both walking monkey kinds count toward 110 and separately toward 111 or 112.
      if( monoBehaviour._enemyObjectType == StagePatternObjectEnemyMove.EnemyObjectType.Monkey1 ) {
      	ProcessingMissionData( 110, 1 );
      	ProcessingMissionData( 111, 1 );
      } else if( monoBehaviour._enemyObjectType == StagePatternObjectEnemyMove.EnemyObjectType.Monkey2 ) {
      	ProcessingMissionData( 110, 1 );
      	ProcessingMissionData( 112, 1 );
      } // if
      
      if( Managers.UserData != null ) {
				// Score is added to the shared user data first and the UI then shows the new
				// total.
				Managers.UserData.GamePlayScore += currentGamePlayAddScore;
				_gameUIManager.DisplayGamePlayScoreInfo( Managers.UserData.GamePlayScore, 1 );	// Display Info
				
				// Enemies flagged IsRevive add score but do not count toward
				// GameStageAchievementElementCount.
				if( !monoBehaviour.IsRevive ) {
					Managers.UserData.GameStageAchievementElementCount += 1; 
					_gameUIManager.DisplayStageAchievementInfo( 1 );
				} // if
			} // if
			
		} else if( state == 12001 ) {			// Game Play Add Score - StagePatternObjectEnemyBound
			// Bound enemy kills add score and missions but never an achievement element.
			StagePatternObjectEnemyBound monoBehaviour = patternObject as StagePatternObjectEnemyBound;
			int currentGamePlayAddScore = monoBehaviour.ObjectScore;
			
			ProcessingMissionData( 101, 1 );
      if( monoBehaviour._enemyObjectType == StagePatternObjectEnemyBound.EnemyObjectType.Piranha1 ) {
      	ProcessingMissionData( 120, 1 );
      	ProcessingMissionData( 121, 1 );
      } // if
      
      if( Managers.UserData != null ) {
				Managers.UserData.GamePlayScore += currentGamePlayAddScore;
				_gameUIManager.DisplayGamePlayScoreInfo( Managers.UserData.GamePlayScore, 1 );	// Display Info
			} // if
			
		} else if( state == 13001 ) {			// Game Play Add Score - StagePatternObjectEnemyElevator
			// Elevator enemy kills add score and missions but never an achievement element.
			StagePatternObjectEnemyElevator monoBehaviour = patternObject as StagePatternObjectEnemyElevator;
			int currentGamePlayAddScore = monoBehaviour.ObjectScore;
			
			ProcessingMissionData( 101, 1 );
      if( monoBehaviour._enemyObjectType == StagePatternObjectEnemyElevator.EnemyObjectType.Spider1 ) {
      	ProcessingMissionData( 130, 1 );
      	ProcessingMissionData( 131, 1 );
      } // if
      
      if( Managers.UserData != null ) {
				Managers.UserData.GamePlayScore += currentGamePlayAddScore;
				_gameUIManager.DisplayGamePlayScoreInfo( Managers.UserData.GamePlayScore, 1 );	// Display Info
			} // if
			
		} else if( state == 14001 ) {			// Game Play Add Score - StagePatternObjectEnemyThrow
			StagePatternObjectEnemyThrow monoBehaviour = patternObject as StagePatternObjectEnemyThrow;
			int currentGamePlayAddScore = monoBehaviour.ObjectScore;
			
			ProcessingMissionData( 101, 1 );
      if( monoBehaviour._enemyObjectType == StagePatternObjectEnemyThrow.EnemyObjectType.MonkeyThrow1 ) {
      	// Throwing monkeys count toward 110, toward 140, and toward 141 or 142 by kind.
      	ProcessingMissionData( 110, 1 );
      	ProcessingMissionData( 140, 1 );
      	ProcessingMissionData( 141, 1 );
      } else if( monoBehaviour._enemyObjectType == StagePatternObjectEnemyThrow.EnemyObjectType.MonkeyThrow2 ) {
      	ProcessingMissionData( 110, 1 );
      	ProcessingMissionData( 140, 1 );
      	ProcessingMissionData( 142, 1 );
      } // if
      
      if( Managers.UserData != null ) {
				Managers.UserData.GamePlayScore += currentGamePlayAddScore;
				_gameUIManager.DisplayGamePlayScoreInfo( Managers.UserData.GamePlayScore, 1 );	// Display Info
				
				if( !monoBehaviour.IsRevive ) {
					Managers.UserData.GameStageAchievementElementCount += 1; 
					_gameUIManager.DisplayStageAchievementInfo( 1 );
				} // if
			} // if
			
		} else if( state == 15001 ) {			// Game Play Add Score - StagePatternObjectEnemyGhost
			// Ghost kills add score only: no mission code and no achievement element.
			StagePatternObjectEnemyGhost monoBehaviour = patternObject as StagePatternObjectEnemyGhost;
			int currentGamePlayAddScore = monoBehaviour.ObjectScore;

      if( Managers.UserData != null ) {
				Managers.UserData.GamePlayScore += currentGamePlayAddScore;
				_gameUIManager.DisplayGamePlayScoreInfo( Managers.UserData.GamePlayScore, 1 );	// Display Info
			} // if
			
		} else if( state == 16001 ) {			// Game Play Add Score - StagePatternObjectPlatformElevator
		} else if( state == 19001 ) {			// Game Play Add Score - StagePatternObjectEnemyBoss
			StagePatternObjectEnemyBoss monoBehaviour = patternObject as StagePatternObjectEnemyBoss;
			int currentGamePlayAddScore = monoBehaviour.ObjectScore;
			
			ProcessingMissionData( 101, 1 );
      // Boss Monkey3 adds mission 110; other boss kinds count only 101.
      if( monoBehaviour._enemyObjectType == StagePatternObjectEnemyBoss.EnemyObjectType.Monkey3 ) {
      	ProcessingMissionData( 110, 1 );
      } // if
      
      if( Managers.UserData != null ) {
				Managers.UserData.GamePlayScore += currentGamePlayAddScore;
				_gameUIManager.DisplayGamePlayScoreInfo( Managers.UserData.GamePlayScore, 1 );	// Display Info
				
				if( !monoBehaviour.IsRevive ) {
					Managers.UserData.GameStageAchievementElementCount += 1; 
					_gameUIManager.DisplayStageAchievementInfo( 1 );
				} // if
			} // if
			
		} else if( state == 91001 ) {			// Game Play Add Score - Stage Clear Reward
			// The stage clear reward adds one achievement element and no score.
			Managers.UserData.GameStageAchievementElementCount += 1; 
			_gameUIManager.DisplayStageAchievementInfo( 1 );
		} // if
	} // GameStageManagerEvent()


	// Game Stage Event - First Last Pattern Object Set
	void GameStageManagerFirstLastPatternObjectSetEvent( GameStageSet gameStageSet, PatternObjectSet firstPatternObjectSet, PatternObjectSet lastPatternObjectSet ) {
	  // Building a set restores the stage mode and create mode that transitions clear to NONE,
	  // which turns camera following back on.
	  _currentGameStageSetMode = gameStageSet.StageSetMode;
	  _currentStageSetCreateMode = gameStageSet.CurrentStageSetCreateMode;
	  
	  // Resets the UI to the full screen width before a narrow stage may shrink it further down.
	  _gameUIManager.MatchScreenSizeWidth( false, _screenSize.x );
	  
	  if( gameStageSet.StageSetMode == GameStageSet.GameStageSetMode.MAIN ) {
	    // Main stage music depends on _selectBGMIndex from change map state 71; underground and
	    // inner sets always play the cave track.
	    if( _selectBGMIndex == 1 && Managers.Audio != null ) Managers.Audio.PlayBGMSound( AudioManager.BGM_SOUND.BGM_Stage1, true );
	  	
	  	// Only the main stage gets a non-zero correction; it is passed to entrance objects when
	  	// the character enters them.
	  	_gameStartCoordinateCorrectionX = _baseOffsetTransform.x + firstPatternObjectSet.ThisTransform.position.x;
	  	
	    // The camera can scroll left no further than the first set's original x.
	    _mainStageStartCameraPositionX = firstPatternObjectSet.PatternSetOriginalPosition.x;
	    // The end bound is the last set's position minus its center offset plus half its width,
	    // minus half a screen. Example: x 100, center 0, width 20, screen 17.78 give 110 - 8.89 =
	    // 101.11.
	    _mainStageEndCameraPositionX = lastPatternObjectSet.ThisTransform.position.x - lastPatternObjectSet.PatternSetCenterPosition.x + ( lastPatternObjectSet.PatternSetSize.x * 0.5f ) - ( _screenSize.x * 0.5f );
	    
	    // Character limits run from half a screen left of the first set's original x to the last
	    // set's far side; CharacterMoveLimitedPositionX takes the end limit first.
	    float stageCharacterStartPositionX = firstPatternObjectSet.PatternSetOriginalPosition.x - ( _screenSize.x * 0.5f );
	    float stageCharacterEndPositionX = lastPatternObjectSet.ThisTransform.position.x - lastPatternObjectSet.PatternSetCenterPosition.x + ( lastPatternObjectSet.PatternSetSize.x * 0.5f );
	    
	    _currentCharacter.CharacterMoveLimitedPositionX( stageCharacterEndPositionX, stageCharacterStartPositionX );
	    
	    // When the playable span is narrower than the screen, the UI is fitted to that span.
	    // Example: span 12 with a screen of 17.78 fits the UI to 12.
	    if( ( stageCharacterEndPositionX - stageCharacterStartPositionX ) < _screenSize.x ) _gameUIManager.MatchScreenSizeWidth( true, ( stageCharacterEndPositionX - stageCharacterStartPositionX ) );
	    
	  } else if( gameStageSet.StageSetMode == GameStageSet.GameStageSetMode.UNDERGROUND ) {	// Underground
	    // Underground sets always play the cave track, regardless of _selectBGMIndex.
	    if( Managers.Audio != null ) Managers.Audio.PlayBGMSound( AudioManager.BGM_SOUND.BGM_Cave1, true );
	  	
	  	// Off the main stage the correction is 0.
	  	_gameStartCoordinateCorrectionX = 0f;
	  	
	    _undergroundStageStartCameraPositionX = firstPatternObjectSet.PatternSetOriginalPosition.x;
	    _undergroundStageEndCameraPositionX = lastPatternObjectSet.ThisTransform.position.x - lastPatternObjectSet.PatternSetCenterPosition.x + ( lastPatternObjectSet.PatternSetSize.x * 0.5f ) - ( _screenSize.x * 0.5f );
	    
	    float stageCharacterStartPositionX = firstPatternObjectSet.PatternSetOriginalPosition.x - ( _screenSize.x * 0.5f );
	    float stageCharacterEndPositionX = lastPatternObjectSet.ThisTransform.position.x - lastPatternObjectSet.PatternSetCenterPosition.x + ( lastPatternObjectSet.PatternSetSize.x * 0.5f );
	    
	    _currentCharacter.CharacterMoveLimitedPositionX( stageCharacterEndPositionX, stageCharacterStartPositionX );
	    
	    if( ( stageCharacterEndPositionX - stageCharacterStartPositionX ) < _screenSize.x ) _gameUIManager.MatchScreenSizeWidth( true, ( stageCharacterEndPositionX - stageCharacterStartPositionX ) );
	    
	  } else if( gameStageSet.StageSetMode == GameStageSet.GameStageSetMode.INNER ) {	// Inner
	    // Inner sets also play the cave track.
	    if( Managers.Audio != null ) Managers.Audio.PlayBGMSound( AudioManager.BGM_SOUND.BGM_Cave1, true );
	  	
	  	_gameStartCoordinateCorrectionX = 0f;
	  	
	    _innerStageStartCameraPositionX = firstPatternObjectSet.PatternSetOriginalPosition.x;
	    _innerStageEndCameraPositionX = lastPatternObjectSet.ThisTransform.position.x - lastPatternObjectSet.PatternSetCenterPosition.x + ( lastPatternObjectSet.PatternSetSize.x * 0.5f ) - ( _screenSize.x * 0.5f );
	    
	    float stageCharacterStartPositionX = firstPatternObjectSet.PatternSetOriginalPosition.x - ( _screenSize.x * 0.5f );
	    float stageCharacterEndPositionX = lastPatternObjectSet.ThisTransform.position.x - lastPatternObjectSet.PatternSetCenterPosition.x + ( lastPatternObjectSet.PatternSetSize.x * 0.5f );
	    
	    _currentCharacter.CharacterMoveLimitedPositionX( stageCharacterEndPositionX, stageCharacterStartPositionX );
	    
	    if( ( stageCharacterEndPositionX - stageCharacterStartPositionX ) < _screenSize.x ) _gameUIManager.MatchScreenSizeWidth( true, ( stageCharacterEndPositionX - stageCharacterStartPositionX ) );
	    
	  } // if
	} // GameStageManagerFirstLastPatternObjectSetEvent()


	// Game Stage Manager Mode Change Event
	void GameStageManagerModeChangeEvent( int state ) {
    // Codes come in begin and complete pairs. Begin codes set the stage mode to NONE, which stops
    // camera following and sends the full character speed to the parallax. Complete codes call
    // StartGameStageSet, and the mode stays NONE until the first and last set handler assigns it
    // again.
    if( state == 11 ) {						// Main Stage -> Underground Stage 4way(Left)
			_currentGameStageSetMode = GameStageSet.GameStageSetMode.NONE;
			_currentStageSetCreateMode = GameStageSet.StageSetCreateMode.NONE;
	  
    } else if( state == 12 ) {			// Underground Stage 4way(Left) Complete
	    // GameStageManager Current Stage Change Setting
	    _gameStageManager.StartGameStageSet();	// Stage Set Start
	    
	    // ShamanCharacter Drop State Setting
	    _currentCharacter.SetCharacterStateUndergroundDropEntree();
	  	
    } else if( state == 21 ) {			// Main Stage -> Underground Stage 4way(Right)
			// Right-side underground entry begins the same way as the left-side one.
			_currentGameStageSetMode = GameStageSet.GameStageSetMode.NONE;
			_currentStageSetCreateMode = GameStageSet.StageSetCreateMode.NONE;
			
	  } else if( state == 22 ) {			// Underground Stage 4way(Right) Complete
	    // GameStageManager Current Stage Change Setting
	    _gameStageManager.StartGameStageSet();	// Stage Set Start
	    
	    // ShamanCharacter Underground Jump Exit Action
	    _currentCharacter.UndergroundJumpExitDoneAction();
			
			// Both stored entrances are cleared once the character has jumped out of the
			// underground.
			_stagePatternObjectSignsObjectEntranceObject = null;
			_stagePatternObjectBrokenTrapDropEntranceCave = null;
	  	
    } else if( state == 31 ) {			// Underground Stage Move
			// Game State Setting
			_currentGameStageSetMode = GameStageSet.GameStageSetMode.NONE;
			// With the mode cleared, the map panel covers the screen while the stage swaps; a
			// later code among 33, 34, 43, 44, 53, 54, 63 and 64 calls ChangeMapPanelExitAction to
			// uncover it.
			_currentStageSetCreateMode = GameStageSet.StageSetCreateMode.NONE;

      // UI Setting
			_gameUIManager.ChangeMapPanelEntreeAction();
			
	  } else if( state == 32 ) {			// Underground Stage Move Complete
	    // GameStageManager Current Stage Change Setting
	    _gameStageManager.StartGameStageSet();	// Stage Set Start
	    
	  } else if( state == 33 ) {			// Underground Stage Move - Main Stage - Case 1
	    // ShamanCharacter Stage Change Setting
	    ModeChangeShamanCharacter( 1 );

      // UI Setting
			_gameUIManager.ChangeMapPanelExitAction();
			
	  } else if( state == 34 ) {			// Underground Stage Move - Main Stage - Case 2
	    // ShamanCharacter Stage Change Setting
	    ModeChangeShamanCharacter( 2 );
	    
      // UI Setting
			_gameUIManager.ChangeMapPanelExitAction();
			
    } else if( state == 41 ) {			// Inner Stage Move
			// Game State Setting
			_currentGameStageSetMode = GameStageSet.GameStageSetMode.NONE;
			// Inner stage moves begin the same way as underground moves.
			_currentStageSetCreateMode = GameStageSet.StageSetCreateMode.NONE;

      // UI Setting
			_gameUIManager.ChangeMapPanelEntreeAction();
			
	  } else if( state == 42 ) {			// Inner Stage Move Complete
	    // GameStageManager Current Stage Change Setting
	    _gameStageManager.StartGameStageSet();	// Stage Set Start
			
    } else if( state == 43 ) {			// Main Stage -> Inner Stage Left Entrance
	    // ShamanCharacter Entrance Setting
			if( _stagePatternObjectSignsObjectEntranceObject != null ) {
	    	// Left entrance: the character comes out at the stored EntrancePosition with its
	    	// entrance motion and direction; if both entrances are stored, the sign object is
	    	// used.
	    	_currentCharacter.AfterModeChangeCharacterSetting( true, _stagePatternObjectSignsObjectEntranceObject.StageMapEntranceAppearMotionType, _stagePatternObjectSignsObjectEntranceObject.ComeOutEntranceCharacterDirection, _stagePatternObjectSignsObjectEntranceObject.EntrancePosition );

	      // UI Setting
				_gameUIManager.ChangeMapPanelExitAction();
				
				// Cleared after use so a later return cannot reuse an old entrance.
				_stagePatternObjectSignsObjectEntranceObject = null;
				
			} else if( _stagePatternObjectBrokenTrapDropEntranceCave != null ) {
	    	_currentCharacter.AfterModeChangeCharacterSetting( true, _stagePatternObjectBrokenTrapDropEntranceCave.StageMapEntranceAppearMotionType, _stagePatternObjectBrokenTrapDropEntranceCave.ComeOutEntranceCharacterDirection, _stagePatternObjectBrokenTrapDropEntranceCave.EntrancePosition );

	      // UI Setting
				_gameUIManager.ChangeMapPanelExitAction();
				
				_stagePatternObjectBrokenTrapDropEntranceCave = null;
				
			} // if
			
    } else if( state == 44 ) {			// Main Stage -> Inner Stage Right Entrance
	    // ShamanCharacter Entrance Setting
			if( _stagePatternObjectSignsObjectEntranceObject != null ) {
	    	// Right entrance: uses the exit motion, exit direction and ExitPosition instead.
	    	_currentCharacter.AfterModeChangeCharacterSetting( true, _stagePatternObjectSignsObjectEntranceObject.StageMapExitAppearMotionType, _stagePatternObjectSignsObjectEntranceObject.ComeOutExitCharacterDirection, _stagePatternObjectSignsObjectEntranceObject.ExitPosition );

	      // UI Setting
				_gameUIManager.ChangeMapPanelExitAction();
				
				_stagePatternObjectSignsObjectEntranceObject = null;
			} else if( _stagePatternObjectBrokenTrapDropEntranceCave != null ) {
	    	_currentCharacter.AfterModeChangeCharacterSetting( true, _stagePatternObjectBrokenTrapDropEntranceCave.StageMapExitAppearMotionType, _stagePatternObjectBrokenTrapDropEntranceCave.ComeOutExitCharacterDirection, _stagePatternObjectBrokenTrapDropEntranceCave.ExitPosition );

	      // UI Setting
				_gameUIManager.ChangeMapPanelExitAction();
				
				_stagePatternObjectBrokenTrapDropEntranceCave = null;
			} // if
			
    } else if( state == 51 ) {			// Inner Stage Move
			// Game State Setting
			_currentGameStageSetMode = GameStageSet.GameStageSetMode.NONE;
			// Code 51 begins a move the same way as 41.
			_currentStageSetCreateMode = GameStageSet.StageSetCreateMode.NONE;

      // UI Setting
			_gameUIManager.ChangeMapPanelEntreeAction();
			
	  } else if( state == 52 ) {			// Inner Stage Move Complete
	    // GameStageManager Current Stage Change Setting
	    _gameStageManager.StartGameStageSet();	// Stage Set Start
	    
	  } else if( state == 53 ) {			// Inner Stage Move - Main Stage - Case 1
	    // ShamanCharacter Stage Change Setting
	    ModeChangeShamanCharacter( 1 );
	    
      // UI Setting
			_gameUIManager.ChangeMapPanelExitAction();
			
	  } else if( state == 54 ) {			// Inner Stage Move - Main Stage - Case 2
	    // ShamanCharacter Stage Change Setting
	    ModeChangeShamanCharacter( 2 );
	    
      // UI Setting
			_gameUIManager.ChangeMapPanelExitAction();
			
    } else if( state == 61 ) {			// InnerStage Entrance
			// Game State Setting
			_currentGameStageSetMode = GameStageSet.GameStageSetMode.NONE;
			// Code 61 begins an inner stage entrance the same way as the other moves.
			_currentStageSetCreateMode = GameStageSet.StageSetCreateMode.NONE;

      // UI Setting
			_gameUIManager.ChangeMapPanelEntreeAction();
			
	  } else if( state == 62 ) {			// InnerStage Entrance Complete
	    // GameStageManager Current Stage Change Setting
	    _gameStageManager.StartGameStageSet();	// Stage Set Start
			
	  } else if( state == 63 ) {			// InnerStage Entrance Character Setting
			// Codes 63 and 64 read the sign object directly and then clear both stored entrances.
			_currentCharacter.AfterModeChangeCharacterSetting( true, _stagePatternObjectSignsObjectEntranceObject.StageMapEntranceAppearMotionType, _stagePatternObjectSignsObjectEntranceObject.ComeOutEntranceCharacterDirection, _stagePatternObjectSignsObjectEntranceObject.EntrancePosition );
			
      // UI Setting
			_gameUIManager.ChangeMapPanelExitAction();
			
			_stagePatternObjectSignsObjectEntranceObject = null;
			_stagePatternObjectBrokenTrapDropEntranceCave = null;
			
	  } else if( state == 64 ) {			// InnerStage Exit
			_currentCharacter.AfterModeChangeCharacterSetting( true, _stagePatternObjectSignsObjectEntranceObject.StageMapExitAppearMotionType, _stagePatternObjectSignsObjectEntranceObject.ComeOutExitCharacterDirection, _stagePatternObjectSignsObjectEntranceObject.ExitPosition );

      // UI Setting
			_gameUIManager.ChangeMapPanelExitAction();
			
			_stagePatternObjectSignsObjectEntranceObject = null;
			_stagePatternObjectBrokenTrapDropEntranceCave = null;
			
    } else if( state == 81 ) {			// Main Stage -> Underground Stage Revive
	    // GameStageManager Current Stage Change Setting
	    _gameStageManager.StartGameStageSet();	// Stage Set Start
	    
    } else if( state == 91 ) {			// Underground Stage -> Main Stage Revive
	    // GameStageManager Current Stage Change Setting
	    _gameStageManager.StartGameStageSet();	// Stage Set Start
	  } // if
	} // GameStageManagerModeChangeEvent()
	
	
	/// <summary>
	/// Character state codes: 301 snaps the camera, 401 shakes it, 501 moves Ready to PlayMode,
	/// 1001 and 1002 show and hide the enter button, 10001 is GameOver, 20001 is GameSuccess, 901
	/// and 902 toggle the bubble UI.
	/// </summary>
	void ShamanCharacterStateEvent( ShamanCommonCharacter shamanCommonCharacter, int state ) {
    if( state == 301 ) {						// Main Stage - Character End Position Camera Setting
      ResetMainCameraPosition( shamanCommonCharacter );
      
    } else if( state == 401 ) {			// Main Stage - Character Camera Shake
	    // The shake arguments go to DHCameraShake unchanged.
	    _cameraShakeScript.DoCameraShake( 0.05f, 0.02f );
	    
    } else if( state == 501 ) {							// Game State Setting
    	if( _gameState == GameState.GameReady ) {
    		// Only GameReady advances, so a repeated 501 during play has no effect.
    		_gameState = GameState.GamePlayMode;		// Game Play Mode
    	} // if
    	
    } else if( state == 1001 ) {		// Display Enter Button
    	_gameUIManager.DisplayEnterButton( true );
    	
    } else if( state == 1002 ) {		// Hidden Enter Button
    	_gameUIManager.DisplayEnterButton( false );
    	
    } else if( state == 10001 ) {		// Game Over
    	// GameOver replaces whatever state is active; the active state coroutine's loop ends and
    	// starts GameOver.
    	_gameState = GameState.GameOver;	// Game Over
    	
    } else if( state == 20001 ) {		// Game Success
    	// GameSuccess likewise replaces the active state and hands over through the running state
    	// coroutine.
    	_gameState = GameState.GameSuccess;	// Game Success
    	
    } else if( state == 901 ) {		 // Underground Main Stage Exit Point - Entree
    	_gameUIManager.DisplayBubbleMode( true );
    	
    } else if( state == 902 ) {		 // Underground Main Stage Exit Point - Exit
    	_gameUIManager.DisplayBubbleMode( false );
    	
    } // if
	} // ShamanCharacterStateEvent()
	
  
	/// <summary>
	/// Stores the latest speed and sets the parallax scroll speed: full speed while the mode is
	/// NONE, 0 while the camera sits at or past either bound of the current stage, and full speed
	/// otherwise.
	/// </summary>
	void ShamanCharacterSpeedEvent( ShamanCommonCharacter shamanCommonCharacter, float characterSpeed ) {
		CharacterMoveSpeed = characterSpeed;
		
		if( _currentGameStageSetMode == GameStageSet.GameStageSetMode.NONE ) {
			_parallaxManager.ChangeSpeedStageLayer( CharacterMoveSpeed );
		} else if( _currentGameStageSetMode == GameStageSet.GameStageSetMode.MAIN ) {
    	// At a bound the clamped camera stops moving, so the background layers are stopped too.
    	if( _mainCameraTransform.position.x <= _mainStageStartCameraPositionX ) {
				_parallaxManager.ChangeSpeedStageLayer( 0f );
    	} else if( _mainCameraTransform.position.x >= _mainStageEndCameraPositionX ) {
				_parallaxManager.ChangeSpeedStageLayer( 0f );
    	} else {
				_parallaxManager.ChangeSpeedStageLayer( CharacterMoveSpeed );
    	} // if
		} else if( _currentGameStageSetMode == GameStageSet.GameStageSetMode.UNDERGROUND ) {
    	if( _mainCameraTransform.position.x <= _undergroundStageStartCameraPositionX ) {
				_parallaxManager.ChangeSpeedStageLayer( 0f );
    	} else if( _mainCameraTransform.position.x >= _undergroundStageEndCameraPositionX ) {
				_parallaxManager.ChangeSpeedStageLayer( 0f );
    	} else {
				_parallaxManager.ChangeSpeedStageLayer( CharacterMoveSpeed );
    	} // if
		} else if( _currentGameStageSetMode == GameStageSet.GameStageSetMode.INNER ) {
    	if( _mainCameraTransform.position.x <= _innerStageStartCameraPositionX ) {
				_parallaxManager.ChangeSpeedStageLayer( 0f );
    	} else if( _mainCameraTransform.position.x >= _innerStageEndCameraPositionX ) {
				_parallaxManager.ChangeSpeedStageLayer( 0f );
    	} else {
				_parallaxManager.ChangeSpeedStageLayer( CharacterMoveSpeed );
    	} // if
		} // if
	} // ShamanCharacterSpeedEvent()

	
	/// <summary>
	/// sendValue is a float compared against whole-number codes: 201 to 221 platforms, gates and
	/// signs; 301 to 406 and 901 damage; 501 to 507 pickups; 9101 to 9602 stage transitions.
	/// </summary>
	void ShamanCharacterGetObjectEvent( PatternObject po, float sendValue ) {
		// Sinking platforms kill outright: health becomes 0 and the platform type sets death code
		// 501 for cliff, 502 for deep water or 503 for lava, all in the Dead3 range.
		if( sendValue == 201 ) {					// StagePatternObjectPlatformSinken - InteractionPlatform
			StagePatternObjectPlatformSinken platformSinken = po.GetComponent<StagePatternObjectPlatformSinken>();
			
      Managers.UserData.GamePlayCharacterHealthGauge = 0f;
			_gameUIManager.DisplayCharacterHealthGaugeBarInfo( Managers.UserData.GamePlayCharacterHealthGauge );	// Display Info
               
      if( platformSinken._platformSinkenType == StagePatternObjectPlatformSinken.PlatformSinkenType.Cliff ) {
        _playerDeadType = 501;
      } else if( platformSinken._platformSinkenType == StagePatternObjectPlatformSinken.PlatformSinkenType.DeepWater ) {
        _playerDeadType = 502;
      } else if( platformSinken._platformSinkenType == StagePatternObjectPlatformSinken.PlatformSinkenType.Lava ) {
        _playerDeadType = 503;
      } // if
        
      // GamePlayMode's loop sees this, stops the health drain and starts GamePlayerDead.
      _gameState = GameState.GamePlayerDead;
      
		} else if( sendValue == 211 ) {					// StagePatternObjectGateTrap - GateTrap
			StagePatternObjectGateTrap gateTrap = po.GetComponent<StagePatternObjectGateTrap>();
			
			// A result of 1 removes the matching key from the collections and the UI; a result of
			// 2 plays an alarm and shows a two-second toast chosen by key index 1001 to 1004.
			int gateTrapCheckResult = gateTrap.CheckKeyIndexNumber();
			if( gateTrapCheckResult == 1 ) {
				if( Managers.UserData != null ) {
					Managers.UserData.RemoveGamePlayKeyCollections( gateTrap.KeyIndexNumber );
					_gameUIManager.DisplayStageKeyCollectionsRemove();	// Display Info
				} // if
			} else if( gateTrapCheckResult == 2 ) {
        if( Managers.Audio != null ) Managers.Audio.PlayFXSound( AudioManager.FX_SOUND.FX_Alarm1, false );
        
        if( Managers.UserData != null ) {
        	if( gateTrap.KeyIndexNumber == 1001 ) {
	        	string toastMessage = Constant.ToastMessageNeedYellowKeyString( Managers.UserData.LanguageCode );
	          _gameUIManager.ToastUIPanelAppearAction( toastMessage, 2f );
	          
        	} else if( gateTrap.KeyIndexNumber == 1002 ) {
	        	string toastMessage = Constant.ToastMessageNeedBlueKeyString( Managers.UserData.LanguageCode );
	          _gameUIManager.ToastUIPanelAppearAction( toastMessage, 2f );
        	} else if( gateTrap.KeyIndexNumber == 1003 ) {
	        	string toastMessage = Constant.ToastMessageNeedRedKeyString( Managers.UserData.LanguageCode );
	          _gameUIManager.ToastUIPanelAppearAction( toastMessage, 2f );
        	} else if( gateTrap.KeyIndexNumber == 1004 ) {
	        	string toastMessage = Constant.ToastMessageNeedGreenKeyString( Managers.UserData.LanguageCode );
	          _gameUIManager.ToastUIPanelAppearAction( toastMessage, 2f );
        	} // if
        	
        } // if
      } // if
      
		} else if( sendValue == 221 ) {					// StagePatternObjectInformationObject - InformationObject
			// InformationIndexNumber selects the Information string with the same number, shown
			// for half a second; numbers without a branch show nothing.
			StagePatternObjectInformationObject informationObject = po as StagePatternObjectInformationObject;			
			
      if( Managers.UserData != null ) {
      	if( informationObject.InformationIndexNumber == 1 ) {
		    	string toastMessage = Constant.Information1String( Managers.UserData.LanguageCode );
		      _gameUIManager.ToastUIPanelAppearAction( toastMessage, 0.5f );
      	} else if( informationObject.InformationIndexNumber == 2 ) {
		    	string toastMessage = Constant.Information2String( Managers.UserData.LanguageCode );
		      _gameUIManager.ToastUIPanelAppearAction( toastMessage, 0.5f );
      	} else if( informationObject.InformationIndexNumber == 3 ) {
		    	string toastMessage = Constant.Information3String( Managers.UserData.LanguageCode );
		      _gameUIManager.ToastUIPanelAppearAction( toastMessage, 0.5f );
      	} else if( informationObject.InformationIndexNumber == 4 ) {
		    	string toastMessage = Constant.Information4String( Managers.UserData.LanguageCode );
		      _gameUIManager.ToastUIPanelAppearAction( toastMessage, 0.5f );
      	} else if( informationObject.InformationIndexNumber == 5 ) {
		    	string toastMessage = Constant.Information5String( Managers.UserData.LanguageCode );
		      _gameUIManager.ToastUIPanelAppearAction( toastMessage, 0.5f );
      	} else if( informationObject.InformationIndexNumber == 6 ) {
		    	string toastMessage = Constant.Information6String( Managers.UserData.LanguageCode );
		      _gameUIManager.ToastUIPanelAppearAction( toastMessage, 0.5f );
      	} else if( informationObject.InformationIndexNumber == 7 ) {
		    	string toastMessage = Constant.Information7String( Managers.UserData.LanguageCode );
		      _gameUIManager.ToastUIPanelAppearAction( toastMessage, 0.5f );
      	} else if( informationObject.InformationIndexNumber == 8 ) {
		    	string toastMessage = Constant.Information8String( Managers.UserData.LanguageCode );
		      _gameUIManager.ToastUIPanelAppearAction( toastMessage, 0.5f );
      	} else if( informationObject.InformationIndexNumber == 9 ) {
		    	string toastMessage = Constant.Information9String( Managers.UserData.LanguageCode );
		      _gameUIManager.ToastUIPanelAppearAction( toastMessage, 0.5f );
      	} else if( informationObject.InformationIndexNumber == 10 ) {
		    	string toastMessage = Constant.Information10String( Managers.UserData.LanguageCode );
		      _gameUIManager.ToastUIPanelAppearAction( toastMessage, 0.5f );
      	} else if( informationObject.InformationIndexNumber == 11 ) {
		    	string toastMessage = Constant.Information11String( Managers.UserData.LanguageCode );
		      _gameUIManager.ToastUIPanelAppearAction( toastMessage, 0.5f );
      	} else if( informationObject.InformationIndexNumber == 12 ) {
		    	string toastMessage = Constant.Information12String( Managers.UserData.LanguageCode );
		      _gameUIManager.ToastUIPanelAppearAction( toastMessage, 0.5f );
      	} else if( informationObject.InformationIndexNumber == 13 ) {
		    	string toastMessage = Constant.Information13String( Managers.UserData.LanguageCode );
		      _gameUIManager.ToastUIPanelAppearAction( toastMessage, 0.5f );
      	} else if( informationObject.InformationIndexNumber == 14 ) {
		    	string toastMessage = Constant.Information14String( Managers.UserData.LanguageCode );
		      _gameUIManager.ToastUIPanelAppearAction( toastMessage, 0.5f );
      	} else if( informationObject.InformationIndexNumber == 15 ) {
		    	string toastMessage = Constant.Information15String( Managers.UserData.LanguageCode );
		      _gameUIManager.ToastUIPanelAppearAction( toastMessage, 0.5f );
      	} else if( informationObject.InformationIndexNumber == 16 ) {
		    	string toastMessage = Constant.Information16String( Managers.UserData.LanguageCode );
		      _gameUIManager.ToastUIPanelAppearAction( toastMessage, 0.5f );
      	} else if( informationObject.InformationIndexNumber == 21 ) {
		    	string toastMessage = Constant.Information21String( Managers.UserData.LanguageCode );
		      _gameUIManager.ToastUIPanelAppearAction( toastMessage, 0.5f );
      	} else if( informationObject.InformationIndexNumber == 22 ) {
		    	string toastMessage = Constant.Information22String( Managers.UserData.LanguageCode );
		      _gameUIManager.ToastUIPanelAppearAction( toastMessage, 0.5f );
      	} else if( informationObject.InformationIndexNumber == 23 ) {
		    	string toastMessage = Constant.Information23String( Managers.UserData.LanguageCode );
		      _gameUIManager.ToastUIPanelAppearAction( toastMessage, 0.5f );
      	} else if( informationObject.InformationIndexNumber == 24 ) {
		    	string toastMessage = Constant.Information24String( Managers.UserData.LanguageCode );
		      _gameUIManager.ToastUIPanelAppearAction( toastMessage, 0.5f );
      	} else if( informationObject.InformationIndexNumber == 25 ) {
		    	string toastMessage = Constant.Information25String( Managers.UserData.LanguageCode );
		      _gameUIManager.ToastUIPanelAppearAction( toastMessage, 0.5f );
      	} else if( informationObject.InformationIndexNumber == 26 ) {
		    	string toastMessage = Constant.Information26String( Managers.UserData.LanguageCode );
		      _gameUIManager.ToastUIPanelAppearAction( toastMessage, 0.5f );
      	} else if( informationObject.InformationIndexNumber == 27 ) {
		    	string toastMessage = Constant.Information27String( Managers.UserData.LanguageCode );
		      _gameUIManager.ToastUIPanelAppearAction( toastMessage, 0.5f );
      	} else if( informationObject.InformationIndexNumber == 28 ) {
		    	string toastMessage = Constant.Information28String( Managers.UserData.LanguageCode );
		      _gameUIManager.ToastUIPanelAppearAction( toastMessage, 0.5f );
      	} else if( informationObject.InformationIndexNumber == 31 ) {
		    	string toastMessage = Constant.Information31String( Managers.UserData.LanguageCode );
		      _gameUIManager.ToastUIPanelAppearAction( toastMessage, 0.5f );
      	} else if( informationObject.InformationIndexNumber == 32 ) {
		    	string toastMessage = Constant.Information32String( Managers.UserData.LanguageCode );
		      _gameUIManager.ToastUIPanelAppearAction( toastMessage, 0.5f );
      	} else if( informationObject.InformationIndexNumber == 33 ) {
		    	string toastMessage = Constant.Information33String( Managers.UserData.LanguageCode );
		      _gameUIManager.ToastUIPanelAppearAction( toastMessage, 0.5f );
      	} else if( informationObject.InformationIndexNumber == 34 ) {
		    	string toastMessage = Constant.Information34String( Managers.UserData.LanguageCode );
		      _gameUIManager.ToastUIPanelAppearAction( toastMessage, 0.5f );
      	} else if( informationObject.InformationIndexNumber == 41 ) {
		    	string toastMessage = Constant.Information41String( Managers.UserData.LanguageCode );
		      _gameUIManager.ToastUIPanelAppearAction( toastMessage, 0.5f );
      	} else if( informationObject.InformationIndexNumber == 61 ) {
		    	string toastMessage = Constant.Information61String( Managers.UserData.LanguageCode );
		      _gameUIManager.ToastUIPanelAppearAction( toastMessage, 0.5f );
      	} else if( informationObject.InformationIndexNumber == 62 ) {
		    	string toastMessage = Constant.Information62String( Managers.UserData.LanguageCode );
		      _gameUIManager.ToastUIPanelAppearAction( toastMessage, 0.5f );
      	} else if( informationObject.InformationIndexNumber == 63 ) {
		    	string toastMessage = Constant.Information63String( Managers.UserData.LanguageCode );
		      _gameUIManager.ToastUIPanelAppearAction( toastMessage, 0.5f );
      	} else if( informationObject.InformationIndexNumber == 54 ) {
		    	string toastMessage = Constant.Information54String( Managers.UserData.LanguageCode );
		      _gameUIManager.ToastUIPanelAppearAction( toastMessage, 0.5f );
      	} else if( informationObject.InformationIndexNumber == 55 ) {
		    	string toastMessage = Constant.Information55String( Managers.UserData.LanguageCode );
		      _gameUIManager.ToastUIPanelAppearAction( toastMessage, 0.5f );
      	} else if( informationObject.InformationIndexNumber == 56 ) {
		    	string toastMessage = Constant.Information56String( Managers.UserData.LanguageCode );
		      _gameUIManager.ToastUIPanelAppearAction( toastMessage, 0.5f );
      	} else if( informationObject.InformationIndexNumber == 51 ) {
		    	string toastMessage = Constant.Information51String( Managers.UserData.LanguageCode );
		      _gameUIManager.ToastUIPanelAppearAction( toastMessage, 0.5f );
      	} else if( informationObject.InformationIndexNumber == 52 ) {
		    	string toastMessage = Constant.Information52String( Managers.UserData.LanguageCode );
		      _gameUIManager.ToastUIPanelAppearAction( toastMessage, 0.5f );
      	} else if( informationObject.InformationIndexNumber == 53 ) {
		    	string toastMessage = Constant.Information53String( Managers.UserData.LanguageCode );
		      _gameUIManager.ToastUIPanelAppearAction( toastMessage, 0.5f );
      	} else if( informationObject.InformationIndexNumber == 101 ) {
		    	string toastMessage = Constant.Information101String( Managers.UserData.LanguageCode );
		      _gameUIManager.ToastUIPanelAppearAction( toastMessage, 0.5f );
      	} else if( informationObject.InformationIndexNumber == 102 ) {
		    	string toastMessage = Constant.Information102String( Managers.UserData.LanguageCode );
		      _gameUIManager.ToastUIPanelAppearAction( toastMessage, 0.5f );
      	} else if( informationObject.InformationIndexNumber == 103 ) {
		    	string toastMessage = Constant.Information103String( Managers.UserData.LanguageCode );
		      _gameUIManager.ToastUIPanelAppearAction( toastMessage, 0.5f );
      	} else if( informationObject.InformationIndexNumber == 104 ) {
		    	string toastMessage = Constant.Information104String( Managers.UserData.LanguageCode );
		      _gameUIManager.ToastUIPanelAppearAction( toastMessage, 0.5f );
      	} else if( informationObject.InformationIndexNumber == 111 ) {
		    	string toastMessage = Constant.Information111String( Managers.UserData.LanguageCode );
		      _gameUIManager.ToastUIPanelAppearAction( toastMessage, 0.5f );
      	} // if
			} // if
			
		} else if( sendValue == 301 ) {					// StagePatternObjectDamagedTrap - DamageTrap
			StagePatternObjectDamagedTrap damagedTrap = po as StagePatternObjectDamagedTrap;			
			
			// Shared damage steps for traps and enemies: take the base damage, scale it by
			// DefenseUPValue when the defense buff is on, subtract it from the gauge, clamp at 0
			// with a death code, then redraw the bar. Example: 10 damage with a value of 0.7 takes
			// 7.
			float damagedAmount = damagedTrap.ObjectAttackDamage;		// StagePatternObjectDamagedTrap - Attack Damage
			// IsDefenseUP and DefenseUPValue are each decrypted again on every hit.
			if( IsDefenseUP ) damagedAmount *= DefenseUPValue;
			
      if( Managers.UserData != null ) {
        Managers.UserData.GamePlayCharacterHealthGauge -= damagedAmount;
        // Only a gauge at or below 0 leads to death; the trap type then picks the death code.
        if( Managers.UserData.GamePlayCharacterHealthGauge <= 0f ) {
        	Managers.UserData.GamePlayCharacterHealthGauge = 0f;
        	
	        // Bonfire sets 401 and stone sets 402, both in the Dead2 range.
	        if( damagedTrap._damagedTrapType == StagePatternObjectDamagedTrap.DamagedTrapType.Bonfire1 ) {
	          _playerDeadType = 401;
	        } else if( damagedTrap._damagedTrapType == StagePatternObjectDamagedTrap.DamagedTrapType.Stone1 ) {
	          _playerDeadType = 402;
	        } // if
	        
	        _gameState = GameState.GamePlayerDead;
        } // if
				// The bar is redrawn for survivable hits as well as for the fatal one.
				_gameUIManager.DisplayCharacterHealthGaugeBarInfo( Managers.UserData.GamePlayCharacterHealthGauge );	// Display Info
      } // if
      
		} else if( sendValue == 401 ) {					// StagePatternObjectEnemyMove - Enemy Move
			StagePatternObjectEnemyMove enemyMove = po as StagePatternObjectEnemyMove;
			
			// Walking enemies use ObjectAttackDamage; both monkey kinds set death code 201.
			float damagedAmount = enemyMove.ObjectAttackDamage;		// StagePatternObjectEnemyMove - Attack Damage
			if( IsDefenseUP ) damagedAmount *= DefenseUPValue;
			
      if( Managers.UserData != null ) {
        Managers.UserData.GamePlayCharacterHealthGauge -= damagedAmount;
	    	if( Managers.UserData.GamePlayCharacterHealthGauge <= 0f ) {
	      	Managers.UserData.GamePlayCharacterHealthGauge = 0f;
	        
	        if( enemyMove._enemyObjectType == StagePatternObjectEnemyMove.EnemyObjectType.Monkey1 ) {
	          _playerDeadType = 201;
	        } else if( enemyMove._enemyObjectType == StagePatternObjectEnemyMove.EnemyObjectType.Monkey2 ) {
	          _playerDeadType = 201;
	        } // if
	        
	        _gameState = GameState.GamePlayerDead;
	      } // if
      	_gameUIManager.DisplayCharacterHealthGaugeBarInfo( Managers.UserData.GamePlayCharacterHealthGauge );	// Display Info
      } // if
      
		} else if( sendValue == 402 ) {					// StagePatternObjectEnemyBound - Enemy Bound
			StagePatternObjectEnemyBound enemyBound = po as StagePatternObjectEnemyBound;
			
			// Bound enemies use the same steps; piranha and fireball both set death code 301.
			float damagedAmount = enemyBound.ObjectAttackDamage;		// StagePatternObjectEnemyBound - Attack Damage
			if( IsDefenseUP ) damagedAmount *= DefenseUPValue;
			
      if( Managers.UserData != null ) {
        Managers.UserData.GamePlayCharacterHealthGauge -= damagedAmount;
	    	if( Managers.UserData.GamePlayCharacterHealthGauge <= 0f ) {
	      	Managers.UserData.GamePlayCharacterHealthGauge = 0f;
	        
	        if( enemyBound._enemyObjectType == StagePatternObjectEnemyBound.EnemyObjectType.Piranha1 ) {
	          _playerDeadType = 301;
	        } else if( enemyBound._enemyObjectType == StagePatternObjectEnemyBound.EnemyObjectType.Fireball1 ) {
	          _playerDeadType = 301;
	        } // if
  
	        _gameState = GameState.GamePlayerDead;
	      } // if
      	_gameUIManager.DisplayCharacterHealthGaugeBarInfo( Managers.UserData.GamePlayCharacterHealthGauge );	// Display Info
      } // if
      
		} else if( sendValue == 403 ) {					// StagePatternObjectEnemyElevator - Enemy Elevator
			StagePatternObjectEnemyElevator enemyElevator = po as StagePatternObjectEnemyElevator;
			
			// Elevator enemies use the same steps; the spider sets death code 301.
			float damagedAmount = enemyElevator.ObjectAttackDamage;		// StagePatternObjectEnemyElevator - Attack Damage
			if( IsDefenseUP ) damagedAmount *= DefenseUPValue;
			
      if( Managers.UserData != null ) {
        Managers.UserData.GamePlayCharacterHealthGauge -= damagedAmount;
	    	if( Managers.UserData.GamePlayCharacterHealthGauge <= 0f ) {
	      	Managers.UserData.GamePlayCharacterHealthGauge = 0f;
	        
	        if( enemyElevator._enemyObjectType == StagePatternObjectEnemyElevator.EnemyObjectType.Spider1 ) {
	          _playerDeadType = 301;
	        } // if
  
	        _gameState = GameState.GamePlayerDead;
	      } // if
      	_gameUIManager.DisplayCharacterHealthGaugeBarInfo( Managers.UserData.GamePlayCharacterHealthGauge );	// Display Info
      } // if
      
		} else if( sendValue == 404 ) {					// StagePatternObjectEnemyThrow - Enemy Attack
			StagePatternObjectEnemyThrow enemyThrow = po as StagePatternObjectEnemyThrow;
			
			// A throwing enemy's body hit uses ObjectAttackDamage.
			float damagedAmount = enemyThrow.ObjectAttackDamage;		// StagePatternObjectEnemyThrow - Attack Damage
			if( IsDefenseUP ) damagedAmount *= DefenseUPValue;
			
      if( Managers.UserData != null ) {
        Managers.UserData.GamePlayCharacterHealthGauge -= damagedAmount;
	    	if( Managers.UserData.GamePlayCharacterHealthGauge <= 0f ) {
	      	Managers.UserData.GamePlayCharacterHealthGauge = 0f;
	        
	        if( enemyThrow._enemyObjectType == StagePatternObjectEnemyThrow.EnemyObjectType.MonkeyThrow1 ) {
	          _playerDeadType = 201;
	        } else if( enemyThrow._enemyObjectType == StagePatternObjectEnemyThrow.EnemyObjectType.MonkeyThrow2 ) {
	          _playerDeadType = 201;
	        } // if
  
	        _gameState = GameState.GamePlayerDead;
	      } // if
      	_gameUIManager.DisplayCharacterHealthGaugeBarInfo( Managers.UserData.GamePlayCharacterHealthGauge );	// Display Info
      } // if
      
		} else if( sendValue == 405 ) {					// StagePatternObjectEnemyThrow - Enemy Bullet Attack
			StagePatternObjectEnemyThrow enemyThrow = po as StagePatternObjectEnemyThrow;
			
			// Thrown bullets use their own ObjectBulletAttackDamage instead of the body damage.
			float damagedAmount = enemyThrow.ObjectBulletAttackDamage;		// StagePatternObjectEnemyThrow - Bullet Attack Damage Value
			if( IsDefenseUP ) damagedAmount *= DefenseUPValue;
			
      if( Managers.UserData != null ) {
        Managers.UserData.GamePlayCharacterHealthGauge -= damagedAmount;
	    	if( Managers.UserData.GamePlayCharacterHealthGauge <= 0f ) {
	      	Managers.UserData.GamePlayCharacterHealthGauge = 0f;
	        
	        if( enemyThrow._enemyObjectType == StagePatternObjectEnemyThrow.EnemyObjectType.MonkeyThrow1 ) {
	          _playerDeadType = 201;
	        } else if( enemyThrow._enemyObjectType == StagePatternObjectEnemyThrow.EnemyObjectType.MonkeyThrow2 ) {
	          _playerDeadType = 201;
	        } // if
  
	        _gameState = GameState.GamePlayerDead;
	      } // if
      	_gameUIManager.DisplayCharacterHealthGaugeBarInfo( Managers.UserData.GamePlayCharacterHealthGauge );	// Display Info
      } // if
      
		} else if( sendValue == 406 ) {					// StagePatternObjectEnemyGhost - Enemy Attack
			StagePatternObjectEnemyGhost enemyGhost = po as StagePatternObjectEnemyGhost;
			
			// Ghost hits use the same steps; both ghost kinds set death code 201.
			float damagedAmount = enemyGhost.ObjectAttackDamage;		// StagePatternObjectEnemyGhost - Attack Damage
			if( IsDefenseUP ) damagedAmount *= DefenseUPValue;
			
      if( Managers.UserData != null ) {
        Managers.UserData.GamePlayCharacterHealthGauge -= damagedAmount;
	    	if( Managers.UserData.GamePlayCharacterHealthGauge <= 0f ) {
	      	Managers.UserData.GamePlayCharacterHealthGauge = 0f;
	        
	        if( enemyGhost._enemyObjectType == StagePatternObjectEnemyGhost.EnemyObjectType.MonkeyGhost1 ) {
	          _playerDeadType = 201;
	        } // if

	        if( enemyGhost._enemyObjectType == StagePatternObjectEnemyGhost.EnemyObjectType.MonkeyGhost2 ) {
	          _playerDeadType = 201;
	        } // if

	        _gameState = GameState.GamePlayerDead;
	      } // if
      	_gameUIManager.DisplayCharacterHealthGaugeBarInfo( Managers.UserData.GamePlayCharacterHealthGauge );	// Display Info
      } // if
      
		} else if( sendValue == 901 ) {					// StagePatternObjectEnemyBoss - Enemy Attack
			StagePatternObjectEnemyBoss enemyBoss = po as StagePatternObjectEnemyBoss;
			
			// Boss hits use the same steps; Monkey3 and Monkey4 set death code 201.
			float damagedAmount = enemyBoss.ObjectAttackDamage;		// StagePatternObjectEnemyBoss - Attack Damage
			if( IsDefenseUP ) damagedAmount *= DefenseUPValue;
			
      if( Managers.UserData != null ) {
        Managers.UserData.GamePlayCharacterHealthGauge -= damagedAmount;
	    	if( Managers.UserData.GamePlayCharacterHealthGauge <= 0f ) {
	      	Managers.UserData.GamePlayCharacterHealthGauge = 0f;
	        
	        if( enemyBoss._enemyObjectType == StagePatternObjectEnemyBoss.EnemyObjectType.Monkey3 ) {
	        	_playerDeadType = 201;
	      	} else if( enemyBoss._enemyObjectType == StagePatternObjectEnemyBoss.EnemyObjectType.Monkey4 ) {
	        	_playerDeadType = 201;
	      	} // if

	        _gameState = GameState.GamePlayerDead;
	      } // if
      	_gameUIManager.DisplayCharacterHealthGaugeBarInfo( Managers.UserData.GamePlayCharacterHealthGauge );	// Display Info
      } // if
      
		} else if( sendValue == 501 ) {					// StagePatternObjectFood - Food
			StagePatternObjectFood food = po as StagePatternObjectFood;
			
			// Food restores health, plays the eat sound and adds score and one achievement
			// element; mission 301 counts every food and a per-type code follows.
			float foodEnergy = food.FoodEnergy;										// StagePatternObjectFood - Food Energy Value
			int currentGamePlayAddScore = food.ObjectScore;				// StagePatternObjectFood - Score Value
			
			ProcessingMissionData( 301, 1 );
      // Bananas also count 351 and apples also count 352, besides their own type code.
      if( food._foodObjectType == StagePatternObjectFood.FoodObjectType.Banana1 ) {
      	ProcessingMissionData( 311, 1 );
      	ProcessingMissionData( 351, 1 );
      } else if( food._foodObjectType == StagePatternObjectFood.FoodObjectType.Banana3 ) {
      	ProcessingMissionData( 312, 1 );
      	ProcessingMissionData( 351, 1 );
      } else if( food._foodObjectType == StagePatternObjectFood.FoodObjectType.Grapes1 ) {
      	ProcessingMissionData( 313, 1 );
      } else if( food._foodObjectType == StagePatternObjectFood.FoodObjectType.Melon1 ) {
      	ProcessingMissionData( 314, 1 );
      } else if( food._foodObjectType == StagePatternObjectFood.FoodObjectType.Pineapple1 ) {
      	ProcessingMissionData( 315, 1 );
      } else if( food._foodObjectType == StagePatternObjectFood.FoodObjectType.Strawberry1 ) {
      	ProcessingMissionData( 316, 1 );
      } else if( food._foodObjectType == StagePatternObjectFood.FoodObjectType.GreenApple1 ) {
      	ProcessingMissionData( 317, 1 );
      	ProcessingMissionData( 352, 1 );
      } else if( food._foodObjectType == StagePatternObjectFood.FoodObjectType.RedApple1 ) {
      	ProcessingMissionData( 318, 1 );
      	ProcessingMissionData( 352, 1 );
      } else if( food._foodObjectType == StagePatternObjectFood.FoodObjectType.GoldEgg1 ) {
      	ProcessingMissionData( 319, 1 );
      } // if
        
      if( Managers.Audio != null ) Managers.Audio.PlayFXSound( AudioManager.FX_SOUND.FX_Eat1, false );
      
      if( Managers.UserData != null ) {
        Managers.UserData.GamePlayCharacterHealthGauge += foodEnergy;
        // Healing is capped at the character's current maximum. Example: gauge 90, energy 20 and
        // max 100 leave 100.
        if( Managers.UserData.GamePlayCharacterHealthGauge > _currentCharacter.HealthGaugeMaxAmount ) {
        	Managers.UserData.GamePlayCharacterHealthGauge = _currentCharacter.HealthGaugeMaxAmount;
        } // if
				_gameUIManager.DisplayCharacterHealthGaugeBarInfo( Managers.UserData.GamePlayCharacterHealthGauge );	// Display Info
        
				Managers.UserData.GamePlayScore += currentGamePlayAddScore;
				_gameUIManager.DisplayGamePlayScoreInfo( Managers.UserData.GamePlayScore, 1 );	// Display Info
				
				Managers.UserData.GameStageAchievementElementCount += 1; 
				_gameUIManager.DisplayStageAchievementInfo( 1 );
      } // if

		} else if( sendValue == 502 ) {					// StagePatternObjectCoin - Coin
			StagePatternObjectCoin coinItem = po as StagePatternObjectCoin;	
			
			// A coin adds its CoinValue to the run's coin count and its ObjectScore to the score;
			// mission 201 counts every coin.
			int coinValue = coinItem.CoinValue;												// StagePatternObjectCoin - Coind Value
			int currentGamePlayAddScore = coinItem.ObjectScore;				// StagePatternObjectCoin - Score Value
			
			ProcessingMissionData( 201, 1 );
				
      if( Managers.Audio != null ) Managers.Audio.PlayFXSound( AudioManager.FX_SOUND.FX_GainCoin1, false );
      
      if( Managers.UserData != null ) {
        Managers.UserData.GamePlayCoinItemCount += coinValue;
				_gameUIManager.DisplayGamePlayCoinInfo( Managers.UserData.GamePlayCoinItemCount, 1 );	// Display Info
				
				Managers.UserData.GamePlayScore += currentGamePlayAddScore;
				_gameUIManager.DisplayGamePlayScoreInfo( Managers.UserData.GamePlayScore, 1 );	// Display Info
				
				Managers.UserData.GameStageAchievementElementCount += 1; 
				_gameUIManager.DisplayStageAchievementInfo( 1 );
      } // if
		
		} else if( sendValue == 503 ) {					// StagePatternObjectBulletWeapon - BulletItem
			StagePatternObjectBulletWeapon bulletItem = po as StagePatternObjectBulletWeapon;
			
			int bulletValue = bulletItem.BulletWeaponValue;										// StagePatternObjectBulletWeapon - Bullet Value
			int currentGamePlayAddScore = bulletItem.ObjectScore;				// StagePatternObjectBulletWeapon - Score Value
			
      if( Managers.Audio != null ) Managers.Audio.PlayFXSound( AudioManager.FX_SOUND.FX_GainBullet1, false );
      
      if( Managers.UserData != null ) {
        Managers.UserData.GamePlayBulletItemCount += bulletValue;
        // Bullet pickups are capped at the character's maximum. Example: 8 held plus 5 with a cap
        // of 10 leaves 10.
        if( Managers.UserData.GamePlayBulletItemCount > _currentCharacter.MaxBulletWeaponAmount ) {
        	Managers.UserData.GamePlayBulletItemCount = _currentCharacter.MaxBulletWeaponAmount;
        } // if
				_gameUIManager.DisplayBulletItemInfo( Managers.UserData.GamePlayBulletItemCount, 1 );	// Display Info
				
				Managers.UserData.GamePlayScore += currentGamePlayAddScore;
				_gameUIManager.DisplayGamePlayScoreInfo( Managers.UserData.GamePlayScore, 1 );	// Display Info
				
				Managers.UserData.GameStageAchievementElementCount += 1; 
				_gameUIManager.DisplayStageAchievementInfo( 1 );
      } // if
		
		} else if( sendValue == 504 ) {					// StagePatternObjectBulletAttackKill - Special Event
		} else if( sendValue == 505 ) {					// StagePatternObjectCollections - Collections
			StagePatternObjectCollections collectionsItem = po as StagePatternObjectCollections;			
			
			// A normal collection is recorded by its index number in the run's collections.
			int collectionsIndexNumber = collectionsItem.IndexNumber;							// StagePatternObjectCollections - Collections Index
			int currentGamePlayAddScore = collectionsItem.ObjectScore;						// StagePatternObjectCollections - Score Value
			
      if( Managers.Audio != null ) Managers.Audio.PlayFXSound( AudioManager.FX_SOUND.FX_GainCollection1, false );
      
      if( Managers.UserData != null ) {
        Managers.UserData.SetGamePlayCollections( collectionsIndexNumber );
	      // The item's world position is turned into a screen point so the UI can show the pickup
	      // where it happened.
	      _gameUIManager.DisplayStageCollectionsInfo( collectionsIndexNumber, ThisMainCamera.WorldToScreenPoint( collectionsItem.ThisTransform.position ) );	// Display Info
				
				Managers.UserData.GamePlayScore += currentGamePlayAddScore;
				_gameUIManager.DisplayGamePlayScoreInfo( Managers.UserData.GamePlayScore, 1 );	// Display Info
				
				Managers.UserData.GameStageAchievementElementCount += 1; 
				_gameUIManager.DisplayStageAchievementInfo( 1 );
			} // if
			
		} else if( sendValue == 506 ) {					// StagePatternObjectSpecialCollections - Super Collections
			StagePatternObjectSpecialCollections specialCollections = po as StagePatternObjectSpecialCollections;
			
			int itemIndexNumber = specialCollections.IndexNumber;		// Especial Collections - Index Number
			int currentGamePlayAddScore = specialCollections.ObjectScore;						// StagePatternObjectSpecialCollections - Score Value
			
      if( Managers.Audio != null ) Managers.Audio.PlayFXSound( AudioManager.FX_SOUND.FX_GainCollection1, false );
      
      if( Managers.UserData != null ) {
      	// An already collected special item still adds score and achievement but is not recorded
      	// or shown again.
      	if( !specialCollections.IsAlreadyCollected ) {
        	Managers.UserData.SetGamePlaySpecialCollections( itemIndexNumber );
					_gameUIManager.DisplayStageSpecialCollectionsInfo( itemIndexNumber, ThisMainCamera.WorldToScreenPoint( specialCollections.ThisTransform.position ) );	// Display Info
				} // if
				
				Managers.UserData.GamePlayScore += currentGamePlayAddScore;
				_gameUIManager.DisplayGamePlayScoreInfo( Managers.UserData.GamePlayScore, 1 );	// Display Info
				
				Managers.UserData.GameStageAchievementElementCount += 1; 
				_gameUIManager.DisplayStageAchievementInfo( 1 );
			} // if
			
		} else if( sendValue == 507 ) {					// StagePatternObjectKeyCollections - Key Collection
			StagePatternObjectKeyCollections keyCollectionsItem = po as StagePatternObjectKeyCollections;
			
			// A key is added to the run's key collections; gate traps later check and remove it by
			// index.
			int keyIndexNumber = keyCollectionsItem.IndexNumber;							// StagePatternObjectKeyCollections - KeyIndex
			int currentGamePlayAddScore = keyCollectionsItem.ObjectScore;				// StagePatternObjectKeyCollections - Score Value
			
      if( Managers.Audio != null ) Managers.Audio.PlayFXSound( AudioManager.FX_SOUND.FX_GainCollection1, false );
      
      if( Managers.UserData != null ) {
        Managers.UserData.SetGamePlayKeyCollections( keyIndexNumber );
	      _gameUIManager.DisplayStageKeyCollectionsInfo( ThisMainCamera.WorldToScreenPoint( keyCollectionsItem.ThisTransform.position ) );	// Display Key Info

				Managers.UserData.GamePlayScore += currentGamePlayAddScore;
				_gameUIManager.DisplayGamePlayScoreInfo( Managers.UserData.GamePlayScore, 1 );	// Display Info
				
				Managers.UserData.GameStageAchievementElementCount += 1; 
				_gameUIManager.DisplayStageAchievementInfo( 1 );
			} // if

		} else if( sendValue == 9101 ) {		// Main Stage - Underground Stage Trap Drop Case1	
			// Trap drop case 1: the touched entrance is stored, the character's position is
			// recorded on it with the start correction, and parallax and stage switch to the
			// underground over 5 seconds in two parallel coroutines.
			if( po is StagePatternObjectBrokenTrapDropEntranceCave ) {
				_stagePatternObjectBrokenTrapDropEntranceCave = po as StagePatternObjectBrokenTrapDropEntranceCave;

				if( _stagePatternObjectBrokenTrapDropEntranceCave != null ) {
		      _stagePatternObjectBrokenTrapDropEntranceCave.SetEntranceCharacterPosition( _currentCharacter.ThisTransform.position, _gameStartCoordinateCorrectionX );
					
					// The stage manager maps the entrance's stage map index to the parallax layer
					// set to show.
					int tmpStageParallaxIndex = _gameStageManager.GetGameStageUndergroundParallaxInfo( _stagePatternObjectBrokenTrapDropEntranceCave.StageMapIndex );
					
					StartCoroutine( _parallaxManager.ChangeStageActiveFromMainToUnderground( 5f, tmpStageParallaxIndex ) );
					StartCoroutine( _gameStageManager.ChangeStageActiveFromMainToUnderground( po.ThisTransform.position, 5f, _stagePatternObjectBrokenTrapDropEntranceCave.StageMapIndex ) );
				} // if

			} else if( po is StagePatternObjectSignsObjectEntrance ) {
				_stagePatternObjectSignsObjectEntranceObject = po as StagePatternObjectSignsObjectEntrance;

				// A sign entrance takes this path only when StageMapType is 0; for other types it
				// is stored but no transition starts.
				if( _stagePatternObjectSignsObjectEntranceObject != null && _stagePatternObjectSignsObjectEntranceObject.StageMapType == 0 ) {
		      _stagePatternObjectSignsObjectEntranceObject.SetEntranceCharacterPosition( _currentCharacter.ThisTransform.position, _gameStartCoordinateCorrectionX );
					
					int tmpStageParallaxIndex = _gameStageManager.GetGameStageUndergroundParallaxInfo( _stagePatternObjectSignsObjectEntranceObject.StageMapIndex );
					
					StartCoroutine( _parallaxManager.ChangeStageActiveFromMainToUnderground( 5f, tmpStageParallaxIndex ) );
					StartCoroutine( _gameStageManager.ChangeStageActiveFromMainToUnderground( po.ThisTransform.position, 5f, _stagePatternObjectSignsObjectEntranceObject.StageMapIndex ) );
				} // if

			} // if
			
		} else if( sendValue == 9111 ) {		// Main Stage - Underground Stage Trap Drop Case2
			// Case 2 returns to the main stage over 5 seconds without reading any stored entrance.
			StartCoroutine( _parallaxManager.ChangeStageActiveFromUndergroundToMain( 5f ) );
			StartCoroutine( _gameStageManager.ChangeStageActiveFromUndergroundToMain( 5f ) );

		} else if( sendValue == 9201 ) {		// Main Stage - Inner Stage Left Entrance
			// Left entrance, codes 9201 and 9601: stores the sign, records the entrance position,
			// then switches over 1 second to the underground for StageMapType 0 or to an inner
			// stage for 1, passing 1 as the side.
			if( po is StagePatternObjectSignsObjectEntrance ) {
				_stagePatternObjectSignsObjectEntranceObject = po as StagePatternObjectSignsObjectEntrance;

				if( _stagePatternObjectSignsObjectEntranceObject != null ) {
		      _stagePatternObjectSignsObjectEntranceObject.SetEntranceCharacterPosition( _currentCharacter.ThisTransform.position, _gameStartCoordinateCorrectionX );
		      
		      if( _stagePatternObjectSignsObjectEntranceObject.StageMapType == 0 ) {
						int tmpStageParallaxIndex = _gameStageManager.GetGameStageUndergroundParallaxInfo( _stagePatternObjectSignsObjectEntranceObject.StageMapIndex );
						
						StartCoroutine( _parallaxManager.ChangeStageFromMainToUnderground( 1f, tmpStageParallaxIndex ) );
						StartCoroutine( _gameStageManager.ChangeStageFromMainToUnderground( 1f, _stagePatternObjectSignsObjectEntranceObject.StageMapIndex, 1 ) );

					} else if( _stagePatternObjectSignsObjectEntranceObject.StageMapType == 1 ) {
						int tmpStageParallaxIndex = _gameStageManager.GetGameStageInnerParallaxInfo( _stagePatternObjectSignsObjectEntranceObject.StageMapIndex );
						
						StartCoroutine( _parallaxManager.ChangeStageFromMainToInner( 1f, tmpStageParallaxIndex ) );
						StartCoroutine( _gameStageManager.ChangeStageFromMainToInner( 1f, _stagePatternObjectSignsObjectEntranceObject.StageMapIndex, 1 ) );

					} // if
				} // if
			} // if

		} else if( sendValue == 9211 ) {		// Main Stage - Inner Stage Right Entrance
			if( po is StagePatternObjectSignsObjectEntrance ) {
				_stagePatternObjectSignsObjectEntranceObject = po as StagePatternObjectSignsObjectEntrance;

				if( _stagePatternObjectSignsObjectEntranceObject != null ) {
		      // Right entrance, codes 9211 and 9602: records the exit position instead and passes
		      // 2 as the side.
		      _stagePatternObjectSignsObjectEntranceObject.SetExitCharacterPosition( _currentCharacter.ThisTransform.position, _gameStartCoordinateCorrectionX );
		      
		      if( _stagePatternObjectSignsObjectEntranceObject.StageMapType == 0 ) {
						int tmpStageParallaxIndex = _gameStageManager.GetGameStageUndergroundParallaxInfo( _stagePatternObjectSignsObjectEntranceObject.StageMapIndex );
						
						StartCoroutine( _parallaxManager.ChangeStageFromMainToUnderground( 1f, tmpStageParallaxIndex ) );
						StartCoroutine( _gameStageManager.ChangeStageFromMainToUnderground( 1f, _stagePatternObjectSignsObjectEntranceObject.StageMapIndex, 2 ) );

					} else if( _stagePatternObjectSignsObjectEntranceObject.StageMapType == 1 ) {
						int tmpStageParallaxIndex = _gameStageManager.GetGameStageInnerParallaxInfo( _stagePatternObjectSignsObjectEntranceObject.StageMapIndex );
						
						StartCoroutine( _parallaxManager.ChangeStageFromMainToInner( 1f, tmpStageParallaxIndex ) );
						StartCoroutine( _gameStageManager.ChangeStageFromMainToInner( 1f, _stagePatternObjectSignsObjectEntranceObject.StageMapIndex, 2 ) );

					} // if
				} // if
			} // if

		} else if( sendValue == 9301 ) {		// Main Stage - Inner Stage Left Entrance
      // Return codes try the stored sign first, else the broken trap. Codes 9301, 9401 and 9411
      // return to EntrancePosition with side 1; codes 9311, 9501 and 9511 return to ExitPosition
      // with side 2.
      if( _stagePatternObjectSignsObjectEntranceObject != null ) {
				if( _stagePatternObjectSignsObjectEntranceObject.StageMapType == 0 ) {
					StartCoroutine( _parallaxManager.ChangeStageFromUndergroundToMain( 1f ) );
					StartCoroutine( _gameStageManager.ChangeStageFromUndergroundToMain( 1f, 1, _stagePatternObjectSignsObjectEntranceObject.EntrancePosition ) );
					
				} else if( _stagePatternObjectSignsObjectEntranceObject.StageMapType == 1 ) {
					StartCoroutine( _parallaxManager.ChangeStageFromInnerToMain( 1f ) );
					StartCoroutine( _gameStageManager.ChangeStageFromInnerToMain( 1f, 1, _stagePatternObjectSignsObjectEntranceObject.EntrancePosition ) );
					
				} // if
				
			} else if( _stagePatternObjectBrokenTrapDropEntranceCave != null ) {
				// A broken trap entrance supports only the underground return, for StageMapType 0.
				if( _stagePatternObjectBrokenTrapDropEntranceCave.StageMapType == 0 ) {
					StartCoroutine( _parallaxManager.ChangeStageFromUndergroundToMain( 1f ) );
					StartCoroutine( _gameStageManager.ChangeStageFromUndergroundToMain( 1f, 1, _stagePatternObjectBrokenTrapDropEntranceCave.EntrancePosition ) );
					
				} // if
				
			} // if

		} else if( sendValue == 9311 ) {		// Main Stage - Inner Stage Right Entrance
      if( _stagePatternObjectSignsObjectEntranceObject != null ) {
				if( _stagePatternObjectSignsObjectEntranceObject.StageMapType == 0 ) {
					StartCoroutine( _parallaxManager.ChangeStageFromUndergroundToMain( 1f ) );
					StartCoroutine( _gameStageManager.ChangeStageFromUndergroundToMain( 1f, 2, _stagePatternObjectSignsObjectEntranceObject.ExitPosition ) );
					
				} else if( _stagePatternObjectSignsObjectEntranceObject.StageMapType == 1 ) {
					StartCoroutine( _parallaxManager.ChangeStageFromInnerToMain( 1f ) );
					StartCoroutine( _gameStageManager.ChangeStageFromInnerToMain( 1f, 2, _stagePatternObjectSignsObjectEntranceObject.ExitPosition ) );
					
				} // if
				
			} else if( _stagePatternObjectBrokenTrapDropEntranceCave != null ) {
				if( _stagePatternObjectBrokenTrapDropEntranceCave.StageMapType == 0 ) {
					StartCoroutine( _parallaxManager.ChangeStageFromUndergroundToMain( 1f ) );
					StartCoroutine( _gameStageManager.ChangeStageFromUndergroundToMain( 1f, 2, _stagePatternObjectBrokenTrapDropEntranceCave.ExitPosition ) );
					
				} // if
				
			} // if

		} else if( sendValue == 9401 ) {		// Main Stage - Special Inner Stage Left Entrance
      if( _stagePatternObjectSignsObjectEntranceObject != null ) {
      	if( _stagePatternObjectSignsObjectEntranceObject.StageMapType == 0 ) {
					StartCoroutine( _parallaxManager.ChangeStageFromUndergroundToMain( 1f ) );
					StartCoroutine( _gameStageManager.ChangeStageFromUndergroundToMain( 1f, 1, _stagePatternObjectSignsObjectEntranceObject.EntrancePosition ) );
					
				} else if( _stagePatternObjectSignsObjectEntranceObject.StageMapType == 1 ) {
					StartCoroutine( _parallaxManager.ChangeStageFromInnerToMain( 1f ) );
					StartCoroutine( _gameStageManager.ChangeStageFromInnerToMain( 1f, 1, _stagePatternObjectSignsObjectEntranceObject.EntrancePosition ) );
					
				} // if
				
			} else if( _stagePatternObjectBrokenTrapDropEntranceCave != null ) {
				if( _stagePatternObjectBrokenTrapDropEntranceCave.StageMapType == 0 ) {
					StartCoroutine( _parallaxManager.ChangeStageFromUndergroundToMain( 1f ) );
					StartCoroutine( _gameStageManager.ChangeStageFromUndergroundToMain( 1f, 1, _stagePatternObjectBrokenTrapDropEntranceCave.EntrancePosition ) );
					
				} // if
				
			} // if

		} else if( sendValue == 9411 ) {		// Main Stage - Special Inner Stage Right Entrance
      if( _stagePatternObjectSignsObjectEntranceObject != null ) {
      	if( _stagePatternObjectSignsObjectEntranceObject.StageMapType == 0 ) {
					StartCoroutine( _parallaxManager.ChangeStageFromUndergroundToMain( 1f ) );
					StartCoroutine( _gameStageManager.ChangeStageFromUndergroundToMain( 1f, 1, _stagePatternObjectSignsObjectEntranceObject.EntrancePosition ) );
					
				} else if( _stagePatternObjectSignsObjectEntranceObject.StageMapType == 1 ) {
					StartCoroutine( _parallaxManager.ChangeStageFromInnerToMain( 1f ) );
					StartCoroutine( _gameStageManager.ChangeStageFromInnerToMain( 1f, 1, _stagePatternObjectSignsObjectEntranceObject.EntrancePosition ) );
					
				} // if
				
			} else if( _stagePatternObjectBrokenTrapDropEntranceCave != null ) {
				if( _stagePatternObjectBrokenTrapDropEntranceCave.StageMapType == 0 ) {
					StartCoroutine( _parallaxManager.ChangeStageFromUndergroundToMain( 1f ) );
					StartCoroutine( _gameStageManager.ChangeStageFromUndergroundToMain( 1f, 1, _stagePatternObjectBrokenTrapDropEntranceCave.EntrancePosition ) );
					
				} // if
				
			} // if

		} else if( sendValue == 9501 ) {		// Main Stage - Special Inner Stage Left Exit
      if( _stagePatternObjectSignsObjectEntranceObject != null ) {
      	if( _stagePatternObjectSignsObjectEntranceObject.StageMapType == 0 ) {
					StartCoroutine( _parallaxManager.ChangeStageFromUndergroundToMain( 1f ) );
					StartCoroutine( _gameStageManager.ChangeStageFromUndergroundToMain( 1f, 2, _stagePatternObjectSignsObjectEntranceObject.ExitPosition ) );
					
				} else if( _stagePatternObjectSignsObjectEntranceObject.StageMapType == 1 ) {
					StartCoroutine( _parallaxManager.ChangeStageFromInnerToMain( 1f ) );
					StartCoroutine( _gameStageManager.ChangeStageFromInnerToMain( 1f, 2, _stagePatternObjectSignsObjectEntranceObject.ExitPosition ) );

				} else if( _stagePatternObjectSignsObjectEntranceObject.StageMapType == 2 ) {
				} // if
				
			} else if( _stagePatternObjectBrokenTrapDropEntranceCave != null ) {
				if( _stagePatternObjectBrokenTrapDropEntranceCave.StageMapType == 0 ) {
					StartCoroutine( _parallaxManager.ChangeStageFromUndergroundToMain( 1f ) );
					StartCoroutine( _gameStageManager.ChangeStageFromUndergroundToMain( 1f, 2, _stagePatternObjectBrokenTrapDropEntranceCave.ExitPosition ) );
					
				} // if
				
			} // if

		} else if( sendValue == 9511 ) {		// Main Stage - Special Inner Stage Right Exit
      if( _stagePatternObjectSignsObjectEntranceObject != null ) {
      	if( _stagePatternObjectSignsObjectEntranceObject.StageMapType == 0 ) {
					StartCoroutine( _parallaxManager.ChangeStageFromUndergroundToMain( 1f ) );
					StartCoroutine( _gameStageManager.ChangeStageFromUndergroundToMain( 1f, 2, _stagePatternObjectSignsObjectEntranceObject.ExitPosition ) );
					
				} else if( _stagePatternObjectSignsObjectEntranceObject.StageMapType == 1 ) {
					StartCoroutine( _parallaxManager.ChangeStageFromInnerToMain( 1f ) );
					StartCoroutine( _gameStageManager.ChangeStageFromInnerToMain( 1f, 2, _stagePatternObjectSignsObjectEntranceObject.ExitPosition ) );
					
				} else if( _stagePatternObjectSignsObjectEntranceObject.StageMapType == 2 ) {
				} // if
				
			} else if( _stagePatternObjectBrokenTrapDropEntranceCave != null ) {
				if( _stagePatternObjectBrokenTrapDropEntranceCave.StageMapType == 0 ) {
					StartCoroutine( _parallaxManager.ChangeStageFromUndergroundToMain( 1f ) );
					StartCoroutine( _gameStageManager.ChangeStageFromUndergroundToMain( 1f, 2, _stagePatternObjectBrokenTrapDropEntranceCave.ExitPosition ) );
					
				} // if
				
			} // if

		} else if( sendValue == 9601 ) {		// Main Stage - Inner Underground Stage Left Entrance
			// Handled the same way as 9201.
			if( po is StagePatternObjectSignsObjectEntrance ) {
				_stagePatternObjectSignsObjectEntranceObject = po as StagePatternObjectSignsObjectEntrance;

				if( _stagePatternObjectSignsObjectEntranceObject != null ) {
		      _stagePatternObjectSignsObjectEntranceObject.SetEntranceCharacterPosition( _currentCharacter.ThisTransform.position, _gameStartCoordinateCorrectionX );
		      
		      if( _stagePatternObjectSignsObjectEntranceObject.StageMapType == 0 ) {
						int tmpStageParallaxIndex = _gameStageManager.GetGameStageUndergroundParallaxInfo( _stagePatternObjectSignsObjectEntranceObject.StageMapIndex );
						
						StartCoroutine( _parallaxManager.ChangeStageFromMainToUnderground( 1f, tmpStageParallaxIndex ) );
						StartCoroutine( _gameStageManager.ChangeStageFromMainToUnderground( 1f, _stagePatternObjectSignsObjectEntranceObject.StageMapIndex, 1 ) );

					} else if( _stagePatternObjectSignsObjectEntranceObject.StageMapType == 1 ) {
						int tmpStageParallaxIndex = _gameStageManager.GetGameStageInnerParallaxInfo( _stagePatternObjectSignsObjectEntranceObject.StageMapIndex );
						
						StartCoroutine( _parallaxManager.ChangeStageFromMainToInner( 1f, tmpStageParallaxIndex ) );
						StartCoroutine( _gameStageManager.ChangeStageFromMainToInner( 1f, _stagePatternObjectSignsObjectEntranceObject.StageMapIndex, 1 ) );

					} // if
				} // if
			} // if
		
		} else if( sendValue == 9602 ) {		// Main Stage - Inner Underground Stage Right Entrance
			// Handled the same way as 9211.
			if( po is StagePatternObjectSignsObjectEntrance ) {
				_stagePatternObjectSignsObjectEntranceObject = po as StagePatternObjectSignsObjectEntrance;

				if( _stagePatternObjectSignsObjectEntranceObject != null ) {
		      _stagePatternObjectSignsObjectEntranceObject.SetExitCharacterPosition( _currentCharacter.ThisTransform.position, _gameStartCoordinateCorrectionX );
		      
		      if( _stagePatternObjectSignsObjectEntranceObject.StageMapType == 0 ) {
						int tmpStageParallaxIndex = _gameStageManager.GetGameStageUndergroundParallaxInfo( _stagePatternObjectSignsObjectEntranceObject.StageMapIndex );
						
						StartCoroutine( _parallaxManager.ChangeStageFromMainToUnderground( 1f, tmpStageParallaxIndex ) );
						StartCoroutine( _gameStageManager.ChangeStageFromMainToUnderground( 1f, _stagePatternObjectSignsObjectEntranceObject.StageMapIndex, 2 ) );

					} else if( _stagePatternObjectSignsObjectEntranceObject.StageMapType == 1 ) {
						int tmpStageParallaxIndex = _gameStageManager.GetGameStageInnerParallaxInfo( _stagePatternObjectSignsObjectEntranceObject.StageMapIndex );
						
						StartCoroutine( _parallaxManager.ChangeStageFromMainToInner( 1f, tmpStageParallaxIndex ) );
						StartCoroutine( _gameStageManager.ChangeStageFromMainToInner( 1f, _stagePatternObjectSignsObjectEntranceObject.StageMapIndex, 2 ) );

					} // if
				} // if
			} // if
		} // if
	} // ShamanCharacterGetObjectEvent()

	
	/// <summary>
	/// Handles items dropped during play, mirroring the pattern-object pickups; food, coin and
	/// bullet drops add no achievement element, while key drops do.
	/// </summary>
	void ShamanCharacterGetDropObjectEvent( DHDropObject dropObject, float sendValue ) {
		if( sendValue == 501 ) {					// DropObjectFood - Food
			DropObjectFood foodItem = dropObject as DropObjectFood;			
			
			float foodEnergy = foodItem.FoodEnergy;											// DropObjectFood - Food Energy Value
			int currentGamePlayAddScore = foodItem.ObjectScore;					// DropObjectFood - Score Value
						
			// Drop food counts the same mission codes as pattern food.
			ProcessingMissionData( 301, 1 );
      if( foodItem._foodObjectType == DropObjectFood.FoodObjectType.Banana1 ) {
      	ProcessingMissionData( 311, 1 );
      	ProcessingMissionData( 351, 1 );
      } else if( foodItem._foodObjectType == DropObjectFood.FoodObjectType.Banana3 ) {
      	ProcessingMissionData( 312, 1 );
      	ProcessingMissionData( 351, 1 );
      } else if( foodItem._foodObjectType == DropObjectFood.FoodObjectType.Grapes1 ) {
      	ProcessingMissionData( 313, 1 );
      } else if( foodItem._foodObjectType == DropObjectFood.FoodObjectType.Melon1 ) {
      	ProcessingMissionData( 314, 1 );
      } else if( foodItem._foodObjectType == DropObjectFood.FoodObjectType.Pineapple1 ) {
      	ProcessingMissionData( 315, 1 );
      } else if( foodItem._foodObjectType == DropObjectFood.FoodObjectType.Strawberry1) {
      	ProcessingMissionData( 316, 1 );
      } else if( foodItem._foodObjectType == DropObjectFood.FoodObjectType.GreenApple1 ) {
      	ProcessingMissionData( 317, 1 );
      	ProcessingMissionData( 352, 1 );
      } else if( foodItem._foodObjectType == DropObjectFood.FoodObjectType.RedApple1 ) {
      	ProcessingMissionData( 318, 1 );
      	ProcessingMissionData( 352, 1 );
      } else if( foodItem._foodObjectType == DropObjectFood.FoodObjectType.GoldEgg1 ) {
      	ProcessingMissionData( 319, 1 );
      } // if
        
      if( Managers.Audio != null ) Managers.Audio.PlayFXSound( AudioManager.FX_SOUND.FX_Eat1, false );
      
      if( Managers.UserData != null ) {
        // Healing is capped at the character's current maximum, as for pattern food.
        Managers.UserData.GamePlayCharacterHealthGauge += foodEnergy;
        if( Managers.UserData.GamePlayCharacterHealthGauge > _currentCharacter.HealthGaugeMaxAmount ) {
        	Managers.UserData.GamePlayCharacterHealthGauge = _currentCharacter.HealthGaugeMaxAmount;
        } // if
				_gameUIManager.DisplayCharacterHealthGaugeBarInfo( Managers.UserData.GamePlayCharacterHealthGauge );	// Display Info
				
				Managers.UserData.GamePlayScore += currentGamePlayAddScore;
				_gameUIManager.DisplayGamePlayScoreInfo( Managers.UserData.GamePlayScore, 1 );	// Display Info
			} // if

		} else if( sendValue == 502 ) {					// DropObjectCoin - Coin
			DropObjectCoin coinItem = dropObject as DropObjectCoin;			
			
			int coinValue = coinItem.CoinValue;													// DropObjectCoin - Coin Value
			int currentGamePlayAddScore = coinItem.ObjectScore;					// DropObjectCoin - Score Value

			ProcessingMissionData( 201, 1 );
			
      if( Managers.Audio != null ) Managers.Audio.PlayFXSound( AudioManager.FX_SOUND.FX_GainCoin1, false );
      
      if( Managers.UserData != null ) {
        Managers.UserData.GamePlayCoinItemCount += coinValue;
				_gameUIManager.DisplayGamePlayCoinInfo( Managers.UserData.GamePlayCoinItemCount, 1 );	// Display Info
				
				Managers.UserData.GamePlayScore += currentGamePlayAddScore;
				_gameUIManager.DisplayGamePlayScoreInfo( Managers.UserData.GamePlayScore, 1 );	// Display Info
      } // if
		
		} else if( sendValue == 503 ) {					// DropObjectBulletWeaponItem - BulletItem
			DropObjectBulletWeapon bulletItem = dropObject as DropObjectBulletWeapon;			
			
			int bulletValue = bulletItem.BulletWeaponValue;										// DropObjectBulletWeapon - Bullet Value
			int currentGamePlayAddScore = bulletItem.ObjectScore;				// DropObjectBulletWeapon - Score Value

      if( Managers.Audio != null ) Managers.Audio.PlayFXSound( AudioManager.FX_SOUND.FX_GainBullet1, false );
      
      if( Managers.UserData != null ) {
        Managers.UserData.GamePlayBulletItemCount += bulletValue;
        // Bullets are capped at the character's maximum, as for pattern pickups.
        if( Managers.UserData.GamePlayBulletItemCount > _currentCharacter.MaxBulletWeaponAmount ) {
        	Managers.UserData.GamePlayBulletItemCount = _currentCharacter.MaxBulletWeaponAmount;
        } // if
				_gameUIManager.DisplayBulletItemInfo( Managers.UserData.GamePlayBulletItemCount, 1 );	// Display Info
				
				Managers.UserData.GamePlayScore += currentGamePlayAddScore;
				_gameUIManager.DisplayGamePlayScoreInfo( Managers.UserData.GamePlayScore, 1 );	// Display Info
      } // if
		
		} else if( sendValue == 504 ) {					// DropObjectBulletAttack - Special Event
		} else if( sendValue == 507 ) {					// DropObjectKeyCollection - KeyCollection
			DropObjectKeyCollection keyCollectionsItem = dropObject as DropObjectKeyCollection;			
			
			int keyIndexNumber = keyCollectionsItem.IndexNumber;							// DropObjectKeyCollection - KeyIndex
			int currentGamePlayAddScore = keyCollectionsItem.ObjectScore;				// DropObjectKeyCollection - Score Value

      if( Managers.Audio != null ) Managers.Audio.PlayFXSound( AudioManager.FX_SOUND.FX_GainCollection1, false );
      
      if( Managers.UserData != null ) {
        // Key drops are recorded like pattern keys and also add one achievement element.
        Managers.UserData.SetGamePlayKeyCollections( keyIndexNumber );
	      _gameUIManager.DisplayStageKeyCollectionsInfo( ThisMainCamera.WorldToScreenPoint( keyCollectionsItem.ThisTransform.position ) );	// Display Key Info

				Managers.UserData.GamePlayScore += currentGamePlayAddScore;
				_gameUIManager.DisplayGamePlayScoreInfo( Managers.UserData.GamePlayScore, 1 );	// Display Info
				
				Managers.UserData.GameStageAchievementElementCount += 1; 
				_gameUIManager.DisplayStageAchievementInfo( 1 );
			} // if
		} // if
	} // ShamanCharacterGetDropObjectEvent()

	
	//////////////////////////////////////////////////
	// Player Input Method
	void LeftDirectionButtonInput() {
		// Direction input comes from the controller panel with the current deltaTime; outside
		// GamePlayMode it is ignored.
		if( _gameState == GameState.GamePlayMode ) {
      _currentCharacter.LeftMoveAction( Time.deltaTime );
		} // if
	} // LeftDirectionButtonInput()
	
	
	void RightDirectionButtonInput() {
		if( _gameState == GameState.GamePlayMode ) {
      _currentCharacter.RightMoveAction( Time.deltaTime );
		} // if
	} // RightDirectionButtonInput()
	
	
	void NothingDirectionButtonInput() {
		if( _gameState == GameState.GamePlayMode ) {
      _currentCharacter.NoMoveAction( Time.deltaTime );
		} // if
	} // NothingDirectionButtonInput()
	
	
	void UpSwipeGesture() {
		if( _gameState == GameState.GamePlayMode ) {
      // Swipes, attacks and the enter button are blocked in the bubble state; moving and jumping
      // are not.
      if( !_currentCharacter.CheckCharacterStateBubble() ) _currentCharacter.UpSwipeAction();
		} // if
	} // UpSwipeGesture()
	
	
	void DownSwipeGesture() {
		if( _gameState == GameState.GamePlayMode ) {
      if( !_currentCharacter.CheckCharacterStateBubble() ) _currentCharacter.DownSwipeAction();
		} // if
	} // DownSwipeGesture()
	
	
	void Attack1ButtonInput() {
		if( _gameState == GameState.GamePlayMode ) {
      if( !_currentCharacter.CheckCharacterStateBubble() ) _currentCharacter.Attack1Action();
    } // if
	} // Attack1ButtonInput()
	
	
	void Attack2ButtonInput() {
		if( _gameState == GameState.GamePlayMode ) {
      // The bullet attack spends one bullet before attacking; with none left nothing happens.
      // Spending is displayed with mode 2.
      if( !_currentCharacter.CheckCharacterStateBubble() ) {
      	if( Managers.UserData != null ) {
      		if( Managers.UserData.GamePlayBulletItemCount > 0 ){
      			Managers.UserData.GamePlayBulletItemCount--;
      			_gameUIManager.DisplayBulletItemInfo( Managers.UserData.GamePlayBulletItemCount, 2 );
		      	_currentCharacter.Attack2Action();
      		} // if
      	} // if
      } // if
    } // if
	} // Attack2ButtonInput()
	
	
	void JumpButtonInput() {
		if( _gameState == GameState.GamePlayMode ) {
      // Jumping is allowed in the bubble state; only the game state is checked.
      _currentCharacter.JumpAction();
		} // if
	} // JumpButtonInput()
	
	
	void EnterButtonInput() {
		if( _gameState == GameState.GamePlayMode ) {
      // Enter triggers the same character action as an upward swipe.
      if( !_currentCharacter.CheckCharacterStateBubble() ) _currentCharacter.UpSwipeAction();
		} // if
	} // EnterButtonInput()
	
	
	//////////////////////////////////////////////////
	// Special Method
	public void SetBubbleModeController( bool isBubbleMode ) {
	} // SetBubbleModeController()


	/// <summary>
	/// Called at the start of GameInitialize; subscribes the four character events and only then
	/// calls Initialize.
	/// </summary>
	void SetShamanCharacter() {
    _currentCharacter.ShamanCharacterStateEvent += ShamanCharacterStateEvent;			// ShamanCharacter Action State Event
    _currentCharacter.ShamanCharacterSpeedEvent += ShamanCharacterSpeedEvent;			// ShamanCharacter Speed Event
    _currentCharacter.ShamanCharacterGetObjectEvent += ShamanCharacterGetObjectEvent;	// ShamanCharacter Get Object Event
    _currentCharacter.ShamanCharacterGetDropObjectEvent += ShamanCharacterGetDropObjectEvent;	// ShamanCharacter Get Drop Object Event
    _currentCharacter.Initialize();
	} // SetShamanCharacter()
	

	/// <summary>
	/// Places the character at the stage's start marker for 1 or end marker for 2 after a return to
	/// the main stage; other values do nothing.
	/// </summary>
	void ModeChangeShamanCharacter( int entryType ) {
		if( entryType == 1 ) {	// Game Start Point
			StartingInfoObject sio =_gameStageManager.GetStartingInfoObjectGameStartPoint();
			// false is passed as the first flag here, where the entrance placements in the mode
			// change handler pass true.
			_currentCharacter.AfterModeChangeCharacterSetting( false, sio.StageMapEntryMotionType, sio.CharacterDirectionType, sio.ThisTransform.position );
			
		} else if( entryType == 2 ) {	// Game End Point
			StartingInfoObject sio =_gameStageManager.GetStartingInfoObjectGameEndPoint();
			_currentCharacter.AfterModeChangeCharacterSetting( false, sio.StageMapEntryMotionType, sio.CharacterDirectionType, sio.ThisTransform.position );
			
		} // if
	} // ModeChangeShamanCharacter()
	
	
	/// <summary>
	/// Snaps the camera without interpolation, using LateUpdate's targets and clamps; unlike
	/// LateUpdate it also runs in GameReady and applies the look-ahead even in the bubble state.
	/// </summary>
	void ResetMainCameraPosition( ShamanCommonCharacter shamanCommonCharacter ) {
		// Frame Check
    if( _gameState == GameState.GamePlayMode || _gameState == GameState.GameReady ) {
	    // Nothing moves while the mode is NONE.
	    if( _currentGameStageSetMode == GameStageSet.GameStageSetMode.MAIN ) {
		    // Camera Position X
		    float tmpLookAheadPositionX = _currentCharacter.ThisTransform.position.x;
		    if( _currentCharacter.CurrentCharacterDirection() == 1 ) {	// Right Direction
		    	tmpLookAheadPositionX += 0.65f;
		    } else if( _currentCharacter.CurrentCharacterDirection()== 2 ) { 	// Left Direction
		    	tmpLookAheadPositionX -= 0.65f;
		    } // if
		     
		    float tmpResultCameraPositionX = _mainCameraTransform.position.x;
		    
		    if( _mainStageStartCameraPositionX < _mainStageEndCameraPositionX ) {
		      // The target is taken directly and then clamped. Example: character at x 5 facing
		      // right with bounds 0 to 20 puts the camera at 5.65.
		      tmpResultCameraPositionX = tmpLookAheadPositionX;
			    
		    	if( tmpResultCameraPositionX <= _mainStageStartCameraPositionX ) {
		    		tmpResultCameraPositionX = _mainStageStartCameraPositionX;
		    	} else if( tmpResultCameraPositionX >= _mainStageEndCameraPositionX ) {
		    		tmpResultCameraPositionX = _mainStageEndCameraPositionX;
		    	} // if
		    } else {
	    		tmpResultCameraPositionX = _mainStageStartCameraPositionX;
		    } // if
		    
		    // Camera Position Y
		    float tmpResultCameraPositionY = _currentCharacter.ThisTransform.position.y;
		    if( _currentStageSetCreateMode == GameStageSet.StageSetCreateMode.HORIZONTAL ) {	// Horizontal
		    	if( tmpResultCameraPositionY <= 0f ) {
		    		tmpResultCameraPositionY = 0f;
		    	} // if
		    } else if( _currentStageSetCreateMode == GameStageSet.StageSetCreateMode.VERTICAL_UP ) {	// Vertical Up
		    	if( tmpResultCameraPositionY <= 0f ) {
		    		tmpResultCameraPositionY = 0f;
		    	} // if
		    } else if( _currentStageSetCreateMode == GameStageSet.StageSetCreateMode.VERTICAL_DOWN ) {	// Vertical Down
			    tmpResultCameraPositionY = _currentCharacter.ThisTransform.position.y - 0.25f;
		    	if( tmpResultCameraPositionY >= ( _baseOffsetTransform.y + _screenSize.y ) ) {
		    		tmpResultCameraPositionY = ( _baseOffsetTransform.y + _screenSize.y );
		    	} // if
		    } // if
		    
		    // Main Camera Setting
		    _mainCameraTransform.position = new Vector3( tmpResultCameraPositionX, tmpResultCameraPositionY, _mainCameraTransform.position.z );

	    } else if( _currentGameStageSetMode == GameStageSet.GameStageSetMode.UNDERGROUND ) {	// Underground
		    // Camera Position X
		    float tmpLookAheadPositionX = _currentCharacter.ThisTransform.position.x;
		    if( _currentCharacter.CurrentCharacterDirection() == 1 ) {	// Right Direction
		    	tmpLookAheadPositionX += 0.65f;
		    } else if( _currentCharacter.CurrentCharacterDirection()== 2 ) { 	// Left Direction
		    	tmpLookAheadPositionX -= 0.65f;
		    } // if
		    
		    float tmpResultCameraPositionX = _mainCameraTransform.position.x;
		    
		    if( _undergroundStageStartCameraPositionX < _undergroundStageEndCameraPositionX ) {
		      tmpResultCameraPositionX = tmpLookAheadPositionX;
			    
		    	if( tmpResultCameraPositionX <= _undergroundStageStartCameraPositionX ) {
		    		tmpResultCameraPositionX = _undergroundStageStartCameraPositionX;
		    	} else if( tmpResultCameraPositionX >= _undergroundStageEndCameraPositionX ) {
		    		tmpResultCameraPositionX = _undergroundStageEndCameraPositionX;
		    	} // if
		    } else {
	    		tmpResultCameraPositionX = _undergroundStageStartCameraPositionX;
		    } // if
		    
		    // Camera Position Y
		    float tmpResultCameraPositionY = _currentCharacter.ThisTransform.position.y;
		    if( _currentStageSetCreateMode == GameStageSet.StageSetCreateMode.HORIZONTAL ) {	// Horizontal
			    // Underground snaps use the same 0.25 offsets and the same ceiling as LateUpdate.
			    tmpResultCameraPositionY = _currentCharacter.ThisTransform.position.y + 0.25f;
		    	if( tmpResultCameraPositionY >= ( _baseOffsetTransform.y - _screenSize.y - 0.5f ) ) {
		    		tmpResultCameraPositionY = ( _baseOffsetTransform.y - _screenSize.y - 0.5f );
		    	} // if
		    } else if( _currentStageSetCreateMode == GameStageSet.StageSetCreateMode.VERTICAL_UP ) {	// Vertical Up
			    tmpResultCameraPositionY = _currentCharacter.ThisTransform.position.y + 0.25f;
		    	if( tmpResultCameraPositionY >= ( _baseOffsetTransform.y - _screenSize.y - 0.5f ) ) {
		    		tmpResultCameraPositionY = ( _baseOffsetTransform.y - _screenSize.y - 0.5f );
		    	} // if
		    } else if( _currentStageSetCreateMode == GameStageSet.StageSetCreateMode.VERTICAL_DOWN ) {	// Vertical Down
			    tmpResultCameraPositionY = _currentCharacter.ThisTransform.position.y - 0.25f;
		    	if( tmpResultCameraPositionY >= ( _baseOffsetTransform.y - _screenSize.y - 0.5f ) ) {
		    		tmpResultCameraPositionY = ( _baseOffsetTransform.y - _screenSize.y - 0.5f );
		    	} // if
		    } // if
		    
		    // Main Camera Setting
		    _mainCameraTransform.position = new Vector3( tmpResultCameraPositionX, tmpResultCameraPositionY, _mainCameraTransform.position.z );

	    } else if( _currentGameStageSetMode == GameStageSet.GameStageSetMode.INNER ) {	// Inner
		    // Camera Position X
		    float tmpLookAheadPositionX = _currentCharacter.ThisTransform.position.x;
		    if( _currentCharacter.CurrentCharacterDirection() == 1 ) {	// Right Direction
		    	tmpLookAheadPositionX += 0.65f;
		    } else if( _currentCharacter.CurrentCharacterDirection()== 2 ) { 	// Left Direction
		    	tmpLookAheadPositionX -= 0.65f;
		    } // if
		    
		    float tmpResultCameraPositionX = _mainCameraTransform.position.x;
		    
		    if( _innerStageStartCameraPositionX < _innerStageEndCameraPositionX ) {
		      tmpResultCameraPositionX = tmpLookAheadPositionX;

		    	if( tmpResultCameraPositionX <= _innerStageStartCameraPositionX ) {
		    		tmpResultCameraPositionX = _innerStageStartCameraPositionX;
		    	} else if( tmpResultCameraPositionX >= _innerStageEndCameraPositionX ) {
		    		tmpResultCameraPositionX = _innerStageEndCameraPositionX;
		    	} // if
		    } else {
	    		tmpResultCameraPositionX = _innerStageStartCameraPositionX;
		    } // if
		    
		    // Camera Position Y
		    float tmpResultCameraPositionY = _currentCharacter.ThisTransform.position.y;
		    if( _currentStageSetCreateMode == GameStageSet.StageSetCreateMode.HORIZONTAL ) {	// Horizontal
		    	if( tmpResultCameraPositionY <= 0f ) {
		    		tmpResultCameraPositionY = 0f;
		    	} // if
		    } else if( _currentStageSetCreateMode == GameStageSet.StageSetCreateMode.VERTICAL_UP ) {	// Vertical Up
		    	if( tmpResultCameraPositionY <= 0f ) {
		    		tmpResultCameraPositionY = 0f;
		    	} // if
		    } else if( _currentStageSetCreateMode == GameStageSet.StageSetCreateMode.VERTICAL_DOWN ) {	// Vertical Down
			    tmpResultCameraPositionY = _currentCharacter.ThisTransform.position.y - 0.25f;
		    	if( tmpResultCameraPositionY >= ( _baseOffsetTransform.y + _screenSize.y ) ) {
		    		tmpResultCameraPositionY = ( _baseOffsetTransform.y + _screenSize.y );
		    	} // if
		    } // if
		    
		    // Main Camera Setting
		    _mainCameraTransform.position = new Vector3( tmpResultCameraPositionX, tmpResultCameraPositionY, _mainCameraTransform.position.z );
	    } // if
    } // if
	} // ResetMainCameraPosition()
	
	
	// Coroutine
	IEnumerator GameInitialize() {	
		// Wires the character's events and initializes it before any UI setup.
		SetShamanCharacter();		// Shaman Character Setting
		
    if( Managers.UserData != null && Managers.GameBalanceData != null ) {
	    // Buff flags and the defense multiplier are copied into the encrypted properties once per
	    // scene.
	    IsDefenseUP = Managers.UserData.IsGamePlayDefenseUP;
	    DefenseUPValue = Managers.GameBalanceData.BuffItemDefenseUPValue;
	    
	    IsStaminaUP = Managers.UserData.IsGamePlayStaminaUP;
    } // if
      
    // The map panel covers the screen during setup; GameReady calls the matching exit action.
    _gameUIManager.ChangeMapPanelStartGameEntreeAction();
		
	  // Game UI InFo Setting
	  _gameUIManager.DisplayBulletItemInfo( Managers.UserData.GamePlayBulletItemCount, 0 );
	  _gameUIManager.DisplayGamePlayScoreInfo( Managers.UserData.GamePlayScore, 0 );
	  _gameUIManager.DisplayGamePlayCoinInfo( Managers.UserData.GamePlayCoinItemCount, 0 );
	  
	  if( IsStaminaUP ) {
	    // Stamina buff: saved health is taken relative to the original maximum and rescaled to the
	    // boosted one. Example: 50 of an original 100 with a boosted max of 120 becomes 60.
	    // GameOver and GameSuccess convert it back.
	    float staminaAmount = Managers.UserData.GamePlayCharacterHealthGauge / _currentCharacter.HealthGaugeMaxAmountOri;
	    Managers.UserData.GamePlayCharacterHealthGauge = _currentCharacter.HealthGaugeMaxAmount * staminaAmount;
	  } // if
	  
	  // The bar is set up with the balance data's bar maximum and the character's current maximum.
	  _gameUIManager.InitCharacterHealthGaugeBarInfo( Managers.GameBalanceData.GamePlayHealthGaugeBarMaxAmount, _currentCharacter.HealthGaugeMaxAmount );
	  _gameUIManager.InitMissionInfoData();
	  _gameUIManager.InitStageCollectionsInfo();
	  _gameUIManager.InitStageSpecialCollectionsInfo();
	  _gameUIManager.InitStageKeyCollectionsInfo();
	  _gameUIManager.DisplayStageAchievementInfo( 0 );
	  _gameUIManager.DisplayItemIconInfo();
	  
	  // Starts the parallax layers for the current stage.
	  _parallaxManager.StartCurrentStageLayer();
	  
  	bool isDone = false;
  	float timeCounter = 0f;
  	
    // The two-second countdown starts on the next frame.
    yield return null;
    
    // After 2 seconds of scaled time the state becomes GameReady; if another handler changes the
    // state sooner, the loop ends and that state starts instead.
    while( _gameState == GameState.GameInitialize ) {
    	if( !isDone ) {
    		timeCounter += Time.deltaTime;
    		if( timeCounter >= 2f ) {
    			timeCounter = 0f;
    			
    			isDone = true;
    			
    			_gameState = GameState.GameReady;
    		} // if
    	} // if
    	
      yield return null;
    } // while
    
    // Starts the coroutine named by the new state; every state coroutine ends with this same
    // hand-off.
    StartCoroutine( _gameState.ToString() );
	} // GameInitialize()
	
	
	/// <summary>
	/// Swaps the regular banner for the in-play banner, places the character at the start marker,
	/// uncovers the screen, and waits for the next state.
	/// </summary>
	IEnumerator GameReady() {		// Game Ready State
		if( Managers.GameBalanceData != null ) {
		  if( !Managers.GameBalanceData.IsNoBannerAds ) {
		  	if( Managers.DHAdmobBanner != null ) Managers.DHAdmobBanner.HideBanner();
		  } // if
		  
		  if( !Managers.GameBalanceData.IsNoGamePlayBannerAds ) {
		  	if( Managers.DHAdmobBanner != null ) Managers.DHAdmobBanner.ShowBannerGamePlay();
		  } // if
		} // if
	  
		StartingInfoObject sio =_gameStageManager.GetStartingInfoObjectGameStartPoint();
	  // The character is placed at the start marker with its entry motion and direction; its state
	  // event 501 later switches to GamePlayMode.
	  _currentCharacter.SetCharacterStateReady( sio.StageMapEntryMotionType, sio.CharacterDirectionType, sio.ThisTransform.position );
 		_gameUIManager.DisplayCharacterHealthGaugeBarInfo( Managers.UserData.GamePlayCharacterHealthGauge ); // Display Info
 		
 		// Uncovers the screen that GameInitialize covered.
 		_gameUIManager.ChangeMapPanelStartGameExitAction();
 		
    yield return null;
    
    // Waits for event 501, a pause, or any other state change.
    while( _gameState == GameState.GameReady ) {
      yield return null;
    } // while
    
    StartCoroutine( _gameState.ToString() );
	} // GameReady()

	
	IEnumerator GamePlayMode() {	// Game Play Mode
		if( Managers.GameBalanceData != null ) {
			// Stopping by name first keeps a single drain running, since this coroutine starts
			// again after every pause; StopCoroutine by name finds it only because it is started
			// by name.
			StopCoroutine( "HealthGaugeConsumptionModule" );
			StartCoroutine( "HealthGaugeConsumptionModule", Managers.GameBalanceData.HealthGaugeConsumptionPerSecond );
		} // if
		
    yield return null;
    
    while( _gameState == GameState.GamePlayMode ) {
      yield return null;
    } // while
    
    // Leaving play for any reason, a pause included, stops the drain.
    StopCoroutine( "HealthGaugeConsumptionModule" );
    
    StartCoroutine( _gameState.ToString() );
	} // GamePlayMode()

	
	IEnumerator GamePlayerDead() {		// Game Player Dead State
    // Death animation by code: 101 to 199 plays Dead1, 501 to 599 plays Dead3, and everything else
    // plays Dead2.
    if( _playerDeadType >= 101 && _playerDeadType < 200 ) {
      _currentCharacter.SetCharacterStateDead1();
    } else if( _playerDeadType >= 501 && _playerDeadType < 600 ) {
      _currentCharacter.SetCharacterStateDead3();
    } else {
      _currentCharacter.SetCharacterStateDead2();
    } // if
    
    yield return null;
    
    // Waits until another handler changes the state, such as character event 10001 setting
    // GameOver.
    while( _gameState == GameState.GamePlayerDead ) {
      yield return null;
    } // while
    
    StartCoroutine( _gameState.ToString() );
	} // GamePlayerDead()

	
	IEnumerator GameOver() {		// Game Over State
		// The character is put into its game over state before any saving or ads.
		_currentCharacter.SetCharacterStateGameOver();
		
	  if( Managers.UserData != null ) {
	    // Saves the run's data before the stamina conversion writes CharacterHealthGauge.
	    Managers.UserData.GameOverSaveData();
	    
      if( IsStaminaUP ) {
        // Stamina buff converts back: the ratio to the boosted max times the original max.
        // Example: 60 of 120 with an original 100 stores 50.
        float staminaAmount = Managers.UserData.GamePlayCharacterHealthGauge / _currentCharacter.HealthGaugeMaxAmount;
        Managers.UserData.CharacterHealthGauge = _currentCharacter.HealthGaugeMaxAmountOri * staminaAmount;
      } // if
	  } // if
		
    if( Managers.GameBalanceData != null ) {
    	if( !Managers.GameBalanceData.IsNoGamePlayBannerAds ) {
		  	if( Managers.DHAdmobBanner != null ) Managers.DHAdmobBanner.HideBannerGamePlay();
		  } // if
		  
		  if( !Managers.GameBalanceData.IsNoInterstitialAds ) {
		  	if( Managers.DHAdmobBanner != null ) {
		  		// When an interstitial is shown the regular banner is not; if LoadInterstitial
		  		// returns false, the banner is shown instead.
		  		if( !Managers.DHAdmobBanner.LoadInterstitial() ) {
				  	if( !Managers.GameBalanceData.IsNoBannerAds ) {
					  	if( Managers.DHAdmobBanner != null ) Managers.DHAdmobBanner.ShowBanner();
					  } // if
		  		} // if
			  } // if
			} // if
		} // if
		
		_gameUIManager.GameResultFailureUIPanelAppearAction();		// Game Result Failure UI Panel Appear
		
		// Runs the scene at a tenth of normal speed behind the failure panel; the revive button
		// sets it back to 1.
		Time.timeScale = 0.1f;
		
    yield return null;
    
    // Left by a revive; the panel's navigation buttons leave the scene instead.
    while( _gameState == GameState.GameOver ) {
      yield return null;
    } // while
    
    StartCoroutine( _gameState.ToString() );
   } // GameOver()

	
	IEnumerator GamePlayerRevive() {		// Game Player Revive State
		// Restores normal speed after GameOver's 0.1.
		Time.timeScale = 1f;					// Game Restart

		if( Managers.UserData != null ) {
			// A revive restarts the run's coin, score and achievement counters at 0; bullets are
			// kept and only shown again.
			Managers.UserData.GamePlayCoinItemCount = 0;
			Managers.UserData.GamePlayScore = 0;
			Managers.UserData.GameStageAchievementElementCount = 0;
		} // if
	  _gameUIManager.DisplayBulletItemInfo( Managers.UserData.GamePlayBulletItemCount, 0 );
	  _gameUIManager.DisplayGamePlayScoreInfo( Managers.UserData.GamePlayScore, 0 );
	  _gameUIManager.DisplayGamePlayCoinInfo( Managers.UserData.GamePlayCoinItemCount, 0 );
	  _gameUIManager.DisplayStageAchievementInfo( 0 );
		
    // Health refills to the character's current maximum.
    Managers.UserData.GamePlayCharacterHealthGauge = _currentCharacter.HealthGaugeMaxAmount;
		_gameUIManager.DisplayCharacterHealthGaugeBarInfo( Managers.UserData.GamePlayCharacterHealthGauge ); // Display Info
		
		_currentCharacter.SetCharacterStateRevive();

  	bool isDone = false;
  	float timeCounter = 0f;

    yield return null;
    
    // After 1 second the map panel is uncovered; the state stays GamePlayerRevive until change map
    // panel state 41 sets GamePlayMode.
    while( _gameState == GameState.GamePlayerRevive ) {
    	if( !isDone ) {
    		timeCounter += Time.deltaTime;
    		if( timeCounter >= 1f ) {
					_gameUIManager.ChangeMapPanelReviveExitAction();
					
    			timeCounter = 0f;
    			
    			isDone = true;
    		} // if
    	} // if

      yield return null;
    } // while
    
    StartCoroutine( _gameState.ToString() );
	} // GamePlayerRevive()

	
	IEnumerator GameSuccess() {		// Game Success State
    // Clear missions: 701 always, 711 when no revive was used, 712 at full achievement, and 721,
    // 731 and 741 for each buff used.
    ProcessingMissionData( 701, 1 );
    
    if( Managers.UserData != null ) {
    	if( Managers.UserData.GamePlayReviveCount == 0 ) {
	    	ProcessingMissionData( 711, 1 );
    	} // if
    	
    	// Achievement percentage. Example: 45 of 50 elements gives 90, so 712 is not counted; 50
    	// of 50 gives 100.
    	float achievementRate = (float)Managers.UserData.GameStageAchievementElementCount / (float)Managers.UserData.GameStageTotalAchievementElementCount * 100f;
    	if( achievementRate >= 100f ) {
	    	ProcessingMissionData( 712, 1 );
    	} // if
    } // if

    if( Managers.UserData.IsGamePlayPowerUP ) {
	    ProcessingMissionData( 721, 1 );
    } // if
    
    if( Managers.UserData.IsGamePlayDefenseUP ) {
	    ProcessingMissionData( 731, 1 );
    } // if
    
    if( Managers.UserData.IsGamePlayStaminaUP ) {
	    ProcessingMissionData( 741, 1 );
    } // if

    StartingInfoObject sio =_gameStageManager.GetStartingInfoObjectGameEndPoint();
    // The character is moved to the end marker in its success state.
    _currentCharacter.SetCharacterStateGameSuccess( sio.StageMapEntryMotionType, sio.CharacterDirectionType, sio.ThisTransform.position );
    
	  if( Managers.UserData != null ) {
	    // Saves the run's data, then converts stamina health back the same way as GameOver.
	    Managers.UserData.GameSuccessSaveData();
      
      if( IsStaminaUP ) {
        float staminaAmount = Managers.UserData.GamePlayCharacterHealthGauge / _currentCharacter.HealthGaugeMaxAmount;
        Managers.UserData.CharacterHealthGauge = _currentCharacter.HealthGaugeMaxAmountOri * staminaAmount;
      } // if
	  } // if
	  
    if( Managers.GameBalanceData != null ) {
    	if( !Managers.GameBalanceData.IsNoGamePlayBannerAds ) {
		  	if( Managers.DHAdmobBanner != null ) Managers.DHAdmobBanner.HideBannerGamePlay();
		  } // if
		  
		  // Same interstitial-or-banner choice as in GameOver.
		  if( !Managers.GameBalanceData.IsNoInterstitialAds ) {
		  	if( Managers.DHAdmobBanner != null ) {
		  		if( !Managers.DHAdmobBanner.LoadInterstitial() ) {
				  	if( !Managers.GameBalanceData.IsNoBannerAds ) {
					  	if( Managers.DHAdmobBanner != null ) Managers.DHAdmobBanner.ShowBanner();
					  } // if
		  		} // if
			  } // if
			} // if
		} // if
		
		// The success panel's buttons lead to the map select scene.
		_gameUIManager.GameResultSuccessUIPanelAppearAction();		// Game Result Success UI Panel Appear
		
    yield return null;
    
    while( _gameState == GameState.GameSuccess ) {
      yield return null;
    } // while
    
    StartCoroutine( _gameState.ToString() );
	} // GameSuccess
	

	IEnumerator GamePause() {	// Game Pause Mode
    // timeScale 0 freezes scaled waits, including the one-second steps of the health drain.
    Time.timeScale = 0f;
    
    yield return null;
    
    while( _gameState == GameState.GamePause ) {
      yield return null;
    } // while
    
    // Normal speed returns before the restored state's coroutine starts again.
    Time.timeScale = 1f;

    StartCoroutine( _gameState.ToString() );
	} // GamePause()

	
	/// <summary>
	/// Started by GamePlayMode with the per-second cost from the balance data. Each pass subtracts
	/// that cost, redraws the bar, adds one to the clear time, then waits one scaled second.
	/// </summary>
	IEnumerator HealthGaugeConsumptionModule( float healthGaugeConsumptionPerSecond ) {
		bool isDead = false;
		
		while( true ) {
			if( !isDead ) {
			  if( Managers.UserData != null ) {
					// Example: a cost of 2 per pass and a gauge of 100 empty the gauge after 50
					// passes, about 50 seconds of play.
					Managers.UserData.GamePlayCharacterHealthGauge -= healthGaugeConsumptionPerSecond;
			   	if( Managers.UserData.GamePlayCharacterHealthGauge <= 0f ) {
			      Managers.UserData.GamePlayCharacterHealthGauge = 0f;
			      
						// Once empty, the loop polls every frame instead of every second.
						isDead = true;
			   	} // if
			   		  
			   	_gameUIManager.DisplayCharacterHealthGaugeBarInfo( Managers.UserData.GamePlayCharacterHealthGauge ); // Display Info
			    // The clear time advances only while the gauge is above 0.
			    Managers.UserData.GamePlayClearTime++;
			  } // if
			  
				yield return new WaitForSeconds( 1f );
			} else {
				// Food eaten while the gauge is empty lifts it above 0 and resumes the one-second
				// drain.
				if( Managers.UserData.GamePlayCharacterHealthGauge > 0f ) {
					isDead = false;
				} else {
		      // In the bubble state an empty gauge makes the character drop; once the character is
		      // waiting or running, death code 101 is set and GamePlayMode hands over to
		      // GamePlayerDead, which stops this coroutine.
		      if( _currentCharacter.CheckCharacterStateBubble() ) {
        		_currentCharacter.DownAction();
		      } else if( _currentCharacter.CheckCharacterStateWaitOrRun() ) {
		        _playerDeadType = 101;
        		_gameState = GameState.GamePlayerDead;
		      } // if
				} // if
				
				yield return null;
			} // if
		} // while
	} // HealthGaugeConsumptionModule()
	
	
	/// <summary>
	/// Advances the selected stage level's single mission by workingValue when its type equals
	/// missionType and it is not yet attained; any other code does nothing. The event handlers call
	/// it with fixed codes.
	/// </summary>
	void ProcessingMissionData( int missionType, int workingValue ) {
      	if( Managers.UserData != null ) {
        int currentGameLevel = Managers.UserData.SelectStageLevel;
        UserDataManager.StageMissionData stageMissionData = Managers.UserData.GetStageMissionData( currentGameLevel );
    		if( !stageMissionData.IsAttain ) {
					if( stageMissionData.MissionType == missionType ) {
					  Managers.UserData.UpdateStageMissionData( currentGameLevel, workingValue );
						
						// Read again after the update so the UI shows the new cumulative count
						// against the mission's condition.
						UserDataManager.StageMissionData resetStageMissionData = Managers.UserData.GetStageMissionData( currentGameLevel );
			      _gameUIManager.DisplayMissionInfoData( resetStageMissionData.CumulativeNumber, resetStageMissionData.MissionCondition );	// Display Info
					} // if
    		} // if
      } // if
	} // ProcessingMissionData()
} // class
