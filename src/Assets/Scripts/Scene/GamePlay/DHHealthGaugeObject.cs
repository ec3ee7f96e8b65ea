using UnityEngine;
using System.Collections;

/// <summary>
/// DHHealthGaugeObject.
/// </summary>
public class DHHealthGaugeObject : MonoBehaviour
{
	/// <summary>
	/// this is tk2dClippedSprite GameObject
	/// </summary>
	public GameObject	_clippedSpriteGameObject;

	private GameObject				_thisGameObject;
	private Transform				_thisTransform;
	private tk2dSprite				_thisSprite;
	private tk2dClippedSprite		_thisClippedSprite;
	private Vector2					_clippedOriginalSize;
	private float					_maxHealth;

    /// <summary>
    /// This Game Object
    /// </summary>
    public GameObject ThisGameObject
    {
        get { return _thisGameObject; }
    }

    /// <summary>
    /// This Transform
    /// </summary>
    public Transform ThisTransform
    {
        get { return _thisTransform; }
    }
	
	/// <summary>
	/// tk2dClippedSprite original Size
	/// </summary>
	private Vector2 ClippedOriginalSize
	{
		get { return _clippedOriginalSize; }
	}
	
	/// <summary>
	/// Max Health Property
	/// </summary>
	private float MaxHealth
	{
		get	{ return _maxHealth; }
		set { _maxHealth = value; }
	}

    #region Unity Engine Run-Time Method
	/// <summary>
	/// This method is called immediately after the script instance is being loaded.
	/// Once the instance script is loaded, the method Awake is always called before any Start.
	/// </summary>
    private void Awake()
    {
        _thisGameObject 		= gameObject;
        _thisTransform  		= transform;
		_thisSprite				= GetComponent<tk2dSprite> ();
		// _clippedSpriteGameObject must be assigned and carry a tk2dClippedSprite, otherwise Awake
		// throws here.
		_thisClippedSprite		= _clippedSpriteGameObject.GetComponent<tk2dClippedSprite>();
		// Taken once in Awake, before this class changes any clipping, so every later clip keeps
		// this height.
		_clippedOriginalSize	= new Vector2 (_thisClippedSprite.ClipRect.width, _thisClippedSprite.ClipRect.height);
    }
    #endregion

    #region Virtual Public Methods
	/// <summary>
	/// Active Sprite Object
	/// </summary>
    public virtual void SetActiveSpriteObject (bool isActiveSpriteObject)
    {
        _thisGameObject.SetActive (isActiveSpriteObject);
    }
	
	/// <summary>
	/// init health percent gauge
	/// </summary>
	public void InitHealthGaugeObject (float maxHealth, float currentHealth)
	{
		//max health save
		MaxHealth	= maxHealth;
		
		// A zero maxHealth gives an infinite or NaN ratio. Example: 30 of 120 health gives 0.25.
		float	clippingPercent	= currentHealth / MaxHealth;
		
		// x takes the health ratio; y keeps the ClipRect height captured in Awake.
		_thisClippedSprite.clipTopRight	= new Vector2 (clippingPercent, ClippedOriginalSize.y);
		
		// The gauge starts hidden; only ShowHealthGauge reveals it.
		SetActiveSpriteObject (false);
	}
	
	/// <summary>
	/// show health percent gauge
	/// </summary>
	public void ShowHealthGauge (float currentHealth)
	{
		SetActiveSpriteObject (true);
		
		float	clippingPercent	= currentHealth / MaxHealth;
		
		// Stopping by name cancels a pending hide, so each hit restarts the full 0.5 second
		// display.
		StopCoroutine ("ShowHealthGaugeModule");
		StartCoroutine ("ShowHealthGaugeModule", clippingPercent);
	}

	/// <summary>
	/// show health percent gauge module
	/// </summary>
	private IEnumerator ShowHealthGaugeModule (float currentPercent)
	{
		_thisClippedSprite.clipTopRight	= new Vector2 (currentPercent, ClippedOriginalSize.y);
		
		yield return new WaitForSeconds (0.5f);
		
		SetActiveSpriteObject (false);
	}
	
	/// <summary>
	/// hide health percent gauge
	/// </summary>
	public void HideHealthGauge ()
	{
		StopCoroutine ("ShowHealthGaugeModule");
		
		SetActiveSpriteObject (false);
	}
    #endregion
}
