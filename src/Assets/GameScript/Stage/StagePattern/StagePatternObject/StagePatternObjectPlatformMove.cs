/*
 * Runs a platform as a state machine in which each state is a coroutine named after its
 * StateMachine value, and that coroutine starts the next state's coroutine when the state field
 * changes. The first time the platform becomes visible, SetObjectFirst records its home position
 * and the span it travels on one axis. It then picks Move for the Auto types or Detect for the
 * types that wait for a clash. ClashPatternObject moves a waiting platform into Clash, which
 * passes it on to Move or Drop. Move shuttles between the span ends with a rest at each, and Drop
 * shakes, falls, waits and returns home to Detect.
 */
using System;
using System.Collections;
using UnityEngine;

public class StagePatternObjectPlatformMove : StagePatternObjectPlatform
{
	/// <summary>
	/// Auto types shuttle from the start; the AfterClash types wait in Detect until clashed, and
	/// the Once types make one out-and-back trip per clash; Move_Drop_AfterClash falls instead of
	/// shuttling.
	/// </summary>
	public enum PlatformMoveType
	{
		None,
		Move_Horizontal_Auto,
		Move_Vertical_Auto,
		Move_Drop_AfterClash,
		Move_Horizontal_Auto_AfterClash,
		Move_Vertical_Auto_AfterClash,
		Move_Horizontal_Once_AfterClash,
		Move_Vertical_Once_AfterClash
	}

	/// <summary>
	/// Each member name must match a coroutine method of this class, because every transition
	/// passes the value's ToString() to StartCoroutine.
	/// </summary>
	public enum StateMachine
	{
		Idle,
		Detect,
		Move,
		Drop,
		Clash,
		Gone
	}

	public StagePatternObjectPlatformMove.PlatformMoveType _platformMoveType;

	protected StagePatternObjectPlatformMove.StateMachine _stateMachine;

	/// <summary>
	/// Only a platform whose ID is 0 reacts to a clash in ClashPatternObject.
	/// </summary>
	public int _platformMoveObjectID;

	/// <summary>
	/// Signed offset from home to the far end on the travel axis; its sign sets the starting
	/// direction, and for the drop type it sets where the fall stops.
	/// </summary>
	public float _moveDistance;

	public float _moveSpeed = 1f;

	protected float _ratioMoveSpeed;

	/// <summary>
	/// Start and end coordinates on the single travel axis: x for horizontal types, y for vertical
	/// and drop types.
	/// </summary>
	protected float _startPosition;

	protected float _endPosition;

	/// <summary>
	/// Position captured on first visibility; Drop always restarts from here.
	/// </summary>
	protected Vector3 _basePosition;

	public float _waitMoveTime = 0.1f;

	/// <summary>
	/// True while heading toward _endPosition; in Drop it instead marks that the platform has
	/// landed and is waiting to return.
	/// </summary>
	protected bool _isMoveUpOrRight = true;

	protected float _gapPositionX;

	/// <summary>
	/// Signed Lerp rate of the current horizontal leg, negative toward _startPosition; vertical
	/// legs do not update it.
	/// </summary>
	protected float _riderMoveSpeed;

	/// <summary>
	/// Ensures home and span are captured only from the first visible position.
	/// </summary>
	protected bool _isFirst = true;

	public int PlatformMoveObjectID
	{
		get
		{
			return this._platformMoveObjectID;
		}
	}

	public bool IsMoveUpOrRight
	{
		get
		{
			return this._isMoveUpOrRight;
		}
	}

	public float GapPositionX
	{
		get
		{
			return this._gapPositionX;
		}
		set
		{
			this._gapPositionX = value;
		}
	}

	public float RiderMoveSpeed
	{
		get
		{
			return this._riderMoveSpeed;
		}
		set
		{
			this._riderMoveSpeed = value;
		}
	}

	protected override void Awake()
	{
		base.Awake();
	}

	public override void OnPatternObjectVisible()
	{
		base.OnPatternObjectVisible();
		if (this._isFirst)
		{
			this.SetObjectFirst();
			this._isFirst = false;
		}
		// A drop platform that left view mid-fall is put back home, collider on, waiting in
		// Detect; drop platforms rerun their SetObject hooks on resume, other types skip them.
		if (this._platformMoveType == StagePatternObjectPlatformMove.PlatformMoveType.Move_Drop_AfterClash)
		{
			if (this._stateMachine == StagePatternObjectPlatformMove.StateMachine.Drop)
			{
				this.ThisCollider.enabled = true;
				this.ThisTransform.position = this._basePosition;
				this._isMoveUpOrRight = false;
				this._stateMachine = StagePatternObjectPlatformMove.StateMachine.Detect;
			}
			this._isAlreadyWorking = false;
		}
		else
		{
			this._isAlreadyWorking = true;
		}
		base.StartCoroutine(this._stateMachine.ToString());
	}

	public override void OnPatternObjectInvisible()
	{
		base.OnPatternObjectInvisible();
	}

	/// <summary>
	/// Returns to Idle with hooks enabled; Idle only advances once the state is changed elsewhere.
	/// </summary>
	public override void ResetPatternObject(float settingValue)
	{
		base.ResetPatternObject(settingValue);
		this._isAlreadyWorking = false;
		this._stateMachine = StagePatternObjectPlatformMove.StateMachine.Idle;
		base.StartCoroutine(this._stateMachine.ToString());
	}

	public override void ClashPatternObject(int clashType)
	{
		base.ClashPatternObject(clashType);
		// Only a type 2 clash on a Detect platform with ID 0 arms it; the Clash coroutine then
		// picks the next state.
		if (clashType == 2 && this._stateMachine == StagePatternObjectPlatformMove.StateMachine.Detect && this._platformMoveObjectID == 0)
		{
			this._stateMachine = StagePatternObjectPlatformMove.StateMachine.Clash;
		}
	}

	public virtual void SetGapPosition(float characterPositionX)
	{
		// Example: platform at x 10 and character at x 8.5 give 1.5; a character to the right
		// gives a negative gap.
		this.GapPositionX = this.ThisTransform.position.x - characterPositionX;
	}

	protected virtual void SetObjectFirst()
	{
		this._basePosition = this.ThisTransform.position;
		if (this._platformMoveType == StagePatternObjectPlatformMove.PlatformMoveType.Move_Horizontal_Auto || this._platformMoveType == StagePatternObjectPlatformMove.PlatformMoveType.Move_Vertical_Auto || this._platformMoveType == StagePatternObjectPlatformMove.PlatformMoveType.Move_Horizontal_Auto_AfterClash || this._platformMoveType == StagePatternObjectPlatformMove.PlatformMoveType.Move_Vertical_Auto_AfterClash || this._platformMoveType == StagePatternObjectPlatformMove.PlatformMoveType.Move_Horizontal_Once_AfterClash || this._platformMoveType == StagePatternObjectPlatformMove.PlatformMoveType.Move_Vertical_Once_AfterClash)
		{
			if (this._platformMoveType == StagePatternObjectPlatformMove.PlatformMoveType.Move_Horizontal_Auto || this._platformMoveType == StagePatternObjectPlatformMove.PlatformMoveType.Move_Horizontal_Auto_AfterClash || this._platformMoveType == StagePatternObjectPlatformMove.PlatformMoveType.Move_Horizontal_Once_AfterClash)
			{
				this._startPosition = this.ThisTransform.position.x;
				this._endPosition = this.ThisTransform.position.x + this._moveDistance;
			}
			else if (this._platformMoveType == StagePatternObjectPlatformMove.PlatformMoveType.Move_Vertical_Auto || this._platformMoveType == StagePatternObjectPlatformMove.PlatformMoveType.Move_Vertical_Auto_AfterClash || this._platformMoveType == StagePatternObjectPlatformMove.PlatformMoveType.Move_Vertical_Once_AfterClash)
			{
				this._startPosition = this.ThisTransform.position.y;
				this._endPosition = this.ThisTransform.position.y + this._moveDistance;
			}
			// Positive distance heads toward _endPosition first; zero or negative starts heading
			// back toward _startPosition.
			if (this._moveDistance > 0f)
			{
				this._isMoveUpOrRight = true;
			}
			else
			{
				this._isMoveUpOrRight = false;
			}
		}
		else if (this._platformMoveType == StagePatternObjectPlatformMove.PlatformMoveType.Move_Drop_AfterClash)
		{
			this._startPosition = this.ThisTransform.position.y;
			this._endPosition = this.ThisTransform.position.y + this._moveDistance;
			this._isMoveUpOrRight = false;
		}
		// Auto types move at once and clash-triggered types wait in Detect; None leaves the state
		// unchanged.
		if (this._platformMoveType == StagePatternObjectPlatformMove.PlatformMoveType.Move_Horizontal_Auto || this._platformMoveType == StagePatternObjectPlatformMove.PlatformMoveType.Move_Vertical_Auto)
		{
			this._stateMachine = StagePatternObjectPlatformMove.StateMachine.Move;
		}
		else if (this._platformMoveType == StagePatternObjectPlatformMove.PlatformMoveType.Move_Horizontal_Auto_AfterClash || this._platformMoveType == StagePatternObjectPlatformMove.PlatformMoveType.Move_Vertical_Auto_AfterClash || this._platformMoveType == StagePatternObjectPlatformMove.PlatformMoveType.Move_Horizontal_Once_AfterClash || this._platformMoveType == StagePatternObjectPlatformMove.PlatformMoveType.Move_Vertical_Once_AfterClash || this._platformMoveType == StagePatternObjectPlatformMove.PlatformMoveType.Move_Drop_AfterClash)
		{
			this._stateMachine = StagePatternObjectPlatformMove.StateMachine.Detect;
		}
	}

	protected virtual void SetObjectIdle()
	{
	}

	protected virtual void SetObjectDetect()
	{
	}

	protected virtual void SetObjectMove()
	{
	}

	protected virtual void SetObjectDrop()
	{
	}

	/// <summary>
	/// Chooses the state after Clash; the Clash coroutine starts it one frame later.
	/// </summary>
	protected virtual void SetObjectClash()
	{
		if (this._platformMoveType == StagePatternObjectPlatformMove.PlatformMoveType.Move_Drop_AfterClash)
		{
			this._stateMachine = StagePatternObjectPlatformMove.StateMachine.Drop;
		}
		else if (this._platformMoveType == StagePatternObjectPlatformMove.PlatformMoveType.Move_Horizontal_Auto_AfterClash || this._platformMoveType == StagePatternObjectPlatformMove.PlatformMoveType.Move_Vertical_Auto_AfterClash || this._platformMoveType == StagePatternObjectPlatformMove.PlatformMoveType.Move_Horizontal_Once_AfterClash || this._platformMoveType == StagePatternObjectPlatformMove.PlatformMoveType.Move_Vertical_Once_AfterClash)
		{
			this._stateMachine = StagePatternObjectPlatformMove.StateMachine.Move;
		}
	}

	/// <summary>
	/// Idle, Detect, Move and Drop share a pattern: run the hook unless resuming, clear the flag,
	/// yield a frame, then loop each frame until the state changes and start the coroutine it
	/// names.
	/// </summary>
	protected virtual IEnumerator Idle()
	{
		if (!this._isAlreadyWorking)
		{
			this.SetObjectIdle();
		}
		this._isAlreadyWorking = false;
		yield return null;
		while (this._stateMachine == StagePatternObjectPlatformMove.StateMachine.Idle)
		{
			yield return null;
		}
		base.StartCoroutine(this._stateMachine.ToString());
		yield break;
	}

	protected virtual IEnumerator Detect()
	{
		if (!this._isAlreadyWorking)
		{
			this.SetObjectDetect();
		}
		this._isAlreadyWorking = false;
		yield return null;
		while (this._stateMachine == StagePatternObjectPlatformMove.StateMachine.Detect)
		{
			yield return null;
		}
		base.StartCoroutine(this._stateMachine.ToString());
		yield break;
	}

	protected virtual IEnumerator Move()
	{
		if (!this._isAlreadyWorking)
		{
			this.SetObjectMove();
		}
		this._isAlreadyWorking = false;
		// Starts from the current position, so a resumed leg continues from mid-span.
		Vector3 currentPosition = this.ThisTransform.position;
		Vector3 endPosition = Vector3.zero;
		// Full-span rate of t: with _moveSpeed 1 and span 2, 0.533333 / 2 = 0.2667 per second, a
		// 3.75 s leg; the world speed is 0.533333 × _moveSpeed units per second whatever the span.
		this._ratioMoveSpeed = 0.533333f / Mathf.Abs(this._startPosition - this._endPosition) * this._moveSpeed;
		float _currentMoveSpeed = this._ratioMoveSpeed;
		if (this._platformMoveType == StagePatternObjectPlatformMove.PlatformMoveType.Move_Horizontal_Auto || this._platformMoveType == StagePatternObjectPlatformMove.PlatformMoveType.Move_Horizontal_Auto_AfterClash || this._platformMoveType == StagePatternObjectPlatformMove.PlatformMoveType.Move_Horizontal_Once_AfterClash)
		{
			if (this._isMoveUpOrRight)
			{
				endPosition = new Vector3(this._endPosition, this.ThisTransform.position.y, this.ThisTransform.position.z);
				// Scaling by span over remaining distance keeps world speed constant: span 2 with
				// 1 unit left gives 2 / 1 × 0.2667 = 0.533 per second, so that unit takes 1.875 s.
				_currentMoveSpeed = Mathf.Abs(this._startPosition - this._endPosition) / Mathf.Abs(currentPosition.x - endPosition.x) * this._ratioMoveSpeed;
				this.RiderMoveSpeed = _currentMoveSpeed;
			}
			else
			{
				endPosition = new Vector3(this._startPosition, this.ThisTransform.position.y, this.ThisTransform.position.z);
				// Already at the start gives rate 0 instead of dividing by zero; Lerp then returns
				// the start at once and the end rest begins.
				_currentMoveSpeed = (currentPosition.x == endPosition.x) ? 0f : Mathf.Abs(this._startPosition - this._endPosition) / Mathf.Abs(currentPosition.x - endPosition.x) * this._ratioMoveSpeed;
				this.RiderMoveSpeed = -_currentMoveSpeed;
			}
		}
		else if (this._platformMoveType == StagePatternObjectPlatformMove.PlatformMoveType.Move_Vertical_Auto || this._platformMoveType == StagePatternObjectPlatformMove.PlatformMoveType.Move_Vertical_Auto_AfterClash || this._platformMoveType == StagePatternObjectPlatformMove.PlatformMoveType.Move_Vertical_Once_AfterClash)
		{
			if (this._isMoveUpOrRight)
			{
				endPosition = new Vector3(this.ThisTransform.position.x, this._endPosition, this.ThisTransform.position.z);
				_currentMoveSpeed = Mathf.Abs(this._startPosition - this._endPosition) / Mathf.Abs(currentPosition.y - endPosition.y) * this._ratioMoveSpeed;
			}
			else
			{
				endPosition = new Vector3(this.ThisTransform.position.x, this._startPosition, this.ThisTransform.position.z);
				_currentMoveSpeed = Mathf.Abs(this._startPosition - this._endPosition) / Mathf.Abs(currentPosition.y - endPosition.y) * this._ratioMoveSpeed;
			}
		}
		float t = 0f;
		float waitT = 0f;
		yield return null;
		while (this._stateMachine == StagePatternObjectPlatformMove.StateMachine.Move)
		{
			t += Time.deltaTime * _currentMoveSpeed;
			// Vector3.Lerp clamps t to 1, so the platform lands exactly on endPosition and the
			// equality check below succeeds.
			this.ThisTransform.position = Vector3.Lerp(currentPosition, endPosition, t);
			if (this.ThisTransform.position == endPosition)
			{
				waitT += Time.deltaTime;
				// After resting _waitMoveTime seconds, the next leg reverses direction and runs
				// the full span at the base rate from the current position.
				if (waitT >= this._waitMoveTime)
				{
					if (this._platformMoveType == StagePatternObjectPlatformMove.PlatformMoveType.Move_Horizontal_Auto || this._platformMoveType == StagePatternObjectPlatformMove.PlatformMoveType.Move_Horizontal_Auto_AfterClash || this._platformMoveType == StagePatternObjectPlatformMove.PlatformMoveType.Move_Horizontal_Once_AfterClash)
					{
						if (this._isMoveUpOrRight)
						{
							endPosition = new Vector3(this._startPosition, this.ThisTransform.position.y, this.ThisTransform.position.z);
						}
						else
						{
							endPosition = new Vector3(this._endPosition, this.ThisTransform.position.y, this.ThisTransform.position.z);
						}
						t = 0f;
						_currentMoveSpeed = this._ratioMoveSpeed;
						this._isMoveUpOrRight = !this._isMoveUpOrRight;
						currentPosition = this.ThisTransform.position;
						if (this._isMoveUpOrRight)
						{
							this.RiderMoveSpeed = _currentMoveSpeed;
						}
						else
						{
							this.RiderMoveSpeed = -_currentMoveSpeed;
						}
						waitT = 0f;
						// Flipping back to heading right means the platform just returned to the
						// start, so a Once platform ends its trip and waits in Detect.
						if (this._platformMoveType == StagePatternObjectPlatformMove.PlatformMoveType.Move_Horizontal_Once_AfterClash)
						{
							if (this._isMoveUpOrRight)
							{
								this._stateMachine = StagePatternObjectPlatformMove.StateMachine.Detect;
							}
						}
					}
					else if (this._platformMoveType == StagePatternObjectPlatformMove.PlatformMoveType.Move_Vertical_Auto || this._platformMoveType == StagePatternObjectPlatformMove.PlatformMoveType.Move_Vertical_Auto_AfterClash || this._platformMoveType == StagePatternObjectPlatformMove.PlatformMoveType.Move_Vertical_Once_AfterClash)
					{
						if (this._isMoveUpOrRight)
						{
							endPosition = new Vector3(this.ThisTransform.position.x, this._startPosition, this.ThisTransform.position.z);
						}
						else
						{
							endPosition = new Vector3(this.ThisTransform.position.x, this._endPosition, this.ThisTransform.position.z);
						}
						t = 0f;
						_currentMoveSpeed = this._ratioMoveSpeed;
						this._isMoveUpOrRight = !this._isMoveUpOrRight;
						currentPosition = this.ThisTransform.position;
						waitT = 0f;
						if (this._platformMoveType == StagePatternObjectPlatformMove.PlatformMoveType.Move_Vertical_Once_AfterClash)
						{
							if (this._isMoveUpOrRight)
							{
								this._stateMachine = StagePatternObjectPlatformMove.StateMachine.Detect;
							}
						}
					}
				}
				else
				{
					// While resting, t stops advancing.
					_currentMoveSpeed = 0f;
				}
			}
			yield return null;
		}
		base.StartCoroutine(this._stateMachine.ToString());
		yield break;
	}

	protected virtual IEnumerator Drop()
	{
		if (!this._isAlreadyWorking)
		{
			this.SetObjectDrop();
		}
		this._isAlreadyWorking = false;
		// Each Drop run starts at home, collider on, not landed.
		this.ThisCollider.enabled = true;
		this.ThisTransform.position = this._basePosition;
		this._isMoveUpOrRight = false;
		float waitT = 0f;
		float waitMoveTime = this._waitMoveTime;
		// Downward acceleration in units per second squared, applied to a velocity that starts at
		// zero.
		float dropGravity = 9f;
		Vector2 _jumpMoveDirection = Vector2.zero;
		bool firstDropAction = true;
		yield return null;
		while (this._stateMachine == StagePatternObjectPlatformMove.StateMachine.Drop)
		{
			waitT += Time.deltaTime;
			if (waitT >= waitMoveTime)
			{
				if (this._isMoveUpOrRight)
				{
					this.ThisTransform.position = this._basePosition;
					this.ThisCollider.enabled = true;
					this._isMoveUpOrRight = false;
					waitT = 0f;
					waitMoveTime = this._waitMoveTime;
					firstDropAction = true;
					this._stateMachine = StagePatternObjectPlatformMove.StateMachine.Detect;
				}
				else
				{
					// The first falling frame turns the collider off and snaps home to clear any
					// shake offset.
					if (firstDropAction)
					{
						this.ThisCollider.enabled = false;
						this.ThisTransform.position = this._basePosition;
						firstDropAction = false;
					}
					_jumpMoveDirection.y -= dropGravity * Time.deltaTime;
					// Translate without a Space argument moves along the object's local axes.
					this.ThisTransform.Translate(_jumpMoveDirection * Time.deltaTime);
					// The fall stops at the first frame at or below _endPosition, clamped to it;
					// the platform then waits 5 seconds, returns home and goes to Detect.
					if (this.ThisTransform.position.y <= this._endPosition)
					{
						this.ThisTransform.position = new Vector3(this.ThisTransform.position.x, this._endPosition, this.ThisTransform.position.z);
						this._isMoveUpOrRight = true;
						waitT = 0f;
						waitMoveTime = 5f;
						firstDropAction = true;
					}
				}
			}
			else if (!this._isMoveUpOrRight)
			{
				// During the pre-drop wait it alternates each frame between home and a random
				// offset of up to 0.02 units, which shows as a shake.
				if (this._basePosition == this.ThisTransform.position)
				{
					Vector3 shakeRandom = UnityEngine.Random.insideUnitSphere * 0.02f;
					this.ThisTransform.position = new Vector3(this.ThisTransform.position.x + shakeRandom.x, this.ThisTransform.position.y + shakeRandom.y, this.ThisTransform.position.z);
				}
				else
				{
					this.ThisTransform.position = this._basePosition;
				}
			}
			yield return null;
		}
		base.StartCoroutine(this._stateMachine.ToString());
		yield break;
	}

	/// <summary>
	/// When resuming, the hook is skipped and the state stays Clash, so the restarted coroutine
	/// runs SetObjectClash one frame later.
	/// </summary>
	protected virtual IEnumerator Clash()
	{
		if (!this._isAlreadyWorking)
		{
			this.SetObjectClash();
		}
		this._isAlreadyWorking = false;
		yield return null;
		base.StartCoroutine(this._stateMachine.ToString());
		yield break;
	}

	/// <summary>
	/// Unless resuming, removes the object and starts no further state.
	/// </summary>
	protected virtual IEnumerator Gone()
	{
		if (!this._isAlreadyWorking)
		{
			this.DestroyPatternObject(0);
		}
		this._isAlreadyWorking = false;
		yield return null;
		yield break;
	}
}
