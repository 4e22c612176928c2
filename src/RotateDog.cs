/*
 * Spins the first child about its local up axis 0.8 degrees each frame.
 */
using UnityEngine;

public class RotateDog : MonoBehaviour {
    #region Private Field

    private bool rotate = false;

    #endregion

    #region Private Method

	void Start () {
	}

    void Update()
    {
        // The step is per frame, so the spin speed follows the frame rate.
        this.transform.GetChild(0).Rotate(Vector3.up * 0.8F) ;
    }

    #endregion
}
