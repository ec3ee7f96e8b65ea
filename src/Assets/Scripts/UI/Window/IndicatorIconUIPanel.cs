/*
 * Wraps one IndicatorIconContainer. Init subscribes to the container and hides both the container
 * and this panel. Appear and disappear then switch the two together: the panel is turned on before
 * the container and turned off after it.
 */
using UnityEngine;

public class IndicatorIconUIPanel : MonoBehaviour
{
	public delegate void IndicatorIconUIPanelDelegate(IndicatorIconUIPanel indicatorIconUIPanel, int state);

	private IndicatorIconUIPanelDelegate  			_indicatorIconUIPanelDelegate = null;
	
	public event IndicatorIconUIPanelDelegate IndicatorIconUIPanelEvent 
	{
		add { _indicatorIconUIPanelDelegate = null; if (_indicatorIconUIPanelDelegate == null) _indicatorIconUIPanelDelegate += value; }
		remove { _indicatorIconUIPanelDelegate -= value; }
	}
	
	public IndicatorIconContainer			_indicatorIconContainer = null;
		
	//===============================================
	
	private void IndicatorIconContainerEvent(IndicatorIconContainer indicatorIconContainer, int state) 
	{
	}
	
	/// <summary>
	/// Must run before the appear or disappear calls. The registered handler has an empty body, so
	/// container events are ignored. Because the container's add accessor replaces its handler,
	/// this subscription also displaces any earlier one.
	/// </summary>
	public void InitIndicatorIconUIPanel()
	{
		// 이벤트 핸들러
		_indicatorIconContainer.IndicatorIconContainerEvent += new IndicatorIconContainer.IndicatorIconContainerDelegate(IndicatorIconContainerEvent);
		_indicatorIconContainer.InitIndicatorIconContainer();

		NGUITools.SetActive(gameObject, false);	
	}

	//================================================
	// 버튼 팝업방식
	public void AppearIndicatorIconUIPanel() 
	{
		NGUITools.SetActive(gameObject, true);

		_indicatorIconContainer.AppearIndicatorIconContainer();
	}
	
	public void DisappearIndicatorIconUIPanel() 
	{
		_indicatorIconContainer.DisappearIndicatorIconContainer();

		NGUITools.SetActive(gameObject, false);
	}
}
