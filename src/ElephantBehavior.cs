using UnityEngine;
using System.Collections;

/// <summary>
/// Elephant that charges a nearby player and dies after four "attack" hits (100 health, 25
/// each).
/// </summary>
public class ElephantBehavior : MonoBehaviour {
	public GameObject Source;
	public GameObject SideCamera;
	public GameObject MainCamera;
	public GameObject Controls;
	public GameObject AttackButton;
	public GameObject Bars;
	
	bool isDeerDeath;
	bool waitingHealth = true;
	
	int Health = 100;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		float dist = Vector3.Distance(Source.transform.position, gameObject.transform.position);
		
		// Only one hit is counted per trigger entry, since OnTriggerEnter alone re-arms
		// isDeerDeath. Health stays at 0 after death, so a dead elephant takes no more hits.
		if( Source.animation.IsPlaying("attack") && isDeerDeath && Health > 0 )
		{
			isDeerDeath = false;
			Health = Health - 25;
			
			if( Health <= 0)
			{
				Health = 0;
				gameObject.animation.Play("death");
				InitializeDeath();
			}
		}
		
		// Within 8 units it turns toward the player and restarts the tusk combo every frame, until
		// it dies.
		if( dist < 8 && Health > 0)
		{
			iTween.LookTo(gameObject,Source.transform.position,2f);
			gameObject.animation.Play("TuskComboAttack");	
		}
		
		if(gameObject.animation.IsPlaying("TuskComboAttack") && waitingHealth)
		{
		// Player health drops by 10 at most once per 5 s while the tusk combo plays.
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
	
	
	void OnTriggerExit( Collider other )
	{
	   if(other.collider.tag == "Player")
	   {
		gameObject.animation.Play("idle");
		isDeerDeath = false;
	   }
	}
	void InitializeDeath()
	{
		Handheld.Vibrate();
		StaticVariables.NoofAnimalsDied++;
		GameObject blood = (GameObject)Instantiate(Resources.Load("Blood"),gameObject.transform.position,gameObject.transform.rotation);
    	// The blood effect is removed after 2 s, before the elephant itself at 4 s.
    	Destroy(blood,2f);
		gameObject.animation.Play("death");
		StartCoroutine(Normalizing());
	   Destroy(gameObject,4f);
	}
	
	IEnumerator Normalizing()
	{
		// The wait uses the player's "attack" clip length, the clip that lands the hits.
		yield return new WaitForSeconds(Source.animation["attack"].length);
		Time.timeScale = 1;
		SideCamera.SetActive(false);
		MainCamera.SetActive(true);
		Bars.SetActive(true);
		Controls.SetActive(true);
		Source.animation.Play("idle");
	
	}
}
