/*
 * Draws a centred modal window offering a return to the main menu whenever the static show flag is
 * set, which Open does. Either button clears the flag. The window is laid out on a 960x540
 * reference size and scaled to the real screen.
 */
using UnityEngine;

public class GameMenu : MonoBehaviour {
	private Rect windowRect ;
	float  guiRatio;
	float sWidth ;
	Vector3 GUIsF;

	float x;
	float y;
	public static bool show = false;
	void OnGUI()
	{
		if(show){
		
		windowRect = GUI.Window(0, windowRect, DialogWindow,"Back to Main Menu?");
	}
	}

	void DialogWindow(int windowID)
	{
		
		if (GUI.Button(new Rect (this.getX (5), this.getY (40), this.windowRect.width - this.getX (10), this.getY (30)), "Main Menu")) {	
				Application.LoadLevel("MainMenuScene");
			show = false;
		}
		if (GUI.Button(new Rect (this.getX (5), this.getY (80), this.windowRect.width - this.getX (10), this.getY (30)), "Not Now")) {	
			show = false;
		}
	}

	public void Open() {
		show = true;
	}
 
	
	void Awake (){ 
		windowRect = new  Rect((Screen.width - getX(200)) /2, (Screen.height - getY(150)) /2, getX(200), getY(150));

	}

	/// <summary>
	/// Maps a width from the 960-wide reference to screen pixels: getX(200) on a 1920-pixel screen
	/// gives 200/960*100 = 20.83, then 20.83/100*1920 = 400.
	/// </summary>
	public float getX(float value){
			x = (value/960)*100;
			return x/100*Screen.width;  
		}
		public float getY(float value){
			
			y = (value/540)*100;
			return y/100*Screen.height;  
	}
}
