/*
 * Wraps a UIToggle on the same object as a numbered radio button. After InitDHRadioButton, each
 * change of the toggle calls the one registered handler with this button and the state 101.
 */
using UnityEngine;

public class DHRadioButton : MonoBehaviour
{
	[HideInInspector]
	public delegate void DHRadioButtonDelegate(DHRadioButton dhRadioButton, int state);
	
	private DHRadioButtonDelegate _DHRadioButtonDelegate = null;
	/// <summary>
	/// Adding a handler clears the stored one first, so only the most recently added handler is
	/// ever called.
	/// </summary>
	public event DHRadioButtonDelegate DHRadioButtonEvent
	{
		add
		{	
			_DHRadioButtonDelegate = null; if( _DHRadioButtonDelegate == null ) _DHRadioButtonDelegate += value;
		}
		remove
		{
			_DHRadioButtonDelegate -= value;
		}
	}
	
	public int _radioButtonIndexNumber;
	public int RadioButtonIndexNumber
	{
		get { return _radioButtonIndexNumber; }
	}
	
	private UIToggle _thisToggle;
	public UIToggle ThisToggle
	{
		get { return _thisToggle; }
	}
	
	private void OnToggleChange()
	{
		// Toggle Value Changed
		if(_DHRadioButtonDelegate != null) _DHRadioButtonDelegate( this, 101 );
	}
	
	public void InitDHRadioButton()
	{
		_thisToggle = GetComponent<UIToggle>();
		// This must run before SetToggleState or ThisToggle is used, because _thisToggle is only
		// set here.
		_thisToggle.onChange.Add(new EventDelegate(OnToggleChange));
	}
	
	public void SetToggleState(bool isChecked)
	{
		_thisToggle.value = isChecked;
	}
}
