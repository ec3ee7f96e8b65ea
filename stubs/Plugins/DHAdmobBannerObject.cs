// Stand-in for the project's own AdMob wrapper DHAdmobBannerObject (a component of the Managers object;
// its source and the Google Mobile Ads plugin are not in the repository, and the ad service is not rebuilt).
// It records which banner is shown, loads no interstitial and shows none.
using UnityEngine;

public class DHAdmobBannerObject : MonoBehaviour
{
	//=============================================================================//
	// Declare public instance variables.
	//=============================================================================//

	// The banner of the menu screens.
	public bool _isBannerShown = false;
	// The banner during game play.
	public bool _isGamePlayBannerShown = false;

	//=============================================================================//
	// Banner.
	//=============================================================================//

	public void ShowBanner()
	{
		_isBannerShown = true;
	}

	public void HideBanner()
	{
		_isBannerShown = false;
	}

	public void ShowBannerGamePlay()
	{
		_isGamePlayBannerShown = true;
	}

	public void HideBannerGamePlay()
	{
		_isGamePlayBannerShown = false;
	}

	//=============================================================================//
	// Interstitial.
	//=============================================================================//

	// No ad service: no interstitial is ever loaded, so callers show the banner instead.
	public bool LoadInterstitial()
	{
		return false;
	}

	public void ShowInterstitial()
	{
	}
}
