/*
 * Game-wide state kept in static fields, shared by every script without an instance; for example
 * TigerTexture reads TigerID to pick a texture, and WolfBehaviour increments NoofAnimalsDied.
 */
using UnityEngine;

public class StaticVariables
{
	public static bool soundsEnabled=true;
	public static bool isHorseMoving;
	public static int mScore;
	public static float mHealth=100;
	public static int gameMode=2;
	//time in seconds
	//10 Minutes=600
	public static float timeFloat=60;
	public static bool TigerAttack;
	public static int TigerID=1;
	public static bool isDeathAppear;
	public static bool CrocodileHealth;
	public static bool game_Pause;
	public static bool BgStart;
	public static bool isJumpButton;
	public static int hurdlecrossed;
	public static bool hurdleTouched;
	public static bool iseffects=true;
	public static bool isSound=true;
	public static int score;
	public static bool isGameOver;
	public static bool issetting=true;
	public static int currentLevel;
	public static int HorseSelect;
	public static bool isCameraMove=true;
	public static int NoofAnimalsDied;
	public static bool isAttackAppear;
	void Start()
	{
		isGameOver=false;
	}
	/// <summary>
	/// Restores round state such as health 100, time 60 and the pause and camera flags; score,
	/// level, hurdle counters and selections are left unchanged.
	/// </summary>
	public static void resetValues()
	{
		CrocodileHealth=false;
		isDeathAppear=false;
		timeFloat=60;
		NoofAnimalsDied=0;
		mHealth=100;
		TigerAttack=false;
		game_Pause=false;
		isCameraMove=true;
	}
}
