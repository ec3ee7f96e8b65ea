/*
 * Scrolls one background layer by rotating three panel instances made from a prefab. CreateLayer
 * builds them, and ReadyMovePanel lays them out as a current panel centred on the parallax camera
 * with one linked panel on each side. Each frame, FrameUpdate calls TranslateParallaxPanel only on
 * the current panel, using the layer speed times the speed ratio, and forwards the frame calls to
 * it. When the current panel raises its front-end or back-end event, the matching handler promotes
 * the neighbour on that side to current and re-links the other two around it.
 */
using UnityEngine;
using System.Collections.Generic;

public class DHParallaxLayer : MonoBehaviour
{    
    //=============================================================================//
    // Define enumrator referenced from external classes.
    //=============================================================================//

    public enum CurrentLayerMoveMode
    {
        HORIZONTAL,
        VERTICAL
    }

    //=============================================================================//
    // Serialize Fields.
    //=============================================================================//
    public GameObject _parallaxPanel;

    //=============================================================================//
    // Declare private instance variables.
    //=============================================================================//

    //CurrentLayer Property.
    private CurrentLayerMoveMode _currentLayerMoveMode = CurrentLayerMoveMode.HORIZONTAL;
    private GameObject _thisGameObject;
    public GameObject ThisGameObject
    {
        get
        {
            return _thisGameObject;
        }
    }

    private Transform _thisTransform;
    public Transform ThisTransform
    {
        get
        {
            return _thisTransform;
        }
    }

    /// <summary>
    /// Visible world size of the parallax camera (width, height) and the camera's x, y position.
    /// Both are read once in Awake and never updated afterwards.
    /// </summary>
    private Vector2 _screenSize;
    private Vector2 _baseOffsetTransform;


    //=============================================================================//
    // Declare private instance List collections.
    //=============================================================================//
    
    private List<DHParallaxPanel> _rollingPanelList;

    //=============================================================================//
    // Declare private instance variables.
    //=============================================================================//

    //Position Moving.
    private DHParallaxPanel _currentParallaxPanel;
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

            // Setting IsMove passes the flag only to the current panel; ReadyMovePanel and the
            // swap handlers keep the two linked panels false.
            if (this._currentParallaxPanel != null)
            {
                this._currentParallaxPanel.IsMove = this._isMove;
            }
        }
    }

    /// <summary>
    /// Combined with CurrentLayerMoveSpeed to give the speed passed to the current panel: speed 2
    /// and ratio 0.5 give 1.
    /// </summary>
    private float _moveSpeedRatio;
    public float MoveSpeedRatio
    {
        get
        {
            return _moveSpeedRatio;
        }

        set
        {
            _moveSpeedRatio = value;
        }
    }

    private float _currentLayerMoveSpeed;
    public float CurrentLayerMoveSpeed
    {
        get
        {
            return _currentLayerMoveSpeed;
        }

        set
        {
            _currentLayerMoveSpeed = value;
        }
    }


    //=============================================================================//
    // MonoBehaviour.
    //=============================================================================//


    void Awake()
    { 
        //Get Components.
        this._thisGameObject = this.gameObject;
        this._thisTransform = this.transform;

        //Camera OrthoGraphicSize x 2.
        Camera parallaxCamera = GameObject.FindWithTag("ParallaxCamera").camera;
        // An object tagged ParallaxCamera with a Camera must exist before this Awake. An
        // orthographic size of 5 with aspect 16/9 gives a view 10 high and about 17.78 wide.
        float orthoSizeWithRatio = 2.0f * parallaxCamera.orthographicSize;
        float orthoSizeX = orthoSizeWithRatio * parallaxCamera.aspect;
        this._screenSize = new Vector2(orthoSizeX, orthoSizeWithRatio);

        //Get BaseOffsetTransform.
        this._baseOffsetTransform = new Vector2(parallaxCamera.transform.position.x, parallaxCamera.transform.position.y);

        //The Number of Parallax Panel.
        this._rollingPanelList = new List<DHParallaxPanel>(3);
    }


    //On Call Game Scene Parallax_Layer FrameUpdate.
    public void FrameUpdate(float deltaTime)
    {
        // CreateLayer must run first; until then there is no current panel and this call throws a
        // NullReferenceException.
        _currentParallaxPanel.TranslateParallaxPanel(deltaTime, this.CurrentLayerMoveSpeed * this.MoveSpeedRatio);
        _currentParallaxPanel.FrameUpdate(deltaTime);
    }
    public void FrameLateUpdate(float deltaTime)
    {
        _currentParallaxPanel.FrameLateUpdate(deltaTime);

    }


    //=============================================================================//
    // Public Define Methods.
    //=============================================================================//

    /// <summary>
    /// Call outside child class.
    /// </summary>
    /// <param name="layerMoveMode"></param>
    /// <param name="moveSpeedRatio"></param>
    /// <param name="backgroundSpriteListString"></param>
    public void CreateLayer(CurrentLayerMoveMode layerMoveMode, float moveSpeedRatio, string backgroundSpriteListString)
    {
        // Each call instantiates three more panels and appends them, yet ReadyMovePanel only uses
        // list entries 0 to 2, so later calls re-link the first three.
        this._currentLayerMoveMode = layerMoveMode;
        this.MoveSpeedRatio = moveSpeedRatio;

        //Create 3 instance.
        for (int i = 0; i < 3; i++)
        {
            GameObject parallaxPanelObject = Instantiate(_parallaxPanel) as GameObject;
            // If instantiation fails, the panel is skipped and the list ends short, and
            // ReadyMovePanel's lookups at index 1 or 2 then fail.
            if (parallaxPanelObject != null)
            {
                //Bind component.
                DHParallaxPanel tmPanel = parallaxPanelObject.GetComponent<DHParallaxPanel>();

                //Is Layer Type.
                if (this._currentLayerMoveMode == CurrentLayerMoveMode.HORIZONTAL)
                {
                    tmPanel.CreatePanel(DHParallaxPanel.CurrentPanelMode.HORIZONTAL, backgroundSpriteListString);
                }
                else if (this._currentLayerMoveMode == CurrentLayerMoveMode.VERTICAL)
                {
                    tmPanel.CreatePanel(DHParallaxPanel.CurrentPanelMode.VERTICAL, backgroundSpriteListString);
                }

                tmPanel.ThisTransform.parent = this.ThisTransform;
                // Temporary placement at one screen width plus one panel width along x, for
                // example 17.78 + 4 = 21.78. ReadyMovePanel overwrites the positions of all three
                // panels.
                tmPanel.ThisTransform.position = new Vector3(this._screenSize.x + tmPanel.PanelSize.x, this._baseOffsetTransform.y, 0.0f);

                //Panel Set index.
                tmPanel.PanelIndexNumber = -1;
                // Index -1 and no links mark a panel not yet placed in the ring; ReadyMovePanel
                // assigns the real indices.
                tmPanel.LinkFrontPanel = null;
                tmPanel.LinkBackPanel = null;
                this._rollingPanelList.Add(tmPanel);
            }
        }

        this.ReadyMovePanel();
    }


    //=============================================================================//
    // Private Define Methods.
    //=============================================================================//

    /// <summary>
    /// Resume Move Panel.
    /// </summary>
    private void ReadyMovePanel()
    {
        // Initial ring: list entry 0 is current, entry 2 its front link and entry 1 its back link.
        // Only the current panel gets the layer's end handlers here.
        this._currentParallaxPanel = this._rollingPanelList[0];
        this._currentParallaxPanel.PanelIndexNumber = 0;
        this._currentParallaxPanel.ParallaxPanelMoveScreenFrontEnd += ParallaxPanelMoveScreenFrontEnd;
        this._currentParallaxPanel.ParallaxPanelMoveScreenBackEnd += ParallaxPanelMoveScreenBackEnd;

        //Link Panel.
        this._currentParallaxPanel.LinkFrontPanel = this._rollingPanelList[2];
        this._currentParallaxPanel.LinkFrontPanel.PanelIndexNumber = 2;
        this._currentParallaxPanel.LinkFrontPanel.ParallaxPanelMoveScreenFrontEnd += null;
        this._currentParallaxPanel.LinkFrontPanel.ParallaxPanelMoveScreenBackEnd += null;

        this._currentParallaxPanel.LinkBackPanel = this._rollingPanelList[1];
        this._currentParallaxPanel.LinkBackPanel.PanelIndexNumber = 1;
        this._currentParallaxPanel.LinkBackPanel.ParallaxPanelMoveScreenFrontEnd += null;
        this._currentParallaxPanel.LinkBackPanel.ParallaxPanelMoveScreenBackEnd += null;


        if (this._currentLayerMoveMode == CurrentLayerMoveMode.HORIZONTAL)
        {
            this._currentParallaxPanel.ThisTransform.position = new Vector3(this._baseOffsetTransform.x, this._baseOffsetTransform.y, 0.0f);
            // Neighbours are placed edge to edge. With the current panel at x 0 and each panel 10
            // wide, the front panel goes to 0 - 5 - 5 = -10 and the back panel to 0 + 5 + 5 = 10.
            // Vertical mode does the same along y, with front below and back above.
            this._currentParallaxPanel.LinkFrontPanel.ThisTransform.position = new Vector3(this._currentParallaxPanel.ThisTransform.position.x - this._currentParallaxPanel.PanelSize.x * 0.5f - this._currentParallaxPanel.LinkFrontPanel.PanelSize.x * 0.5f, this._baseOffsetTransform.y, 0.0f);
            this._currentParallaxPanel.LinkBackPanel.ThisTransform.position = new Vector3(this._currentParallaxPanel.ThisTransform.position.x + this._currentParallaxPanel.PanelSize.x * 0.5f + this._currentParallaxPanel.LinkBackPanel.PanelSize.x * 0.5f, this._baseOffsetTransform.y, 0.0f);
        }
        else if (this._currentLayerMoveMode == CurrentLayerMoveMode.VERTICAL)
        {
            this._currentParallaxPanel.ThisTransform.position = new Vector3(this._baseOffsetTransform.x, this._baseOffsetTransform.y, 0.0f);
            this._currentParallaxPanel.LinkFrontPanel.ThisTransform.position = new Vector3(this._baseOffsetTransform.x, this._currentParallaxPanel.ThisTransform.position.y - this._currentParallaxPanel.PanelSize.y * 0.5f - this._currentParallaxPanel.LinkFrontPanel.PanelSize.y * 0.5f, 0.0f);
            this._currentParallaxPanel.LinkBackPanel.ThisTransform.position = new Vector3(this._baseOffsetTransform.x, this._currentParallaxPanel.ThisTransform.position.y + this._currentParallaxPanel.PanelSize.y * 0.5f + this._currentParallaxPanel.LinkBackPanel.PanelSize.y * 0.5f, 0.0f);
        }

        //Move Management.
        this._currentParallaxPanel.IsMove = this.IsMove;
        // Only the current panel takes the layer's IsMove; both neighbours are stopped, and any
        // later IsMove change reaches only the current panel.
        this._currentParallaxPanel.LinkFrontPanel.IsMove = false;
        this._currentParallaxPanel.LinkBackPanel.IsMove = false;
    }
    
    /// <summary>
    /// Panel EndingActionDelegate method.
    /// </summary>
    /// <param name="dhParallaxPanel"></param>
    private void ParallaxPanelMoveScreenFrontEnd(DHParallaxPanel dhParallaxPanel)
    {
        // The indices are read before anything changes, because the reassignment below overwrites
        // _currentParallaxPanel and its links.
        int linkFrontPanelIndex = this._currentParallaxPanel.LinkFrontPanel.PanelIndexNumber;
        int linkBackPanelIndex = this._currentParallaxPanel.LinkBackPanel.PanelIndexNumber;
        int currentPanelIndex = this._currentParallaxPanel.PanelIndexNumber;

        //Panel ReIndex.
        this._currentParallaxPanel = this._rollingPanelList[linkFrontPanelIndex];
        // Rotation toward the front: with current 0, front 2 and back 1, the result is current 2,
        // front 1 and back 0. The old current becomes the back link, and no panel is moved here.
        this._currentParallaxPanel.PanelIndexNumber = linkFrontPanelIndex;
        // The new current panel's end events are routed to this layer, so the next crossing
        // rotates the ring again.
        this._currentParallaxPanel.ParallaxPanelMoveScreenFrontEnd += ParallaxPanelMoveScreenFrontEnd;
        this._currentParallaxPanel.ParallaxPanelMoveScreenBackEnd += ParallaxPanelMoveScreenBackEnd;

        //Panel ReIndex.
        this._currentParallaxPanel.LinkFrontPanel = this._rollingPanelList[linkBackPanelIndex];
        this._currentParallaxPanel.LinkFrontPanel.PanelIndexNumber = linkBackPanelIndex;
        this._currentParallaxPanel.LinkFrontPanel.ParallaxPanelMoveScreenFrontEnd += null;
        this._currentParallaxPanel.LinkFrontPanel.ParallaxPanelMoveScreenBackEnd += null;

        //Panel ReIndex.
        this._currentParallaxPanel.LinkBackPanel = this._rollingPanelList[currentPanelIndex];
        this._currentParallaxPanel.LinkBackPanel.PanelIndexNumber = currentPanelIndex;
        this._currentParallaxPanel.LinkBackPanel.ParallaxPanelMoveScreenFrontEnd += null;
        this._currentParallaxPanel.LinkBackPanel.ParallaxPanelMoveScreenBackEnd += null;

        //Move Management.
        this._currentParallaxPanel.IsMove = this.IsMove;
        this._currentParallaxPanel.LinkFrontPanel.IsMove = false;
        this._currentParallaxPanel.LinkBackPanel.IsMove = false;
    }


    private void ParallaxPanelMoveScreenBackEnd(DHParallaxPanel dhParallaxPanel)
    {
        // Mirror of the front-end handler; it reads the three indices before reassigning for the
        // same reason.
        int linkBackPanelIndex = this._currentParallaxPanel.LinkBackPanel.PanelIndexNumber;
        int currentPanelIndex = this._currentParallaxPanel.PanelIndexNumber;
        int linkFrontPanelIndex = this._currentParallaxPanel.LinkFrontPanel.PanelIndexNumber;

        //Panel ReIndex.
        this._currentParallaxPanel = this._rollingPanelList[linkBackPanelIndex];
        // Rotation toward the back: with current 0, front 2 and back 1, the result is current 1,
        // front 0 and back 2, so the old current becomes the front link.
        this._currentParallaxPanel.PanelIndexNumber = linkBackPanelIndex;
        this._currentParallaxPanel.ParallaxPanelMoveScreenFrontEnd += ParallaxPanelMoveScreenFrontEnd;
        this._currentParallaxPanel.ParallaxPanelMoveScreenBackEnd += ParallaxPanelMoveScreenBackEnd;

        //Panel ReIndex.
        this._currentParallaxPanel.LinkFrontPanel = this._rollingPanelList[currentPanelIndex];
        this._currentParallaxPanel.LinkFrontPanel.PanelIndexNumber = currentPanelIndex;
        this._currentParallaxPanel.LinkFrontPanel.ParallaxPanelMoveScreenFrontEnd += null;
        this._currentParallaxPanel.LinkFrontPanel.ParallaxPanelMoveScreenBackEnd += null;

        //Panel ReIndex.
        this._currentParallaxPanel.LinkBackPanel = this._rollingPanelList[linkFrontPanelIndex];
        this._currentParallaxPanel.LinkBackPanel.PanelIndexNumber = linkFrontPanelIndex;
        this._currentParallaxPanel.LinkBackPanel.ParallaxPanelMoveScreenFrontEnd += null;
        this._currentParallaxPanel.LinkBackPanel.ParallaxPanelMoveScreenBackEnd += null;

        //Move Management.
        this._currentParallaxPanel.IsMove = this.IsMove;
        // As in ReadyMovePanel, the neighbours are stopped and only the new current panel inherits
        // the layer's IsMove.
        this._currentParallaxPanel.LinkFrontPanel.IsMove = false;
        this._currentParallaxPanel.LinkBackPanel.IsMove = false;
    }
}
