/*
 * Moves a tk2d sprite character horizontally across the title screen using a small state machine
 * in which each CharacterState value names a coroutine started by string. Awake measures the
 * orthographic view and the sprite, then places the character just past the left edge.
 * InitTitleCharacter stops running coroutines, positions the character and starts Idle.
 * SetRightRun and SetLeftRun only change direction, facing, speed and state; the running coroutine
 * notices the new state on its next frame, ends, and starts the coroutine of the same name. A run
 * returns to Idle on its own once the sprite passes the far edge.
 */
using UnityEngine;
using System.Collections;

public class TitleCharacter : MonoBehaviour 
{
	#region Enums

	[HideInInspector] public enum CharacterType : int
	{
		NoneMode = 0,
		ShamanCharacter1 = 1,
		ShamanCharacter2 = 2,
		ShamanCharacter3 = 3,
		ShamanCharacter4 = 4
	}

	[HideInInspector] public enum CharacterState : int 
	{
		Idle = 0,
		RightRun = 1,
		LeftRun = 2
	}
	
	[HideInInspector] public enum CharacterDirectionType : int 
	{
		None = 0,
		Right = 1,
		Left = 2,
		Up = 3,
		Down = 4
	}

	#endregion

	#region Vars

	public CharacterType _characterType;
	
	protected CharacterState _characterState;
	
	protected GameObject _thisGameObject;
	
	protected Transform _thisTransform;
	
	private Transform _mainCameraTransform;

	protected Vector2 _screenSize;

	protected Vector2 _spriteSize;

	protected Vector2 _spriteCenter;

	protected tk2dSprite _thisSprite;
	
	protected tk2dSpriteAnimator _thisTk2dSpriteAnimator;

	protected CharacterDirectionType _characterDirection = CharacterDirectionType.Right;

	protected float _characterMoveSpeed;

	public GameObject ThisGameObject
	{ 
		get { return this._thisGameObject; } 
	}
	
	public Transform ThisTransform
	{ 
		get { return this._thisTransform; } 
	}

	protected Vector2 ScreenSize
	{ 
		get { return this._screenSize; } 
	}

	protected Vector2 SpriteSize
	{ 
		get { return this._spriteSize; } 
	}

	protected Vector2 SpriteCenter
	{ 
		get { return this._spriteCenter; } 
	}
	
	protected CharacterDirectionType CharacterDirection
	{ 
		get { return this._characterDirection; } 
		set { this._characterDirection = value; } 
	}
	
	protected float CharacterMoveSpeed
	{
		get { return this._characterMoveSpeed; } 
		set { this._characterMoveSpeed = value; } 
	}

	public int _titleCharacterIndexNumber;
	
	/// <summary>
	/// The index is held only as LoadingWindows.Encrypt output. IndexNumber returns Constant.NoData
	/// while it is null or empty, and otherwise decrypts and parses it.
	/// </summary>
	private string _indexNumber;

	/// <summary>
	/// Get or set the IndexNumber. 
	/// </summary>
	/// <value>The integer type index number value.</value>
	public int IndexNumber 
	{ 
		get { 
			if (_indexNumber == null || _indexNumber.Equals(string.Empty)) {
				return Constant.NoData;
			}
			
			string decryptData = LoadingWindows.Decrypt(_indexNumber, Constant.DefalutAppName);
			int result = int.Parse(decryptData);
			
			return result; 
		}
		
		set {
			string encryptData = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			
			_indexNumber = encryptData;
		}
	}

	#endregion
	
	#region Process Functions

	protected virtual void Awake() 
	{
		this._thisGameObject = this.gameObject;
		
		this._thisTransform = this.transform;
		
		this._thisSprite = this.GetComponent<tk2dSprite>();
		
		this._thisTk2dSpriteAnimator = this.GetComponent<tk2dSpriteAnimator>();
		
		this._mainCameraTransform = Camera.main.transform;
		
		// The visible world height of an orthographic camera is twice orthographicSize, and its
		// width is height times aspect, so size 5 at aspect 1.6 gives 10 by 16 units. Camera.main
		// must exist when this runs.
		float height = 2.0f * Camera.main.orthographicSize;
		
		float width = height * Camera.main.aspect;

		this._screenSize = new Vector2(width, height);

		// Extents are half the sprite bounds, so the SpriteSize.x * 2 used as the off-screen
		// margin equals the full sprite width.
		this._spriteSize = new Vector2(this._thisSprite.GetBounds().extents.x, this._thisSprite.GetBounds().extents.y);

		this._spriteCenter = new Vector2(this._thisSprite.GetBounds().center.x, this._thisSprite.GetBounds().center.y);

		this.IndexNumber = this._titleCharacterIndexNumber;

		// With the 16-unit width and a 0.5 extent, this places the character at x = -8 - 1 = -9,
		// fully left of the view.
		this.ThisTransform.position = new Vector3(-(ScreenSize.x * 0.5f) - SpriteSize.x * 2.0f, ThisTransform.position.y, ThisTransform.position.z);
	}

	/// <summary>
	/// This must be called to start the state machine, because Awake starts no coroutine; calling
	/// SetRightRun or SetLeftRun before it only changes fields. StopAllCoroutines keeps two state
	/// loops from running at once.
	/// </summary>
	public void InitTitleCharacter(bool isCharacterMoveToRightDirection) 
	{
		StopAllCoroutines();
		
		if (isCharacterMoveToRightDirection == true) {
			this.ThisTransform.position = new Vector3(-(ScreenSize.x * 0.5f) - SpriteSize.x * 2.0f, ThisTransform.position.y, ThisTransform.position.z);
		} else {
			this.ThisTransform.position = new Vector3((ScreenSize.x * 0.5f) + SpriteSize.x * 2.0f, ThisTransform.position.y, ThisTransform.position.z);
		}
		
		this._characterState = CharacterState.Idle;
		
		// The state's ToString must equal a coroutine method name: Idle, RightRun or LeftRun.
		this.StartCoroutine(this._characterState.ToString());
	}
	
	public void SetRightRun() 
	{
		this.CharacterDirection = CharacterDirectionType.Right;
		
		this._thisSprite.FlipX = false;
		
		// Speed is in world units per second, and its sign picks the direction because the run
		// loops always translate along Vector3.right.
		this.CharacterMoveSpeed = 1.0f; 
		
		this._characterState = CharacterState.RightRun;
	}
	
	public void SetLeftRun() 
	{
		this.CharacterDirection = CharacterDirectionType.Left;
		
		this._thisSprite.FlipX = true;
		
		this.CharacterMoveSpeed = -1.0f;
		
		this._characterState = CharacterState.LeftRun;
	}

	protected IEnumerator Idle() 
	{
		// The clip is not restarted if it is already playing, and both animator callbacks are
		// cleared so no handler from another clip fires.
		if (this._thisTk2dSpriteAnimator.IsPlaying("basic_wait") == false) {
			this._thisTk2dSpriteAnimator.Play("basic_wait");
			this._thisTk2dSpriteAnimator.AnimationCompleted = null;
			this._thisTk2dSpriteAnimator.AnimationEventTriggered = null;
		}

		yield return null;
		
		// Waits until SetRightRun or SetLeftRun changes the state, then hands off to that state's
		// coroutine.
		while (this._characterState == CharacterState.Idle) {
			yield return null;
		}
		
		this.StartCoroutine(this._characterState.ToString());
	}

	protected IEnumerator RightRun() 
	{
		if (this._thisTk2dSpriteAnimator.IsPlaying("basic_run") == false) {
			this._thisTk2dSpriteAnimator.Play("basic_run");
			this._thisTk2dSpriteAnimator.AnimationCompleted = null;
			this._thisTk2dSpriteAnimator.AnimationEventTriggered = null;
		}

		// Every run starts from the left edge wherever the character stood, so a new run always
		// crosses the whole screen.
		this.ThisTransform.position = new Vector3(-(ScreenSize.x * 0.5f) - SpriteSize.x * 2.0f, ThisTransform.position.y, ThisTransform.position.z);
		
		yield return null;
		
		while (this._characterState == CharacterState.RightRun) {
			float amtMove = Time.deltaTime * this.CharacterMoveSpeed;
			
			this.ThisTransform.Translate(Vector3.right * amtMove, Space.World);
			
			// At speed 1, the trip from -9 to beyond 9 in the example view takes about 18 seconds,
			// after which the state drops back to Idle.
			if (this.ThisTransform.position.x > (ScreenSize.x * 0.5f) + SpriteSize.x * 2.0f) {
				this._characterState = CharacterState.Idle;
			}

			yield return null;
		}
		
		this.StartCoroutine(this._characterState.ToString());
	}
	
	protected IEnumerator LeftRun() 
	{
		if (this._thisTk2dSpriteAnimator.IsPlaying("basic_run") == false) {
			this._thisTk2dSpriteAnimator.Play("basic_run");
			this._thisTk2dSpriteAnimator.AnimationCompleted = null;
			this._thisTk2dSpriteAnimator.AnimationEventTriggered = null;
		}

		this.ThisTransform.position = new Vector3((ScreenSize.x * 0.5f) + SpriteSize.x * 2.0f, ThisTransform.position.y, ThisTransform.position.z);
		
		yield return null;
		
		while (this._characterState == CharacterState.LeftRun) {
			float amtMove = Time.deltaTime * this.CharacterMoveSpeed;
			
			this.ThisTransform.Translate(Vector3.right * amtMove, Space.World);

			// Mirrors RightRun: the negative speed moves the character left, and the run ends past
			// the left margin.
			if (this.ThisTransform.position.x < -(ScreenSize.x * 0.5f) - SpriteSize.x * 2.0f) {
				this._characterState = CharacterState.Idle;
			}
			
			yield return null;
		}
		
		this.StartCoroutine(this._characterState.ToString());
	}

	#endregion
}
