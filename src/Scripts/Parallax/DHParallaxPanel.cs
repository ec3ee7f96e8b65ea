/*
 * One tile of a scrolling parallax background, built from background sprites set edge to edge and
 * linked to a front and a back neighbour. Each frame, FrameUpdate places the two neighbours flush
 * against this panel. FrameLateUpdate then fires an event once this panel has moved far enough
 * that a neighbour covers the parallax camera's center, so the owner can swap tiles.
 * TranslateParallaxPanel scrolls the panel left or down while IsMove is set. The mode given to
 * CreatePanel chooses the axis used by every method.
 */
using UnityEngine;

public class DHParallaxPanel : MonoBehaviour
{
    //=============================================================================//
    // Define enumrator referenced from external classes.
    //=============================================================================//

    [HideInInspector]
    public enum CurrentPanelMode
    {
        HORIZONTAL,
        VERTICAL
    }

    //=============================================================================//
    // Define delegate referenced from external classes.
    //=============================================================================//

    [HideInInspector]
    public delegate void ParallaxPanelDelegate(DHParallaxPanel dhParallaxPanel);

    //The panel moved so far that its front panel covers the screen center.
    protected ParallaxPanelDelegate _parallaxPanelMoveScreenFrontEndDelegate;
    /// <summary>
    /// Adding a handler replaces the stored one, so each panel notifies at most one listener per
    /// event. The same holds for ParallaxPanelMoveScreenBackEnd.
    /// </summary>
    public event ParallaxPanelDelegate ParallaxPanelMoveScreenFrontEnd
    {
        add
        {
            _parallaxPanelMoveScreenFrontEndDelegate = null;

            if (_parallaxPanelMoveScreenFrontEndDelegate == null)
            {
                _parallaxPanelMoveScreenFrontEndDelegate += value;
            }
        }

        remove
        {
            _parallaxPanelMoveScreenFrontEndDelegate -= value;
        }
    }

    //The panel moved so far that its back panel covers the screen center.
    protected ParallaxPanelDelegate _parallaxPanelMoveScreenBackEndDelegate;
    public event ParallaxPanelDelegate ParallaxPanelMoveScreenBackEnd
    {
        add
        {
            _parallaxPanelMoveScreenBackEndDelegate = null;

            if (_parallaxPanelMoveScreenBackEndDelegate == null)
            {
                _parallaxPanelMoveScreenBackEndDelegate += value;
            }
        }

        remove
        {
            _parallaxPanelMoveScreenBackEndDelegate -= value;
        }
    }

    //=============================================================================//
    // Serialize Fields.
    //=============================================================================//
    public GameObject _backgroundSprite;

    //=============================================================================//
    // Declare private instance variables.
    //=============================================================================//

    //CurrentPanel Property.
    private CurrentPanelMode _currentPanelMode = CurrentPanelMode.HORIZONTAL;
    private Transform _thisTransform;
    public Transform ThisTransform
    {
        get
        {
            return _thisTransform;
        }
    }

    private Transform _parallaxCameraTransform;

    private Vector2 _panelSize;
    public Vector2 PanelSize
    {
        get
        {
            return _panelSize;
        }
    }

    private int _panelIndexNumber;
    public int PanelIndexNumber
    {
        get
        {
            return _panelIndexNumber;
        }

        set
        {
            _panelIndexNumber = value;
        }
    }

    //Position Moving.
    private bool _isMove;
    public bool IsMove
    {
        get
        {
            return _isMove;
        }

        set
        {
            _isMove = value;
        }
    }

    //Link Panel.
    private DHParallaxPanel _linkFrontPanel;
    public DHParallaxPanel LinkFrontPanel
    {
        get
        {
            return _linkFrontPanel;
        }

        set
        {
            _linkFrontPanel = value;
        }
    }

    private DHParallaxPanel _linkBackPanel;
    public DHParallaxPanel LinkBackPanel
    {
        get
        {
            return _linkBackPanel;
        }

        set
        {
            _linkBackPanel = value;
        }
    }


    //=============================================================================//
    // MonoBehaviour.
    //=============================================================================//


    void Awake()
    {
        //Get Components.
        this._thisTransform = this.transform;

        // The scene must hold an object tagged ParallaxCamera; without one, the .transform access
        // throws.
        this._parallaxCameraTransform = GameObject.FindWithTag("ParallaxCamera").transform;
    }


    //On Call Parallax_Layer FrameUpdate: the linked panels follow this panel.
    public void FrameUpdate(float deltaTime)
    {
        // Both LinkFrontPanel and LinkBackPanel must be set before this runs.
        Vector3 currentPosition = this.ThisTransform.position;

        if (this._currentPanelMode == CurrentPanelMode.HORIZONTAL)
        {
            // Front and back sit flush against this panel's edges. For a panel centered at x 10
            // and 8 wide, with 6-wide neighbours, the front goes to 3 and the back to 17.
            this.LinkFrontPanel.ThisTransform.position = new Vector3(currentPosition.x - this.PanelSize.x * 0.5f - this.LinkFrontPanel.PanelSize.x * 0.5f, currentPosition.y, this.LinkFrontPanel.ThisTransform.position.z);
            this.LinkBackPanel.ThisTransform.position = new Vector3(currentPosition.x + this.PanelSize.x * 0.5f + this.LinkBackPanel.PanelSize.x * 0.5f, currentPosition.y, this.LinkBackPanel.ThisTransform.position.z);
        }
        else if (this._currentPanelMode == CurrentPanelMode.VERTICAL)
        {
            this.LinkFrontPanel.ThisTransform.position = new Vector3(currentPosition.x, currentPosition.y - this.PanelSize.y * 0.5f - this.LinkFrontPanel.PanelSize.y * 0.5f, this.LinkFrontPanel.ThisTransform.position.z);
            this.LinkBackPanel.ThisTransform.position = new Vector3(currentPosition.x, currentPosition.y + this.PanelSize.y * 0.5f + this.LinkBackPanel.PanelSize.y * 0.5f, this.LinkBackPanel.ThisTransform.position.z);
        }
    }

    //On Call Parallax_Layer FrameLateUpdate: hand over to the linked panel that covers the screen center.
    public void FrameLateUpdate(float deltaTime)
    {
        Vector3 currentPosition = this.ThisTransform.position;
        Vector3 cameraPosition = this._parallaxCameraTransform.position;

        if (this._currentPanelMode == CurrentPanelMode.HORIZONTAL)
        {
            // For a panel centered at x 10 and 8 wide, the left edge is 6. A camera at x 5 fires
            // the front-end event, and a camera at x 14 or more fires the back-end event. The
            // event keeps firing every frame until the owner moves or relinks the panels.
            if (currentPosition.x - this.PanelSize.x * 0.5f >= cameraPosition.x)
            {
                if (this._parallaxPanelMoveScreenFrontEndDelegate != null)
                {
                    this._parallaxPanelMoveScreenFrontEndDelegate(this);
                }
            }
            else if (currentPosition.x + this.PanelSize.x * 0.5f <= cameraPosition.x)
            {
                if (this._parallaxPanelMoveScreenBackEndDelegate != null)
                {
                    this._parallaxPanelMoveScreenBackEndDelegate(this);
                }
            }
        }
        else if (this._currentPanelMode == CurrentPanelMode.VERTICAL)
        {
            if (currentPosition.y - this.PanelSize.y * 0.5f >= cameraPosition.y)
            {
                if (this._parallaxPanelMoveScreenFrontEndDelegate != null)
                {
                    this._parallaxPanelMoveScreenFrontEndDelegate(this);
                }
            }
            else if (currentPosition.y + this.PanelSize.y * 0.5f <= cameraPosition.y)
            {
                if (this._parallaxPanelMoveScreenBackEndDelegate != null)
                {
                    this._parallaxPanelMoveScreenBackEndDelegate(this);
                }
            }
        }
    }


    //=============================================================================//
    // Public Define Methods.
    //=============================================================================//

    /// <summary>
    /// Call outside class. The background sprites ('+' between names) one after another, centered on the panel.
    /// </summary>
    /// <param name="panelMode"></param>
    /// <param name="backgroundSpriteListString"></param>
    public void CreatePanel(CurrentPanelMode panelMode, string backgroundSpriteListString)
    {
        this._currentPanelMode = panelMode;

        // A string without '+' gives a single sprite. Names are trimmed, so "a + b" works.
        string[] backgroundSpriteNames = backgroundSpriteListString.Split('+');
        tk2dSprite[] backgroundSprites = new tk2dSprite[backgroundSpriteNames.Length];

        //Panel Size.
        float panelSizeX = 0.0f;
        float panelSizeY = 0.0f;
        // Along the chosen axis the sizes add up; across it, the largest sprite sets the panel
        // size.
        for (int i = 0; i < backgroundSpriteNames.Length; i++)
        {
            GameObject backgroundSpriteObject = Instantiate(_backgroundSprite) as GameObject;
            tk2dSprite backgroundSprite = backgroundSpriteObject.GetComponent<tk2dSprite>();
            backgroundSprite.SetSprite(backgroundSpriteNames[i].Trim());
            backgroundSprite.transform.parent = this.ThisTransform;
            backgroundSprites[i] = backgroundSprite;

            Bounds spriteBounds = backgroundSprite.GetBounds();
            if (this._currentPanelMode == CurrentPanelMode.HORIZONTAL)
            {
                panelSizeX += spriteBounds.size.x;
                panelSizeY = Mathf.Max(panelSizeY, spriteBounds.size.y);
            }
            else if (this._currentPanelMode == CurrentPanelMode.VERTICAL)
            {
                panelSizeX = Mathf.Max(panelSizeX, spriteBounds.size.x);
                panelSizeY += spriteBounds.size.y;
            }
        }
        this._panelSize = new Vector2(panelSizeX, panelSizeY);

        //Sprite Position (left to right, bottom to top).
        float linkPosition = 0.0f;
        for (int i = 0; i < backgroundSprites.Length; i++)
        {
            Transform spriteTransform = backgroundSprites[i].transform;
            Bounds spriteBounds = backgroundSprites[i].GetBounds();
            if (this._currentPanelMode == CurrentPanelMode.HORIZONTAL)
            {
                // For sprites 4 and 6 units wide, the panel is 10 wide. Their centers land at -5 +
                // 0 + 2 = -3 and -5 + 4 + 3 = 2, so the sprites touch and together span -5 to 5.
                float centerX = -this._panelSize.x * 0.5f + linkPosition + spriteBounds.size.x * 0.5f;
                // Subtracting the bounds center corrects for sprite anchors that are not centered,
                // so the visible bounds, not the pivot, land on the computed spot.
                spriteTransform.localPosition = new Vector3(centerX - spriteBounds.center.x, -spriteBounds.center.y, spriteTransform.localPosition.z);
                linkPosition += spriteBounds.size.x;
            }
            else if (this._currentPanelMode == CurrentPanelMode.VERTICAL)
            {
                float centerY = -this._panelSize.y * 0.5f + linkPosition + spriteBounds.size.y * 0.5f;
                spriteTransform.localPosition = new Vector3(-spriteBounds.center.x, centerY - spriteBounds.center.y, spriteTransform.localPosition.z);
                linkPosition += spriteBounds.size.y;
            }
        }
    }

    /// <summary>
    /// Move the panel against the character's move direction.
    /// </summary>
    /// <param name="deltaTime"></param>
    /// <param name="moveSpeed"></param>
    public void TranslateParallaxPanel(float deltaTime, float moveSpeed)
    {
        // A panel with IsMove false stays in place, although FrameUpdate still positions its
        // neighbours relative to it.
        if (this.IsMove)
        {
            float amtMove = moveSpeed * deltaTime;

            if (this._currentPanelMode == CurrentPanelMode.HORIZONTAL)
            {
                // Translate works in the panel's local space, so the step follows the panel's own
                // left axis, or its own down axis in vertical mode.
                this.ThisTransform.Translate(Vector3.left * amtMove);
            }
            else if (this._currentPanelMode == CurrentPanelMode.VERTICAL)
            {
                this.ThisTransform.Translate(Vector3.down * amtMove);
            }
        }
    }
}
