/*
 * Drives the title scene's NGUI widgets and reports progress to one listener through integer
 * states. The title sprite drops in with a bounce tween and raises 1001 when it finishes. The
 * progress bar animates toward each requested fill level and raises 2001 when a fill to 1.0
 * completes, and a screen touch raises 10001. The Init methods hide the widgets, and the Appear
 * and Disappear methods toggle them as loading proceeds.
 */
using System.Collections;
using UnityEngine;

public class TitleSceneUIManager : MonoBehaviour
{
    public delegate void TitleSceneUIManagerDelegate(
        TitleSceneUIManager titleSceneUIManager,
        int state);
    private TitleSceneUIManagerDelegate _titleSceneUIManagerDelegate;

    public UILabel _gameVersionDisplayLabel;
    public UISprite _gameTitleSprite;
    private TweenPosition _gameTitleSpriteTweenPosition;

    public UIWidget _prograssBarContainer;
    public UISprite _prograssBarSignSprite;
    public UISprite _touchScreenTextSprite;

    public UIWidget _indicatorIconContainer;
    //***************** TITLE SCENE UI ******************
    public event TitleSceneUIManagerDelegate TitleSceneUIManagerEvent
    {
        // Adding a handler first clears the delegate, so only the most recently added handler
        // receives states.
        add { _titleSceneUIManagerDelegate = null; _titleSceneUIManagerDelegate += value; }
        remove { _titleSceneUIManagerDelegate -= value; }
    }

    public void InitTitleSceneUI()
    {
        _gameVersionDisplayLabel.text = Constant.AppVersionInfo;
    }

    public void InitGameTitleSprite()
    {
        _gameTitleSpriteTweenPosition = _gameTitleSprite.GetComponent<TweenPosition>();
        _gameTitleSpriteTweenPosition.enabled = false;
        NGUITools.SetActive(_gameTitleSprite.gameObject, false);
    }

    public void AppearGameTitleSprite()
    {
        NGUITools.SetActive(_gameTitleSprite.gameObject, true);
        // Null unless InitGameTitleSprite ran first; in that case the sprite appears without
        // animation and 1001 is never raised.
        if (_gameTitleSpriteTweenPosition != null) {
            _gameTitleSpriteTweenPosition.ResetToBeginning();
            _gameTitleSpriteTweenPosition.enabled = true;
            _gameTitleSpriteTweenPosition.style = UITweener.Style.Once;
            // Slides from y 380 to y 105 over 1 s after a 1 s delay, ignoring time scale, so the
            // 1001 callback arrives about 2 s after this call.
            _gameTitleSpriteTweenPosition.from = new Vector3(0.0f, 380.0f, 0.0f);
            _gameTitleSpriteTweenPosition.to = new Vector3(0.0f, 105.0f, 0.0f);
            _gameTitleSpriteTweenPosition.duration = 1.0f;
            _gameTitleSpriteTweenPosition.delay = 1.0f;
            _gameTitleSpriteTweenPosition.method = UITweener.Method.BounceIn;
            _gameTitleSpriteTweenPosition.ignoreTimeScale = true;
            _gameTitleSpriteTweenPosition.onFinished.Add(new EventDelegate(GameTitleSpriteTweenPositionDone));
            _gameTitleSpriteTweenPosition.Play(true);
        }
    }

    private void GameTitleSpriteTweenPositionDone()
    {
        if (_titleSceneUIManagerDelegate != null) {
            _titleSceneUIManagerDelegate(this, 1001);
        }
    }

    public void DisappearGameTitleSprite()
    {
    }

    public void InitPrograssBar()
    {
        _prograssBarSignSprite.fillAmount = 0.0f;
        NGUITools.SetActive(_prograssBarContainer.gameObject, false);
    }


    public void AppearPrograssBar()
    {
        _prograssBarSignSprite.fillAmount = 0.0f;
        NGUITools.SetActive(_prograssBarContainer.gameObject, true);
    }

    public void DisappearPrograssBar()
    {
        NGUITools.SetActive(_prograssBarContainer.gameObject, false);
    }

    public void PrograssBarFill(float to)
    {
        // A fill already running is stopped first, and the new one starts from the current
        // fillAmount, so successive requests such as 0.3 then 0.6 continue from where the bar is.
        StopCoroutine("PrograssBarFillModule");
        StartCoroutine("PrograssBarFillModule", to);
    }

    private IEnumerator PrograssBarFillModule(float to)
    {
        float from = _prograssBarSignSprite.fillAmount;
        // t grows by deltaTime times gaugeSpeed, so a step takes about 1/0.3 ≈ 3.3 s, or 1 s for
        // the final fill to 1.0. For example, at 60 fps t rises by 0.005 per frame.
        float gaugeSpeed = 0.3f;
        if (to == 1.0f) {
            gaugeSpeed = 1.0f;
        }
        float t = 0.0f;
        bool isDone = false;

        yield return null;
        while (isDone == false) {
            t += Time.deltaTime * gaugeSpeed;
            float fillAmount = Mathf.Lerp(from, to, t);
            _prograssBarSignSprite.fillAmount = fillAmount;
            // Mathf.Lerp clamps t to 1, so the fill ends at to. When from already exceeds to, the
            // loop ends on the first frame with the fill set to to.
            if (fillAmount >= to) {
                _prograssBarSignSprite.fillAmount = to;
                isDone = true;
                // Only a completed fill to exactly 1.0 raises 2001.
                if (to == 1.0f && _titleSceneUIManagerDelegate != null) {
                    _titleSceneUIManagerDelegate(this, 2001);//게임 로딩 진행 종료
                }
            }
            yield return null;
        }
    }

    public void InitIndicatorIcon()
    {
        NGUITools.SetActive(_indicatorIconContainer.gameObject, false);
    }

    public void AppearIndicatorIcon()
    {
        NGUITools.SetActive(_indicatorIconContainer.gameObject, true);
    }

    public void DisappearIndicatorIcon()
    {
        NGUITools.SetActive(_indicatorIconContainer.gameObject, false);
    }

    public void InitTouchScreenTextSprite()
    {
        NGUITools.SetActive(_touchScreenTextSprite.gameObject, false);
    }

    public void AppearTouchScreenTextSprite()
    {
        if (Managers.UserData != null) {
            // Language code Ko selects the _ko sprite and any other code the _en sprite; without
            // Managers.UserData the sprite keeps its current image.
            if (Managers.UserData.LanguageCode.Equals("Ko")) {
                _touchScreenTextSprite.spriteName = "Img_TouchScreenText_ko";
                _touchScreenTextSprite.MakePixelPerfect();
            }
            else {
                _touchScreenTextSprite.spriteName = "Img_TouchScreenText_en";
                _touchScreenTextSprite.MakePixelPerfect();
            }
        }
        NGUITools.SetActive(_touchScreenTextSprite.gameObject, true);
    }

    public void DisppearTouchScreenTextSprite()
    {
    }


    //************** EVENT DISPATCHER *******************
    public void OnClickTouchScreenToStart()
    {
        if (_titleSceneUIManagerDelegate != null) {
            _titleSceneUIManagerDelegate(this, 10001);
        }
    }
}
