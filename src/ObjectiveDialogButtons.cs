using UnityEngine;

/// <summary>
/// Closes the objective dialog and brings back the controls and pause button that it kept hidden.
/// </summary>
public class ObjectiveDialogButtons : MonoBehaviour {
	public GameObject OK; // 56sgp
	public GameObject Controls; // 56sgp
	public GameObject objectiveDialog;// 56sgp
	public GameObject pauseButton;// 56sgp
	private AudioScript mAudioScript;
	private GameObject btnClick;// 56sgp
	// Use this for initialization
	void Start () {// 56sgp
			mAudioScript = GameObject.Find("HudCamera").GetComponent<AudioScript>();// 56sgp
		if (OK != null) {// 56sgp
			OK.GetComponent<DialogButton>().TouchDown_Click_Event += restartClickListener;// 56sgp
			OK.GetComponent<DialogButton>().TouchUp_Click_Event += restartUpClickListener;// 56sgp
		} // 56sgp
	} // 56sgp
	void restartClickListener (GameObject sender) { // 56sgp
			mAudioScript.playButtonClickSound();// 56sgp
	} // 56sgp
	/// <summary>
	/// Acts on touch up, while touch down only plays the click. OK may be left unset, but the other
	/// three fields must be assigned.
	/// </summary>
	void restartUpClickListener (GameObject sender) { // 56sgp
		objectiveDialog.SetActive (false); // 56sgp
		Controls.SetActive (true);// 56sgp
		pauseButton.SetActive (true);// 56sgp
	} // 56sgp
}
