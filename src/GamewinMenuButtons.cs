/*
 * Wires the win dialog's Next button through DialogButton: touch-down plays the click sound and
 * touch-up loads the level selection scene. With no Next object assigned, nothing is subscribed.
 */
using UnityEngine;

public class GamewinMenuButtons : MonoBehaviour 
{	
	
	public GameObject Controls,Next;
	private GameObject btnClick;
	private AudioScript mAudioScript ;
	// Use this for initialization
	void Start () {
		
		mAudioScript = GameObject.Find("HudCamera").GetComponent<AudioScript>();
	
		if(Next != null) { 
			Next.GetComponent<DialogButton>().TouchDown_Click_Event += NextClickListener;
            Next.GetComponent<DialogButton>().TouchUp_Click_Event += NextUpClickListener;
		}	
		}
		
    void NextClickListener(GameObject sender) 
	{ 
		mAudioScript.playButtonClickSound();
	}
	
	void NextUpClickListener(GameObject sender) 
	{ 
		
		Application.LoadLevel("LevelSelection");
	
	}

}
