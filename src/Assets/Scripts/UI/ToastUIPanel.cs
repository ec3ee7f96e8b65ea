/*
 * Shows a toast through its ToastContainer and stays active only while one is up. Appearing
 * activates this panel before the container, and the container's 1001 fade-done state closes both.
 * InitToastUIPanel must run first to subscribe and leave everything hidden.
 */
using UnityEngine;

public class ToastUIPanel : MonoBehaviour
{
    [HideInInspector]
    public delegate void ToastUIPanelDelegate(ToastUIPanel toastUIPanel, int state);
    private ToastUIPanelDelegate      _toastUIPanelDelegate;

    public ToastContainer             _toastContainer;
    
	public event ToastUIPanelDelegate ToastUIPanelEvent
    {
        add
        {
            // Same replacing add accessor as the container: only the latest handler is kept.
            _toastUIPanelDelegate = null;
            if(_toastUIPanelDelegate == null)
            {
                _toastUIPanelDelegate += value;
            }
        }
        remove
        {
            _toastUIPanelDelegate -= value;
        }
    }

    void ToastContainerEvent(ToastContainer toastContainer, int state)
    {
        if(state == 1001)
        {
            DisappearToastUIPanel();
        }
    }

    public void InitToastUIPanel()
    {
        // Subscribing before Init makes this panel the container's listener; the container's add
        // accessor keeps only one.
        _toastContainer.ToastContainerEvent += ToastContainerEvent;
        _toastContainer.InitToastContainer();

        NGUITools.SetActive(gameObject, false);
    }

    public void AppearToastUIPanel(string toastMessage, float displayTime)
    {
        NGUITools.SetActive(gameObject, true);

        _toastContainer.AppearToastContainer(toastMessage, displayTime);
    }

    public void DisappearToastUIPanel()
    {
        _toastContainer.DisappearToastContainer();

        NGUITools.SetActive(gameObject, false);
    }
}
