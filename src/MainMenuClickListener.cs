/*
 * Runs the main menu. Start resets time scale, starts music, reacts to flags the game-over screen
 * left in PlayerPrefs, sets the sound sprite from StaticVariables.soundsEnabled and subscribes
 * touch-down and touch-up handlers on five buttons. Escape calls showExitAd. The setting button
 * toggles the sound button's visibility, and the sound button flips global sound.
 */
using UnityEngine;

public class MainMenuClickListener : MonoBehaviour
{			
	
	public GameObject play, sound,rateus,moreapp,Player,setting;
	
	private AudioScript mAudioScript;
	public GameObject consoli;
	
	private bool LikeSound=true;

	AndroidJavaClass exitClass;
	AndroidJavaObject exitClassObject;
	void Awake()
	{
		// Awake runs before Start, so consoli is already active when Start calls into
		// ConsoliPELDERIXUtills.
		consoli.SetActive (true);
	}

	// Use this for initialization
	void Start () 
	{
		ConsoliPELDERIXUtills.showBanner();
		// A paused game scene can leave time scale at another value, and that setting carries over
		// between scenes.
		Time.timeScale = 1f;
		
		mAudioScript = GameObject.Find("HudCamera").GetComponent<AudioScript>();
		mAudioScript.playMusic(-1);
		
		// The game-over main menu button writes Yes here. The key is deleted once read, so
		// showAd(2) is called only on the first main menu start after that.
		if (PlayerPrefs.GetString("Coming_From_GP").Equals("Yes")) 
		{
			PlayerPrefs.DeleteKey("Coming_From_GP");
			ConsoliPELDERIXUtills.showAd(2);
		}
		
		if (PlayerPrefs.GetInt("ChartBoastPart") == 1) {
			ConsoliAds.Instance.LogScreen ("In Back to main menu ads");
			
			// MM_Ad_Call alternates between 0 and 1 on each such return; the branches differ only
			// in their log message. ChartBoastPart is then cleared, so the next start skips this
			// block.
			if (PlayerPrefs.GetInt ("MM_Ad_Call") == 0) {
				Debug.Log ("MM AD HZ");
				PlayerPrefs.SetInt ("MM_Ad_Call", 1);
			} else {
				Debug.Log ("MM AD Unity");
				PlayerPrefs.SetInt ("MM_Ad_Call", 0);
			}
			PlayerPrefs.SetInt ("ChartBoastPart", 0);
		} 	
		
		ConsoliAds.Instance.LogScreen ("MainMenu");
		
		if(StaticVariables.soundsEnabled)
		{			
			sound.GetComponent<SpriteRenderer>().sprite = Resources.Load("music", typeof(Sprite)) as Sprite;
		}else if(!StaticVariables.soundsEnabled)
		{			
			sound.GetComponent<SpriteRenderer>().sprite = Resources.Load("MUSICOFF", typeof(Sprite)) as Sprite;
		}		
		
		play.GetComponent<DialogButton>().TouchDown_Click_Event += playCLickEvent;
        play.GetComponent<DialogButton>().TouchUp_Click_Event += playUpCLickEvent;
		
		sound.GetComponent<DialogButton>().TouchDown_Click_Event += soundCLickEvent;
        sound.GetComponent<DialogButton>().TouchUp_Click_Event += soundUpCLickEvent;
		
		rateus.GetComponent<DialogButton>().TouchDown_Click_Event += rateusCLickEvent;
        rateus.GetComponent<DialogButton>().TouchUp_Click_Event += rateusUpCLickEvent;
		
		
		moreapp.GetComponent<DialogButton>().TouchDown_Click_Event += moreappsCLickEvent;
        moreapp.GetComponent<DialogButton>().TouchUp_Click_Event += moreappsUpCLickEvent;
	
		
		setting.GetComponent<DialogButton>().TouchDown_Click_Event += settingCLickEvent;
        setting.GetComponent<DialogButton>().TouchUp_Click_Event += settingUpCLickEvent;
	}

	void OnApplicationQuit()
	{
	}	
	// Update is called once per frame
	void Update () 
	{	
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			ConsoliPELDERIXUtills.showExitAd();		
		}	
		
	}
	
	void settingCLickEvent(GameObject Sender) { 
		mAudioScript.playButtonClickSound();
		
	}
	
	void settingUpCLickEvent(GameObject Sender) { 
	
		// LikeSound starts true, so the first release shows the sound button and the next one
		// hides it.
		if(LikeSound)
		{		
			sound.SetActive(true);		
			LikeSound=false;	
		}else
		{
			sound.SetActive(false);
			LikeSound=true;	
			
		}
	}   

	void playCLickEvent(GameObject Sender) { 
		mAudioScript.playButtonClickSound();
		
	}
	
	void playUpCLickEvent(GameObject Sender) { 
		Application.LoadLevel("LevelSelection");
	}   

	void soundCLickEvent(GameObject Sender) { 
		mAudioScript.playButtonClickSound();
		
	}
	
	void soundUpCLickEvent(GameObject Sender) { 
		
		// The sprite and music follow the new value: playMusic(-1) when sound is on, playMusic(-2)
		// when it is off.
		StaticVariables.soundsEnabled = !StaticVariables.soundsEnabled;
		if(StaticVariables.soundsEnabled)
		{			
			sound.GetComponent<SpriteRenderer>().sprite = Resources.Load("music", typeof(Sprite)) as Sprite;
			mAudioScript.playMusic(-1);
		}else if(!StaticVariables.soundsEnabled)
		{
			sound.GetComponent<SpriteRenderer>().sprite = Resources.Load("MUSICOFF", typeof(Sprite)) as Sprite;
			mAudioScript.playMusic(-2);
		}
	}
	void rateusCLickEvent(GameObject Sender) { 
		mAudioScript.playButtonClickSound();
		
	}
	
	void rateusUpCLickEvent(GameObject Sender) { 
				Application.OpenURL(ConsoliAds.Instance.RateUsURL());
	
	}
	
	
	public void inviteFreinds()
	{
		ConsoliAds.Instance.LogScreen ("Inviting friends");
	}
	
	
	void moreappsCLickEvent(GameObject Sender) { 
		mAudioScript.playButtonClickSound();
		
	}
	
	void moreappsUpCLickEvent(GameObject Sender) { 
		
		Application.OpenURL(ConsoliAds.Instance.MoreFunURL());
	}
	
}
