/*
 * Wires the game-over dialog's main menu and restart buttons: pressing plays the click sound and
 * releasing acts. Releasing main menu leaves two PlayerPrefs flags that the main menu's Start
 * reads, then loads that scene. Releasing restart hides the pause and control objects and reloads
 * the current scene.
 */
using UnityEngine;

public class GameoverMenuButtons : MonoBehaviour {

	private AudioScript mAudioScript ;
	public GameObject MainMenuButton;
	public GameObject restart;
	public GameObject PauseObj,Controls;
	
	private GameObject btnClick;
	
	
	// Use this for initialization
	void Start () {
		
		mAudioScript = GameObject.Find("HudCamera").GetComponent<AudioScript>();
		
		if(MainMenuButton != null) { 
			MainMenuButton.GetComponent<DialogButton>().TouchDown_Click_Event += MainMenuClickListener;
            MainMenuButton.GetComponent<DialogButton>().TouchUp_Click_Event += MainMenuUpClickListener;
		}
		
		if(restart != null) { 
			restart.GetComponent<DialogButton>().TouchDown_Click_Event += restartClickListener;
            restart.GetComponent<DialogButton>().TouchUp_Click_Event += restartUpClickListener;
		}

	}
    void MainMenuClickListener(GameObject sender) 
	{ 
		mAudioScript.playButtonClickSound();
	}
	
	void MainMenuUpClickListener(GameObject sender) 
	{ 		
		
		
		PlayerPrefs.SetString("Coming_From_GP", "Yes");
		// Time scale persists across scene loads, so it is reset here so that a paused game does
		// not carry a stopped clock into the menu.
		Time.timeScale=1;		
		PlayerPrefs.SetInt("ChartBoastPart", 1);
		Application.LoadLevel("MainMenuScene");
	
	}
	void restartClickListener(GameObject sender) 
	{ 
		mAudioScript.playButtonClickSound();
	}
	
	void restartUpClickListener(GameObject sender) 
	{ 		
		Time.timeScale=1;
		PauseObj.SetActive(false);
		Controls.SetActive(false);		
		Application.LoadLevel(Application.loadedLevel);	
	
	}

}
