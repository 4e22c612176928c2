/*
 * Runs an intro on timers: CubCamera shows for 6 s, then MainCamera, and 3 s later MainCamera
 * jumps to CameraPos while Player roars; once the roar clip ends, camera follow and ObjScreen are
 * switched on.
 */
using UnityEngine;
using System.Collections;

public class CubCameraMovement : MonoBehaviour {
	public GameObject CubCamera;
	public GameObject MainCamera;
	public GameObject ObjScreen;
	public GameObject Player;
	public Transform CameraPos;
	AudioScript mAudioScript;
	// Use this for initialization
	void Start () {
		mAudioScript = GameObject.Find("HudCamera").GetComponent<AudioScript>();
		mAudioScript.playMusic(5);
		CubCamera.SetActive(true);
		MainCamera.SetActive(false);
		Invoke("ActiveMainCamera",6f);
	}
	
	void ActiveMainCamera()
	{
		CubCamera.SetActive(false);
		MainCamera.SetActive(true);
		Invoke("LionHowling",3);
	}
	
	void LionHowling()
	{
		MainCamera.transform.position = CameraPos.transform.position;
		// iTween's RotateBy counts in full turns, so -0.5 with time 0 swings the camera 180
		// degrees at once.
		iTween.RotateBy(MainCamera, iTween.Hash("y", -0.5, "easeType", "linear","time",0f, "loopType", "none", "delay", 0));
		Player.animation.Play("roar");
		mAudioScript.playMusic(6);
		StartCoroutine(ActiveSmoothFollow());
	}
	
	IEnumerator ActiveSmoothFollow()
	{
		yield return new WaitForSeconds(Player.animation["roar"].length);
		StaticVariables.isCameraMove = false;
		StaticVariables.BgStart = true;
		MainCamera.GetComponent<SmoothFollowCSharp>().enabled = true;
		mAudioScript.stopWalkingSound();
		ObjScreen.SetActive(true);
	}
}
