using UnityEngine;

public class DHRatioCamera : MonoBehaviour
{
    //=============================================================================//
    // Serialize Fields.


    public Camera[] _cameraList;

    //=============================================================================//
    // MonoBehaviour.


	void  Awake ()
	{
		// Width over height is rounded to two places so common screens match exactly: 1024x768
		// gives 1.33 and 960x640 gives 1.5. Any ratio not listed keeps the size set in the scene.
		float ratioScreen = (float)System.Math.Round((float)Screen.width / (float)Screen.height,2);
		if (ratioScreen == 1.33f)
        {  
            // DHControllerPanel.RatioCameraReposition compares against 1.2 and 1.07, so change
            // both places together.
            setCameraSize(1.2f);
        }
        else if (ratioScreen == 1.50f)
        {
            setCameraSize(1.070f);
        }
        else if (ratioScreen == 1.6f)
        {
            //Do nothing. Just default size.
        }
        else if (ratioScreen == 1.67f)
        {
        }
        else if (ratioScreen == 1.78f)
        {
            //Do nothing. Just default size.
        }
	}
	void  Start ()
	{
	}


	//=============================================================================//
	// Private Define Methods.


    /// <summary>
    /// Set the orthographic size of every camera in the list.
    /// </summary>
    /// <param name="ratioScreen"></param>
    private void setCameraSize(float ratioScreen)
    {
        foreach (Camera camera in this._cameraList)
        {
            camera.orthographicSize = ratioScreen;
        }
    }



}
