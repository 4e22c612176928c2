using UnityEngine;

/// <summary>
/// Splash scene that opens the main menu after 1.5 seconds.
/// </summary>
public class LoadingScript : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		Invoke("MainMenu", 1.5f);	
	}
	
	void MainMenu () 
	{
		Application.LoadLevel("MainMenuScene");
	}
}
