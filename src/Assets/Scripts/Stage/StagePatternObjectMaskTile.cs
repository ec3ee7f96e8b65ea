/*
 * Handles a decorative tile that turns see-through while the main character overlaps it. Awake
 * caches the BoxCollider's original center and size. On each visibility, the collider is rebuilt
 * from that cached size, scaled by _viewScale in X and Y, with its center set so the chosen anchor
 * edge or edges stay where the original box had them. Trigger enter and exit for the
 * MAIN_CHARACTER tag switch the sprite alpha between 0.4 and 1. Reset and visibility restore alpha
 * 1.
 */
using UnityEngine;

public class StagePatternObjectMaskTile : PatternObject
{
    public enum ColliderAnchorType
    {
        Upper_Left,
        Upper_Center,
        Upper_Right,
        Middle_Left,
        Middle_Center,
        Middle_Right,
        Lower_Left,
        Lower_Center,
        Lower_Right,
    }

    protected BoxCollider _thisBoxCollider;
    public BoxCollider ThisBoxCollider
    {
        get { return _thisBoxCollider; }
    }
    /// <summary>
    /// Cached once in Awake, so repeated visibility calls always scale from the original box and
    /// never compound the scale.
    /// </summary>
    protected Vector3 _currentBoxCollierCenter;
    protected Vector3 _currentBoxCollierSize;
    /// <summary>
    /// Multiplies the collider's X and Y size on visibility; Z size is kept.
    /// </summary>
    public float _viewScale = 2.0f;
    public ColliderAnchorType _colliderAnchorType = ColliderAnchorType.Middle_Center;

    protected override void Awake()
    {
        base.Awake();

        _thisBoxCollider = GetComponent<BoxCollider>();
        if (_thisBoxCollider != null)
        {
            _currentBoxCollierCenter = _thisBoxCollider.center;
            _currentBoxCollierSize = _thisBoxCollider.size;
        }
    }

    public override void OnPatternObjectVisible()
    {
        base.OnPatternObjectVisible();

        SetObjectOnVisible();
    }

    public override void OnPatternObjectInvisible()
    {
        base.OnPatternObjectInvisible();
    }

    public override void ResetPatternObject(float settingValue)
    {
        base.ResetPatternObject(settingValue);

        SetObjectInit(settingValue);
    }

    // 사용자 정의 메서드 영역	
    protected virtual void SetObjectOnVisible()
    {
        Color spriteAlphaColor = ThisSprite.color;
        spriteAlphaColor.a = 1.0f;
        ThisSprite.color = spriteAlphaColor;

        // Scales only X and Y. For example, an original size of 1×1 with _viewScale 2 becomes 2×2.
        _thisBoxCollider.size = new Vector3(_currentBoxCollierSize.x * _viewScale, _currentBoxCollierSize.y * _viewScale, _currentBoxCollierSize.z);

        if (_colliderAnchorType == ColliderAnchorType.Upper_Left)
        {
            // The edge formulas treat the original box as spanning from the local origin up to its
            // size. For a 1×1 box scaled by 2, Upper_Left gives a center of (1, 0), so the box
            // spans X 0..2 and Y −1..1: the left edge stays at 0 and the top edge stays at 1.
            _thisBoxCollider.center = new Vector3(_thisBoxCollider.size.x * 0.5f, (-(_thisBoxCollider.size.y * 0.5f) + _currentBoxCollierSize.y),
                _thisBoxCollider.center.z);
        }
        else if (_colliderAnchorType == ColliderAnchorType.Upper_Center)
        {
            _thisBoxCollider.center = new Vector3(_currentBoxCollierCenter.x, (-(_thisBoxCollider.size.y * 0.5f) + _currentBoxCollierSize.y),
                _thisBoxCollider.center.z);
        }
        else if (_colliderAnchorType == ColliderAnchorType.Upper_Right)
        {
            _thisBoxCollider.center = new Vector3((-(_thisBoxCollider.size.x * 0.5f) + _currentBoxCollierSize.x), 
                (-(_thisBoxCollider.size.y * 0.5f) + _currentBoxCollierSize.y),
                _thisBoxCollider.center.z);
        }
        else if (_colliderAnchorType == ColliderAnchorType.Middle_Left)
        {
            _thisBoxCollider.center = new Vector3(_thisBoxCollider.size.x * 0.5f, _currentBoxCollierCenter.y,
                _thisBoxCollider.center.z);
        }
        else if (_colliderAnchorType == ColliderAnchorType.Middle_Center)
        {
            // Keeps the original center, so the box grows equally in every direction.
            _thisBoxCollider.center = new Vector3(_currentBoxCollierCenter.x, _currentBoxCollierCenter.y,
                _thisBoxCollider.center.z);
        }
        else if (_colliderAnchorType == ColliderAnchorType.Middle_Right)
        {
            // The right edge stays at the original width. With original width 1 and scaled width
            // 2, center X is −1 + 1 = 0, so the box spans −1..1.
            _thisBoxCollider.center = new Vector3(-(_thisBoxCollider.size.x * 0.5f) + _currentBoxCollierSize.x, _currentBoxCollierCenter.y,
                _thisBoxCollider.center.z);
        }
        else if (_colliderAnchorType == ColliderAnchorType.Lower_Left)
        {
            // Half the new size puts the lower-left corner at the local origin, which is the
            // bottom-left edge the formulas assume for the original box.
            _thisBoxCollider.center = new Vector3(_thisBoxCollider.size.x * 0.5f, _thisBoxCollider.size.y * 0.5f,
                _thisBoxCollider.center.z);
        }
        else if (_colliderAnchorType == ColliderAnchorType.Lower_Center)
        {
            _thisBoxCollider.center = new Vector3(_currentBoxCollierCenter.x, _thisBoxCollider.size.y * 0.5f,
                _thisBoxCollider.center.z);
        }
        else if (_colliderAnchorType == ColliderAnchorType.Lower_Right)
        {
            _thisBoxCollider.center = new Vector3(-(_thisBoxCollider.size.x * 0.5f) + _currentBoxCollierSize.x, _thisBoxCollider.size.y * 0.5f,
                _thisBoxCollider.center.z);
        }
    }

    protected virtual void SetObjectInit(float stageLevel)
    {
        // Resets opacity in case the object was reused while the character was still overlapping
        // it.
        Color spriteAlphaColor = ThisSprite.color;
        spriteAlphaColor.a = 1.0f;
        ThisSprite.color = spriteAlphaColor;
	}

    protected void OnTriggerEnter(Collider coll)
    {
        // Only the main character tag fades the tile; other colliders are ignored.
        if (coll.CompareTag("MAIN_CHARACTER") == true)
        {
            Color spriteAlphaColor = ThisSprite.color;
            spriteAlphaColor.a = 0.4f;
            ThisSprite.color = spriteAlphaColor;
        }
    }

    protected void OnTriggerExit(Collider coll)
    {
        if (coll.CompareTag("MAIN_CHARACTER") == true)
        {
            // Restores full opacity when the character leaves, undoing the 0.4 alpha set on enter.
            Color spriteAlphaColor = ThisSprite.color;
            spriteAlphaColor.a = 1.0f;
            ThisSprite.color = spriteAlphaColor;
        }
    }
}
