/*
 * Shows or hides an indicator icon by switching its own GameObject on and off; the two sprite
 * references are not changed in this class.
 */
using UnityEngine;

public class IndicatorIconContainer : MonoBehaviour
{
	public delegate void IndicatorIconContainerDelegate(IndicatorIconContainer indicatorIconContainer, int state);

	private IndicatorIconContainerDelegate 				_indicatorIconContainerDelegate = null;
	
	public event IndicatorIconContainerDelegate IndicatorIconContainerEvent 
	{
		// Adding a handler clears the old one, so only the latest subscriber is kept.
		// IndicatorIconUIPanel subscribes during its own init.
		add { _indicatorIconContainerDelegate = null; if (_indicatorIconContainerDelegate == null) _indicatorIconContainerDelegate += value; }
		remove { _indicatorIconContainerDelegate -= value; }
	}

	public UISprite							_indicatorIconSprite = null;
	public UISprite							_indicatorIconTextSprite = null;
	
	//==========================================
		
	public void InitIndicatorIconContainer()
	{
		NGUITools.SetActive(gameObject, false);	
	}
	
	public void AppearIndicatorIconContainer()
	{
		NGUITools.SetActive(gameObject, true);	
	}

	public void DisappearIndicatorIconContainer()
	{
		NGUITools.SetActive(gameObject, false);	
	}
}
