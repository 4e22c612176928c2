/*
 * Moves CubeTrans1 along its HOPath for 10 seconds at a linear pace, facing along the path, while
 * the camera-move sound loops. When it arrives, Done turns the camera a quarter turn in Level2 or
 * Level7 and plays the roar. Once the roar's length has passed, it hands the camera to
 * SmoothFollowCSharp, sets the shared flags, stops the movement sounds and shows ObjScreen.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Holoville.HOTween;

public class HOPathDemoBrain : MonoBehaviour
{

    public Transform CubeTrans1;
    public GameObject ObjScreen;
    public GameObject Player;
    public GameObject MainCamera;

    private AudioScript mAudioScript;


    void Start()
    {
        // HOTween must be initialised before the HOTween.To call below.
        HOTween.Init(true, true, true);

        mAudioScript = GameObject.Find("HudCamera").GetComponent <AudioScript>();
        mAudioScript.playMusic(7);


        // To Position elemets follow path
        HOTween.To
       (CubeTrans1, 10, new TweenParms()
		.Prop("position", CubeTrans1.GetComponent<HOPath>().MakePlugVector3Path().OrientToPath()).OnComplete(Done).Ease(EaseType.Linear));

    }

    private void Done()
    {
        if (Application.loadedLevelName == "Level2")
        {
            // iTween's RotateBy counts whole turns, so -0.25 is a 90 degree turn. With a time of 0
            // it applies at once.
            iTween.RotateBy(MainCamera, iTween.Hash("y", -0.25, "easeType", "linear", "time", 0f, "loopType", "none", "delay", 0));
        }

        if (Application.loadedLevelName == "Level7")
        {
            iTween.RotateBy(MainCamera, iTween.Hash("y", 0.25, "easeType", "linear", "time", 0f, "loopType", "none", "delay", 0));
        }

        Player.animation.Play("roar");
        mAudioScript.playMusic(6);

        StartCoroutine(ActiveSmoothFollow());

    }
    IEnumerator ActiveSmoothFollow()
    {
        yield return new WaitForSeconds(Player.animation["roar"].length);

        // Flags are read elsewhere through StaticVariables, and they change only after the roar
        // clip has finished.
        StaticVariables.isCameraMove = false;

        MainCamera.GetComponent<SmoothFollowCSharp>().enabled = true;
        StaticVariables.BgStart = true;
        mAudioScript.stopWalkingSound();
        ObjScreen.SetActive(true);
    }


}
