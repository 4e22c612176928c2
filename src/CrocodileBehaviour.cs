/*
 * Drives a crocodile that chases, bites and can be killed by Source. Each frame Update measures
 * the distance to Source: inside 50 units it runs to EnemyHuntPos on its NavMeshAgent, and inside
 * 5 it bites on a 4 s cooldown, draining StaticVariables.mHealth. Trigger contact with a
 * Player-tagged collider arms isDeerDeath, and each armed frame in which Source plays "attack2"
 * costs 50 health; at zero InitializeDeath counts the kill, schedules destruction and gives the
 * view back to MainCamera.
 */
using UnityEngine;
using System.Collections;

public class CrocodileBehaviour : MonoBehaviour {
	public Transform EnemyHuntPos;
	public GameObject Source;
	
	public GameObject Red;
	public GameObject Black;
	public GameObject SideCamera;
	public GameObject MainCamera;
	public GameObject Controls;
	public GameObject AttackButton;
	public GameObject Bars;
	
	bool isDeerDeath;
	bool oneTimeAttack = true;
	bool isDeerRun;
	bool isBite = true;
	bool DeathTrue;
	bool oneDeath = true;
	bool waitingHealth = true;
	
	/// <summary>
	/// Set by the first bite and never cleared, so from then on Update stops switching between idle
	/// and run.
	/// </summary>
	bool isStoprun;
	
	AudioScript mAudioScript;
	
	float Health = 100f;
	// Use this for initialization
	void Start () {
		mAudioScript = GameObject.Find("HudCamera").GetComponent<AudioScript>();
	
	}
	
	void BiteAgain()
	{
		isBite = true;	
	}
	 
	// Update is called once per frame
	void Update () {
		 float dist = Vector3.Distance(Source.transform.position, gameObject.transform.position);
		
		if(dist < 50)
		{
		isDeerRun = true;
		}
		
		  // isBite gates each bite: BiteAgain reopens it 4 s later, and a hit from Source also
		  // closes it.
		  if( dist <= 5 && isBite )
		  {
			isBite = false;
			if(!DeathTrue)
			{
			mAudioScript.playMusic(9);
			isStoprun = true;	
			 gameObject.animation.Play("attack");
			}
			 
			  Invoke("BiteAgain",4f);
			}
			
		  if(dist > 50 && !isStoprun) {
		 	 gameObject.animation.Play("idle");
		   }
		   
		  if(isDeerRun)  {
				if(!isStoprun)
				{
	      		gameObject.animation.Play("run");
				}
		
		gameObject.GetComponent<NavMeshAgent>().destination = EnemyHuntPos.position;
		
		}
		
		if( Source.animation.IsPlaying("attack2") && isDeerDeath )
		{
			isDeerDeath = false;
			Health = Health - 50f;
			isBite = false;
			
			// At 50 per hit, health goes 100 → 50 → 0, so the second hit kills; oneDeath limits
			// InitializeDeath to a single call.
			if( Health <= 0)
			{
				isBite = false;
				DeathTrue = true;
				Health = 0;
				
				if( oneDeath )
				{
				oneDeath = false;
				gameObject.animation.Play("death");
				InitializeDeath();
				}
			}
			
		}
		
		
		
		// Player health drops by 10 at most once per 5 s while this animal plays its bite, "attack".
		if(gameObject.animation.IsPlaying("attack") && waitingHealth)
		{
		Invoke("WaitForTrue",5f);
		waitingHealth = false;
		StaticVariables.mHealth -= 10f;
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
	  if(other.collider.tag == "Player" && oneTimeAttack)
	   {
		// While the player stays inside, this re-arms a hit every 5 s through AgainAttack.
		oneTimeAttack = false;
		isDeerDeath = true;
		Invoke("AgainAttack",5f);
	   }
	}
	
	void AgainAttack()
	{
		oneTimeAttack = true;	
	}
	
	void OnTriggerExit( Collider other )
	{
	   if(other.collider.tag == "Player")
	   {
		isDeerDeath = false;
		gameObject.animation.Play("run");
	   }
	}
	
	void InitializeDeath()
	{
		mAudioScript.playMusic(11);	
	StaticVariables.isDeathAppear = true;
   Source.animation.Play("attack2");
		StaticVariables.NoofAnimalsDied++;
		gameObject.animation.Play("death");
		StartCoroutine(Normalizing());
		
		Destroy(gameObject,1f);
		StaticVariables.CrocodileHealth = false;
	}
	
	IEnumerator Normalizing()
	{
		StaticVariables.isDeathAppear = false;
		yield return new WaitForSeconds(Source.animation["attack2"].length);
		Time.timeScale = 1;
		SideCamera.SetActive(false);
		MainCamera.SetActive(true);
		Bars.SetActive(true);
		Controls.SetActive(true);
		Source.animation.Play("idle");
	
	}
}
