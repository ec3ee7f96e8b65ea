/*
 * Shows or hides a character's bubble object and, while shown, pulses its width by moving the x
 * scale between 1.0 and 0.8 every second. Awake caches the object, transform, collider and sprite.
 * StartBubbleMode shows the object and restarts the pulse coroutine, and StopBubbleMode halts the
 * pulse before hiding the object. Trigger contacts go to a single handler registered through
 * ShamanCharacterBubbleModeTriggerEvent.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// CLASS/OBJECT AND FUNCTION LIST:
/// ================================================
///  (0)      - ShamanCharacterBubbleMode - class
/// ------------------------------------------------
///  (1)	~:I: - OnTriggerEnter
///  (2)	~:I: - SetActiveSpriteObject
///  (3)	~:I: - IsActiveSpriteObject
///  (4)	~:I: - InitializeBubbleMode
///  (5)	~:I: - SetBubbleCollider
///  (6)	~:I: - StartBubbleMode
///  (7)	~:I: - StopBubbleMode
///  (8)	~:U: - delegate
///  (9)	~:U: - StartBubbleModeEffect - coroutine
/// ================================================
/// </summary>
public class ShamanCharacterBubbleMode : MonoBehaviour
{
	#region ShamanCharacterBubbleModeTriggerDelegate definitions
	[HideInInspector] public delegate void ShamanCharacterBubbleModeTriggerDelegate(Collider coll);
	#endregion

	#region private variables
	/// <summary>
	/// Holds at most one handler, because the event's add accessor clears it before adding.
	/// </summary>
	protected  ShamanCharacterBubbleModeTriggerDelegate _shamanCharacterBubbleModeTriggerDelegate;
	
	protected GameObject 	_thisGameObject;
	protected Transform  	_thisTransform;
	
	protected tk2dSprite	_thisSprite;
	protected Collider		_thisCollider;
	#endregion
	
	#region public variables
	public event ShamanCharacterBubbleModeTriggerDelegate ShamanCharacterBubbleModeTriggerEvent
	{
		add 
		{
			  // Each subscription replaces any earlier handler, so only the latest subscriber gets
			  // trigger callbacks.
			  _shamanCharacterBubbleModeTriggerDelegate = null;
	          if (_shamanCharacterBubbleModeTriggerDelegate == null)  
			  { 
				  _shamanCharacterBubbleModeTriggerDelegate += value; 
			  }
		}			
		remove
		{
			_shamanCharacterBubbleModeTriggerDelegate -= value; 
		}
	}
	public GameObject ThisGameObject
	{
		get { return _thisGameObject; }
	}
	public Transform ThisTransform
	{
		get { return _thisTransform; }
	}
	#endregion
	
	#region (0) - Standard functions - Awake().
	
	// This function is called when the script instance is being loaded.
	protected virtual void Awake()
	{
		_thisGameObject = this.gameObject;
		_thisTransform 	= this.transform;
		_thisCollider 	= this.collider;
		_thisSprite		= this.GetComponent<tk2dSprite>();
	}
	
	#endregion
	
	
	
	#region (1) - OnTriggerEnter
	/// <summary>
	/// Passes the entering collider to the registered handler, and ignores the contact when no
	/// handler is set.
	/// </summary>
	protected virtual void OnTriggerEnter(Collider coll)
	{
		if (_shamanCharacterBubbleModeTriggerDelegate != null)
			_shamanCharacterBubbleModeTriggerDelegate(coll);
	}
	#endregion
	
	#region (2) - SetActiveSpriteObject
	
	public virtual void SetActiveSpriteObject(bool isActiveSpriteObject)
	{
		// Fetches the object here so the call also works before Awake has cached it.
		if (_thisGameObject == null)
			_thisGameObject = this.gameObject;
		this.ThisGameObject.SetActive(isActiveSpriteObject);
	}
	#endregion
	
	#region (3) - IsActiveSpriteObject
	public virtual bool IsActiveSpriteObject()
	{
		return this.ThisGameObject.activeSelf;
	}
	#endregion
	
	#region (4) - InitializeBubbleMode
	
	public virtual void InitializeBubbleMode()
	{
		this.SetActiveSpriteObject(false);
	}
	#endregion
	
	#region (5) - SetBubbleCollider
	public virtual void SetBubbleCollider(bool isActive)
	{
		// Depends on Awake having cached the collider.
		_thisCollider.enabled = isActive;
	}
	#endregion
	
	#region (6) - StartBubbleMode
	
	public virtual void StartBubbleMode()
	{
		this.SetActiveSpriteObject(true);
		// Stopping first keeps only one pulse running when StartBubbleMode is called again.
		// Stopping by name works because the coroutine is started by the same name.
		this.StopCoroutine("StartBubbleModeEffect");
		this.StartCoroutine("StartBubbleModeEffect");
				
	}
	#endregion
	
	#region (7) - StopBubbleMode
	
	public virtual void StopBubbleMode()
	{	
		this.StopCoroutine("StartBubbleModeEffect");
		this.SetActiveSpriteObject(false);
		
	}
	#endregion
	
	#region (9) - StartBubbleModeEffect - coroutine
	private IEnumerator StartBubbleModeEffect()
	{
		Vector3 fromScale 	= new Vector3(1.0f,1.0f,1.0f);
		Vector3 toScale 	= new Vector3(0.8f,1.0f,1.0f);
		float t = 0.0f;
		bool isOut=false;
		// Waits one frame, so the scale is not changed on the starting frame.
		yield return null;
		
		while(true) 
		{
			t+=Time.deltaTime; //increase the timer once per frame
			// Lerp clamps t to 1, so after about one second the scale lands exactly on toScale.
			// For example, x is 0.9 at t = 0.5 and 0.8 at t = 1.
			ThisTransform.localScale = Vector3.Lerp(fromScale, toScale, t); //lerp the scale
			if (ThisTransform.localScale == toScale)
			{
				t=0.0f;
				// Swapping the endpoints reverses direction, so x shrinks to 0.8 and grows back to
				// 1.0 until the coroutine is stopped.
				if (isOut==false)
				{
					fromScale 	= new Vector3(0.8f,1.0f,1.0f);
					toScale 	= new Vector3(1.0f,1.0f,1.0f);
					isOut=true;
				}
				else 
				{
					fromScale 	= new Vector3(1.0f,1.0f,1.0f);
					toScale 	= new Vector3(0.8f,1.0f,1.0f);
					isOut=false;
				}
				
			}
			yield return null;// wait 1 frame
		}	
		
	}
	#endregion
	

}
