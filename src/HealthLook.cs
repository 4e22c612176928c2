/*
 * Each frame, turns the object toward the camera named MainCamera and scales it by camera distance
 * over sizeOffset, so its on-screen size stays steady. It also sets its local height to the root's
 * first child's local height plus yOffset.
 */
using UnityEngine;

public class HealthLook : MonoBehaviour {
	public float yOffset = 0, sizeOffset = 0;
	private Camera mainCamera;
	// Use this for initialization
	void Start () {
		mainCamera = GameObject.Find("MainCamera").camera;
	}
	
	// Update is called once per frame
	void Update () {
	transform.LookAt(mainCamera.transform);
	float distance = (transform.position - mainCamera.transform.position).magnitude;
	transform.localScale = new Vector3(distance/ sizeOffset, distance/ sizeOffset, distance / sizeOffset);
	float localY = transform.root.GetChild (0).localPosition.y + yOffset;
	
	transform.localPosition = new Vector3(transform.localPosition.x, localY, transform.localPosition.z);
	}
}
