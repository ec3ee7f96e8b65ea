/*
 * Groups one stage's parallax layers under a single object and drives them as a unit. Awake
 * measures the parallax camera's view in world units and prepares an empty layer list.
 * CreateStageLayer then instantiates one layer prefab per background entry, parents it here and
 * configures it. The owner forwards its frame calls through FrameUpdate and FrameLateUpdate, and
 * starts, stops or re-speeds every layer at once. For a change of stage,
 * TranslateParallaxStageLayer is called repeatedly until CheckParallaxStageLayerPosition reports
 * that the object has moved one screen plus a margin from where the move began.
 */
using UnityEngine;
using System.Collections.Generic;

public class DHParallaxStageLayer : MonoBehaviour
{
    //=============================================================================//
    // Define enumrator referenced from external classes.
    //=============================================================================//

    [HideInInspector]
    public enum CurrentStageLayerMode
    {
        MAIN,
        UNDERGROUND,
        INNER
    }

    //=============================================================================//
    // Serialize Fields.
    //=============================================================================//
    public GameObject _parallaxLayer;

    //=============================================================================//
    // Declare private instance variables.
    //=============================================================================//

    //CurrentStageLayer Property.
    private CurrentStageLayerMode _stageLayerMode = CurrentStageLayerMode.MAIN;
    public CurrentStageLayerMode StageLayerMode
    {
        get
        {
            return _stageLayerMode;
        }
    }

    /// <summary>
    /// Set only by CreateStageLayer and only read back through the property.
    /// </summary>
    private int _stageParallaxIndexNumber;
    public int StageParallaxIndexNumber
    {
        get
        {
            return _stageParallaxIndexNumber;
        }
    }

    private GameObject _thisGameObject;
    private Transform _thisTransform;
    public Transform ThisTransform
    {
        get
        {
            return _thisTransform;
        }
    }

    /// <summary>
    /// World-space width and height seen by the parallax camera, computed once in Awake and used as
    /// the distance one stage move must cover.
    /// </summary>
    private Vector2 _screenSize;

    //Position Moving (up and down between stages).
    private Vector3 _translateStartPosition;
    /// <summary>
    /// True from the first translate call of a move until the position check succeeds or
    /// SetActiveStageLayer clears it. While it is false, the next translate records a fresh start
    /// position.
    /// </summary>
    private bool _isTranslate;


    //=============================================================================//
    // Declare private instance List collections.
    //=============================================================================//

    private List<DHParallaxLayer> _parallaxLayerList;

    //=============================================================================//
    // Declare private instance variables.
    //=============================================================================//

    private float _currentStageLayerMoveSpeed;
    public float CurrentStageLayerMoveSpeed
    {
        get
        {
            return _currentStageLayerMoveSpeed;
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
        // orthographicSize is half the view's height, so doubling it gives the full height. A size
        // of 5 gives a height of 10, and with an aspect of 1.5 a width of 15.
        float orthoSizeWithRatio = 2.0f * parallaxCamera.orthographicSize;
        float orthoSizeX = orthoSizeWithRatio * parallaxCamera.aspect;
        this._screenSize = new Vector2(orthoSizeX, orthoSizeWithRatio);

        // The list only exists after Awake, so CreateStageLayer and the update methods throw a
        // NullReferenceException if they run before it.
        this._parallaxLayerList = new List<DHParallaxLayer>();
    }


    //On Call Game Scene Parallax_Stage_Layer FrameUpdate.
    public void FrameUpdate(float deltaTime)
    {
        // The class has no Update of its own, so the layers advance only when the owner calls
        // this. The layers are updated in creation order.
        for (int i = 0; i < this._parallaxLayerList.Count; i++)
        {
            this._parallaxLayerList[i].FrameUpdate(deltaTime);
        }
    }
    public void FrameLateUpdate(float deltaTime)
    {
        for (int i = 0; i < this._parallaxLayerList.Count; i++)
        {
            this._parallaxLayerList[i].FrameLateUpdate(deltaTime);
        }
    }


    //=============================================================================//
    // Public Define Methods.
    //=============================================================================//

    /// <summary>
    /// Create one layer for each background of the stage, the first one in front.
    /// </summary>
    /// <param name="indexNumber"></param>
    /// <param name="stageLayerMode"></param>
    /// <param name="parallaxBackgroundDataList"></param>
    public void CreateStageLayer(int indexNumber, CurrentStageLayerMode stageLayerMode, List<GameBalanceDataManager.ParallaxBackgroundDataStruct> parallaxBackgroundDataList)
    {
        // The list is not cleared, so a second call appends further layers to those already
        // created.
        this._stageParallaxIndexNumber = indexNumber;
        this._stageLayerMode = stageLayerMode;

        for (int i = 0; i < parallaxBackgroundDataList.Count; i++)
        {
            GameBalanceDataManager.ParallaxBackgroundDataStruct parallaxBackgroundData = parallaxBackgroundDataList[i];

            GameObject parallaxLayerObject = Instantiate(_parallaxLayer) as GameObject;
            // A failed instantiation skips that background entry, leaving the list shorter than
            // the data.
            if (parallaxLayerObject != null)
            {
                //Bind component.
                DHParallaxLayer parallaxLayer = parallaxLayerObject.GetComponent<DHParallaxLayer>();
                // Parenting the layer under this transform makes it follow
                // TranslateParallaxStageLayer.
                parallaxLayer.ThisTransform.parent = this.ThisTransform;

                // Only CreateMode 1 gives a horizontal layer; every other value, including 0,
                // gives a vertical one.
                DHParallaxLayer.CurrentLayerMoveMode layerMoveMode = (parallaxBackgroundData.CreateMode == 1) ? DHParallaxLayer.CurrentLayerMoveMode.HORIZONTAL : DHParallaxLayer.CurrentLayerMoveMode.VERTICAL;
                parallaxLayer.CreateLayer(layerMoveMode, parallaxBackgroundData.MoveSpeedRatio, parallaxBackgroundData.ParallaxBackground);
                this._parallaxLayerList.Add(parallaxLayer);
            }
        }
    }

    public void SetActiveStageLayer(bool isActive)
    {
        // Clearing the flag stops a half-finished move from keeping its old start position, so the
        // next translate after reactivation measures from where the object then is.
        this._thisGameObject.SetActive(isActive);
        this._isTranslate = false;
    }

    public void StartStageLayer()
    {
        for (int i = 0; i < this._parallaxLayerList.Count; i++)
        {
            // Only movement is switched on; each layer keeps the speed it was last given.
            this._parallaxLayerList[i].IsMove = true;
        }
    }

    /// <summary>
    /// Start with the speed of the stage layer that was moving before.
    /// </summary>
    /// <param name="stageLayerMoveSpeed"></param>
    public void StartStageLayer(float stageLayerMoveSpeed)
    {
        // The speed is assigned before movement is enabled, so the layers resume at the given
        // speed rather than the one they last had.
        this.ChangeSpeedStageLayer(stageLayerMoveSpeed);
        this.StartStageLayer();
    }

    public void StopStageLayer()
    {
        for (int i = 0; i < this._parallaxLayerList.Count; i++)
        {
            this._parallaxLayerList[i].IsMove = false;
        }
    }

    public void ChangeSpeedStageLayer(float stageLayerMoveSpeed)
    {
        // Kept so the current speed can be read back through CurrentStageLayerMoveSpeed.
        this._currentStageLayerMoveSpeed = stageLayerMoveSpeed;

        for (int i = 0; i < this._parallaxLayerList.Count; i++)
        {
            this._parallaxLayerList[i].CurrentLayerMoveSpeed = stageLayerMoveSpeed;
        }
    }

    /// <summary>
    /// Move the whole stage layer (change of stage, up and down).
    /// </summary>
    /// <param name="direction"></param>
    /// <param name="amtMove"></param>
    public void TranslateParallaxStageLayer(Vector3 direction, float amtMove)
    {
        // Only the first call of a move records the start, so later calls accumulate distance from
        // that same point.
        if (this._isTranslate == false)
        {
            this._translateStartPosition = this.ThisTransform.position;
            this._isTranslate = true;
        }

        // Transform.Translate with one argument moves in this object's local axes, while the check
        // below measures world positions.
        this.ThisTransform.Translate(direction * amtMove);
    }

    /// <summary>
    /// True when the stage layer has moved one screen (and the gap between stages) in the direction.
    /// </summary>
    /// <param name="direction"></param>
    /// <returns></returns>
    public bool CheckParallaxStageLayerPosition(Vector3 direction)
    {
        Vector3 moveDistance = this.ThisTransform.position - this._translateStartPosition;
        // For direction (0,-1,0) and a screen of (15,10), this gives 0·15 + 1·10 + 0.5 = 10.5; for
        // (1,0,0) it gives 15.5.
        float screenDistance = Mathf.Abs(direction.x) * this._screenSize.x + Mathf.Abs(direction.y) * this._screenSize.y + 0.5f;

        // Projecting the displacement onto the direction counts only travel along it. After moving
        // 10.6 down, (0,-10.6,0)·(0,-1,0) = 10.6 ≥ 10.5, so the check passes. The flag is then
        // cleared, so the method returns true once per move and false before any translate.
        if (this._isTranslate && Vector3.Dot(moveDistance, direction) >= screenDistance)
        {
            this._isTranslate = false;
            return true;
        }

        return false;
    }
}
