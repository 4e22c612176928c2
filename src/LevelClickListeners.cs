/*
 * Drives the level selection screen. Start reads the unlocked level count, shows the dark buttons
 * only for locked levels and the bright buttons only for unlocked ones, and subscribes handlers on
 * nine level buttons, Back and Video. Touch-down plays the click sound. Touch-up re-checks the
 * unlock count, stores the chosen level and loads its scene.
 */
using UnityEngine;

public class LevelClickListeners : MonoBehaviour {

	
	public GameObject Level1,Level2,Level3,Level4,Level5,Level6,Level7,Level8,Level9,Back,Video;
	
	
	private AudioScript mAudioScript ;
	
	// Use this for initialization
	void Start () {
		
		ConsoliPELDERIXUtills.showBanner();
		// GetInt returns 0 when the key has never been written, so a first launch stores 1 and
		// leaves only level 1 open.
		int unlockedLevels = PlayerPrefs.GetInt("UnlockedLevels");
		if(unlockedLevels == 0) {
			unlockedLevels = 1;
			PlayerPrefs.SetInt("UnlockedLevels",unlockedLevels);
		}
		
		GameObject darkButtons = GameObject.Find("DarkButtons");
		// With unlockedLevels 3, children 0, 1 and 2 of DarkButtons are hidden, so the dark
		// buttons of levels 4 to 9 stay visible. A count above the number of children makes
		// GetChild fail.
		for (int i=0; i<unlockedLevels; i++) {
			GameObject currentLevelButton = darkButtons.transform.GetChild(i).gameObject;
			if(i < unlockedLevels) {
				currentLevelButton.SetActive(false);
			}
		}

		GameObject brightButtons = GameObject.Find("BrightButtons");
		// Bright buttons go the other way: the first unlockedLevels children stay and the rest are
		// hidden, so with 3 unlocked only the bright buttons of levels 1 to 3 remain.
		for (int i=0; i<9; i++) {
			GameObject currentLevelButton = brightButtons.transform.GetChild(i).gameObject;
			if(i < unlockedLevels) {
				continue;
			}
			currentLevelButton.SetActive(false);
		}

		mAudioScript = GameObject.Find("HudCamera").GetComponent<AudioScript>();
		
		// Each button gets a touch-down handler for feedback and a touch-up handler for the
		// action. All nine level fields, Back and Video must be assigned, because none of them is
		// null-checked.
		Level1.GetComponent<DialogButton>().TouchDown_Click_Event += Level1ClickListener;
        Level1.GetComponent<DialogButton>().TouchUp_Click_Event += Level1UpClickListener;
		
		Level2.GetComponent<DialogButton>().TouchDown_Click_Event += Level2ClickListener;
        Level2.GetComponent<DialogButton>().TouchUp_Click_Event += Level2UpClickListener;
		
		Level3.GetComponent<DialogButton>().TouchDown_Click_Event += Level3ClickListener;
        Level3.GetComponent<DialogButton>().TouchUp_Click_Event += Level3UpClickListener;
		
		Level4.GetComponent<DialogButton>().TouchDown_Click_Event += Level4ClickListener;
        Level4.GetComponent<DialogButton>().TouchUp_Click_Event += Level4UpClickListener;
		
		Level5.GetComponent<DialogButton>().TouchDown_Click_Event += Level5ClickListener;
        Level5.GetComponent<DialogButton>().TouchUp_Click_Event += Level5UpClickListener;
		
		Level6.GetComponent<DialogButton>().TouchDown_Click_Event += Level6ClickListener;
        Level6.GetComponent<DialogButton>().TouchUp_Click_Event += Level6UpClickListener;
		
		Level7.GetComponent<DialogButton>().TouchDown_Click_Event += Level7ClickListener;
        Level7.GetComponent<DialogButton>().TouchUp_Click_Event += Level7UpClickListener;
		
		Level8.GetComponent<DialogButton>().TouchDown_Click_Event += Level8ClickListener;
        Level8.GetComponent<DialogButton>().TouchUp_Click_Event += Level8UpClickListener;
		
		Level9.GetComponent<DialogButton>().TouchDown_Click_Event += Level9ClickListener;
        Level9.GetComponent<DialogButton>().TouchUp_Click_Event += Level9UpClickListener;

		
		Back.GetComponent<DialogButton>().TouchDown_Click_Event += BackClickListener;
        Back.GetComponent<DialogButton>().TouchUp_Click_Event += BackUpClickListener;
		
		Video.GetComponent<DialogButton>().TouchDown_Click_Event += VideoClickListener;
        Video.GetComponent<DialogButton>().TouchUp_Click_Event += VideoUpClickListener;

		mAudioScript.playMusic(-1);
	}
	
	void AddClickListerToButton(GameObject button)
	{
		int unlockedLevels = PlayerPrefs.GetInt("UnlockedLevels");
		
	}
	void Level1ClickListener(GameObject sender) 
	{ 
		
		// Only level 1 writes currentLevel, and it does so on touch-down, before the unlock check.
		// The other levels leave whatever value was stored before.
		PlayerPrefs.SetInt("currentLevel",1);
		mAudioScript.playButtonClickSound();
	}
	
	void Level1UpClickListener(GameObject sender) 
	{ 
		
		// The count is read again on release rather than kept from Start, so it reflects the
		// stored value at the moment of the tap.
		int unlockedLevels = PlayerPrefs.GetInt("UnlockedLevels");
		
		if(unlockedLevels < 1) 
		{
			return;
		}
		// SelectedLevel is written before the load, so it is already stored when the Level1 scene
		// starts.
		PlayerPrefs.SetInt("SelectedLevel",1);
		Application.LoadLevel("Level1");
	}
	
	void Level2ClickListener(GameObject sender) 
	{ 
	
		mAudioScript.playButtonClickSound();
	}
	
	void Level2UpClickListener(GameObject sender) 
	{ 
		
		int unlockedLevels = PlayerPrefs.GetInt("UnlockedLevels");
		// Level N needs an unlocked count of at least N. With 2 unlocked, this release loads
		// Level2, while level 3's release returns without loading.
		if(unlockedLevels < 2) 
		{
			return;
		}
				PlayerPrefs.SetInt("SelectedLevel",2);
		Application.LoadLevel("Level2");
	}

	
	void Level3ClickListener(GameObject sender) 
	{ 
		
		mAudioScript.playButtonClickSound();
	}
	
	void Level3UpClickListener(GameObject sender) 
	{ 
		
		int unlockedLevels = PlayerPrefs.GetInt("UnlockedLevels");
		if(unlockedLevels < 3) 
		{
			return;
		}
				PlayerPrefs.SetInt("SelectedLevel",3);
		Application.LoadLevel("Level3");
	}
	
	void Level4ClickListener(GameObject sender) 
	{ 
		
		mAudioScript.playButtonClickSound();
	}
	
	void Level4UpClickListener(GameObject sender) 
	{ 
		
		int unlockedLevels = PlayerPrefs.GetInt("UnlockedLevels");
		if(unlockedLevels < 4) 
		{
			return;
		}
				PlayerPrefs.SetInt("SelectedLevel",4);
		Application.LoadLevel("Level4");
	}

	void Level5ClickListener(GameObject sender) 
	{ 
		
		mAudioScript.playButtonClickSound();
	}
	
	void Level5UpClickListener(GameObject sender) 
	{ 
		
		int unlockedLevels = PlayerPrefs.GetInt("UnlockedLevels");
		if(unlockedLevels < 5) 
		{
			return;
		}
				PlayerPrefs.SetInt("SelectedLevel",5);
		Application.LoadLevel("Level5");
	}
	
	void Level6ClickListener(GameObject sender) 
	{ 
		
		mAudioScript.playButtonClickSound();
	}
	
	void Level6UpClickListener(GameObject sender) 
	{ 
		
		int unlockedLevels = PlayerPrefs.GetInt("UnlockedLevels");
		if(unlockedLevels < 6) 
		{
			return;
		}
				PlayerPrefs.SetInt("SelectedLevel",6);
		Application.LoadLevel("Level6");
	}
	
	void Level7ClickListener(GameObject sender) 
	{ 
		
		mAudioScript.playButtonClickSound();
	}
	
	void Level7UpClickListener(GameObject sender) 
	{ 
		
		int unlockedLevels = PlayerPrefs.GetInt("UnlockedLevels");
		if(unlockedLevels < 7) 
		{
			return;
		}
				PlayerPrefs.SetInt("SelectedLevel",7);
		Application.LoadLevel("Level7");
	}
	
	void Level8ClickListener(GameObject sender) 
	{ 
		
		mAudioScript.playButtonClickSound();
	}
	
	void Level8UpClickListener(GameObject sender) 
	{ 
		
		int unlockedLevels = PlayerPrefs.GetInt("UnlockedLevels");
		if(unlockedLevels < 8) 
		{
			return;
		}
				PlayerPrefs.SetInt("SelectedLevel",8);
		Application.LoadLevel("Level8");
	}
	
	void Level9ClickListener(GameObject sender) 
	{ 
		
		mAudioScript.playButtonClickSound();
	}
	
	void Level9UpClickListener(GameObject sender) 
	{ 
		
		int unlockedLevels = PlayerPrefs.GetInt("UnlockedLevels");
		if(unlockedLevels < 9) 
		{
			return;
		}
				PlayerPrefs.SetInt("SelectedLevel",9);
		Application.LoadLevel("Level9");
	}
	
	void BackClickListener(GameObject sender) 
	{ 
		
		mAudioScript.playButtonClickSound();
	}
	
	void BackUpClickListener(GameObject sender) 
	{ 
		
		// Back calls showAd with 1 before loading the main menu. The video button passes 4, and
		// the main menu's Start passes 2.
		ConsoliPELDERIXUtills.showAd(1);
		Application.LoadLevel("MainMenuScene");
	}
	
	void VideoClickListener(GameObject sender) 
	{ 
		
		mAudioScript.playButtonClickSound();
	}
	
	void VideoUpClickListener(GameObject sender) 
	{ 
	
		// Releasing the video button only calls showAd(4) and stays on this screen.
		ConsoliPELDERIXUtills.showAd(4);		
	}
}
