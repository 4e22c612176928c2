/*
 * Handles the OK button of a locked-level dialog and a back button on the selection screen. Start
 * starts the menu music and subscribes touch-down handlers that play the click sound. The touch-up
 * handlers either hide the dialog (OK) or load the main menu (back).
 */
using UnityEngine;

public class LevelSelctionClickListener : MonoBehaviour {

	public GameObject lockeddialog,OK,back;
	
	private GameObject[] levelbutton;
	private AudioScript mAudioScript ;
	
	// Use this for initialization
	void Start () {
		
		
		mAudioScript = GameObject.Find("HudCamera").GetComponent<AudioScript>();
		
		
		mAudioScript.playMusic(-1);
		
		int pos = PlayerPrefs.GetInt("cad");
		// OK and back must be assigned, because they are used without null checks.
		OK.GetComponent<DialogButton>().TouchDown_Click_Event += okClickEvent;
        OK.GetComponent<DialogButton>().TouchUp_Click_Event += okUpClickEvent;

		back.GetComponent<DialogButton>().TouchDown_Click_Event += backClickEvent;
        back.GetComponent<DialogButton>().TouchUp_Click_Event += backUpClickEvent;

	

	}
	void levelClickEvent(GameObject Sender) 
	{ 
		mAudioScript.playButtonClickSound();
	}
	
	void levelUpClickEvent(GameObject Sender) 
	{ 
	
	}
	void okClickEvent(GameObject Sender) 
	{ 
		mAudioScript.playButtonClickSound();
	}
	
	void okUpClickEvent(GameObject Sender) 
	{ 
		
		// Only the dialog object is deactivated; the screen beneath it stays as it was.
		lockeddialog.SetActive(false);
	}
	void backClickEvent(GameObject Sender) 
	{ 
		mAudioScript.playButtonClickSound();
	}
	
	/// <summary>
	/// Releasing back returns to the main menu, as every other back button does.
	/// </summary>
	void backUpClickEvent(GameObject Sender) 
	{ 
		
		Application.LoadLevel("MainMenuScene");
	
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}
}
