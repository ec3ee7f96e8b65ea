/*
 * Shows a text toast that fades out by itself. The message is set, the background is sized to the
 * text, and a TweenAlpha on the same GameObject fades it from opaque to clear after a delay. When
 * the fade finishes, state 1001 goes to the single listener, and ToastUIPanel hides the toast on
 * that state. InitToastContainer must run first, since it caches the tween the other methods use.
 */
using UnityEngine;

public class ToastContainer : MonoBehaviour
{
    [HideInInspector]
    public delegate void ToastContainerDelegate(ToastContainer toastContainer, int state);
    private ToastContainerDelegate                    _toastContainerDelegate;

    public UISprite                                   _toastBgSprite;
    public UILabel                                    _toastMessageLabel;

    private TweenAlpha                                _toastContainerTweenAlpah;

    public event ToastContainerDelegate ToastContainerEvent
    {
        add
        {
            // Each add replaces the previous handler, so only the latest subscriber receives 1001.
            _toastContainerDelegate = null;
            if(_toastContainerDelegate == null)
            {
                _toastContainerDelegate += value;
            }
        }
        remove
        {
            _toastContainerDelegate -= value;
        }
    }

    public void InitToastContainer()
    {
        // The tween is looked up on this GameObject; without one, toasts appear but never fade or
        // report completion.
        _toastContainerTweenAlpah = GetComponent<TweenAlpha>();
	    if(_toastContainerTweenAlpah != null)
	    {
		    _toastContainerTweenAlpah.enabled = false;
	    }	

	    NGUITools.SetActive(gameObject, false);
    }

    public void AppearToastContainer(string toastMessage, float displayTime)
    {
        NGUITools.SetActive(gameObject, true);

        _toastMessageLabel.text = toastMessage;
       
        Bounds toastMessageBounds =_toastMessageLabel.CalculateBounds();

        // Width is fixed at 500, and height is 1.5 times the text height plus 10, truncated. For
        // example, a 41-unit label gives (int)61.5 + 10 = 71.
        _toastBgSprite.SetDimensions(500, (int)(toastMessageBounds.size.y * 1.5f) + 10);

        if(_toastContainerTweenAlpah != null)
        {
            _toastContainerTweenAlpah.enabled = true;
            _toastContainerTweenAlpah.ResetToBeginning();
            _toastContainerTweenAlpah.style = UITweener.Style.Once;
            _toastContainerTweenAlpah.from = 1.0f;
            _toastContainerTweenAlpah.to = 0.0f;
            // The toast stays fully visible for displayTime seconds, then fades over 0.5 s;
            // ignoreTimeScale keeps the fade running while Time.timeScale is 0.
            _toastContainerTweenAlpah.delay = displayTime;
            _toastContainerTweenAlpah.duration = 0.5f;
            _toastContainerTweenAlpah.ignoreTimeScale = true;
            // Completion calls ToastContainerTweenAlphaDone, which reports 1001.
            _toastContainerTweenAlpah.onFinished.Add(new EventDelegate(ToastContainerTweenAlphaDone));
            _toastContainerTweenAlpah.Play(true);
        }
    }

    public void DisappearToastContainer()
    {
        if(_toastContainerTweenAlpah != null)
        {
            _toastContainerTweenAlpah.enabled = false;
        }

        NGUITools.SetActive(gameObject, false);
    }

    public void ToastContainerTweenAlphaDone()
    {
        if(_toastContainerDelegate != null)
        {
            _toastContainerDelegate(this, 1001);
        }
    }
}
