/*
 * Shakes the main camera by adding a random x/y offset each frame for a set time, undoing the last
 * offset before adding the next, so the camera ends where it started. A new DoCameraShake stops
 * the running shake and removes its offset first, so offsets don't pile up.
 */
using UnityEngine;
using System.Collections;

public class DHCameraShake : MonoBehaviour {
	//////////////////////////////////////////////////
	// Private(Only Class Member) Region
	
	private Transform _mainCameraTransform;				// Main Camera Transform
	private Vector3 _shakeOffset = Vector3.zero;		// Current Shake Offset
	private float _shakeTime = 0f;						// Shake Time
	private float _shakeAmount = 0f;					// Shake Amount
	
	
	void Awake() {
	  _mainCameraTransform = Camera.main.transform;
	} // Awake()
	
	
	public void DoCameraShake( float shakeTime, float shakeAmount ) {
	  StopCoroutine( "CameraShake" );
	  ResetCameraShakeOffset();
	  
	  _shakeTime = shakeTime;
	  _shakeAmount = shakeAmount;
	  StartCoroutine( "CameraShake" );
	} // DoCameraShake()
	
	
	IEnumerator CameraShake() {
	  float t = 0f;
	  
	  while( t < _shakeTime ) {
	    ResetCameraShakeOffset();
	    
	    // A point in the unit sphere scaled by the amount, with z dropped, so each offset stays
	    // within _shakeAmount of the rest spot.
	    Vector3 shakeRandom = Random.insideUnitSphere * _shakeAmount;
	    _shakeOffset = new Vector3( shakeRandom.x, shakeRandom.y, 0f );
	    _mainCameraTransform.position += _shakeOffset;
	    
	    t += Time.deltaTime;
	    yield return null;
	  } // while
	  
	  ResetCameraShakeOffset();
	} // CameraShake()
	
	
	void ResetCameraShakeOffset() {		// Camera Position Back
	  _mainCameraTransform.position -= _shakeOffset;
	  _shakeOffset = Vector3.zero;
	} // ResetCameraShakeOffset()
}
