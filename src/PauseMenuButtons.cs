using UnityEngine;

/// <summary>
/// Handles the pause dialog buttons. Each one plays the click on touch down and acts on touch up. A
/// button left unassigned is simply not wired.
/// </summary>
public class PauseMenuButtons : MonoBehaviour {
	public GameObject MainMenuButton; // 1bbfr1
	public GameObject restart; // 1bbfr1
	public GameObject PauseObj;// 1bbfr1
	public GameObject Controls; //1bbfr1
	public GameObject resume; // 1bbfr1
	private AudioScript mAudioScript;
	private GameObject btnClick; // 1bbfr1
	// Use this for initialization
	void Start () { // 1bbfr1
		mAudioScript = GameObject.Find("HudCamera").GetComponent<AudioScript>();
		if (MainMenuButton != null) { // 1bbfr1
			MainMenuButton.GetComponent<DialogButton>().TouchDown_Click_Event += MainMenuClickListener; // 1bbfr1
			MainMenuButton.GetComponent<DialogButton>().TouchUp_Click_Event += MainMenuUpClickListener; // 1bbfr1
		} // 1bbfr1
		if (restart != null) { // 1bbfr1
			restart.GetComponent<DialogButton>().TouchDown_Click_Event += restartClickListener; // 1bbfr1
			restart.GetComponent<DialogButton>().TouchUp_Click_Event += restartUpClickListener; // 1bbfr1
		} // 1bbfr1
		if (resume != null) { // 1bbfr1
			resume.GetComponent<DialogButton>().TouchDown_Click_Event += resumeClickListener; // 1bbfr1
			resume.GetComponent<DialogButton>().TouchUp_Click_Event += resumeUpClickListener; // 1bbfr1
		} // 1bbfr1
	}
	void MainMenuClickListener (GameObject sender) { // 1bbfr1
		mAudioScript.playButtonClickSound();
	} // 1bbfr1
	/// <summary>
	/// Clears score and pause state before leaving so the next level starts fresh. Coming_From_GP
	/// is written after the load call while this handler is still running.
	/// </summary>
	void MainMenuUpClickListener (GameObject sender) { // 1bbfr1
		StaticVariables.score = 0; // 1bbfr1
		StaticVariables.game_Pause = false; // 1bbfr1
		PlayerPrefs.SetInt ("ChartBoastPart", 1);
		Application.LoadLevel("MainMenuScene"); // 1bbfr1
		PlayerPrefs.SetString ("Coming_From_GP","Yes");
	} // 1bbfr1
	void restartClickListener (GameObject sender) { // 1bbfr1
		mAudioScript.playButtonClickSound();
	} // 1bbfr1
	/// <summary>
	/// Time scale is not reset here. MainScript.Start sets it back to 1 after the reload.
	/// </summary>
	void restartUpClickListener (GameObject sender) { // 1bbfr1
		StaticVariables.score = 0; // 1bbfr1
		StaticVariables.game_Pause = false; // 1bbfr1
		PauseObj.SetActive (false); // 1bbfr1
		Controls.SetActive (true); // 1bbfr1
		Application.LoadLevel(Application.loadedLevel); // 1bbfr1
	} // 1bbfr1
	void resumeClickListener (GameObject sender) { // 1bbfr1
		mAudioScript.playButtonClickSound();
	} // 1bbfr1
	/// <summary>
	/// Undoes MainScript's pause, which set timeScale to 0.
	/// </summary>
	void resumeUpClickListener (GameObject sender) { // 1bbfr1
		Time.timeScale = 1; // 1bbfr1
		StaticVariables.game_Pause = false; // 1bbfr1
		PauseObj.SetActive (false); // 1bbfr1
		Controls.SetActive (true); // 1bbfr1
	} // 1bbfr1
}
