using UnityEngine;
using System.Collections;
using System.Collections.Generic;


/// <summary>
/// Drives one level. It keeps the timer, decides win or loss from the kill count, health and time
/// left, and hides the HUD while any dialog or camera move is up.
/// </summary>
public class MainScript : MonoBehaviour {
	private AudioScript mAudioScript;
	public GameObject ObjSuccess; // 1bbfr1
	public GameObject ObjFail; // 1bbfr1
	public GameObject PauseButton; // 1bbfr1
	public GameObject PauseObject; // 1bbfr1
	public GameObject Bars; // 1bbfr1
	public GameObject Buttons; // 1bbfr1
	public GameObject Player; // ex20f
	public GameObject AttackButton; // ex20f
	public GameObject Objective; // 56sgp
	public GameObject Controls; // 1bbfr1
	public GameObject Skip; // bruex
	public int DeerDied; // 2g66v
	public float TargetTime; // v2b2w
	public TextMesh TimeText; // 182bh
	public TextMesh NoDeerDied; // 182bh
	private bool TimePause ;
	private bool onetimeDie = true; // ex20f
	private bool onetimeSound = true; // ex20f

	private int soundno = 3; // bruex
	// Use this for initialization
	void Start () {
		ConsoliPELDERIXUtills.showBanner(); // 1bbfr1
			// A pause or fail in the previous run leaves timeScale at 0, and restart reloads the
			// scene without resetting it, so it is set back to 1 here.
			Time.timeScale = 1; // 1bbfr1
		StaticVariables.resetValues(); // bruex
		// Needs a "HudCamera" object with an AudioScript in the scene, because every click sound
		// goes through it.
		mAudioScript = GameObject.Find("HudCamera").GetComponent<AudioScript>(); // 1bbfr1
		PauseButton.GetComponent<DialogButton>().TouchDown_Click_Event += pauseButtonClickListener; // 1bbfr1
		PauseButton.GetComponent<DialogButton>().TouchUp_Click_Event += pauseButtonUpClickListener; // 1bbfr1
	}
	public void pauseButtonClickListener(GameObject Sender){ // 1bbfr1
		mAudioScript.playButtonClickSound(); // 1bbfr1
	} // 1bbfr1
	/// <summary>
	/// Pausing happens on touch up, while touch down only plays the click. Resume in
	/// PauseMenuButtons sets timeScale back to 1.
	/// </summary>
	public void pauseButtonUpClickListener(GameObject Sender){ // 1bbfr1
		Time.timeScale = 0; // 1bbfr1
		ConsoliPELDERIXUtills.showAd(3); // 1bbfr1
		PauseObject.SetActive (true); // 1bbfr1
	} // 1bbfr1
	// Update is called once per frame
	void Update () {
		// This is a one-shot flag. It is cleared before playing, so the music starts once each
		// time it is set.
		if(StaticVariables.BgStart){ // bruex
			StaticVariables.BgStart=false; // bruex
			mAudioScript.playMusic(-1); // bruex
		} // bruex
		NoDeerDied.text = StaticVariables.NoofAnimalsDied.ToString (); // 182bh
		// The HUD is hidden while any of these is true. Every other case falls to the next branch,
		// which shows it again.
		if(PauseObject.activeInHierarchy || Objective.activeInHierarchy || ObjSuccess.activeInHierarchy || ObjFail.activeInHierarchy  || Player.animation.IsPlaying("attack") || Skip.activeInHierarchy || StaticVariables.isCameraMove){ // bruex
			Controls.SetActive(false); // bruex
			AttackButton.SetActive(false); // bruex
			PauseButton.SetActive(false); // bruex
			Bars.SetActive(false); // bruex
		}else if(!PauseObject.activeInHierarchy || !Objective.activeInHierarchy || !ObjSuccess.activeInHierarchy || !ObjFail.activeInHierarchy || !Player.animation.IsPlaying("attack") || !Skip.activeInHierarchy || !StaticVariables.isCameraMove){ // bruex
			Bars.SetActive(true); // bruex
			Controls.SetActive(true); // bruex
			AttackButton.SetActive(true); // bruex
			PauseButton.SetActive(true); // bruex

		} // bruex
		// Win means still alive, kills at or above the DeerDied target, and time left. TimePause
		// then stops the countdown, and keeps the win from being handled again on later frames.
		if (StaticVariables.mHealth > 0 && DeerDied <= StaticVariables.NoofAnimalsDied && TargetTime>0 && !TimePause) { // bruex
			TimePause = true; // bruex
			int nextLevel = PlayerPrefs.GetInt ("SelectedLevel")+1;
			int unlockedLevels = PlayerPrefs.GetInt ("UnlockedLevels");
			// Unlocking only moves forward and stops at 9. Example: selected level 3 gives 4, so a
			// stored 2 becomes 4 and a stored 6 stays 6.
			if (nextLevel <= 9 && unlockedLevels < nextLevel) {
				PlayerPrefs.SetInt ("UnlockedLevels", nextLevel);
			}
			StartCoroutine(WaitAttackAnim()); // bruex
		} // bruex
		// && binds before ||, so this is a loss either by too few kills with the time run out, or
		// by health gone.
		if (DeerDied > StaticVariables.NoofAnimalsDied && TargetTime <= 0 || StaticVariables.mHealth <= 0) { // bruex
			mAudioScript.playMusic(4); // bruex
			// onetimeDie keeps the death clip and music 5 from restarting every frame while health
			// stays at 0.
			if(StaticVariables.mHealth <= 0 && onetimeDie){ // ex20f
				onetimeDie = false; // ex20f
				mAudioScript.playMusic(5); // ex20f
				Player.animation.Play("die"); // ex20f
			} // ex20f
			// Invoke runs on scaled time, so the 3 s wait does not advance while timeScale is 0.
			Invoke ("WaitForDeathAnim", 3); // bruex
		} // bruex
		// The countdown and clock only update while no dialog, attack animation or camera move is
		// active.
		if(!ObjSuccess.activeInHierarchy && !PauseObject.activeInHierarchy && !Objective.activeInHierarchy && !Player.animation.IsPlaying("attack") && !StaticVariables.isCameraMove){ // bruex
			if(!TimePause) // bruex
				TargetTime -= Time.deltaTime; // bruex
			// The time is clamped to zero so the clock never shows a negative value.
			if (TargetTime < 0) { // bruex
				ConsoliPELDERIXUtills.showAd(2); // 1bbfr1
				TargetTime = 0.0f; // bruex
			} // bruex
			TimeText.text = ToHoursMinutesSeconds(TargetTime); // bruex
		} // bruex
	}
	/// <summary>
	/// Waits for the attack clip to finish, in scaled time, before showing the success screen.
	/// </summary>
	IEnumerator WaitAttackAnim() { // bruex
		yield return new WaitForSeconds (Player.animation["attack"].length); // bruex
		ConsoliPELDERIXUtills.showAd(2); // 1bbfr1
		GameObject.Find ("HudCamera").audio.Stop ();
		// onetimeSound is shared with WaitForDeathAnim. Only the first of the two outcomes plays
		// its jingle and advances the ad counter.
		if(onetimeSound){ // bruex
			onetimeSound = false; // bruex
			if(StaticVariables.soundsEnabled){ // bruex
				GameObject.Find("LevelSuccess").audio.Play(); // bruex
				PlayerPrefs.SetInt ("ChartBoastPart", 1);
				// "Ads" picks one of five labels by its remainder and reads 0 when the key is
				// absent. Example: 7 gives 7 % 5 = 2, then 8 is stored.
				int selectedAd = PlayerPrefs.GetInt("Ads"); // 7bqcc
				if(selectedAd%5==0){ // 7bqcc
					ConsoliAds.Instance.LogScreen ("Applovin Interstitial");
					Debug.Log ("Applovin Interstitial"); // bruex
					selectedAd++; // 7bqcc
					PlayerPrefs.SetInt("Ads",selectedAd); // 7bqcc
				}else if(selectedAd%5==1){ // 7bqcc
					Debug.Log ("Admob Interstitial"); // bruex
					ConsoliAds.Instance.LogScreen ("Admob Interstitial");
					selectedAd++; // 7bqcc
					PlayerPrefs.SetInt("Ads",selectedAd); // 7bqcc
				}else if(selectedAd%5==2){ // 7bqcc
					ConsoliAds.Instance.LogScreen ("chartboost Interstitial");
					Debug.Log ("chartboost Interstitial"); // bruex
					selectedAd++; // 7bqcc
					PlayerPrefs.SetInt("Ads",selectedAd); // 7bqcc
				}else if(selectedAd%5==3){ // 7bqcc
					ConsoliAds.Instance.LogScreen ("Admob Interstitial");
					Debug.Log ("Admob Interstitial"); // bruex
					selectedAd++; // 7bqcc
					PlayerPrefs.SetInt("Ads",selectedAd); // 7bqcc
				}else if(selectedAd%5==4){ // 7bqcc
					ConsoliAds.Instance.LogScreen ("Heyzap Interstitial");
					Debug.Log ("Heyzap Interstitial"); // bruex
					selectedAd++; // 7bqcc
					PlayerPrefs.SetInt("Ads",selectedAd); // 7bqcc
				} // 7bqcc
			} // bruex
		} // bruex

		ObjSuccess.SetActive(true); // bruex

	} // bruex
	void WaitForDeathAnim() { // bruex

		GameObject.Find ("HudCamera").audio.Stop ();
		ConsoliPELDERIXUtills.showAd(2); // 1bbfr1
		if(onetimeSound){ // bruex
			onetimeSound = false; // bruex
			if(StaticVariables.soundsEnabled){ // bruex
				GameObject.Find("LevelFail").audio.Play(); // bruex
				PlayerPrefs.SetInt ("ChartBoastPart", 1);
				int selectedAd = PlayerPrefs.GetInt("Ads"); // 7bqcc
				if(selectedAd%5==0){ // 7bqcc
					ConsoliAds.Instance.LogScreen ("Applovin Interstitial");
					Debug.Log ("Applovin Interstitial"); // bruex
					selectedAd++; // 7bqcc
					PlayerPrefs.SetInt("Ads",selectedAd); // 7bqcc
				}else if(selectedAd%5==1){ // 7bqcc
					Debug.Log ("Admob Interstitial"); // bruex
					ConsoliAds.Instance.LogScreen ("Admob Interstitial");
					selectedAd++; // 7bqcc
					PlayerPrefs.SetInt("Ads",selectedAd); // 7bqcc
				}else if(selectedAd%5==2){ // 7bqcc
					ConsoliAds.Instance.LogScreen ("chartboost Interstitial");
					Debug.Log ("chartboost Interstitial"); // bruex
					selectedAd++; // 7bqcc
					PlayerPrefs.SetInt("Ads",selectedAd); // 7bqcc
				}else if(selectedAd%5==3){ // 7bqcc
					ConsoliAds.Instance.LogScreen ("Admob Interstitial");
					Debug.Log ("Admob Interstitial"); // bruex
					selectedAd++; // 7bqcc
					PlayerPrefs.SetInt("Ads",selectedAd); // 7bqcc
				}else if(selectedAd%5==4){ // 7bqcc
					ConsoliAds.Instance.LogScreen ("Heyzap Interstitial");
					Debug.Log ("Heyzap Interstitial"); // bruex
					selectedAd++; // 7bqcc
					PlayerPrefs.SetInt("Ads",selectedAd); // 7bqcc
				} // 7bqcc
			} // bruex
		} // bruex
		// The freeze comes only after the fail jingle and ad calls, so the fail screen opens over
		// a stopped game.
		Time.timeScale = 0; // bruex
		ObjFail.SetActive(true); // bruex

	} // bruex
	/// <summary>
	/// Returns "MM:SS" with the seconds truncated. Example: 125.7 gives "02:05", and 3600 gives
	/// "60:00".
	/// </summary>
	string ToHoursMinutesSeconds(float seconds){ // bruex
		//devide two values seconds and 60 store remender to a variable
		float remender = seconds % 60; // bruex
		// devide two number and store it to int
		int mins = (int)seconds / 60; // bruex
		return ToDualDigit (mins) +":"+ ToDualDigit ((int)remender);// bruex
	} // bruex
	/// <summary>
	/// Example: 120 gives "02 Mintues", and 125 gives "02 Min, 05 Sec".
	/// </summary>
	string ToMinutesSeconds(float seconds){ // bruex
		//devide two values seconds and 60 store remender to a variable
		float remender = seconds % 60; // bruex
		// devide two number and store it to int
		int mins = (int)seconds / 60; // bruex
		if(ToDualDigit ((int)remender).Equals("00")) // bruex
			return  ToDualDigit (mins) + " Mintues"; // bruex
		else // bruex
			return  ToDualDigit (mins) +" Min, " + ToDualDigit ((int)remender) +  " Sec"; // bruex
	} // bruex
	/// <summary>
	/// Pads 0 to 9 with a leading zero, so 5 gives "05". Values of 10 and up are unchanged.
	/// </summary>
	string ToDualDigit (int value)
	{ // ex20f
		if(value < 10) // ex20f
			return "0"+value; // ex20f
		
		return value.ToString(); // ex20f
	} // ex20f
}
