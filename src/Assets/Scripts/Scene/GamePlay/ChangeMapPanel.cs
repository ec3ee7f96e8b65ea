/*
 * Slides a full-screen transition panel horizontally across the screen and reports each phase to
 * one listener through integer state codes. Each public method activates the panel, sets whether
 * the stage title and number labels are visible, stops any running slide and starts the matching
 * coroutine by name. Entry coroutines move the panel from x = -4.5 to x = 0. Exit coroutines move
 * it from x = 0 to x = 4.5, then park it back at -4.5 and deactivate it. The plain transitions
 * report only on completion (11, 21). The revive and start-game ones report once before the slide
 * and once after it (31/32, 41/42, 61/62, 71/72).
 */
using UnityEngine;
using System.Collections;

public class ChangeMapPanel : MonoBehaviour
{
    #region delegate

    [HideInInspector]
    public delegate void ChangeMapPanelDelegate(ChangeMapPanel changeMapPanel, int state);

    /// <summary>
    /// Backing field for ChangeMapPanelEvent; every coroutine null-checks it before raising a state
    /// code.
    /// </summary>
    protected ChangeMapPanelDelegate _changeMapPanelDelegate;
    /// <summary>
    /// The add accessor clears the field before adding, so each subscription replaces the previous
    /// handler and at most one listener ever receives the state codes.
    /// </summary>
    public event ChangeMapPanelDelegate ChangeMapPanelEvent
    {
        add
        {
            _changeMapPanelDelegate = null;
            if (_changeMapPanelDelegate == null)
            {
                _changeMapPanelDelegate += value;
            }
        }
        remove
        {
            _changeMapPanelDelegate -= value;
        }
    }

    #endregion

	#region Valuable

    /// <summary>
    /// Cached in Awake; ThisGameObject and ThisTransform return null if read before Awake has run.
    /// </summary>
    GameObject _thisGameObject;
    public GameObject ThisGameObject { get { return _thisGameObject; } }

    Transform _thisTransform;
    public Transform ThisTransform { get { return _thisTransform; } }

    /// <summary>
    /// Both labels are hidden for the plain entry and exit. They are shown, with the selected stage
    /// number, for the revive and start-game transitions.
    /// </summary>
    public UILabel _stageInfoTitleLabel;
    public UILabel _stageInfoLabel;

	#endregion

	#region unityMethod

    void Awake()
    {
        _thisGameObject = gameObject;
        _thisTransform = transform;
      
        // Hidden at startup so the panel shows no stage text until one of the revive or start-game
        // methods turns the labels on.
        NGUITools.SetActive(_stageInfoTitleLabel.gameObject, false);
        NGUITools.SetActive(_stageInfoLabel.gameObject, false);
    }

	#endregion

    #region change map panel

    public void ChangeMapPanelEntree()
    {
        // The panel must be active before StartCoroutine, because Unity does not run coroutines on
        // an inactive GameObject.
        NGUITools.SetActive(gameObject, true);

        NGUITools.SetActive(_stageInfoTitleLabel.gameObject, false);
        NGUITools.SetActive(_stageInfoLabel.gameObject, false);

        // Stops any slide already running on this component, so two coroutines never move the
        // transform at the same time.
        StopAllCoroutines();
        // The string must match the coroutine method name exactly, or nothing starts.
        StartCoroutine("ChangeMapPanelEntreeModule");
    }
    /// <summary>
    /// Slides the panel in from the left edge and raises state 11 only after it reaches the centre.
    /// </summary>
    IEnumerator ChangeMapPanelEntreeModule()
    {
        if (Managers.Audio != null)
        {
            Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_Change1, false);
        }

        // Resets x to -4.5 so the slide always starts from the same off-screen point, wherever an
        // interrupted slide left the panel.
        ThisTransform.position = new Vector3(-4.5f, ThisTransform.position.y, ThisTransform.position.z);

        Vector3 startPosition = ThisTransform.position;
        Vector3 endPosition = new Vector3(0, ThisTransform.position.y, ThisTransform.position.z);

        // t grows by frame time, and Vector3.Lerp clamps it to 1, so the slide takes about one
        // second whatever the frame rate. For example, at t = 0.5 the x position is -2.25, and
        // once t >= 1 the position equals endPosition exactly and the loop ends.
        float t = 0;

        // Waits one frame before moving, so the start position is shown for at least one frame.
        yield return null;

        while (ThisTransform.position != endPosition)
        {
            t += Time.deltaTime;

            ThisTransform.position = Vector3.Lerp(startPosition, endPosition, t);
            yield return null;
        }

        // Writes the final x again to pin the resting position exactly at the centre.
        ThisTransform.position = new Vector3(0, ThisTransform.position.y, ThisTransform.position.z);

        NGUITools.SetActive(gameObject, true);

        if (_changeMapPanelDelegate != null)
        {
            _changeMapPanelDelegate(this, 11);
        }
    }

    /// <summary>
    /// Starts the slide-out. The object is activated first because the coroutine cannot run on an
    /// inactive panel.
    /// </summary>
    public void ChangeMapPanelExit()
    {
        NGUITools.SetActive(gameObject, true);

        NGUITools.SetActive(_stageInfoTitleLabel.gameObject, false);
        NGUITools.SetActive(_stageInfoLabel.gameObject, false);

        StopAllCoroutines();
        StartCoroutine("ChangeMapPanelExitModule");
    }
    /// <summary>
    /// Moves the panel from the centre to x = 4.5 over about one second, then raises state 21.
    /// </summary>
    IEnumerator ChangeMapPanelExitModule()
    {
        ThisTransform.position = new Vector3(0, ThisTransform.position.y, ThisTransform.position.z);

        Vector3 startPosition = ThisTransform.position;
        Vector3 endPosition = new Vector3(4.5f, ThisTransform.position.y, ThisTransform.position.z);

        float t = 0;

        yield return null;

        while (ThisTransform.position != endPosition)
        {
            t += Time.deltaTime;

            ThisTransform.position = Vector3.Lerp(startPosition, endPosition, t);
            yield return null;
        }

        // Parks the panel back at the left start point and deactivates it, ready for the next
        // entry slide.
        ThisTransform.position = new Vector3(-4.5f, ThisTransform.position.y, ThisTransform.position.z);

        NGUITools.SetActive(gameObject, false);

        if (_changeMapPanelDelegate != null)
        {
            _changeMapPanelDelegate(this, 21);
        }
    }

    /// <summary>
    /// Entry used on revive: it fills the stage number label from the selected stage level before
    /// sliding in.
    /// </summary>
    public void ChangeMapPanelReviveEntree()
    {
        NGUITools.SetActive(gameObject, true);

        NGUITools.SetActive(_stageInfoTitleLabel.gameObject, true);
        NGUITools.SetActive(_stageInfoLabel.gameObject, true);

        // Without UserData the label keeps whatever text it last held.
        if (Managers.UserData != null)
        {
            int stageLevel = Managers.UserData.SelectStageLevel;
            _stageInfoLabel.text = stageLevel.ToString();
        }

        StopAllCoroutines();
        StartCoroutine("ChangeMapPanelReviveEntreeModule");
    }
    /// <summary>
    /// Same slide as the plain entry, but it raises 31 before moving, so the listener can act while
    /// the panel covers the screen, and 32 once the panel is centred.
    /// </summary>
    IEnumerator ChangeMapPanelReviveEntreeModule()
    {
        if (Managers.Audio != null)
        {
            Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_Change1, false);
        }

        ThisTransform.position = new Vector3(-4.5f, ThisTransform.position.y, ThisTransform.position.z);

        Vector3 startPosition = ThisTransform.position;
        Vector3 endPosition = new Vector3(0, ThisTransform.position.y, ThisTransform.position.z);

        float t = 0;

        if (_changeMapPanelDelegate != null)
        {
            _changeMapPanelDelegate(this, 31);
        }

        yield return null;

        while (ThisTransform.position != endPosition)
        {
            t += Time.deltaTime;

            ThisTransform.position = Vector3.Lerp(startPosition, endPosition, t);
            yield return null;
        }

        ThisTransform.position = new Vector3(0, ThisTransform.position.y, ThisTransform.position.z);

        NGUITools.SetActive(gameObject, true);

        if (_changeMapPanelDelegate != null)
        {
            _changeMapPanelDelegate(this, 32);
        }
    }

    /// <summary>
    /// Revive exit: it shows the stage info and slides the panel out to the right.
    /// </summary>
    public void ChangeMapPanelReviveExit()
    {
        NGUITools.SetActive(gameObject, true);

        NGUITools.SetActive(_stageInfoTitleLabel.gameObject, true);
        NGUITools.SetActive(_stageInfoLabel.gameObject, true);

        if (Managers.UserData != null)
        {
            int stageLevel = Managers.UserData.SelectStageLevel;
            _stageInfoLabel.text = stageLevel.ToString();
        }

        StopAllCoroutines();
        StartCoroutine("ChangeMapPanelReviveExitModule");
    }
    /// <summary>
    /// Raises 41 before the slide starts and 42 after the panel has left and been deactivated.
    /// </summary>
    IEnumerator ChangeMapPanelReviveExitModule()
    {
        ThisTransform.position = new Vector3(0, ThisTransform.position.y, ThisTransform.position.z);

        Vector3 startPosition = ThisTransform.position;
        Vector3 endPosition = new Vector3(4.5f, ThisTransform.position.y, ThisTransform.position.z);

        float t = 0;

        if (_changeMapPanelDelegate != null)
        {
            _changeMapPanelDelegate(this, 41);
        }

        yield return null;

        while (ThisTransform.position != endPosition)
        {
            t += Time.deltaTime;

            ThisTransform.position = Vector3.Lerp(startPosition, endPosition, t);
            yield return null;
        }

        ThisTransform.position = new Vector3(-4.5f, ThisTransform.position.y, ThisTransform.position.z);

        NGUITools.SetActive(gameObject, false);

        if (_changeMapPanelDelegate != null)
        {
            _changeMapPanelDelegate(this, 42);
        }
    }

    /// <summary>
    /// Shows the panel centred at once, with stage info. It starts no slide, plays no sound and
    /// raises no state code.
    /// </summary>
    public void ChangeMapPanelStartGameEntree()
    {
        NGUITools.SetActive(gameObject, true);

        NGUITools.SetActive(_stageInfoTitleLabel.gameObject, true);
        NGUITools.SetActive(_stageInfoLabel.gameObject, true);

        if (Managers.UserData != null)
        {
            int stageLevel = Managers.UserData.SelectStageLevel;
            _stageInfoLabel.text = stageLevel.ToString();
        }

        ThisTransform.position = new Vector3(0, ThisTransform.position.y, ThisTransform.position.z);
    }
    /// <summary>
    /// Slide-in that raises 61 before moving and 62 after the panel arrives at the centre.
    /// </summary>
    IEnumerator ChangeMapPanelStartGameEntreeModule()
    {
        if (Managers.Audio != null)
        {
            Managers.Audio.PlayFXSound(AudioManager.FX_SOUND.FX_Change1, false);
        }

        ThisTransform.position = new Vector3(-4.5f, ThisTransform.position.y, ThisTransform.position.z);

        Vector3 startPosition = ThisTransform.position;
        Vector3 endPosition = new Vector3(0, ThisTransform.position.y, ThisTransform.position.z);

        float t = 0;

        if (_changeMapPanelDelegate != null)
        {
            _changeMapPanelDelegate(this, 61);
        }

        yield return null;

        while (ThisTransform.position != endPosition)
        {
            t += Time.deltaTime;

            ThisTransform.position = Vector3.Lerp(startPosition, endPosition, t);
            yield return null;
        }

        ThisTransform.position = new Vector3(0, ThisTransform.position.y, ThisTransform.position.z);

        NGUITools.SetActive(gameObject, true);

        if (_changeMapPanelDelegate != null)
        {
            _changeMapPanelDelegate(this, 62);
        }
    }

    /// <summary>
    /// Start-game exit: it shows the stage info and slides the panel away to the right.
    /// </summary>
    public void ChangeMapPanelStartGameExit()
    {
        NGUITools.SetActive(gameObject, true);

        NGUITools.SetActive(_stageInfoTitleLabel.gameObject, true);
        NGUITools.SetActive(_stageInfoLabel.gameObject, true);

        if (Managers.UserData != null)
        {
            int stageLevel = Managers.UserData.SelectStageLevel;
            _stageInfoLabel.text = stageLevel.ToString();
        }

        StopAllCoroutines();
        StartCoroutine("ChangeMapPanelStartGameExitModule");
    }
    /// <summary>
    /// Raises 71 before the slide starts and 72 after the panel has been parked at -4.5 and
    /// deactivated.
    /// </summary>
    IEnumerator ChangeMapPanelStartGameExitModule()
    {
        ThisTransform.position = new Vector3(0, ThisTransform.position.y, ThisTransform.position.z);

        Vector3 startPosition = ThisTransform.position;
        Vector3 endPosition = new Vector3(4.5f, ThisTransform.position.y, ThisTransform.position.z);

        float t = 0;

        if (_changeMapPanelDelegate != null)
        {
            _changeMapPanelDelegate(this, 71);
        }

        yield return null;

        while (ThisTransform.position != endPosition)
        {
            t += Time.deltaTime;

            ThisTransform.position = Vector3.Lerp(startPosition, endPosition, t);
            yield return null;
        }

        ThisTransform.position = new Vector3(-4.5f, ThisTransform.position.y, ThisTransform.position.z);

        NGUITools.SetActive(gameObject, false);

        if (_changeMapPanelDelegate != null)
        {
            _changeMapPanelDelegate(this, 72);
        }
    }

    #endregion
}
