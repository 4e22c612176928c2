/*
 * Rescales this object's GUITexture pixel inset once at start: x and width go through Utils.getX,
 * and y and height go through Utils.getY.
 */
using UnityEngine;

public class MultiresolutionObject : MonoBehaviour {
	GUITexture texture;
	// Use this for initialization
	void Start () {
		texture = this.transform.GetComponent<GUITexture>();
		// This runs only in Start, so later changes to the inset are not rescaled.
		texture.pixelInset = new Rect(Utils.getX(texture.pixelInset.x),Utils.getY(texture.pixelInset.y),Utils.getX(texture.pixelInset.width),Utils.getY(texture.pixelInset.height));
	}
}
