/*
 * Controls one dot of a stage line, switching between two dot sprites and playing a one-off scale
 * pulse on request. InitStageLineCellUI must run before the other methods: it caches the UISprite
 * and TweenScale on the same object, sets the unlit state and disables the tween. When a pulse
 * finishes, the cell raises its event with state 0.
 */
using UnityEngine;

using System;

public class StageLineCellUI : MonoBehaviour 
{
    [HideInInspector] 
    public delegate void StageLineCellUIDelegate(StageLineCellUI stageLineCellUI, int state);
    private StageLineCellUIDelegate _stageLineCellUIDelegate;
    
    public event StageLineCellUIDelegate StageLineCellUIEvent 
    {
        add 
        {
            // Clearing the field first means each subscription replaces the last one, so only one
            // handler is kept.
            _stageLineCellUIDelegate = null;
            if (_stageLineCellUIDelegate == null)
            {
                _stageLineCellUIDelegate += value;
            }
        }
        remove 
        {
            _stageLineCellUIDelegate -= value;
        }
    }
    
    public int _stageLineCellUIIndexNumber;
    
    private string _indexNumber;
    
    private UISprite _thisUISprite;
    private TweenScale _thisTweenScale;
    
    private int _cellState;
    
    public int IndexNumber
    {
        set
        {
            string value_str = value.ToString();
            string encode_str = LoadingWindows.Encrypt(value_str, Constant.DefalutAppName);
            _indexNumber = encode_str;
        }
        get
        {
            if( (_indexNumber == null) ||
                (_indexNumber.Equals(string.Empty)) )
            {
                return 0;
            }
            
            string decode_str = LoadingWindows.Decrypt(_indexNumber, Constant.DefalutAppName);
            int return_value = int.Parse(decode_str);
            return return_value;
        }
    }
    
    public void InitStageLineCellUI()
    {
        IndexNumber = _stageLineCellUIIndexNumber;

        _thisUISprite = this.GetComponent<UISprite>();

        SetStageLineCell(0);

        _thisTweenScale = this.GetComponent<TweenScale>();
        _thisTweenScale.enabled = false;
    }

    public void SetStageLineCell(int state)
    {
        // State 0 selects the unlit dot and 1 the lit one; any other value leaves both the sprite
        // and _cellState unchanged.
        if (state == 0)
        {
            _cellState = 0;
            _thisUISprite.spriteName = "Img_Map_LineDot2";
        }
        else if (state == 1)
        {
            _cellState = 1;
            _thisUISprite.spriteName = "Img_Map_LineDot1";
        }
    }
    
    public void StartStageLineCellAnimation()
    {
        if (_thisTweenScale != null)
        {
            _thisTweenScale.enabled = true;
            
            // Resetting before play makes each pulse start from scale 1 and grow to 1.5 over 0.75
            // seconds, whatever Time.timeScale is.
            _thisTweenScale.ResetToBeginning();
            
            _thisTweenScale.style = UITweener.Style.Once;
            _thisTweenScale.from = new Vector3(1, 1, 1);
            _thisTweenScale.to = new Vector3(1.5f, 1.5f, 1);
            _thisTweenScale.duration = 0.75f;
            _thisTweenScale.ignoreTimeScale = true;
            _thisTweenScale.onFinished.Add(new EventDelegate(new EventDelegate.Callback(StageLineCellTweenScaleDone)));
            _thisTweenScale.Play(true);
        }
    }
    
    private void StageLineCellTweenScaleDone()
    {
        // The tween is disabled first, then state 0 is reported to the single subscribed handler,
        // if there is one.
        if (_thisTweenScale != null)
        {
            _thisTweenScale.enabled = false;
            
            if (_stageLineCellUIDelegate != null)
            {
                _stageLineCellUIDelegate(this, 0);
            }
        }
    }
}
