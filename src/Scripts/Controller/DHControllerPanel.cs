/*
 * Turns touch, keyboard and button input into integer CONTROLLER_STATE.EVENT values sent to the
 * one handler attached through DHControllerPanelEvent. Update raycasts every held touch against
 * the direction colliders and detects quick vertical flicks when a touch ends. It mirrors this
 * with A/D held and W/X pressed, and sends RELEASE_MOVEMENT on any frame without movement input.
 * The public methods show the bullet count, gate the second attack button, toggle the enter button
 * and bubble mode, and shift the panel for a given camera size.
 */
using UnityEngine;

public class DHControllerPanel : MonoBehaviour
{
    //=============================================================================//
    // Define delegate referenced from external classes.
    //=============================================================================//


    public delegate void DHControllerPanelDelegate(DHControllerPanel dhControllerPanel, int state);
    protected DHControllerPanelDelegate _DHControllerPanelDelegate;
    public event DHControllerPanelDelegate DHControllerPanelEvent
    {
        add
        {
            // Subscribing clears the field first, so only the latest handler receives events.
            // Every raise below checks for null because no handler may be attached yet.
            _DHControllerPanelDelegate = null;

            if (_DHControllerPanelDelegate == null)
            {
                _DHControllerPanelDelegate += value;
            }
        }

        remove
        {
            _DHControllerPanelDelegate -= value;
        }
    }


    //=============================================================================//
    // Serialize Fields.
    //=============================================================================//
    public Camera _rootCamera;

    //Direction.
    public UISprite _leftDirectionSprite;
    public UISprite _rightDirectionSprite;

    //Attack.
    public UIButton _attack1Button;
    public UIButton _attack2Button;
    public UISprite _bulletItemInfoSprite;
    public UILabel _bulletItemInfoLabel;
    private DHTween _bulletItemInfoLabelTween;

    //Enter.
    public UIButton _enterButton;


    //=============================================================================//
    // Declare private instance variables.
    //=============================================================================//

    private UnityEngine.Vector2 _fingerStartPos = UnityEngine.Vector2.zero;    //The position touched by the finger.
    /// <summary>
    /// Start time and position come from the most recent touch to begin; with two fingers down, the
    /// later finger's Began overwrites the first one's.
    /// </summary>
    private float _fingerStartTime = 0.0f;    //The start time hold the touch in.

    //Condition limit for swipe custom event.
    private float _minSwipeDist = 50f;  //Minimum length per pixel.
    /// <summary>
    /// A flick counts only if it travels more than 50 pixels in under 0.5 seconds between Began and
    /// Ended.
    /// </summary>
    private float _maxSwipeTime = 0.5f; //maximum length per second.

    /// <summary>
    /// Set when a touch begins and cleared when a touch ends or is canceled; the flick test at
    /// Ended requires it.
    /// </summary>
    private bool _isSwipe = false;   //Is swipe or not.
    /// <summary>
    /// Starts true, so the first bullet count of zero disables the second attack and raises
    /// BULLET_ITEM_INFO_ZERO.
    /// </summary>
    private bool _isAttack2Able = true;



    //TransformComponent.
    private UnityEngine.Transform _thisTransform;
    public UnityEngine.Transform ThisTransform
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

        // The bullet label must carry a DHTween, which StartEffectBulletItemInfo drives.
        _bulletItemInfoLabelTween = this._bulletItemInfoLabel.GetComponent<DHTween>();
    }


    /// <summary>
    /// Runs every frame and can raise several events in one frame, for example LEFT_DIRECTION for a
    /// held touch together with SWIPE_UP from the W key.
    /// </summary>
    void Update()
    {
        //Movement raycast collider.
        bool isMovementTouch = false;

        if (Input.touchCount > 0)
        {
            //Get touch components during touch actions.
            for (int i = 0; i < Input.touchCount; i++)
            {
                UnityEngine.Touch touch = Input.GetTouch(i);

                // Began, Moved and Stationary touches go through the direction check on every
                // frame they are held; Ended and Canceled touches go to the swipe branches
                // instead.
                if (touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled)
                {
                    if (touch.phase == TouchPhase.Began)
                    {
                        this._isSwipe = true;
                        this._fingerStartTime = Time.time;
                        this._fingerStartPos = touch.position;
                    }

                    //Check for direction movement.
                    RaycastHit outHit;
                    // Casts from the root camera through the touch point. Only the first collider
                    // hit is tested, so a direction collider behind another collider gives no
                    // movement.
                    if (Physics.Raycast(this._rootCamera.ScreenPointToRay(new UnityEngine.Vector3(touch.position.x, touch.position.y, 0)), out outHit, float.PositiveInfinity))
                    {
                        // The pressed side is drawn gray and the other white. The event fires
                        // every frame while the finger stays on it, not only on first contact.
                        if (outHit.collider.CompareTag("LeftDirection"))
                        {
                            isMovementTouch = true;
                            this._leftDirectionSprite.color = UnityEngine.Color.gray;
                            this._rightDirectionSprite.color = UnityEngine.Color.white;
                            if (this._DHControllerPanelDelegate != null)
                            {
                                this._DHControllerPanelDelegate(this, (int)CONTROLLER_STATE.EVENT.LEFT_DIRECTION);
                            }
                        }
                        else if (outHit.collider.CompareTag("RightDirection"))
                        {
                            isMovementTouch = true;
                            this._leftDirectionSprite.color = UnityEngine.Color.white;
                            this._rightDirectionSprite.color = UnityEngine.Color.gray;
                            if (this._DHControllerPanelDelegate != null)
                            {
                                this._DHControllerPanelDelegate(this, (int)CONTROLLER_STATE.EVENT.RIGHT_DIRECTION);
                            }
                        }
                    }
                }
                else if (touch.phase == TouchPhase.Canceled)
                {
                    this._isSwipe = false;
                }
                //Check for Up and Down Swiping.
                else if (touch.phase == TouchPhase.Ended)
                {
                    // Example: Began at (100, 200) and Ended 0.3 s later at (110, 80). The gap is
                    // (10, -120), about 120.4 long, so the flick passes both limits.
                    float fingerGapTime = Time.time - this._fingerStartTime;
                    float fingerGapMagnitude = (touch.position - this._fingerStartPos).magnitude;
                    //Condition for flicking action.
                    if ((this._isSwipe == true) && (fingerGapTime < this._maxSwipeTime) && (fingerGapMagnitude > this._minSwipeDist))
                    {
                        Vector2 gap = touch.position - this._fingerStartPos;
                        // Only mostly vertical flicks raise events. With the example gap, |10| <
                        // |-120| holds, and since screen y grows upward, the negative y gives
                        // SWIPE_DOWN. A mostly horizontal flick raises nothing.
                        if (Mathf.Abs(gap.x) < Mathf.Abs(gap.y))
                        {
                            if (gap.y < 0)
                            {
                                if (this._DHControllerPanelDelegate != null)
                                {
                                    this._DHControllerPanelDelegate(this, (int)CONTROLLER_STATE.EVENT.SWIPE_DOWN);
                                }
                            }
                            else
                            {
                                if (this._DHControllerPanelDelegate != null)
                                {
                                    this._DHControllerPanelDelegate(this, (int)CONTROLLER_STATE.EVENT.SWIPE_UP);
                                }
                            }
                        }
                    }

                    // Reset after every ended touch, flick or not, so the next flick needs its own
                    // Began.
                    this._isSwipe = false;
                    this._fingerStartTime = 0.0f;
                    this._fingerStartPos = UnityEngine.Vector2.zero;
                }
            }
        }

        // A and D use GetKey and fire every frame while held, like a touch. If both are held, both
        // events fire and D's colors win because it runs second.
        if(Input.GetKey(KeyCode.A))
        {
            isMovementTouch = true;
            this._leftDirectionSprite.color = UnityEngine.Color.gray;
            this._rightDirectionSprite.color = UnityEngine.Color.white;
            if (this._DHControllerPanelDelegate != null)
            {
                this._DHControllerPanelDelegate(this, (int)CONTROLLER_STATE.EVENT.LEFT_DIRECTION);
            }
        }
        if(Input.GetKey(KeyCode.D))
        {
            isMovementTouch = true;
            this._leftDirectionSprite.color = UnityEngine.Color.white;
            this._rightDirectionSprite.color = UnityEngine.Color.gray;
            if (this._DHControllerPanelDelegate != null)
            {
                this._DHControllerPanelDelegate(this, (int)CONTROLLER_STATE.EVENT.RIGHT_DIRECTION);
            }
        }
        // W and X use GetKeyDown, so each press sends one swipe, matching a single flick.
        if(Input.GetKeyDown(KeyCode.W))
        {
            if (this._DHControllerPanelDelegate != null)
            {
                this._DHControllerPanelDelegate(this, (int)CONTROLLER_STATE.EVENT.SWIPE_UP);
            }
        }
        if(Input.GetKeyDown(KeyCode.X))
        {
            if (this._DHControllerPanelDelegate != null)
            {
                this._DHControllerPanelDelegate(this, (int)CONTROLLER_STATE.EVENT.SWIPE_DOWN);
            }
        }

        // With no touch or key on a direction this frame, both arrows reset to white and
        // RELEASE_MOVEMENT is sent, again on every such frame and not just once on release.
        if(isMovementTouch == false)
        {
            this._leftDirectionSprite.color = UnityEngine.Color.white;
            this._rightDirectionSprite.color = UnityEngine.Color.white;
            if (this._DHControllerPanelDelegate != null)
            {
                this._DHControllerPanelDelegate(this, (int)CONTROLLER_STATE.EVENT.RELEASE_MOVEMENT);
            }
        }
    }


    //=============================================================================//
    // Public Define Methods.
    //=============================================================================//
    public void RatioCameraReposition(float cameraSize)
    {
        // Exact float match: 1.2 and 1.070 are the orthographic sizes DHRatioCamera assigns for
        // 1.33 and 1.50 screen ratios, so passing those same literals hits these branches. For
        // example, 1.2 lowers the panel to local y -45.
        if (cameraSize == 1.200f)
        {
            this.ThisTransform.localPosition = new UnityEngine.Vector3(this.ThisTransform.localPosition.x, -45f, this.ThisTransform.localPosition.z);
        }
        else if (cameraSize == 1.070f)
        {
            this.ThisTransform.localPosition = new UnityEngine.Vector3(this.ThisTransform.localPosition.x, -15, this.ThisTransform.localPosition.z);
        }
        else
        {
            // Any other size resets the whole local position to zero, x and z included, not only
            // y.
            this.ThisTransform.localPosition = UnityEngine.Vector3.zero;
        }
    }


    //=============================================================================//
    // Public Define Methods for attack buttons.
    //=============================================================================//

    public void DisplayBulletItemInfo(int bulletItemCount)
    {
        if (bulletItemCount <= 0)
        {
            // Events fire only on a change of state. Counts 3, 0, 0, 2 give no event, then ZERO
            // once, then nothing, then ZERO_FALSE with the label showing 2.
            if (this._isAttack2Able)
            {
                this._attack2Button.isEnabled = false;
                NGUITools.SetActive(this._bulletItemInfoLabel.gameObject, false);
                this._isAttack2Able = false;

                if (this._DHControllerPanelDelegate != null)
                {
                    this._DHControllerPanelDelegate(this, (int)CONTROLLER_STATE.EVENT.BULLET_ITEM_INFO_ZERO);
                }
            }
        }
        else
        {
            if (this._isAttack2Able == false)
            {
                this._attack2Button.isEnabled = true;
                NGUITools.SetActive(this._bulletItemInfoLabel.gameObject, true);
                this._isAttack2Able = true;

                if (this._DHControllerPanelDelegate != null)
                {
                    this._DHControllerPanelDelegate(this, (int)CONTROLLER_STATE.EVENT.BULLET_ITEM_INFO_ZERO_FALSE);
                }
            }
            // The text is updated only for positive counts; at zero the label is hidden and keeps
            // its last number.
            this._bulletItemInfoLabel.text = bulletItemCount.ToString();
        }
    }

    public void StartEffectBulletItemInfo()
    {
        //Effect. (Hide label to big size. then decrease size to normal.)
        this._bulletItemInfoLabelTween.ThisTransform.localScale = new Vector3(3.0f, 3.0f, 1.0f);
        this._bulletItemInfoLabelTween.ScaleTo(0.2f, new Vector3(1.0f, 1.0f, 1.0f));
    }


    //=============================================================================//
    // Public Define Methods for enter button.
    //=============================================================================//
    public void DisplayEnterButton(bool isAppear)
    {
        if (isAppear)
        {
            NGUITools.SetActive(this._enterButton.gameObject, true);

            StartEffectAppearEnterButton();
        }
        else
        {
            NGUITools.SetActive(this._enterButton.gameObject, false);
        }
    }


    //=============================================================================//
    // Private Define Methods.
    //=============================================================================//

    private void StartEffectAppearEnterButton()
    {
    }


    //=============================================================================//
    // Public Define Methods for control button with bubble.
    //=============================================================================//
    public void DisplayBubbleMode(bool isBubbleMode)
    {
        if (isBubbleMode)
        {
            this._attack1Button.isEnabled = false;
            // The second button is changed only while the bomb is usable, so leaving bubble mode
            // does not re-enable it when the bullet count is zero.
            if (this._isAttack2Able)
            {
                this._attack2Button.isEnabled = false;
            }
        }
        else
        {
            this._attack1Button.isEnabled = true;
            if (this._isAttack2Able)
            {
                this._attack2Button.isEnabled = true;
            }
        }
    }


    //=============================================================================//
    // Public Define Methods for OnClickButton Action.
    //=============================================================================//
    public void OnClickAttack1Button()
    {
        if (this._DHControllerPanelDelegate != null)
        {
            this._DHControllerPanelDelegate(this, (int)CONTROLLER_STATE.EVENT.ATTACK_NORMAL);
        }
    }
    public void OnClickAttack2Button()
    {
        // Checked here as well as through the disabled button, so a call made while the count is
        // zero sends no ATTACK_BOMB.
        if (this._isAttack2Able)
        {
            if (this._DHControllerPanelDelegate != null)
            {
                this._DHControllerPanelDelegate(this, (int)CONTROLLER_STATE.EVENT.ATTACK_BOMB);
            }
        }
    }
    public void OnClickJumpButton()
    {
        if (this._DHControllerPanelDelegate != null)
        {
            this._DHControllerPanelDelegate(this, (int)CONTROLLER_STATE.EVENT.JUMP);
        }
    }
    public void OnClickEnterButton()
    {
        if (this._DHControllerPanelDelegate != null)
        {
            this._DHControllerPanelDelegate(this, (int)CONTROLLER_STATE.EVENT.ENTER);
        }
    }
}
