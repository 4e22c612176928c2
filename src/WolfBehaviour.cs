/*
 * Drives the hunted animal: each frame it plays run and steers its NavMeshAgent to EnemyHuntPos.
 * It is caught when a Player is in its trigger (isDeerDeath) while Source plays attack. It then
 * snaps to FirstPos, faces DeerHunt, disables navigation and, once only, starts dying: it moves to
 * DeerHunt, plays the death animation 0.5 s later, and restores time scale, cameras and HUD after
 * that animation ends. The object is destroyed at 3.5 s.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class WolfBehaviour : MonoBehaviour
{
	public Transform EnemyHuntPos;
	public Transform DeerHunt;
	public Transform FirstPos;
	public GameObject Source;
	public GameObject SideCamera;
	public GameObject MainCamera;
	public GameObject Controls;
	public GameObject AttackButton;
	public GameObject Bars;
	bool isDeerDeath;
	bool oneTimeAttack=true;
	bool isDeerRun;
	bool noNavMesh;
	bool DeathTrue;
	bool oneDeath=true;
	bool isStoprun;
	AudioScript mAudioScript;
	void Start ()
	{
		mAudioScript=GameObject.Find("HudCamera").GetComponent<AudioScript>();
		isDeerRun=true;
	}
	
	void Update ()
	{
		if(isDeerRun && !noNavMesh)
		{
			gameObject.animation.Play("run");
		gameObject.GetComponent<NavMeshAgent>().destination=EnemyHuntPos.position;			
		}
		if(Source.animation.IsPlaying("attack")){
			if(isDeerDeath)
			{
				isDeerDeath=false;
				// noNavMesh keeps the run block above from replaying run and resetting the
				// destination on later frames.
				noNavMesh=true;
				gameObject.transform.position=FirstPos.position;
				iTween.LookTo(gameObject,DeerHunt.position,0.1f);
				gameObject.GetComponent<NavMeshAgent>().acceleration=0;
				gameObject.GetComponent<NavMeshAgent>().speed=0;
				gameObject.GetComponent<NavMeshAgent>().enabled=false;	
				if(oneDeath)
				{
					oneDeath=false;
					InitializeDeath();	
				}
			}
		}
	}
	void OnTriggerEnter(Collider other)
	{
		if(other.collider.tag=="Player" ){
			isDeerDeath=true;		
		}
	}
	void OnTriggerStay(Collider other)
	{
		if(other.collider.tag=="Player" && oneTimeAttack){
			oneTimeAttack=false;
			isDeerDeath=true;	
			// Staying in the trigger raises isDeerDeath again at most once per 5 seconds;
			// AgainAttack re-arms it.
			Invoke("AgainAttack",5);
		}
	}
	void AgainAttack()
	{
		oneTimeAttack=true;	
	}
	void OnTriggerExit(Collider other)
	{
		if(other.collider.tag=="Player"  ){
			// Leaving the trigger clears the flag, so an attack that plays after the Player exits
			// does not cause a death.
			isDeerDeath=false;		
		}
	}
	void InitializeDeath()
	{
			iTween.MoveTo(gameObject,iTween.Hash("position",DeerHunt.position,"easeType","linear","speed",1.2f,"time",1.0f));
		StaticVariables.isDeathAppear=true;
		gameObject.animation["run"].speed=0.5f;
		StaticVariables.NoofAnimalsDied++;
		Invoke("WaitDeathDeer",0.5f);
		Destroy(gameObject,3.5f);
		
	}
	IEnumerator Normalizing()
	{
		
		yield return new WaitForSeconds(gameObject.animation["death"].length);
		Time.timeScale=1;
		SideCamera.SetActive(false);
		MainCamera.SetActive(true);
		Bars.SetActive(true);
		Controls.SetActive(true);
	
		Source.animation.Play("idle");
	}
	void WaitDeathDeer()
	{
		if(Application.loadedLevelName=="Level1")
		gameObject.animation["death"].speed=0.7f;
		mAudioScript.playMusic(11);
		gameObject.animation.Play("death");
		StartCoroutine(Normalizing());
	}
}
