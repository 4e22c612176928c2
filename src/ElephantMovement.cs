using UnityEngine;
using System.Collections;

/// <summary>
/// Elephant that runs toward EnemyHuntPos once the predator (Source) is within 20 units, bites
/// within 10, and dies after five hits of 20 health each.
/// </summary>
public class ElephantMovement : MonoBehaviour {
	
	public Transform EnemyHuntPos;
	public GameObject Source,Red,Black,SideCamera,MainCamera,Controls,AttackButton,Bars;
	
	private bool oneTimeAttack = true;
	private bool isBite = true;
	private bool oneDeath = true,isDeerDeath,isDeerRun,waitingHealth = true,DeathTrue,noidle = true;
	private float Health = 100.0f;
	private bool nowalk;
	
	private AudioScript mAudioScript;
	
	
	void Start(){
	
		mAudioScript = GameObject.Find("HudCamera").GetComponent<AudioScript>();
		mAudioScript.playMusic(13);	
	}
	
	/// <summary>
	/// Invoked 4 seconds after each bite so the elephant bites at most once per 4 seconds.
	/// </summary>
	void BiteAgain(){
	
		isBite = true;
	}
	
	void Update () {
	
		float mDistance = Vector3.Distance (Source.transform.position,this.gameObject.transform.position);
		if(mDistance < 20){
			isDeerRun = true;		
		}
		// Runs every frame while in range, so isBite is what limits the bite sound and animation
		// to one per cooldown; a dead elephant no longer bites.
		if(mDistance <= 10 && isBite && !DeathTrue){
			print("Come here");
			isBite = false;			
			mAudioScript.playMusic(1);	
			
			this.gameObject.animation.Play("attack");			
			
			Invoke("BiteAgain",4);		
		
		}
		if(isDeerRun){
			// The agent is disabled at death, so a dead elephant no longer slides toward the hunt point.
			if(!DeathTrue) this.GetComponent<NavMeshAgent>().destination = EnemyHuntPos.position;
			
			// The run clip waits for a bite's attack clip to end, so the bite shows and drains health.
			if(!nowalk && !this.gameObject.animation.IsPlaying("attack")){
				this.gameObject.animation.Play("run");
			}
			
			noidle = false;
		}
		
		
		// A hit counts only while Source plays "attack" and a trigger contact has set
		// isDeerDeath; clearing the flag makes one hit per contact.
		if(Source.animation.IsPlaying("attack") && isDeerDeath){
			isDeerDeath = false;
			
			Health = Health - 20;
			
			// Bar scale is health over 100, e.g. 60 health gives 0.6; below zero the red bar is
			// hidden.
			float mhealth = Health/100;
			if(mhealth < 0){
			
				Red.SetActive(false);
			}
			
			
			Red.transform.localScale = new Vector3(mhealth,1,1);	
			isBite = false;
			if(Health <= 0){
				isBite = false;
				DeathTrue = true;
				Health = 0;
				// oneDeath keeps InitializeDeath to a single call even if more hits land after
				// health reaches 0.
				if(oneDeath){
					oneDeath = false;
					nowalk = true;
					InitializeDeath();			
				}
			}		
		}
		
		// Each attack drains the shared player health by 10, then waits 5 seconds before it can
		// drain again.
		if(this.gameObject.animation.IsPlaying("attack") && waitingHealth){
			Invoke("WaitForTrue",5);
			waitingHealth = false;
			StaticVariables.mHealth -= 10;
		}
	
	}
	void WaitForTrue(){
	
		waitingHealth = true;
	}

	void OnTriggerEnter(Collider other) {
		if (other.collider.tag == "Player") {
			isDeerDeath = true;
		}
	}
	
	void OnTriggerStay(Collider other)
	{
		// While the player stays inside the trigger, a new hit is armed every 3 seconds.
		if (other.collider.tag == "Player" && oneTimeAttack) {
			oneTimeAttack = false;			
			isDeerDeath = true;			
			Invoke("AgainAttack",3);
			
		}
	}
	
	void AgainAttack(){
	
		oneTimeAttack = true;
	}
	
	void OnTriggerExit(Collider other) {
	
		// After death the exit must not restart the run animation over the death animation.
		if (other.collider.tag == "Player" && !DeathTrue) {
			isDeerDeath = false;
			this.gameObject.animation.Play("run");
		}
	}
	
	void InitializeDeath(){
	
			Handheld.Vibrate();
			this.gameObject.animation.Stop("attack");			
			mAudioScript.playMusic(12);			
			StaticVariables.isDeathAppear = true;		
			Source.animation.Play("attack");		
			StaticVariables.NoofAnimalsDied += 1;		
			this.gameObject.animation.Play("death");
			this.GetComponent<NavMeshAgent>().enabled = false;
			StartCoroutine(Normalizing());			
			// The object is destroyed after 5 seconds, which also stops any pending Invoke on it.
			Destroy(this.gameObject, 5);
			StaticVariables.CrocodileHealth = false;	
	
	}
	
	/// <summary>
	/// Restores normal time and the main camera and HUD after Source's "attack" clip length.
	/// </summary>
	IEnumerator Normalizing()
	{		
		StaticVariables.isDeathAppear = false;
		yield return new WaitForSeconds(Source.animation["attack"].length);
		
		Time.timeScale = 1;
		SideCamera.SetActive(false);
		MainCamera.SetActive(true);
		Bars.SetActive(true);
		Controls.SetActive(true);
		Source.animation.Play("idle");
	}
}
