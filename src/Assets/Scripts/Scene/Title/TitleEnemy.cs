/*
 * Moves a tk2d sprite enemy horizontally across the title screen through a coroutine state
 * machine, with calm and angry runs in each direction. Each EnemyState value names a coroutine
 * started by string. The Set methods change only direction, facing, speed and state, and the
 * running coroutine hands over to the new state's coroutine on its next frame. Clip names combine
 * the EnemyType name with a suffix, so the animation library needs idle, move and angry clips for
 * each type used. Awake places the enemy left of the view, InitTitleEnemy starts the Idle loop,
 * and a finished run returns there.
 */
using UnityEngine;
using System.Collections;

public class TitleEnemy : MonoBehaviour 
{
	#region Enums

	[HideInInspector] public enum EnemyType : int
	{
		NoneMode = 0,
		Monkey1 = 1,
		Monkey2 = 2,
		Monkey3 = 3,
		MonkeyThrow1 = 4
	}

	[HideInInspector] public enum EnemyState : int 
	{
		Idle = 0,
		RightRun = 1,
		LeftRun = 2,
		RightAngryRun = 3,
		LeftAngryRun = 4
	}

	[HideInInspector] public enum EnemyDirectionType : int 
	{
		None = 0,
		Right = 1,
		Left = 2,
		Up = 3,
		Down = 4
	}
	
	#endregion
	
	#region Vars

	public EnemyType _enemyType;

	protected EnemyState _enemyState;

	protected GameObject _thisGameObject;
	
	protected Transform _thisTransform;
	
	private Transform _mainCameraTransform;
	
	protected Vector2 _screenSize;
	
	protected Vector2 _spriteSize;
	
	protected Vector2 _spriteCenter;
	
	protected tk2dSprite _thisSprite;
	
	protected tk2dSpriteAnimator _thisTk2dSpriteAnimator;

	protected EnemyDirectionType _enemyDirection = EnemyDirectionType.Right;
	
	protected float _enemyMoveSpeed;
	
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
	
	protected EnemyDirectionType EnemyDirection
	{ 
		get { return this._enemyDirection; } 
		set { this._enemyDirection = value; } 
	}
	
	protected float EnemyMoveSpeed
	{
		get { return this._enemyMoveSpeed; } 
		set { this._enemyMoveSpeed = value; } 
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
		
		// The orthographic view height is twice orthographicSize and its width is height times
		// aspect, so size 5 and aspect 2 give 10 by 20 units. A Camera.main must exist.
		float height = 2.0f * Camera.main.orthographicSize;
		
		float width = height * Camera.main.aspect;
		
		this._screenSize = new Vector2(width, height);
		
		// Extents are half-sizes, so the SpriteSize.x * 2 margin used for every edge position
		// equals the full sprite width and keeps the enemy wholly off screen.
		this._spriteSize = new Vector2(this._thisSprite.GetBounds().extents.x, this._thisSprite.GetBounds().extents.y);
		
		this._spriteCenter = new Vector2(this._thisSprite.GetBounds().center.x, this._thisSprite.GetBounds().center.y);
		
		// In the 20-unit example with a 0.75 extent, this is x = -10 - 1.5 = -11.5.
		this.ThisTransform.position = new Vector3(-(ScreenSize.x * 0.5f) - SpriteSize.x * 2.0f, ThisTransform.position.y, ThisTransform.position.z);
	}
	
	/// <summary>
	/// Only this method starts a coroutine, and StopAllCoroutines first keeps a second state loop
	/// from running beside the old one. The starting side set here is overwritten by any run
	/// coroutine, which moves the enemy to its own edge.
	/// </summary>
	public void InitTitleEnemy(bool isEnemyMoveToRightDirection) 
	{
		StopAllCoroutines();
		
		if (isEnemyMoveToRightDirection == true) {
			this.ThisTransform.position = new Vector3(-(ScreenSize.x * 0.5f) - SpriteSize.x * 2.0f, ThisTransform.position.y, ThisTransform.position.z);
		} else {
			this.ThisTransform.position = new Vector3((ScreenSize.x * 0.5f) + SpriteSize.x * 2.0f, ThisTransform.position.y, ThisTransform.position.z);
		}
		
		this._enemyState = EnemyState.Idle;
		
		// Relies on the enum names equaling the method names: Idle, RightRun, LeftRun,
		// RightAngryRun and LeftAngryRun.
		this.StartCoroutine(this._enemyState.ToString());
	}
	
	public void SetRightRun() 
	{
		this.EnemyDirection = EnemyDirectionType.Right;
		
		this._thisSprite.FlipX = false;
		
		// Speed is in units per second, and its sign chooses the direction because every run loop
		// translates along Vector3.right.
		this.EnemyMoveSpeed = 1.0f; 
		
		this._enemyState = EnemyState.RightRun;
	}
	
	public void SetLeftRun() 
	{
		this.EnemyDirection = EnemyDirectionType.Left;
		
		this._thisSprite.FlipX = true;
		
		this.EnemyMoveSpeed = -1.0f;
		
		this._enemyState = EnemyState.LeftRun;
	}

	/// <summary>
	/// Moves exactly like SetRightRun but selects the angry clip through the RightAngryRun
	/// coroutine.
	/// </summary>
	public void SetRightAngryRun() 
	{
		this.EnemyDirection = EnemyDirectionType.Right;
		
		this._thisSprite.FlipX = false;
		
		this.EnemyMoveSpeed = 1.0f; 
		
		this._enemyState = EnemyState.RightAngryRun;
	}
	
	public void SetLeftAngryRun() 
	{
		this.EnemyDirection = EnemyDirectionType.Left;
		
		this._thisSprite.FlipX = true;
		
		this.EnemyMoveSpeed = -1.0f;
		
		this._enemyState = EnemyState.LeftAngryRun;
	}

	protected IEnumerator Idle() 
	{
		// The clip name comes from the type name, so Monkey2 gives Monkey2_idle and NoneMode would
		// ask for NoneMode_idle.
		string animationName = this._enemyType.ToString() + "_idle";
		// The clip is not restarted if it is already running, and clearing both animator callbacks
		// drops handlers left by earlier clips.
		if (this._thisTk2dSpriteAnimator.IsPlaying(animationName) == false) {
			this._thisTk2dSpriteAnimator.Play(animationName);
			this._thisTk2dSpriteAnimator.AnimationCompleted = null;
			this._thisTk2dSpriteAnimator.AnimationEventTriggered = null;
		}
		
		yield return null;
		
		// Polls once per frame until a Set method changes the state.
		while (this._enemyState == EnemyState.Idle) {
			yield return null;
		}
		
		this.StartCoroutine(this._enemyState.ToString());
	}
	
	protected IEnumerator RightRun() 
	{
		string animationName = this._enemyType.ToString() + "_move";
		if (this._thisTk2dSpriteAnimator.IsPlaying(animationName) == false) {
			this._thisTk2dSpriteAnimator.Play(animationName);
			this._thisTk2dSpriteAnimator.AnimationCompleted = null;
			this._thisTk2dSpriteAnimator.AnimationEventTriggered = null;
		}
		
		// Each run first jumps to its starting edge, so a run started mid-crossing restarts from
		// that side.
		this.ThisTransform.position = new Vector3(-(ScreenSize.x * 0.5f) - SpriteSize.x * 2.0f, ThisTransform.position.y, ThisTransform.position.z);
		
		yield return null;
		
		while (this._enemyState == EnemyState.RightRun) {
			float amtMove = Time.deltaTime * this.EnemyMoveSpeed;
			
			this.ThisTransform.Translate(Vector3.right * amtMove, Space.World);
			
			// Past the far edge the state falls back to Idle; in the example view, going from
			// -11.5 to beyond 11.5 at speed 1 takes about 23 seconds.
			if (this.ThisTransform.position.x > (ScreenSize.x * 0.5f) + SpriteSize.x * 2.0f) {
				this._enemyState = EnemyState.Idle;
			}
			
			yield return null;
		}
		
		// Starts whichever state is current, which may be another run if a Set method changed it
		// mid-crossing.
		this.StartCoroutine(this._enemyState.ToString());
	}
	
	protected IEnumerator LeftRun() 
	{
		string animationName = this._enemyType.ToString() + "_move";
		if (this._thisTk2dSpriteAnimator.IsPlaying(animationName) == false) {
			this._thisTk2dSpriteAnimator.Play(animationName);
			this._thisTk2dSpriteAnimator.AnimationCompleted = null;
			this._thisTk2dSpriteAnimator.AnimationEventTriggered = null;
		}
		
		this.ThisTransform.position = new Vector3((ScreenSize.x * 0.5f) + SpriteSize.x * 2.0f, ThisTransform.position.y, ThisTransform.position.z);
		
		yield return null;
		
		while (this._enemyState == EnemyState.LeftRun) {
			float amtMove = Time.deltaTime * this.EnemyMoveSpeed;
			
			this.ThisTransform.Translate(Vector3.right * amtMove, Space.World);
			
			// Mirrors the right-hand check: the negative speed moves the enemy left, and the run
			// ends beyond the left margin.
			if (this.ThisTransform.position.x < -(ScreenSize.x * 0.5f) - SpriteSize.x * 2.0f) {
				this._enemyState = EnemyState.Idle;
			}
			
			yield return null;
		}
		
		this.StartCoroutine(this._enemyState.ToString());
	}

	protected IEnumerator RightAngryRun() 
	{
		// Uses the _angry clip, such as MonkeyThrow1_angry; position, speed and end condition
		// match RightRun.
		string animationName = this._enemyType.ToString() + "_angry";
		if (this._thisTk2dSpriteAnimator.IsPlaying(animationName) == false) {
			this._thisTk2dSpriteAnimator.Play(animationName);
			this._thisTk2dSpriteAnimator.AnimationCompleted = null;
			this._thisTk2dSpriteAnimator.AnimationEventTriggered = null;
		}
		
		this.ThisTransform.position = new Vector3(-(ScreenSize.x * 0.5f) - SpriteSize.x * 2.0f, ThisTransform.position.y, ThisTransform.position.z);
		
		yield return null;
		
		while (this._enemyState == EnemyState.RightAngryRun) {
			float amtMove = Time.deltaTime * this.EnemyMoveSpeed;
			
			this.ThisTransform.Translate(Vector3.right * amtMove, Space.World);
			
			if (this.ThisTransform.position.x > (ScreenSize.x * 0.5f) + SpriteSize.x * 2.0f) {
				this._enemyState = EnemyState.Idle;
			}
			
			yield return null;
		}
		
		this.StartCoroutine(this._enemyState.ToString());
	}
	
	protected IEnumerator LeftAngryRun() 
	{
		// Plays the angry clip with the LeftRun movement, starting at the right edge and ending
		// past the left one.
		string animationName = this._enemyType.ToString() + "_angry";
		if (this._thisTk2dSpriteAnimator.IsPlaying(animationName) == false) {
			this._thisTk2dSpriteAnimator.Play(animationName);
			this._thisTk2dSpriteAnimator.AnimationCompleted = null;
			this._thisTk2dSpriteAnimator.AnimationEventTriggered = null;
		}
		
		this.ThisTransform.position = new Vector3((ScreenSize.x * 0.5f) + SpriteSize.x * 2.0f, ThisTransform.position.y, ThisTransform.position.z);
		
		yield return null;
		
		while (this._enemyState == EnemyState.LeftAngryRun) {
			float amtMove = Time.deltaTime * this.EnemyMoveSpeed;
			
			this.ThisTransform.Translate(Vector3.right * amtMove, Space.World);
			
			if (this.ThisTransform.position.x < -(ScreenSize.x * 0.5f) - SpriteSize.x * 2.0f) {
				this._enemyState = EnemyState.Idle;
			}
			
			yield return null;
		}
		
		this.StartCoroutine(this._enemyState.ToString());
	}

	#endregion
}
