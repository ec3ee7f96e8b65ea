using UnityEngine;

public class DHParticleUIObject : MonoBehaviour
{
  //=============================================================
  // Effect Method
  //=============================================================
  // Moves the UI particle effect to the position and plays it again from the start:
  // the particle plays when its object is enabled, so the object is re-enabled.
  public void ResetEffectObject(Vector3 createPosition)
  {
    transform.position = createPosition;

    gameObject.SetActive(false);
    gameObject.SetActive(true);
  }
}
