using UnityEngine;

/// <summary>
/// Rate-us dialog. Both buttons play the click on touch down when effects are on, and close the
/// dialog on touch up.
/// </summary>
public class RateUsMenuButtons : MonoBehaviour {
	public GameObject NotNow; // mjz9a
	public GameObject Rate; // mjz9a
	public GameObject RateUs; // mjz9a
	private GameObject btnClick; // mjz9a
	// Use this for initialization
	void Start () { // mjz9a
		if (NotNow != null) { // mjz9a
			NotNow.GetComponent<DialogButton>().TouchDown_Click_Event += NotNowClickListener; // mjz9a
			NotNow.GetComponent<DialogButton>().TouchUp_Click_Event += NotNowUpClickListener; // mjz9a
		} // mjz9a
		if (Rate != null) { // mjz9a
			Rate.GetComponent<DialogButton>().TouchDown_Click_Event += RateClickListener; // mjz9a
			Rate.GetComponent<DialogButton>().TouchUp_Click_Event += RateUpClickListener; // mjz9a
		} // mjz9a
		// Needs an object named "btnClickSound" with an AudioSource in the scene.
		btnClick = GameObject.Find ("btnClickSound");
	}
	void NotNowClickListener (GameObject sender) { // mjz9a
		if (StaticVariables.iseffects) { // mjz9a
			btnClick.audio.Play(); // mjz9a
		} // mjz9a
	} // mjz9a
	/// <summary>
	/// rateDialog counts how many times Not Now was chosen.
	/// </summary>
	void NotNowUpClickListener (GameObject sender) { // mjz9a
		int selectedDialog = PlayerPrefs.GetInt("rateDialog"); // mjz9a
		selectedDialog++; // mjz9a
		PlayerPrefs.SetInt("rateDialog",selectedDialog); // mjz9a
		RateUs.SetActive (false); // mjz9a
	} // mjz9a
	void RateClickListener (GameObject sender) { // mjz9a
		if (StaticVariables.iseffects) { // mjz9a
			btnClick.audio.Play(); // mjz9a
		} // mjz9a
	} // mjz9a
	void RateUpClickListener (GameObject sender) { // mjz9a
		// AlreadyRated is stored before the store page opens.
		PlayerPrefs.SetInt ("AlreadyRated",1); // mjz9a
		Application.OpenURL(ConsoliAds.Instance.RateUsURL()); // mjz9a
		RateUs.SetActive (false); // mjz9a
	} // mjz9a
}
