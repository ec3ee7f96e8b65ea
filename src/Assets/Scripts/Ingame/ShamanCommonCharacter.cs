/*
 * Holds the shared state and horizontal movement of a player character. Awake caches components,
 * the camera's view size and the sprite bounds. Initialize then loads level stats, weapon data and
 * buffs from the user and balance managers and starts the Idle coroutine. The *MoveAction methods
 * change CharacterMoveSpeed according to the current CharacterState and facing. FrameUpdate moves
 * the transform by that speed, clamps it to the limits set by CharacterMoveLimitedPositionX and
 * reports the speed, while FrameLateUpdate pins the character onto a moving platform; both take
 * the frame time as an argument, so the caller decides when they run. Several stats are kept only
 * as encrypted strings and are decrypted on every read.
 */
using UnityEngine;
using System;

public partial class ShamanCommonCharacter : MonoBehaviour {

	/// <summary>
	/// Holds at most one handler, because the add accessor below clears it before attaching the new
	/// one.
	/// </summary>
	protected ShamanCharacterStateDelegate _shamanCharacterStateDelegate;

	public event ShamanCharacterStateDelegate ShamanCharacterStateEvent {
		// Adding a handler first sets the field to null, so each add replaces the previous
		// subscriber instead of chaining it; the event only ever holds the most recent handler.
		add {
			_shamanCharacterStateDelegate = null;
			if(_shamanCharacterStateDelegate == null) {
				_shamanCharacterStateDelegate += value;
			} 
		}

		// Removing a handler that a later add has already replaced leaves the field unchanged,
		// because delegate subtraction ignores handlers that are not in the list.
		remove {
			_shamanCharacterStateDelegate -= value;
		}

	}

	protected ShamanCharacterSpeedDelegate _shamanCharacterSpeedDelegate;

	/// <summary>
	/// Uses the same replace-on-add rule as the state event. FrameUpdate calls this single handler
	/// once per moving frame with the current speed.
	/// </summary>
	public event ShamanCharacterSpeedDelegate ShamanCharacterSpeedEvent {
		add {
			_shamanCharacterSpeedDelegate = null;
			if(_shamanCharacterSpeedDelegate == null) {
				_shamanCharacterSpeedDelegate += value;
			} 
		}

		remove {
			_shamanCharacterSpeedDelegate -= value;
		}

	}

	protected ShamanCharacterGetObjectDelegate _shamanCharacterGetObjectDelegate;

	/// <summary>
	/// Uses the same replace-on-add rule: a new subscriber discards the previous one.
	/// </summary>
	public event ShamanCharacterGetObjectDelegate ShamanCharacterGetObjectEvent {
		add {
			_shamanCharacterGetObjectDelegate = null;
			if(_shamanCharacterGetObjectDelegate == null) {
				_shamanCharacterGetObjectDelegate += value;
			} 
		}

		remove {
			_shamanCharacterGetObjectDelegate -= value;
		}

	}

	protected ShamanCharacterGetDropObjectDelegate _shamanCharacterGetDropObjectDelegate;

	/// <summary>
	/// Uses the same replace-on-add rule: a new subscriber discards the previous one.
	/// </summary>
	public event ShamanCharacterGetDropObjectDelegate ShamanCharacterGetDropObjectEvent {
		add {
			_shamanCharacterGetDropObjectDelegate = null;
			if(_shamanCharacterGetDropObjectDelegate == null) {
				_shamanCharacterGetDropObjectDelegate += value;
			} 
		}

		remove {
			_shamanCharacterGetDropObjectDelegate -= value;
		}

	}

	/// <summary>
	/// Filled in Awake and null before it runs, like the other cached component references below.
	/// </summary>
	protected GameObject _thisGameObject;
	
	public GameObject ThisGameObject {
		get { return _thisGameObject; }
	}

	protected Transform _thisTransform;

	public Transform ThisTransform {
		get { return _thisTransform; }
	}

	private Transform _mainCameraTransform;

	/// <summary>
	/// World-space width and height of the main camera's view, computed in Awake.
	/// </summary>
	protected Vector2 _screenSize;

	protected Vector2 ScreenSize {
		get { return _screenSize; }
	}

	/// <summary>
	/// Half-width and half-height of the sprite bounds (extents, not full size). They inset the
	/// move limits and place the character on top of a platform.
	/// </summary>
	protected Vector2 _spriteSize;

	protected Vector2 SpriteSize {
		get { return _spriteSize; }
	}

	/// <summary>
	/// Center of the sprite bounds. FrameLateUpdate subtracts its y so that the lower edge of the
	/// sprite, not its pivot, lands on the platform top.
	/// </summary>
	protected Vector2 _spriteCenter;
	
	protected Vector2 SpriteCenter {
		get { return _spriteCenter; }
	}

	public CharacterType _characterType;

	protected CharacterDirectionType _characterDirection = CharacterDirectionType.Right;

	protected CharacterDirectionType CharacterDirection {
		get { return _characterDirection; }
		set { _characterDirection= value; }
	}

	/// <summary>
	/// Current state, which decides what the movement methods do. Initialize sets it to Idle.
	/// </summary>
	protected CharacterState _characterState;

	/// <summary>
	/// Public field that Awake subscribes to and initializes, so it must be assigned before Awake
	/// runs or Awake throws.
	/// </summary>
	public ShamanCharacterBubbleMode _shamanCharacterBubbleMode;

	protected tk2dSprite _thisSprite;

	protected tk2dSpriteAnimator _thisTk2dSpriteAnimator;

	protected Renderer _thisRenderer;

	/// <summary>
	/// Clamp bounds for the transform's x, already inset by the sprite half-width. Both stay 0
	/// until CharacterMoveLimitedPositionX is called, and in that case FrameUpdate pins any x to 0
	/// and zeroes the speed.
	/// </summary>
	protected float _limitedRightPositonX;

	protected float _limitedLeftPositonX;

	/// <summary>
	/// Signed speed along the transform's local right axis; a positive value moves it right.
	/// </summary>
	protected float _characterMoveSpeed;

	protected float CharacterMoveSpeed {
		get { return _characterMoveSpeed; }
		set { _characterMoveSpeed = value; }
	}

	/// <summary>
	/// When non-null, FrameUpdate adds its RiderMoveSpeed to the reported speed and FrameLateUpdate
	/// snaps the character onto it.
	/// </summary>
	protected StagePatternObjectPlatformMove _stagePatternObjectPlatformMove;

	public StagePatternObjectPlatformMove OnStagePatternObjectPlatformMove {
		get { return _stagePatternObjectPlatformMove; }
	}

	protected Vector2 _jumpMoveDirection;

	protected int _blowAttackCount;

	protected bool _isBlowAttackAction;

	protected bool _isFireBulletAction;

	protected bool _isBubbleUp;

	protected float _clashDamagedTrapSize;

	protected bool _isInputUpSwipeGesture;

	protected bool _isDisplayEnterButton;
	
	protected Vector3 _afterModeChangeTargetPosition;

    protected int _gameEntryMotionType;

    protected int _gameEndMotionType;	

	protected Vector3 _characterSavePosition;

	protected Vector3 CharacterSavePosition {
		get { return _characterSavePosition; }
	}

	protected Vector3 _characterEndPosition;

	protected Vector3 CharacterEndPosition {
		get { return _characterEndPosition; }
	}

	protected float _gravity;

	protected float Gravity {
		get { return _gravity; }
		set { _gravity= value; }
	}

	protected float _maxCharacterMoveSpeed;

	protected float MaxCharacterMoveSpeed {
		get { return _maxCharacterMoveSpeed; }
		set { _maxCharacterMoveSpeed= value; }
	}
	
	protected float _weightMoveSpeedValue;

	protected float WeightMoveSpeedValue {
		get { return _weightMoveSpeedValue; }
		set { _weightMoveSpeedValue= value; }
	}

	/// <summary>
	/// Stored as encrypted text. An empty or null string means it was never set and reads as false.
	/// </summary>
	private string _isDefenseUP = string.Empty;

	public bool IsDefenseUP {
		get {
			if(_isDefenseUP == null || _isDefenseUP.Equals(string.Empty)) return false;

			// Decrypts with the app-name key. bool.ToString writes "True" or "False", and any
			// other decrypted text falls through to false.
			string decryptIsDefenseUP = LoadingWindows.Decrypt(_isDefenseUP, Constant.DefalutAppName);
			bool isDefenseUPValue = false;
			if(decryptIsDefenseUP.Equals("True")) { 
				isDefenseUPValue = true;
			} else if(decryptIsDefenseUP.Equals("False")) { 
				isDefenseUPValue = false;
			}
			return isDefenseUPValue;
		}
		set {
			string encryptIsDefenseUP = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			_isDefenseUP = encryptIsDefenseUP;
		}
	}

	private string _defenseUPValue = string.Empty;

	public float DefenseUPValue {
		get {
			// An unset value reads as 0. Once set, the decrypted text goes through float.Parse,
			// which throws FormatException on non-numeric text; the other encrypted numeric
			// properties below follow the same pattern.
			if(_defenseUPValue == null || _defenseUPValue.Equals(string.Empty)) return 0;

			string decryptDefenseUPValue = LoadingWindows.Decrypt(_defenseUPValue, Constant.DefalutAppName);
			float defenseUPValue = float.Parse(decryptDefenseUPValue);
			return defenseUPValue;
		}
		set {
			string encryptDefenseUPValue = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			_defenseUPValue = encryptDefenseUPValue;
		}
	}

	private string _characterIndexNumber = string.Empty;

	public int CharacterIndexNumber {
		get {
			if(_characterIndexNumber == null || _characterIndexNumber.Equals(string.Empty)) return 0;

			string decryptCharacterIndexNumber = LoadingWindows.Decrypt(_characterIndexNumber, Constant.DefalutAppName);
			int characterIndexNumber = int.Parse(decryptCharacterIndexNumber);
			return characterIndexNumber;
		}
		set {
			string encryptCharacterIndexNumber = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			_characterIndexNumber = encryptCharacterIndexNumber;
		}
	}

	/// <summary>
	/// Unbuffed maximum health from the level data; HealthGaugeMaxAmount holds the value after the
	/// stamina buff is applied.
	/// </summary>
	private string _healthGaugeMaxAmountOri = string.Empty;

	public float HealthGaugeMaxAmountOri {
		get {
			if(_healthGaugeMaxAmountOri == null || _healthGaugeMaxAmountOri.Equals(string.Empty)) return 0;

			string decryptHealthGaugeMaxAmountOri = LoadingWindows.Decrypt(_healthGaugeMaxAmountOri, Constant.DefalutAppName);
			float healthGaugeMaxAmountOri = float.Parse(decryptHealthGaugeMaxAmountOri);
			return healthGaugeMaxAmountOri;
		}
		set {
			string encryptHealthGaugeMaxAmountOri = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			_healthGaugeMaxAmountOri = encryptHealthGaugeMaxAmountOri;
		}
	}

	private string _healthGaugeMaxAmount = string.Empty;

	public float HealthGaugeMaxAmount {
		get {
			if(_healthGaugeMaxAmount == null || _healthGaugeMaxAmount.Equals(string.Empty)) return 0;

			string decryptHealthGaugeMaxAmount = LoadingWindows.Decrypt(_healthGaugeMaxAmount, Constant.DefalutAppName);
			float healthGaugeMaxAmount = float.Parse(decryptHealthGaugeMaxAmount);
			return healthGaugeMaxAmount;
		}
		set {
			string encryptHealthGaugeMaxAmount = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			_healthGaugeMaxAmount = encryptHealthGaugeMaxAmount;
		}
	}

	private string _characterDefense = String.Empty;

	public float CharacterDefense {
		get {
			if(_characterDefense == null || _characterDefense.Equals(string.Empty)) return 0;

			string decryptCharacterDefense = LoadingWindows.Decrypt(_characterDefense, Constant.DefalutAppName);
			float characterDefenseValue = float.Parse(decryptCharacterDefense);
			return characterDefenseValue;
		}
		set {
			string encryptCharacterDefense = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			_characterDefense = encryptCharacterDefense;
		}
	}

	protected float _jumpSpeed;

	protected float JumpSpeed {
		get { return _jumpSpeed; }
		set { _jumpSpeed= value; }
	}

	protected float _highJumpSpeed;

	protected float HighJumpSpeed {
		get { return _highJumpSpeed; }
		set { _highJumpSpeed= value; }
	}


	protected float _maxBaseCharacterMoveSpeed;

	protected float MaxBaseCharacterMoveSpeed {
		get { return _maxBaseCharacterMoveSpeed; }
		set { _maxBaseCharacterMoveSpeed= value; }
	}
	
	protected float _weightBaseMoveSpeedValue;

	protected float WeightBaseMoveSpeedValue {
		get { return _weightBaseMoveSpeedValue; }
		set { _weightBaseMoveSpeedValue= value; }
	}

	private string _maxBulletWeaponAmount = string.Empty;

	public int MaxBulletWeaponAmount {
		get {
			if(_maxBulletWeaponAmount == null || _maxBulletWeaponAmount.Equals(string.Empty)) return 0;

			string decryptMaxBulletWeaponAmount = LoadingWindows.Decrypt(_maxBulletWeaponAmount, Constant.DefalutAppName);
			int maxBulletWeaponAmount = int.Parse(decryptMaxBulletWeaponAmount);
			return maxBulletWeaponAmount;
		}
		set {
			string encryptMaxBulletWeaponAmount = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			_maxBulletWeaponAmount = encryptMaxBulletWeaponAmount;
		}
	}

	private string _equippedBlowWeaponIndexNumber = string.Empty;

	public int EquippedBlowWeaponIndexNumber {
		get {
			if(_equippedBlowWeaponIndexNumber == null || _equippedBlowWeaponIndexNumber.Equals(string.Empty)) return 0;

			string decryptEquippedBlowWeaponIndexNumber = LoadingWindows.Decrypt(_equippedBlowWeaponIndexNumber, Constant.DefalutAppName);
			int equippedBlowWeaponIndexNumber = int.Parse(decryptEquippedBlowWeaponIndexNumber);
			return equippedBlowWeaponIndexNumber;
		}
		set {
			string encryptEquippedBlowWeaponIndexNumber = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			_equippedBlowWeaponIndexNumber = encryptEquippedBlowWeaponIndexNumber;
		}
	}

	protected float _blowAttackRange;

	protected float BlowAttackRange {
		get { return _blowAttackRange; }
		set { _blowAttackRange= value; }
	}

	protected float _blowAttackDamage;

	protected float BlowAttackDamage {
		get { return _blowAttackDamage; }
		set { _blowAttackDamage= value; }
	}
	
	protected int _continuousAttacksMaxCount;

	protected int ContinuousAttacksMaxCount {
		get { return _continuousAttacksMaxCount; }
		set { _continuousAttacksMaxCount= value; }
	}

	private string _equippedBulletWeaponIndexNumber = string.Empty;

	public int EquippedBulletWeaponIndexNumber {
		get {
			if(_equippedBulletWeaponIndexNumber == null || _equippedBulletWeaponIndexNumber.Equals(string.Empty)) return 0;

			string decryptEquippedBulletWeaponIndexNumber = LoadingWindows.Decrypt(_equippedBulletWeaponIndexNumber, Constant.DefalutAppName);
			int equippedBulletWeaponIndexNumber = int.Parse(decryptEquippedBulletWeaponIndexNumber);
			return equippedBulletWeaponIndexNumber;
		}
		set {
			string encryptEquippedBulletWeaponIndexNumber = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			_equippedBulletWeaponIndexNumber = encryptEquippedBulletWeaponIndexNumber;
		}
	}


	private string _equippedBulletWeaponShootType = string.Empty;

	public int EquippedBulletWeaponShootType {
		get {
			if(_equippedBulletWeaponShootType == null || _equippedBulletWeaponShootType.Equals(string.Empty)) return 0;

			string decryptEquippedBulletWeaponShootType = LoadingWindows.Decrypt(_equippedBulletWeaponShootType, Constant.DefalutAppName);
			int equippedBulletWeaponShootType = int.Parse(decryptEquippedBulletWeaponShootType);
			return equippedBulletWeaponShootType;
		}
		set {
			string encryptEquippedBulletWeaponShootType = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			_equippedBulletWeaponShootType = encryptEquippedBulletWeaponShootType;
		}
	}

	/// <summary>
	/// Starts true, so bullets can be fired before any delay has been applied.
	/// </summary>
	protected bool _isFireBulletAble = true;

	protected float _fireBulletDelayTime;

	protected float FireBulletDelayTime {
		get { return _fireBulletDelayTime; }
		set { _fireBulletDelayTime= value; }
	}

	protected float _fireBulletDamage;

	protected float FireBulletDamage {
		get { return _fireBulletDamage; }
		set { _fireBulletDamage= value; }
	}

	#region Intialize

    protected virtual void Awake () {
		_thisGameObject = this.gameObject;
		_thisTransform = this.transform;
		// GetComponent returns null when the component is missing; _thisSprite is read immediately
		// below, so a tk2dSprite must be on the same object.
		_thisSprite = this.GetComponent<tk2dSprite>();
		_thisTk2dSpriteAnimator = this.GetComponent<tk2dSpriteAnimator>();
		_thisRenderer = this.renderer;

		// Camera.main must exist at Awake time, or this line throws.
		_mainCameraTransform = Camera.main.transform;
		// An orthographic size is half the view height, so size 5 with aspect 1.5 gives a view of
		// 15 by 10 world units.
		float cameraHeight = Camera.main.orthographicSize * 2.0f;
		float cameraWidth = cameraHeight * Camera.main.aspect;
		_screenSize = new Vector2(cameraWidth, cameraHeight);

		// Extents are half-sizes, so a sprite 1.2 units tall stores 0.6 here.
		_spriteSize.x = _thisSprite.GetBounds().extents.x;
		_spriteSize.y = _thisSprite.GetBounds().extents.y;

        _spriteCenter.x = _thisSprite.GetBounds().center.x;
        _spriteCenter.y = _thisSprite.GetBounds().center.y;

		// Subscribing before InitializeBubbleMode means any trigger raised during that call
		// already reaches the handler.
		_shamanCharacterBubbleMode.ShamanCharacterBubbleModeTriggerEvent += ShamanCharacterBubbleModeTriggerEvent;
		_shamanCharacterBubbleMode.InitializeBubbleMode();
	}

	protected virtual void Start () {
	}

    public virtual void FrameUpdate(float deltaTime) {
		// In these states the character is held in place: the method returns before both the
		// movement and the speed report.
		if(_characterState == CharacterState.Idle ||
		   _characterState == CharacterState.Ready ||
		   _characterState == CharacterState.ComeOutWalkRight ||
		   _characterState == CharacterState.ComeOutWalkLeft ||
		   _characterState == CharacterState.WalkRightAppearToMode ||
		   _characterState == CharacterState.WalkLeftAppearToMode ||
		   _characterState == CharacterState.Crash1AfterDown ||
		   _characterState == CharacterState.Crash1 ||
		   _characterState == CharacterState.Crash2 ||
		   _characterState == CharacterState.Revive||
		   _characterState == CharacterState.GameOver ||
		   _characterState == CharacterState.GameSuccess) return;

		// Frame-rate independent step: a speed of 4 with a deltaTime of 0.02 moves the character
		// 0.08 units.
		float moveValue = CharacterMoveSpeed * deltaTime;
		ThisTransform.Translate(Vector3.right * moveValue, Space.Self);

		// Hitting either limit snaps x onto it and zeroes the speed, so the character does not
		// keep pushing into the edge on later frames.
		if(ThisTransform.position.x <= _limitedLeftPositonX ) {
			this.ThisTransform.position = new Vector3(_limitedLeftPositonX, ThisTransform.position.y, ThisTransform.position.z);
			CharacterMoveSpeed = 0;
		} else {
			if(ThisTransform.position.x >= _limitedRightPositonX) {
				this.ThisTransform.position = new Vector3(_limitedRightPositonX, ThisTransform.position.y, ThisTransform.position.z);
				CharacterMoveSpeed = 0;
			}
		}

		// Listeners receive the combined horizontal speed: for example, an own speed of 2 on a
		// platform with RiderMoveSpeed 1.5 reports 3.5.
		if(_stagePatternObjectPlatformMove != null) {
			if(_shamanCharacterSpeedDelegate != null) _shamanCharacterSpeedDelegate(this, CharacterMoveSpeed + _stagePatternObjectPlatformMove.RiderMoveSpeed);
		} else {
			if(_shamanCharacterSpeedDelegate != null) _shamanCharacterSpeedDelegate(this, CharacterMoveSpeed);
		}
	}

    public virtual void FrameLateUpdate(float deltaTime) {
		// Platform pinning happens only in Wait, Run, Dead1 and GameOver.
		if(_characterState == CharacterState.Wait ||
		   _characterState == CharacterState.Run ||
		   _characterState == CharacterState.Dead1 ||
		   _characterState == CharacterState.GameOver) {
			// Platform types not listed in either branch leave the position untouched.
			if(_stagePatternObjectPlatformMove != null) {
				if(_stagePatternObjectPlatformMove._platformMoveType == StagePatternObjectPlatformMove.PlatformMoveType.Move_Vertical_Auto ||
				   _stagePatternObjectPlatformMove._platformMoveType == StagePatternObjectPlatformMove.PlatformMoveType.Move_Vertical_Auto_AfterClash ||
				   _stagePatternObjectPlatformMove._platformMoveType == StagePatternObjectPlatformMove.PlatformMoveType.Move_Vertical_Once_AfterClash ||
				   _stagePatternObjectPlatformMove._platformMoveType == StagePatternObjectPlatformMove.PlatformMoveType.Move_Drop_AfterClash) {

					// x follows the platform minus its gap, and y is the collider top plus the
					// sprite offset. For example, a platform at x 10 with a gap of 0.5 gives x
					// 9.5, and a collider center of 2 with an extent of 0.25 plus a sprite
					// half-height of 0.6 and a center of 0.6 gives y 2.25.
					this.ThisTransform.position = new Vector3(_stagePatternObjectPlatformMove.ThisTransform.position.x - _stagePatternObjectPlatformMove.GapPositionX,
					                 						  _stagePatternObjectPlatformMove.ThisCollider.bounds.center.y +  _stagePatternObjectPlatformMove.ThisCollider.bounds.extents.y + this.SpriteSize.y - this.SpriteCenter.y,
					                 						  this.ThisTransform.position.z);

					// Called with argument 2 on every late frame while the character rides a
					// platform of these types.
					_stagePatternObjectPlatformMove.ClashPatternObject(2);			
				} else if(_stagePatternObjectPlatformMove._platformMoveType == StagePatternObjectPlatformMove.PlatformMoveType.Move_Horizontal_Auto ||
					_stagePatternObjectPlatformMove._platformMoveType == StagePatternObjectPlatformMove.PlatformMoveType.Move_Horizontal_Auto_AfterClash ||
					_stagePatternObjectPlatformMove._platformMoveType == StagePatternObjectPlatformMove.PlatformMoveType.Move_Horizontal_Once_AfterClash) {

					// Horizontal platform types use the same placement and the same call.
					this.ThisTransform.position = new Vector3(_stagePatternObjectPlatformMove.ThisTransform.position.x - _stagePatternObjectPlatformMove.GapPositionX,
															  _stagePatternObjectPlatformMove.ThisCollider.bounds.center.y +  _stagePatternObjectPlatformMove.ThisCollider.bounds.extents.y + this.SpriteSize.y - this.SpriteCenter.y,
															  this.ThisTransform.position.z);

					_stagePatternObjectPlatformMove.ClashPatternObject(2);	

				}
			}
		}

	}

	#endregion

	public virtual void CharacterMoveLimitedPositionX(float limitedRightPositionX, float limitedLeftPositionX) {
		// Each limit is moved inward by the sprite half-width, so that the sprite edge, not the
		// pivot, stops at the boundary. Limits of 10 and -10 with a half-width of 0.5 become 9.5
		// and -9.5.
		_limitedRightPositonX = limitedRightPositionX - this.SpriteSize.x;
		_limitedLeftPositonX = limitedLeftPositionX + this.SpriteSize.x;
	}

    public virtual void Initialize() {
        // Without both managers this stats block is skipped and the encrypted stats keep their
        // earlier values (0 or false if never set). Speed, gravity and state are still reset
        // below.
        if(Managers.UserData != null && Managers.GameBalanceData != null) {
            UserDataManager.GameCharacter currentGameCharacter = Managers.UserData.GetCurrentGameCharacter();
            // Level data is looked up by the character's index and level together.
            GameBalanceDataManager.GameCharacterLevelData gameCharacterLevelData = Managers.GameBalanceData.GetGameCharacterLevelData(currentGameCharacter.IndexNumber, currentGameCharacter.Level);

            CharacterIndexNumber = currentGameCharacter.IndexNumber;
            HealthGaugeMaxAmountOri = gameCharacterLevelData.HealthGaugeAmount;
            // The stamina buff scales only the working maximum: health 100 with a buff value of
            // 1.2 gives 120, while HealthGaugeMaxAmountOri stays 100.
            if(Managers.UserData.IsGamePlayStaminaUP) {
                HealthGaugeMaxAmount = gameCharacterLevelData.HealthGaugeAmount * Managers.GameBalanceData.BuffItemStaminaUPValue;
            } else {
                HealthGaugeMaxAmount = gameCharacterLevelData.HealthGaugeAmount;
            }
            CharacterDefense = gameCharacterLevelData.CharacterDefense;
            JumpSpeed = gameCharacterLevelData.JumpSpeed;
            HighJumpSpeed = gameCharacterLevelData.HighJumpSpeed;

            MaxBaseCharacterMoveSpeed = gameCharacterLevelData.MaxCharacterMoveSpeed;
            WeightBaseMoveSpeedValue = gameCharacterLevelData.WeightMoveSpeedValue;
            MaxBulletWeaponAmount = gameCharacterLevelData.MaxBulletWeaponAmount;

            // The working max speed and acceleration start from the Base copies, which keep the
            // level-data values separately.
            MaxCharacterMoveSpeed = MaxBaseCharacterMoveSpeed;

            WeightMoveSpeedValue = WeightBaseMoveSpeedValue;
            // The working acceleration ends as 3.0 whatever the level data holds;
            // WeightBaseMoveSpeedValue still keeps the level-data value.
            WeightMoveSpeedValue = 3.0f;

            UserDataManager.BlowWeapon currentBlowWeapon = Managers.UserData.GetCurrentBlowWeapon();
            GameBalanceDataManager.BlowWeaponLevelData blowWeaponLevelData = Managers.GameBalanceData.GetBlowWeaponLevelData(currentBlowWeapon.IndexNumber, currentBlowWeapon.Level);

            EquippedBlowWeaponIndexNumber = currentBlowWeapon.IndexNumber;
            BlowAttackRange = blowWeaponLevelData.AttackRange;
            BlowAttackDamage = blowWeaponLevelData.AttackDamage;
            ContinuousAttacksMaxCount = blowWeaponLevelData.ContinuousAttacksMaxCount;

            UserDataManager.BulletWeapon currentBulletWeapon = Managers.UserData.GetCurrentBulletWeapon();
            GameBalanceDataManager.BulletWeaponLevelData bulletWeaponLevelData = Managers.GameBalanceData.GetBulletWeaponLevelData(currentBulletWeapon.IndexNumber, currentBulletWeapon.Level);

            EquippedBulletWeaponIndexNumber = currentBulletWeapon.IndexNumber;
            // The shoot type comes from the weapon's balance entry by index alone, not by index
            // and level.
            EquippedBulletWeaponShootType = Managers.GameBalanceData.GetBulletWeaponBalance(currentBulletWeapon.IndexNumber).BulletShootType;
            FireBulletDelayTime = bulletWeaponLevelData.AttackDelay;
            FireBulletDamage = bulletWeaponLevelData.AttackDamage;

            // The power buff multiplies both damages after they are read from level data; for
            // example, 10 with a buff value of 1.5 becomes 15.
            if(Managers.UserData.IsGamePlayPowerUP) {
                BlowAttackDamage = BlowAttackDamage * Managers.GameBalanceData.BuffItemPowerUPValue;
                FireBulletDamage = FireBulletDamage * Managers.GameBalanceData.BuffItemPowerUPValue;
            }

            IsDefenseUP = Managers.UserData.IsGamePlayDefenseUP;
            // The multiplier is stored even when the defense flag is false.
            DefenseUPValue = Managers.GameBalanceData.BuffItemDefenseUPValue;
        }

		CharacterMoveSpeed = 0;
        Gravity = 9.0f;
		
		_jumpMoveDirection = Vector2.zero;

		// Speed, gravity and jump direction are reset before entering Idle, so a re-initialized
		// character starts at rest.
		_characterState = CharacterState.Idle;
		// The string overload of StartCoroutine runs the coroutine method whose name equals the
		// state name, here Idle; a method with that exact name must exist on this object.
		StartCoroutine(_characterState.ToString());
	}

	/// <summary>
	/// Encodes the facing as 1 for right and 2 for left, and 0 for any other value;
	/// AfterModeChangeCharacterSetting reads the same encoding.
	/// </summary>
	public virtual int CurrentCharacterDirection() {
		
		if(CharacterDirection == CharacterDirectionType.Right) {			
			return 1;
		}else if(CharacterDirection == CharacterDirectionType.Left) {
			return 2;
		}
	
		return 0;
	}

	public virtual void AfterModeChangeCharacterSetting(bool isMain, int stageMapEntryMotionType, int characterDirection, Vector3 targetPosition) {
		// Only x and y are taken from the target; z keeps the character's current depth.
		_afterModeChangeTargetPosition = new Vector3(targetPosition.x, targetPosition.y, ThisTransform.position.z);

		// A value of 2 means left; any other value, including 0, faces right and clears the flip.
		if(characterDirection == 2) {
			CharacterDirection = CharacterDirectionType.Left;
			_thisSprite.FlipX = true;
		} else {
			CharacterDirection = CharacterDirectionType.Right;
			_thisSprite.FlipX = false;
		}

		// Motion 0 calls SetCharacterStatePlaceAppear, 1 and 2 pick a rightward or leftward
		// walk-in whose Main or Mode variant depends on isMain, and 3 calls
		// SetCharacterStateComeOutEntranceFadeIn. Values outside 0 to 3 set only the direction and
		// the target.
		if(stageMapEntryMotionType == 0) {
			this.SetCharacterStatePlaceAppear();
		} else if(stageMapEntryMotionType == 1) {
			if(isMain) {
				this.SetCharacterStateWalkRightAppearToMain();
			} else {
				this.SetCharacterStateWalkRightAppearToMode();
			}
		} else if(stageMapEntryMotionType == 2) {
			if(isMain) {
				this.SetCharacterStateWalkLeftAppearToMain();
			} else {
				this.SetCharacterStateWalkLeftAppearToMode();
			}
		} else if(stageMapEntryMotionType == 3) {
			this.SetCharacterStateComeOutEntranceFadeIn();
		}

	}

    public virtual void NoMoveAction(float deltaTime) {
		// While in Bubble, the speed is only clamped to plus or minus half the max speed, with no
		// decay.
		if(_characterState == CharacterState.Bubble) {
			if(CharacterMoveSpeed > MaxCharacterMoveSpeed * 0.5f) {
				CharacterMoveSpeed = MaxCharacterMoveSpeed * 0.5f;
			} else if(CharacterMoveSpeed < -(MaxCharacterMoveSpeed * 0.5f)) {
				CharacterMoveSpeed = -(MaxCharacterMoveSpeed * 0.5f);
			}
		} else if(_characterState == CharacterState.Wait || _characterState == CharacterState.Run) {
			// Speed decays toward zero by 4 units per second without overshooting: 0.05 with a
			// deltaTime of 0.02 would become -0.03, so it is clamped to 0.
			if(CharacterMoveSpeed > 0.0f) {
				CharacterMoveSpeed = CharacterMoveSpeed - deltaTime * 4.0f;
				if(CharacterMoveSpeed <= 0.0f) {
					CharacterMoveSpeed = 0.0f;
				}
			} else if(CharacterMoveSpeed < 0.0f) {
				CharacterMoveSpeed = CharacterMoveSpeed + deltaTime * 4.0f;
				if(CharacterMoveSpeed >= 0.0f) {
					CharacterMoveSpeed = 0.0f;
				}
			}
			
			// A Run that has come to rest switches to Wait; a Wait with leftover speed just keeps
			// decaying.
			if(CharacterMoveSpeed == 0.0f && _characterState == CharacterState.Run) {
				SetCharacterStateWait();
			}
		}
	}

	public virtual void RightMoveAction(float deltaTime) {
		// Scripted, hurt, dead and end-of-game states ignore rightward input entirely.
		if(_characterState == CharacterState.Idle ||
		   _characterState == CharacterState.Ready ||
		   _characterState == CharacterState.PlaceAppear ||
		   _characterState == CharacterState.MomentEnter ||
		   _characterState == CharacterState.MomentOut ||
		   _characterState == CharacterState.GoInEntranceFadeOut ||
		   _characterState == CharacterState.ComeOutEntranceFadeIn ||
		   _characterState == CharacterState.ComeOutWalkRight ||
		   _characterState == CharacterState.ComeOutWalkLeft ||
		   _characterState == CharacterState.WalkRightAppearToMain ||
		   _characterState == CharacterState.WalkLeftAppearToMain ||
		   _characterState == CharacterState.WalkRightAppearToMode ||
		   _characterState == CharacterState.WalkLeftAppearToMode ||
		   _characterState == CharacterState.UndergroundDropEntree ||
		   _characterState == CharacterState.UndergroundJumpExit ||
		   _characterState == CharacterState.Crash1AfterDown ||
		   _characterState == CharacterState.Crash1AfterRun ||
		   _characterState == CharacterState.Crash1 ||
		   _characterState == CharacterState.Crash2 ||
		   _characterState == CharacterState.Dead1 ||
		   _characterState == CharacterState.Dead2 ||
		   _characterState == CharacterState.Dead3 ||
		   _characterState == CharacterState.Revive ||
		   _characterState == CharacterState.GameOver ||
		   _characterState == CharacterState.GameSuccess) return;

		// Already facing right: the speed accelerates toward MaxCharacterMoveSpeed at
		// WeightMoveSpeedValue per second.
		if(CharacterDirection == CharacterDirectionType.Right) {
			if(_characterState == CharacterState.Jump || _characterState == CharacterState.Down) {
				if(CharacterMoveSpeed < MaxCharacterMoveSpeed) {
					// In the air, a speed between 0 and 0.1 jumps straight to 0.1, giving an
					// immediate nudge instead of a slow ramp from rest.
					if(CharacterMoveSpeed < 0.1f && CharacterMoveSpeed >= 0.0f) {

						CharacterMoveSpeed = 0.1f;
					} else {
                        // The add can overshoot the max for one frame: max 5, speed 4.99, a
                        // deltaTime of 0.02 and a weight of 3 give 5.05, and the next call sets it
                        // to 5.
                        CharacterMoveSpeed = CharacterMoveSpeed + (deltaTime * WeightMoveSpeedValue) ;					
					}
				} else {
					CharacterMoveSpeed = MaxCharacterMoveSpeed;
				}
			} else if(_characterState == CharacterState.HighJump) {
				if(CharacterMoveSpeed < MaxCharacterMoveSpeed) {
                    CharacterMoveSpeed = CharacterMoveSpeed + (deltaTime * WeightMoveSpeedValue);
				} else {
					CharacterMoveSpeed = MaxCharacterMoveSpeed;
				}
			} else if(_characterState == CharacterState.Run) {
				if(CharacterMoveSpeed < MaxCharacterMoveSpeed) {
                    CharacterMoveSpeed = CharacterMoveSpeed + (deltaTime * WeightMoveSpeedValue);
				} else {
					CharacterMoveSpeed = MaxCharacterMoveSpeed;
				}
			} else if(_characterState == CharacterState.Wait) {
				// Wait only changes the state field to Run, with no speed change on this call and
				// no coroutine start, unlike the SetCharacterState* calls elsewhere in this file.
				_characterState = CharacterState.Run;
			} else if(_characterState == CharacterState.Bubble) {
				// Bubble moves at half the acceleration and caps at half the max speed: a weight
				// of 3 adds 1.5 per second.
				if(CharacterMoveSpeed < MaxCharacterMoveSpeed * 0.5f) {
					CharacterMoveSpeed = CharacterMoveSpeed + (deltaTime * (WeightMoveSpeedValue * 0.5f));
				} else {
					CharacterMoveSpeed = MaxCharacterMoveSpeed * 0.5f;
				}
			}

		}else if(CharacterDirection == CharacterDirectionType.Left) {
			// Turning flips the facing and the sprite before the speed is scaled, so the next call
			// takes the accelerate branch above.
			CharacterDirection = CharacterDirectionType.Right;
			_thisSprite.FlipX = false;

			if(_characterState == CharacterState.Jump || _characterState == CharacterState.Down) {
				// A turn keeps 35% of the speed in the air and 30% while running, with the sign
				// kept: -4 becomes -1.4 in the air or -1.2 on the ground.
				CharacterMoveSpeed = CharacterMoveSpeed * 0.35f;
			} else if(_characterState == CharacterState.HighJump) {
				CharacterMoveSpeed = CharacterMoveSpeed * 0.35f;
			} else if(_characterState == CharacterState.Run) {
				CharacterMoveSpeed = CharacterMoveSpeed * 0.3f;
			} else if(_characterState == CharacterState.Wait) {
				_characterState = CharacterState.Run;
			} else if(_characterState == CharacterState.Bubble) {
				// In Bubble this branch lowers the speed by half the acceleration per second until
				// it reaches minus half the max speed.
				if(CharacterMoveSpeed > -(MaxCharacterMoveSpeed * 0.5f)) {
					CharacterMoveSpeed = CharacterMoveSpeed - (deltaTime * (WeightMoveSpeedValue * 0.5f));
				} else {
					CharacterMoveSpeed = -(MaxCharacterMoveSpeed * 0.5f);
				}
			}
		}
	}
}
