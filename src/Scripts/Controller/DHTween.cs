/*
 * Scales its transform from the current local scale to a target over a given time, using a
 * coroutine. Calling ScaleTo again stops the running tween and starts a new one from wherever the
 * scale is at that moment.
 */
using UnityEngine;
using System.Collections;

public class DHTween : MonoBehaviour
{
    //=============================================================================//
    // Declare private instance variables.
    //=============================================================================//

    private float _scaleTime = 0.0f;    //Time to reach the target scale.
    private Vector3 _startScale = Vector3.one;
    private Vector3 _targetScale = Vector3.one;


    //TransformComponent.
    private Transform _thisTransform;
    public Transform ThisTransform
    {
        get
        {
            return _thisTransform;
        }
    }


    //=============================================================================//
    // MonoBehaviour.
    //=============================================================================//

    void Awake()
    {
        //Get TransformComponent.
        _thisTransform = this.transform;
    }


    //=============================================================================//
    // Public Define Methods.
    //=============================================================================//

    public void ScaleTo(float time, Vector3 scale)
    {
        this._scaleTime = time;
        this._startScale = this.ThisTransform.localScale;
        this._targetScale = scale;

        // Stopping by name first means only one tween runs at a time. This works because the
        // coroutine is started by name.
        StopCoroutine("ScaleToAction");
        StartCoroutine("ScaleToAction");
    }


    //=============================================================================//
    // Private Define Methods.
    //=============================================================================//

    private IEnumerator ScaleToAction()
    {
        float t = 0.0f;

        while (t < 1.0f)
        {
            // With time 0.5 and 0.02-second frames, t rises by 0.04 per frame and reaches 1 after
            // 25 frames. Any overshoot past 1 is clamped by Vector3.Lerp, so the final scale is
            // exactly the target.
            t += Time.deltaTime / this._scaleTime;
            this.ThisTransform.localScale = Vector3.Lerp(this._startScale, this._targetScale, t);

            yield return null;
        }
    }
}
