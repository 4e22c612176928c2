/*
 * Runs an elephant fight against Source. Within 8 units it turns toward Source and plays
 * TuskComboAttack, which cuts StaticVariables.mHealth by 20 at most once every 5 s. Contact with a
 * Player-tagged trigger arms a hit, and each armed frame in which Source plays "attack" removes 25
 * health. Four hits take it from 100 to 0, and then InitializeDeath runs.
 */
using UnityEngine;
using System.Collections;
public class ElephantBehavior1 : MonoBehaviour {
	public GameObject Source;
	public GameObject SideCamera;
	public GameObject MainCamera;
	public GameObject Controls;
	public GameObject AttackButton;
	public GameObject Bars;
	
	bool isDeerDeath;
	bool DeathTrue;
	
	AudioScript mAudioScript;
	
	
	bool waitingHealth = true;
	bool oneTimeAttack = true;
	int Health = 100;
	// Use this for initialization
	void Start () {
		mAudioScript = GameObject.Find("HudCamera").GetComponent<AudioScript>();
		mAudioScript.playMusic(13);
	}
	
	// Update is called once per frame
	void Update () 
	{
		float dist = Vector3.Distance(Source.transform.position, gameObject.transform.position);
		
		// Health is never clamped, so DeathTrue keeps further hits after death from calling
		// InitializeDeath again and counting another kill.
		if( Source.animation.IsPlaying("attack") && isDeerDeath && !DeathTrue )
		{
			isDeerDeath = false;
			Health = Health - 25;
			
			if( Health <= 0)
			{
				DeathTrue = true;
				gameObject.animation.Play("death");
				InitializeDeath();
			}
		}
		
		if( dist < 8)
		{
			iTween.LookTo(gameObject,Source.transform.position,2f);
			if(!DeathTrue)
			{
			gameObject.animation.Play("TuskComboAttack");	
			}
		}
		
		if(gameObject.animation.IsPlaying("TuskComboAttack") && waitingHealth)
		{
		Invoke("WaitForTrue",5f);
		waitingHealth = false;
		StaticVariables.mHealth -= 20f;
		}
		
	}
	
	void WaitForTrue()
	{
		waitingHealth = true;	
	}
	
	void OnTriggerEnter( Collider other )
	{
	  if(other.collider.tag == "Player")
	   {
		isDeerDeath = true;
	   }
	}
	
	void OnTriggerStay( Collider other )
	{
	  // While the player stays inside, AgainAttack re-arms a hit every 3 s, so staying close still
	  // lands repeat hits.
	  if(other.collider.tag == "Player" && oneTimeAttack)
	   {
		oneTimeAttack = false;
		isDeerDeath = true;
		Invoke("AgainAttack",3f);
	   }
	}
	
	void AgainAttack()
	{
		oneTimeAttack = true;	
	}
	
	void OnTriggerExit( Collider other )
	{
	   // After death the exit no longer plays idle, so the death clip is not cut off.
	   if(other.collider.tag == "Player" && !DeathTrue)
	   {
		gameObject.animation.Play("idle");
		isDeerDeath = false;
	   }
	}
	void InitializeDeath()
	{
		
		Handheld.Vibrate();
	StaticVariables.NoofAnimalsDied++;
		mAudioScript.playMusic(12);
		gameObject.animation.Play("death");
		
		print(gameObject.animation.IsPlaying("death"));
		
		StartCoroutine(Normalizing());
		
	   Destroy(gameObject,5f);
	}
	
	IEnumerator Normalizing()
	{
		// The wait lasts one "attack" clip of Source; then time scale, cameras, bars and controls
		// return to normal, while the elephant itself is removed 5 s after its death.
		yield return new WaitForSeconds(Source.animation["attack"].length);
		Time.timeScale = 1;
		SideCamera.SetActive(false);
		MainCamera.SetActive(true);
		Bars.SetActive(true);
		Controls.SetActive(true);
		Source.animation.Play("idle");
	
	}
}
