/*
 * Runs a collectable key item through a chain of coroutines named after its states. Drop hops the
 * item up and back to where it spawned, Idle bobs it until it is collected, Clash shows the pickup
 * effects, and Gone reports to the drop delegate and removes the item. ResetDropObject starts the
 * chain. ClashDropObject only switches the state; the running coroutine sees the change on its
 * next frame and starts the coroutine of the new state by name. The index and score are kept only
 * as encrypted strings behind int properties.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

///////////////////////////////////////////////////////////////////////
/// 
/// DropObjectKeyCollection class
/// 
///////////////////////////////////////////////////////////////////////
public class DropObjectKeyCollection : DHDropObject
{
	//================================================================================
	// 
	// Enums
	// 
	//================================================================================
	public enum StateMachine
	{
		/// <summary>
		/// Each member's name must match a coroutine method of this class, because StartCoroutine
		/// is called with the state's name.
		/// </summary>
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

	// Key index number : 1001 Yellow, 1002 Blue, 1003 Red, 1004 Green.
	public int _keyCollectionsIndexNumber;

	//================================================================================
	// 
	// Protected or private variables
	// 
	//================================================================================

	// State machine.
	protected StateMachine _stateMachine;


	/// <summary>
	/// IndexNumber kept only in encrypted form; null or empty reads as 0.
	/// </summary>
	protected string _indexNumber;


	protected string _objectScore;


	// Keeps the item moving while Idle.
	protected float _moveSpeed = 2.0f;
	protected bool _isMoveUp = true;

	#region Properties

	/// <summary>
	/// Each read decrypts and parses the stored text, so text that doesn't decrypt to an integer
	/// makes int.Parse throw. Each write encrypts the number's decimal text.
	/// </summary>
	public int IndexNumber
	{
		get
		{
			if(_indexNumber == null || _indexNumber.Equals(string.Empty))
			{
				return 0;
			}
			else
			{
				string unday = LoadingWindows.Decrypt(_indexNumber, Constant.DefalutAppName);
				int _nowIndex = int.Parse(unday);
				return _nowIndex;
			}
		}
		set
		{
			string day = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			_indexNumber = day;
		}
	}

	/// <summary>
	/// Stored and read the same way as IndexNumber.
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
			string day = LoadingWindows.Encrypt(value.ToString(), Constant.DefalutAppName);
			_objectScore = day;
		}
	}	


	#endregion


	protected override void Awake()
	{
		base.Awake();
	}

	// Resets the drop item.
	public override void ResetDropObject(Vector3 createPosition, int createDirection)
	{
		base.ResetDropObject(createPosition, createDirection);

		// Key index and score.
		this.IndexNumber = this._keyCollectionsIndexNumber;
		// Without balance data the score keeps whatever was stored before, which is 0 on a fresh
		// object.
		if(Managers.GameBalanceData != null)
		{
			this.ObjectScore = Managers.GameBalanceData.StageKeyCollectionsObjectScore;
		}


		// Move to the create position.
		this.ThisTransform.position = createPosition;

		// create direction.
		this._createDirection = createDirection;


		// Animation working check.
		this._isAlreadyWorking = false;

		// state machine
		this._stateMachine = StateMachine.Drop;
		// Starts the coroutine whose method name equals the state's name; renaming a state or its
		// method breaks the chain.
		StartCoroutine(this._stateMachine.ToString());
	}

	// Called when the drop item is collected.
	public override void ClashDropObject(int clashType)
	{
		// Collided.
		base.ClashDropObject(clashType);

		// Collected.
		this._stateMachine = StateMachine.Clash;
	}

	//================================================================================
	// 
	// Virtual functions
	// 
	//================================================================================

	protected virtual void SetObjectClash()
	{
		// Twinkle effect.
		GameObject effectObjectTwinkleType1Game = PoolManager.Spawn("EffectObjectTwinkleType1");
		EffectObjectTwinkleType effectObjectTwinkleType1 = effectObjectTwinkleType1Game.GetComponent<EffectObjectTwinkleType>();
		// Keeps the effect's own z so only x and y follow the item; the sprite size sizes the
		// twinkle.
		effectObjectTwinkleType1.ResetEffectObject(new Vector3(ThisTransform.position.x, ThisTransform.position.y, effectObjectTwinkleType1.ThisTransform.position.z),
		                                           new Vector2(SpriteSize.x, SpriteSize.y));
		effectObjectTwinkleType1.StartAction();

		// ObjectScore Font object.
		string objectScore = this.ObjectScore.ToString();
		GameObject fontEffectObjectScoreType1Game = PoolManager.Spawn("FontEffectObjectScoreType1");
		FontEffectObjectScoreType1 fontEffectObjectScoreType1 = fontEffectObjectScoreType1Game.GetComponent<FontEffectObjectScoreType1>();
		// Shows the decrypted score as text at the item's x and y.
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


		// Alpha fade in.
		Color spriteAlphaColor = this.ThisSprite.color;
		spriteAlphaColor.a = 1.0f;
		this.ThisSprite.color = spriteAlphaColor;


		// Change the animation state value.
		this._isAlreadyWorking = false;


		// Drop animation.
		Vector3 objectPosition = this.ThisTransform.position;

		bool isDone = false;

		// jump.
		bool isJump = true;
		float jumpGravity = 9.0f;
		Vector2 _jumpMoveDirection = Vector2.zero;

		// 0 hops straight up, and 1 to 3 pick a random hop leaning right, left or either way. Any
		// other value keeps a zero vector, so the item sinks just below its start within two
		// frames and turns Idle.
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


		// The movement starts one frame later.
		yield return null;


		// The loop ends either on landing or when ClashDropObject switches the state mid-air.
		while(_stateMachine == StateMachine.Drop)
		{
			if(isDone == false)
			{
				// Gravity lowers the vertical speed before each move. Example for direction 0: 2.5
				// up at 9 per second squared peaks after about 0.28 s, about 0.35 units up, and
				// takes about as long to fall back.
				_jumpMoveDirection.y -= jumpGravity * Time.deltaTime;
				this.ThisTransform.Translate(_jumpMoveDirection * Time.deltaTime);

				if(isJump == true)
				{
					if(_jumpMoveDirection.y <= 0.0f)
					{
						// At the peak the speed is zeroed and the fall begins; from then on the
						// loop waits for the item to reach its start height.
						_jumpMoveDirection.y = 0.0f;
						isJump = false;
					}
				}
				else if(this.ThisTransform.position.y <= objectPosition.y)
				{
					isDone = true;

					// State change.
					this._stateMachine = StateMachine.Idle;
				}
			}

			yield return null;
		}


		// Starts Idle after a landing, or Clash if the item was collected in the air.
		StartCoroutine(this._stateMachine.ToString());
	}

	protected virtual IEnumerator Idle()
	{
		// Anim. touch lock off.
		this.ThisCollider.enabled = true;

		// Change the animation state value.
		this._isAlreadyWorking = false;


		// Idle animation: moves slightly up and down.
		Vector3 startPosition = this.ThisTransform.position;
		// Bob target is 0.075 units above the rest position.
		Vector3 endPosition = new Vector3(startPosition.x, startPosition.y + 0.075f, startPosition.z);
		Vector3 currentPosition = startPosition;

		float t = 0.0f;


		yield return null;

		while(_stateMachine == StateMachine.Idle)
		{
			t += Time.deltaTime * this._moveSpeed;
			// Lerp clamps t at 1, so the item reaches each target exactly; at _moveSpeed 2 each
			// half swing takes 0.5 s.
			this.ThisTransform.position = Vector3.Lerp(currentPosition, endPosition, t);

			// On reaching the target it flips between the rest and raised positions, resets t and
			// lerps on from where it stands.
			if(this.ThisTransform.position == endPosition)
			{
				if(this._isMoveUp == true)
				{
					endPosition = startPosition;
				}
				else
				{
					endPosition = new Vector3(startPosition.x, startPosition.y + 0.075f, startPosition.z);
				}

				t = 0.0f;

				this._isMoveUp = !this._isMoveUp;

				currentPosition = this.ThisTransform.position;
			}

			yield return null;
		}


		// Only a state change by ClashDropObject ends the bobbing.
		StartCoroutine(this._stateMachine.ToString());
	}

	protected virtual IEnumerator Clash()
	{
		// Collided, so turn the collider off again.
		this.ThisCollider.enabled = false;

		// Effects play only when _isAlreadyWorking is off, and the flag is then cleared.
		if(this._isAlreadyWorking == false)
		{
			SetObjectClash();
		}
		this._isAlreadyWorking = false;

		// The key disappears at once.
		this._stateMachine = StateMachine.Gone;

		// Gone starts one frame later.
		yield return null;

		StartCoroutine(this._stateMachine.ToString());
	}

	protected virtual IEnumerator Gone()
	{
		// Anim. touch lock off.
		this.ThisCollider.enabled = false;

		if(this._isAlreadyWorking == false)
		{
			if(this._dropObjectDelegate != null)
			{
				// Reports 101 to the owner before the object is removed.
				this._dropObjectDelegate(this, 101);
			}

			DestroyGameObject(0);
		}

		// Change the animation state value.
		this._isAlreadyWorking = false;

		yield return null;
	}

}
