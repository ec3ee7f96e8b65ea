/*
 * Owns the dots of one line between stages and sets them all to the same state.
 * InitStageLineInMapContainer copies the inspector array into a list, then subscribes to and
 * initialises each StageLineCellUI; until it has run, SetStageLineState does nothing. States 0 and
 * 1 show unlit or lit dots. State 2 lights the dots and starts a coroutine that pulses them one
 * after another with no end, and the next SetStageLineState call stops it.
 */
using UnityEngine;

using System;
using System.Collections;
using System.Collections.Generic;

public class StageLineInMapContainer : MonoBehaviour 
{
    [HideInInspector] 
    public delegate void StageLineInMapContainerDelegate(StageLineInMapContainer stageLineInMapContainer, int state);
    private StageLineInMapContainerDelegate _stageLineInMapContainerDelegate;

    public event StageLineInMapContainerDelegate StageLineInMapContainerEvent 
    {
        add 
        {
            // As in the other containers, each add replaces the earlier handler instead of
            // chaining it.
            _stageLineInMapContainerDelegate = null;
            if (_stageLineInMapContainerDelegate == null)
            {
                _stageLineInMapContainerDelegate += value;
            }
        }
        remove 
        {
            _stageLineInMapContainerDelegate -= value;
        }
    }
    
    public int _stageLineInMapIndexNumber;
    
    private string _indexNumber;
    
    public StageLineCellUI[] _stageLineCellUIObjects;
    private List<StageLineCellUI> _stageLineCellUIList;
    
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
    
    private void StageLineCellUIEvent(StageLineCellUI stageLineCellUI, int state)
    {
    }
    
    public void InitStageLineInMapContainer()
    {
        IndexNumber = _stageLineInMapIndexNumber;
        
        _stageLineCellUIList = new List<StageLineCellUI>();
        // Every array entry must be non-null; the list keeps the inspector order, which is also
        // the order the pulses run in.
        for (int i = 0; i < _stageLineCellUIObjects.Length; i++)
        {
            StageLineCellUI stageLineCellUIObject = _stageLineCellUIObjects[i];
            stageLineCellUIObject.StageLineCellUIEvent += new StageLineCellUI.StageLineCellUIDelegate(StageLineCellUIEvent);
            stageLineCellUIObject.InitStageLineCellUI();
            _stageLineCellUIList.Add(stageLineCellUIObject);
        }
    }

    public void SetStageLineState(int state)
    {
        if ( (_stageLineCellUIList != null) &&
             (_stageLineCellUIList.Count > 0) )
        {
            // Stopping by the same method name that started the coroutine ends any running pulse
            // loop, so repeated calls never stack loops.
            StopStageLineAnimation();
            
            int cellState = 0;
            // Any state other than 0, 1 or 2 falls back to unlit dots with no animation.
            if (state == 0)
            {
                cellState = 0;
            }
            else if (state == 1)
            {
                cellState = 1;
            }
            else if (state == 2)
            {
                cellState = 1;
                
                // The coroutine starts before the dots are set, but its first yield delays the
                // first pulse to the next frame, after the loop below has lit every dot.
                StartStageLineAnimation();
            }

            for (int i = 0; i < _stageLineCellUIList.Count; i++)
            {
                StageLineCellUI stageLineCellUI = _stageLineCellUIList[i];
                stageLineCellUI.SetStageLineCell(cellState);
            }
        }
    }

	private void StartStageLineAnimation()
    {
        StartCoroutine("StageLineAnimationModule");
    }

    private void StopStageLineAnimation()
    {
        StopCoroutine("StageLineAnimationModule");
    }

    private IEnumerator StageLineAnimationModule()
    {
        int stageLineCellUIListIndexNumber = 0;

        yield return null;
        
        while (true)
        {
            // Pulses one dot every 0.5 seconds and wraps back to the first; with three dots the
            // pulses start at about 0, 0.5 and 1.0 seconds, and dot 0 pulses again at 1.5. Each
            // pulse lasts 0.75 seconds, so neighbouring pulses overlap.
            StageLineCellUI stageLineCellUI = _stageLineCellUIList[stageLineCellUIListIndexNumber];
            stageLineCellUI.StartStageLineCellAnimation();

            yield return new WaitForSeconds(0.5f);

            stageLineCellUIListIndexNumber++;
            if (stageLineCellUIListIndexNumber >= _stageLineCellUIList.Count)
            {
                stageLineCellUIListIndexNumber = 0;
            }
        }
    }
}
