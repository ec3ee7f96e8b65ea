/*
 * Pooled floating text effect. ResetFontEffectObject places the text mesh, colors it from the
 * inspector-set TextColorType and starts Idle, which waits until StartAction switches the state to
 * Move. Move lerps the object straight up by _moveDistance at _moveSpeed; on reaching the end
 * point it switches to Gone, which despawns through PoolManager. States run by name, so FSMState
 * values must match the coroutine method names.
 */
using UnityEngine;
using System.Collections;

public class FontEffectObjectDamagedType1 : DHPoolGameObject {
    public enum TextColorType {
        White,
        Yellow,
        Blue,
        Green,
        Black
    }

    public enum FSMState {
        Idle,
        Move,
        Gone
    }

    public TextColorType _textColorType;
    public float _moveDistance;
    public float _moveSpeed;

    protected tk2dTextMesh _thisTk2dTextMesh;
    protected FSMState _fsmState;

    protected override void Awake() {
        base.Awake();

        _thisTk2dTextMesh = this.GetComponent<tk2dTextMesh>();
    }

    public virtual void SetActiveSpriteObject(bool isActiveSpriteObject) {
        _thisGameObject.SetActive(isActiveSpriteObject);
    }

    public virtual bool IsActiveSpriteObject() {
        return _thisGameObject.activeSelf;
    }

    public virtual void DestroySpriteObject(int destroyType) {
        //POOL DESTROY
        if(destroyType == 0) {
            PoolManager.Despawn(_thisGameObject);
        }
    }

    public virtual void ResetFontEffectObject() {

    }

    /// <summary>
    /// StartAction must follow this call; without it the object waits in Idle indefinitely and is
    /// never despawned.
    /// </summary>
    public virtual void ResetFontEffectObject(Vector3 createPosition, string textMessage) {
        this._thisTransform.position = createPosition;
        if(_textColorType == TextColorType.White) {
            _thisTk2dTextMesh.color = Color.white;
        }
        else if(_textColorType == TextColorType.Yellow) {
            _thisTk2dTextMesh.color = Color.yellow;
        }
        else if(_textColorType == TextColorType.Blue) {
            _thisTk2dTextMesh.color = Color.blue;
        }
        else if(_textColorType == TextColorType.Green) {
            _thisTk2dTextMesh.color = Color.green;
        }
        else if(_textColorType == TextColorType.Black) {
            _thisTk2dTextMesh.color = Color.black;
        }

        _thisTk2dTextMesh.text = textMessage;

        _fsmState = FSMState.Idle;
        StartCoroutine(_fsmState.ToString());
    }



    public virtual void StartAction() {
        _fsmState = FSMState.Move;
    }

    protected virtual IEnumerator Idle() {
        yield return null;
        while(_fsmState == FSMState.Idle) {
            yield return null;
        }

        StartCoroutine(_fsmState.ToString());
    }

    protected virtual IEnumerator Move() {
        // The end point is captured once at the start, so moving the object during the rise does
        // not shift its target.
        Vector3 startPosition = this._thisTransform.position;
        Vector3 endPosition = new Vector3(startPosition.x, startPosition.y + _moveDistance, startPosition.z);

        float t = 0f;
        bool isDone = false;

        yield return null;
        while(_fsmState == FSMState.Move) {
            if(!isDone) {
                // t grows by deltaTime times _moveSpeed, so the rise takes 1/_moveSpeed seconds;
                // e.g. speed 2 finishes in half a second. Lerp clamps t at 1, which is what lets
                // the equality below hit. With speed 0, t never grows and the text never goes
                // away.
                t += Time.deltaTime * _moveSpeed;
                this._thisTransform.position = Vector3.Lerp(startPosition, endPosition, t);
                if(this._thisTransform.position == endPosition) {
                    isDone = true;
                    _fsmState = FSMState.Gone;
                }
            }

            yield return null;
        }

        StartCoroutine(_fsmState.ToString());
    }

    protected virtual IEnumerator Gone() {
        DestroySpriteObject(0);
        yield return null;
    }
}
