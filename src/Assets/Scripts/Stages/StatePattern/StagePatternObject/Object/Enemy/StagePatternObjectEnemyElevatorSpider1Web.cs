/*
 * Stretches a sliced web sprite so it follows an elevator enemy. InitializeObject must supply the
 * elevator first. WebMoveWorking can reset the sprite to its 2 by 14 starting size, then restarts
 * a per-frame coroutine that sets the sprite's height from the elevator's current gap.
 */
using UnityEngine;
using System.Collections;

public class StagePatternObjectEnemyElevatorSpider1Web : MonoBehaviour {

    private GameObject _thisGameObject;
    private Transform _thisTransform;
    private tk2dSlicedSprite _SlicedSprite;
    private StagePatternObjectEnemyElevator _baseStagePatternObjectEnemyElevator;

    // Use this for initialization
    void Awake() {
        _thisGameObject = gameObject;
        _thisTransform = transform;

        _SlicedSprite = GetComponent<tk2dSlicedSprite>();
    }
    public GameObject ThisGameObject {
        get {
            return _thisGameObject;
        }
    }
    public Transform ThisTransform {
        get {
            return _thisTransform;
        }
    }

    public void SetSpriteActive(bool isActive) {
        ThisGameObject.SetActive(isActive);
    }
    public void InitializeObject(StagePatternObjectEnemyElevator stagePatternObjectEnemyElevator) {
        _baseStagePatternObjectEnemyElevator = stagePatternObjectEnemyElevator;
    }
    public void SetObjectInitDimensions() {
        _SlicedSprite.dimensions = new Vector2(2, 14);
    }
    public void WebMoveWorking(bool isInit) {
        if(isInit) {
            SetObjectInitDimensions();
        }
        // Stopping by name first means a repeated call restarts the loop instead of running two
        // resizing loops side by side.
        StopCoroutine("WebMoveWorkingModule");
        StartCoroutine("WebMoveWorkingModule");
    }
    IEnumerator WebMoveWorkingModule() {
        yield return null;

        while (true) {
            float gapPosition = _baseStagePatternObjectEnemyElevator.GapCurrentPositionY();
            // Height grows by 240 per unit of gap on top of the base 14. A gap of 0.5 rounds to
            // 120, giving dimensions of 2 by 134.
            int setDimensionY = Mathf.RoundToInt(gapPosition * 240);
            _SlicedSprite.dimensions = new Vector2(2, setDimensionY + 14);
            yield return null;
        }
    }
}
