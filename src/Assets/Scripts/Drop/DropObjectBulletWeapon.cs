/*
 * Runs a collectable pickup through a chain of coroutines, each named after a StateMachine value:
 * Drop, Idle, Clash and Gone. ResetDropObject loads the pickup's values from the balance data and
 * starts Drop. Drop, Idle and Clash each loop once per frame while _stateMachine still holds their
 * own value, then start the coroutine named by the new value. ClashDropObject and
 * OnDropObjectInvisible call their base and then only set _stateMachine, so the running loop sees
 * the change on its next frame. _isAlreadyWorking, set by OnDropObjectVisible, makes a restarted
 * state skip its one-time work.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

///////////////////////////////////////////////////////////////////////
/// 
/// DropObjectBulletWeapon class
/// 
///////////////////////////////////////////////////////////////////////
public class DropObjectBulletWeapon : DHDropObject
{
	//================================================================================
	// 
	// Enums
	// 
	//================================================================================
	public enum BulletWeaponObjectType : int
	{
		/// <summary>
		/// None has no balance key, so ResetDropObject skips the balance lookup for it.
		/// </summary>
		None = 0,
		BulletWeapon1 = 1,    // 기관총 총알 아이템.
		BulletWeapon2 = 2     // 기관총 총알 아이템2.
	}

	/// <summary>
	/// Every value name must match a coroutine method below exactly, because states are started by
	/// passing the value's ToString() to StartCoroutine.
	/// </summary>
	public enum StateMachine
	{
		Drop,
		Idle,
		Clash,
		Gone
	}

	//================================================================================
    // 
    // Public variables
    // 
    //================================================================================
	public BulletWeaponObjectType _bulletWeaponObjectType;

	//================================================================================
	// 
	// Protected or private variables
	// 
	//================================================================================

	// State machine.
	protected StateMachine _stateMachine;


	/// <summary>
	/// Filled from the balance entry in ResetDropObject, and it keeps its earlier value when no
	/// lookup happens.
	/// </summary>
	protected int _bulletWeaponValue;


	/// <summary>
	/// Holds the score only in the form produced by LoadingWindows.Encrypt, so read and write it
	/// through ObjectScore.
	/// </summary>
	protected string _objectScore;

	// Init.
	protected bool _isFirst = true;


	// Idle 상태에서 아이템이 살아있게 하기 위해서.
	protected float _moveSpeed = 2.0f;
	/// <summary>
	/// This is a field, not a local, so the bob direction carries over from one Idle run to the
	/// next.
	/// </summary>
	protected bool _isMoveUp = true;

	#region Properties

	public int BulletWeaponValue
	{
		get
		{
			return this._bulletWeaponValue;
		}
		set
		{
			this._bulletWeaponValue = value;
		}
	}

	/// <summary>
	/// Decrypts on every read. Null or empty storage reads as 0, and int.Parse throws if the
	/// decrypted text is not an integer.
	/// </summary>
	public int ObjectScore
	{
		get
		{
			if(_objectScore == null || _objectScore.Equals(string.Empty))
			{
				return 0;
			}
			else
			{
				string unday = LoadingWindows.Decrypt(_objectScore, Constant.DefalutAppName);
				int _nowCoin = int.Parse(unday);
				return _nowCoin;
			}
		}
		set
		{
			// Stores the decimal text of the value, encrypted with Constant.DefalutAppName, which
			// the getter must use to read it back.
			string day = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			_objectScore = day;
		}
	}	


	#endregion


	protected override void Awake()
	{
		base.Awake();
	}

	// 드랍 아이템을 보여준다.
	public override void OnDropObjectVisible()
	{
		base.OnDropObjectVisible();

		// The coroutine for the stored state is then restarted with _isAlreadyWorking true. That
		// state skips its one-time work (the SetObjectIdle or SetObjectClash call, or the callback
		// and destroy in Gone) and only resumes its motion.
		SetObjectOnVisible();

		// 애니메이션 작동. 이미 작동시켰다 체크.
		this._isAlreadyWorking = true;


		// state machine
		StartCoroutine(this._stateMachine.ToString());
	}

	// 드랍할 아이템을 보이지 않게 해줌.
	public override void OnDropObjectInvisible()
	{
		// Gone ends any running state loop on its next frame. If OnDropObjectVisible later
		// restarts Gone, _isAlreadyWorking is true, so neither the delegate call nor the destroy
		// happens.
		base.OnDropObjectInvisible();

		// 먹었다는 조건을 줌.
		this._stateMachine = StateMachine.Gone;
	}

	// 드랍할 아이템을 리셋 시킴.
	public override void ResetDropObject(Vector3 createPosition, int createDirection)
	{
		base.ResetDropObject(createPosition, createDirection);

		// Map에 들어있는 값에 따라 정보를 가져온다.
		// ItemBulletWeapon.
		int key = 0;
		// Maps the pickup type to its balance key. None leaves key at 0, which skips the lookup
		// below.
		if(this._bulletWeaponObjectType == BulletWeaponObjectType.BulletWeapon1)
		{
			key = 4001;
		}
		else if(this._bulletWeaponObjectType == BulletWeaponObjectType.BulletWeapon2)
		{
			key = 4002;
		}
		// With no balance data or no key, BulletWeaponValue and ObjectScore keep whatever they
		// held before.
		if(Managers.GameBalanceData != null && key != 0)
		{
			GameBalanceDataManager.ItemBulletWeaponBalance itemBulletWeaponBalance 
					= Managers.GameBalanceData.GetItemBulletWeaponBalance(key);
			// ItemBulletWeapon.
			this.BulletWeaponValue = itemBulletWeaponBalance.BulletWeaponValue;
			// Assigned through the property so the score is stored encrypted.
			this.ObjectScore = itemBulletWeaponBalance.ObjectScore;
		}

		// 상태값을 초기화 시킨다.
		SetObjectInit();


		// 생성 위치로 이동
		this.ThisTransform.position = createPosition;

		// create direction.
		this._createDirection = createDirection;



		// 애니메이션 작동 체크. 
		this._isAlreadyWorking = false;

		// state machine
		this._stateMachine = StateMachine.Drop;
		// Starts the chain at Drop. _isAlreadyWorking was cleared just above, so each later state
		// runs its setup.
		StartCoroutine(this._stateMachine.ToString());
	}

	// 드랍할 아이템을 먹었다는 호출.
	public override void ClashDropObject(int clashType)
	{
		// 충돌했다고 호출.
		base.ClashDropObject(clashType);

		// 먹었다.
		this._stateMachine = StateMachine.Clash;
	}

	//================================================================================
	// 
	// Virtual functions
	// 
	//================================================================================

	protected virtual void SetObjectOnVisible()
	{
	}

	/// <summary>
	/// Empty hooks that subclasses can fill. SetObjectInit runs on every reset, SetObjectIdle when
	/// Idle starts fresh, and SetObjectOnVisible when the object is shown again.
	/// </summary>
	protected virtual void SetObjectInit()
	{
	}

	protected virtual void SetObjectIdle()
	{
	}
	

	/// <summary>
	/// Runs only when Clash starts fresh. It takes a gain effect and a floating score text from the
	/// pool, places each at this pickup's x and y while keeping the effect's own z, and starts
	/// both.
	/// </summary>
	protected virtual void SetObjectClash()
	{


		// Score gain effect.
		GameObject effectObjectGainType1Game = PoolManager.Spawn("EffectObjectGainType1");
		EffectObjectGainType effectObjectGainType1 = effectObjectGainType1Game.GetComponent<EffectObjectGainType>();
		effectObjectGainType1.ResetEffectObject(new Vector3(ThisTransform.position.x, ThisTransform.position.y,
		                                                effectObjectGainType1.ThisTransform.position.z));
		effectObjectGainType1.StartAction();


		// ObjectScore Font object.
		string objectScore = this.ObjectScore.ToString();
		// The score is decrypted once and handed to the font effect as text.
		GameObject fontEffectObjectScoreType1Game = PoolManager.Spawn("FontEffectObjectScoreType1");
		FontEffectObjectScoreType1 fontEffectObjectScoreType1 = fontEffectObjectScoreType1Game.GetComponent<FontEffectObjectScoreType1>();
		fontEffectObjectScoreType1.ResetFontEffectObject(new Vector3(ThisTransform.position.x, ThisTransform.position.y,
			                                                     fontEffectObjectScoreType1.ThisTransform.position.z), objectScore);
		fontEffectObjectScoreType1.StartAction();
	}


	//================================================================================
	// 
	// Private or protected functions 
	// 
	//================================================================================

	protected virtual IEnumerator Drop()
	{
		// Anim. touch lock off.
		this.ThisCollider.enabled = true;


		// 알파 페이드 인.
		Color spriteAlphaColor = this.ThisSprite.color;
		// Resets alpha to 1, because Clash fades the sprite toward 0.
		spriteAlphaColor.a = 1.0f;
		this.ThisSprite.color = spriteAlphaColor;


		// Animation 상태값을 바꾼다.
		this._isAlreadyWorking = false;

		
		// Drop Animation 작동.
		Vector3 objectPosition = this.ThisTransform.position;
		
		bool isDone = false;

		// jump.
		bool isJump = true;
		// The arc uses a constant downward acceleration of 9 units per second squared, applied to
		// a launch velocity picked by _createDirection.
		float jumpGravity = 9.0f;
		Vector2 _jumpMoveDirection = Vector2.zero;
		
		// Direction 0 launches straight up at 2.5. Direction 1 adds a random positive x, 2 a
		// random negative x, and 3 a random x of either sign, each with y between 2.3 and 3.0. Any
		// other value leaves the velocity at zero.
		if(this._createDirection == 0)
		{
			_jumpMoveDirection = new Vector2(0.0f, 2.5f);
		}
		else if(this._createDirection == 1)
		{
			// x is 0.0f ~ 0.7f.
			float randomX = Random.Range(0.0f, 0.7f);
			
			// y is 2.3f ~ 3.0f.
			float randomY = Random.Range(2.3f, 3.0f);
			
			_jumpMoveDirection = new Vector2(randomX, randomY);
		}
		else if(this._createDirection == 2)
		{
			// x is -0.7f ~ 0.0f.
			float randomX = Random.Range(-0.7f, 0.0f);
			// y is 2.3f ~ 3.0f.
			float randomY = Random.Range(2.3f, 3.0f);
			
			_jumpMoveDirection = new Vector2(randomX, randomY);
		}
		else if(this._createDirection == 3)
		{
			// x is -0.7f ~ 0.7f.
			float randomX = Random.Range(-0.7f, 0.7f);
			
			// y is 2.3f ~ 3.0f.
			float randomY = Random.Range(2.3f, 3.0f);
			
			_jumpMoveDirection = new Vector2(randomX, randomY);
		}
		
		
		// Waits one frame, so motion begins on the frame after setup.
		yield return null;
		
		
		while(_stateMachine == StateMachine.Drop)
		{
			if(isDone == false)
			{
				if(isJump == true)
				{
					// Example: launched at 2.5 with gravity 9, the y velocity hits 0 after about
					// 0.28 s, having risen about 0.35 units (2.5²/18). Translate moves in the
					// object's local space, which is Unity's default.
					_jumpMoveDirection.y -= jumpGravity * Time.deltaTime;
					this.ThisTransform.Translate(_jumpMoveDirection * Time.deltaTime);
					
					if(_jumpMoveDirection.y <= 0.0f)
					{
						// Clamped to 0 so the fall starts from rest at the top of the arc.
						_jumpMoveDirection.y = 0.0f;
						isJump = false;
						
					}
				}
				else
				{
					_jumpMoveDirection.y -= jumpGravity * Time.deltaTime;
					this.ThisTransform.Translate(_jumpMoveDirection * Time.deltaTime);
					
					// Lands once it is back at or below the height this run started from. It can
					// end up to one frame's movement below that height.
					if(this.ThisTransform.position.y <= objectPosition.y)
					{
						isDone = true;					
						
						// 상태변화.
						this._stateMachine = StateMachine.Idle;
					}
				}
				
				
				
			}
			
			yield return null;
		}


		// Usually starts Idle. If a clash or hide changed the state mid-flight, it goes straight
		// to Clash or Gone.
		StartCoroutine(this._stateMachine.ToString());
	}

	protected virtual IEnumerator Idle()
	{
		// Anim. touch lock off.
		this.ThisCollider.enabled = true;
		//부드럽게 이동한다.
		if(this._isAlreadyWorking == false)
		{
			// Skipped when the state is resumed through OnDropObjectVisible.
			SetObjectIdle();
		}
		// Animation 상태값을 바꾼다.
		this._isAlreadyWorking = false;
		
		
		// Idle Animation 작동.
		Vector3 startPosition = this.ThisTransform.position;
		// The bob runs between the position where Idle began and 0.075 units above it.
		Vector3 endPosition = new Vector3(startPosition.x, startPosition.y + 0.075f, startPosition.z);
		Vector3 currentPosition = startPosition;

		float currentMoveSpeed = this._moveSpeed;

		float t = 0.0f;
		
		
		yield return null;
		
		while(_stateMachine == StateMachine.Idle)
		{
			// With _moveSpeed at 2, t reaches 1 after 0.5 s, so each leg of the bob lasts half a
			// second whatever the frame rate.
			t += Time.deltaTime * currentMoveSpeed;
			this.ThisTransform.position = Vector3.Lerp(currentPosition, endPosition, t);
			
			// Vector3.Lerp clamps t to 1, so the position lands on endPosition exactly, and
			// Unity's == compares with a small tolerance.
			if(this.ThisTransform.position == endPosition)
			{
				// When _isMoveUp is true the upward leg has just finished, so the next target is
				// the start point. The flag flips after that.
				if(this._isMoveUp == true)
				{
					endPosition = startPosition;
				}
				else
				{
					endPosition = new Vector3(startPosition.x, startPosition.y + 0.075f, startPosition.z);
				}
				
				t = 0.0f;
				currentMoveSpeed = this._moveSpeed;
				
				this._isMoveUp = !this._isMoveUp;
				
				// The next leg interpolates from where this one ended.
				currentPosition = this.ThisTransform.position;
			}



			yield return null;
		}



		// Hands over to the state that ended the loop, Clash or Gone.
		StartCoroutine(this._stateMachine.ToString());
	}

	/// <summary>
	/// The collider goes off at once so no further collisions reach the pickup. It then hops up at
	/// 2.5 and, while falling back, fades alpha from 1 toward 0. It switches to Gone on returning
	/// to the height where Clash began.
	/// </summary>
	protected virtual IEnumerator Clash()
	{
		// 충돌했으니 충돌처리 콜라이더는 다시 꺼준다.
		this.ThisCollider.enabled = false;

		// Effects spawn only on a fresh Clash, not when the state is resumed after being shown
		// again.
		if(this._isAlreadyWorking == false)
		{
			SetObjectClash();
		}
		this._isAlreadyWorking = false;
		
		
		// Animation
		Vector3 clashObjectPosition = this.ThisTransform.position;
		
		bool isDone = false;
		
		// jump.
		bool isJump = true;
		float jumpGravity = 9.0f;
		Vector2 _jumpMoveDirection = new Vector2(0.0f, 2.5f);
		
		

		// Alpha Fade out.
		bool isAlphaDone = false;
		float t = 0.0f;
		
		Color spriteAlphaColor = this.ThisSprite.color;

		
		yield return null;
		
		while(_stateMachine == StateMachine.Clash)
		{
			if(isDone == false)
			{
				// jump.
				if(isJump == true)
				{
					_jumpMoveDirection.y -= jumpGravity * Time.deltaTime;
					this.ThisTransform.Translate(_jumpMoveDirection * Time.deltaTime);
					
					if(_jumpMoveDirection.y <= 0.0f)
					{
						_jumpMoveDirection.y = 0.0f;
						isJump = false;
						
					}
				}
				else
				{
					// Alpha Fade out.
					if(isAlphaDone == false)
					{
						t += Time.deltaTime * 2.0f;
						// Example: at 60 fps t grows by about 0.033 per frame, so alpha would
						// reach 0 after 0.5 s of falling. Lerp clamps t, so alpha never goes below
						// 0.
						spriteAlphaColor.a = Mathf.Lerp(1.0f, 0.0f, t);
						this.ThisSprite.color = spriteAlphaColor;
						
						// Alpha값이 0이면 Alpha Fade out done.
						if(this.ThisSprite.color.a == 0.0f)
						{
							t = 0.0f;
							isAlphaDone = true;
						}
					}
					
					
					_jumpMoveDirection.y -= jumpGravity * Time.deltaTime;
					this.ThisTransform.Translate(_jumpMoveDirection * Time.deltaTime);
					
					// Measured against the height where Clash began, not the Drop landing point.
					if(this.ThisTransform.position.y <= clashObjectPosition.y)
					{
						isDone = true;
						
						// 상태변화.
						this._stateMachine = StateMachine.Gone;
					}
				}
				
			}
			
			yield return null;
		}



		// Normally starts Gone.
		StartCoroutine(this._stateMachine.ToString());
	}

	/// <summary>
	/// The final state reports this object to _dropObjectDelegate with code 101, destroys it with
	/// DestroyGameObject(0), and then ends without looping.
	/// </summary>
	protected virtual IEnumerator Gone()
	{
		// Anim. touch lock off.
		this.ThisCollider.enabled = false;

		// When Gone is resumed through OnDropObjectVisible, neither the callback nor the destroy
		// runs.
		if(this._isAlreadyWorking == false)
		{
			if(this._dropObjectDelegate != null)
			{
				this._dropObjectDelegate(this, 101);
			}

			DestroyGameObject(0);
		}
		
		// Animation 상태값을 바꾼다.
		this._isAlreadyWorking = false;

		yield return null;
	}

}
