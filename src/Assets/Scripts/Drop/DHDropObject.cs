/*
 * Base for pooled drop objects such as items, coins, food and keys. Awake caches the collider,
 * renderer, tk2dSprite and tk2dSpriteAnimator, and measures the sprite's untrimmed half-size and
 * centre. The behaviour hooks (visibility, reset, crash, clash, start, stop, animation) are empty
 * virtual methods for subclasses to fill. One handler can be attached through DropObjectEvent to
 * receive the object and an integer state. DestroyGameObject simply passes through to the base
 * class.
 */
using UnityEngine;

public class DHDropObject : DHPoolGameObject
{
    //=============================================================================//
    // Define enumrator.
    //=============================================================================//


    [HideInInspector]
    public delegate void DropObjectDelegate(DHDropObject dropObject, int state);
    protected DropObjectDelegate _dropObjectDelegate;
    public event DropObjectDelegate DropObjectEvent
    {
        add
        {
            // Clearing first means each subscription replaces any earlier handler, so with two
            // subscribers only the last one is called. Removing a handler that was already
            // replaced leaves the field unchanged.
            _dropObjectDelegate = null;

            if (this._dropObjectDelegate == null)
            {
                this._dropObjectDelegate += value;
            }
        }

        remove
        {
            this._dropObjectDelegate -= value;
        }
    }

    /// <summary>
    /// Kind of drop. It stays NONE (0) unless set in the Inspector or by a subclass, and the
    /// members after NONE count up from 1 in declaration order.
    /// </summary>
    public enum DropObjectType
    {
        NONE = 0,
        ITEM,
        COIN,
        FOOD,
        KEY,
        IMSY12,
        IMSY13,
        IMSY14,
        IMSY15
    }

    //Make a drop object type variabales.
    public DropObjectType dropObjectType = DropObjectType.NONE;

    //=============================================================================//
    // Declare protected instance variables.
    //=============================================================================//

    //ColliderComponent.
    protected Collider _thisCollider;
    public Collider ThisCollider
    {
        get
        {
            return _thisCollider;
        }
    }

    //RendererComponent.
    protected Renderer _thisRenderer;
    public Renderer ThisRenderer
    {
        get
        {
            return _thisRenderer;
        }
    }

    //SpriteComponent.
    protected tk2dSprite _thisSprite;
    public tk2dSprite ThisSprite
    {
        get
        {
            return _thisSprite;
        }
    }

    //SpriteAnimatorComponent.
    protected tk2dSpriteAnimator _thisTk2dSpriteAnimator;
    public tk2dSpriteAnimator ThisTk2dSpriteAnimator
    {
        get
        {
            return _thisTk2dSpriteAnimator;
        }
    }

    //Now Stage Property - All Stage Use.
    protected UnityEngine.Vector2 _spriteSize;
    /// <summary>
    /// Filled only in Awake and only when a tk2dSprite is present; otherwise both stay
    /// Vector2.zero.
    /// </summary>
    protected UnityEngine.Vector2 _spriteCenter;

    public UnityEngine.Vector2 SpriteSize
    {
        get
        {
            return _spriteSize;
        }
    }

    public UnityEngine.Vector2 SpriteCenter
    {
        get
        {
            return _spriteCenter;
        }
    }

    protected bool _isAlreadyWorking;

    protected int _createDirection;


    //=============================================================================//
    // MonoBehaviour.
    //=============================================================================//


    protected override void Awake()
    {
        base.Awake();
        // Uses the legacy collider and renderer shortcut properties. Either one is null when the
        // GameObject lacks that component, as is GetComponent for the sprite and the animator.
        _thisCollider = collider;
        _thisRenderer = renderer;
        _thisSprite = GetComponent<tk2dSprite>();
        _thisTk2dSpriteAnimator = GetComponent<tk2dSpriteAnimator>();

        if (_thisSprite != null)
        {
            // Bounds extents are half the size, so an untrimmed sprite 2 wide and 1 tall stores
            // (1, 0.5) here.
            this._spriteSize = new UnityEngine.Vector2(this._thisSprite.GetUntrimmedBounds().extents.x, this._thisSprite.GetUntrimmedBounds().extents.y);
            this._spriteCenter = new UnityEngine.Vector2(this._thisSprite.GetUntrimmedBounds().center.x, this._thisSprite.GetUntrimmedBounds().center.y);
        }
    }


    protected override void Start()
    {
        base.Start();
    }


    //=============================================================================//
    // Public Define Methods.
    //=============================================================================//

    /// <summary>
    /// Don't call destroy function except local methods DestroyGameObject.
    /// Called when returning to pool instance object.
    /// </summary>
    /// <param name="destroyType"></param>
    public override void DestroyGameObject(int destroyType)
    {
        base.DestroyGameObject(destroyType);
    }

    /// <summary>
    /// Empty hook on this class; each behaviour method from here down does nothing unless a
    /// subclass overrides it.
    /// </summary>
    public virtual void OnDropObjectVisible()
    {
    }

    public virtual void OnDropObjectInvisible()
    {

    }

    /// <summary>
    /// The one hook with a body: it toggles the whole GameObject, which stops its Update calls and
    /// hides its renderer and collider while inactive.
    /// </summary>
    public virtual void SetActiveDropObject(bool isActiveDropObject)
    {
        this.ThisGameObject.SetActive(isActiveDropObject);
    }

    public virtual void ResetDropObject(float settingValue)
    {
    }

    public virtual void ResetDropObject(UnityEngine.Vector3 createPosition, int createDirection)
    {
    }

    public virtual void CrashDropObject(int crashType)
    {
    }

    public virtual void ClashDropObject(int clashType)
    {
    }
    public virtual void StartDropObject()
    {
    }
    public virtual void StopDropObject()
    {
    }
    public virtual void AnimationPaly()
    {
    }
    public virtual void AnimationStop()
    {
    }
    public virtual void AnimationPause()
    {
    }
    public virtual void AnimationResume()
    {
    }
}
