/*
 * Moves a deer that flees Source and dies when caught. Between 5 and 20 units it runs to a random
 * DeerPos point on its NavMeshAgent, and a new point is chosen only after the arrival check at the
 * end of Update sets oneIndex. When Source plays "attack" while a Player-tagged trigger contact is
 * live, the deer is placed at FirstPos and its agent is disabled. InitializeDeath then tweens it
 * to DeerHunt, plays its death and restores MainCamera.
 */
using UnityEngine;
using System.Collections;

public class DeerBahaviour : MonoBehaviour {
	public Transform[] DeerPos;
	public Transform DeerHunt;
	public Transform FirstPos;
	int i;
    public GameObject Source;
	
	public GameObject SideCamera;
	public GameObject MainCamera;
	public GameObject Controls;
	public GameObject AttackButton;
	public GameObject Bars;
	
	
	int Score;
	bool isDeerDeath;
	bool oneIndex;
	bool isNavMesh;
	bool runend;
	public bool isDeerRun;
	
	AudioScript mAudioScript;
	
	public NavMeshAgent mNavMeshAgent;
	
	// Use this for initialization
	void Start () {
	mAudioScript = GameObject.Find("HudCamera").GetComponent<AudioScript>();
	
	}
	
	// Update is called once per frame
	void Update () {
		 
		float dist = Vector3.Distance(Source.transform.position, gameObject.transform.position);
		
		// Within 2 units during StaticVariables.TigerAttack the agent is frozen and disabled;
		// isNavMesh then keeps the arrival check below from running.
		if( dist <= 2 && StaticVariables.TigerAttack){
			gameObject.GetComponent<NavMeshAgent>().acceleration = 0;
			gameObject.GetComponent<NavMeshAgent>().speed = 0 ;
			isNavMesh = true;
			gameObject.GetComponent<NavMeshAgent>().enabled = false;
		}
		
		
		if(dist < 20 && dist >= 5) {
			isDeerRun = true;
		}
		
		if(isDeerRun && oneIndex) {
			
			oneIndex = false;
			// Integer Random.Range excludes the upper bound, giving 0 to 8, so DeerPos needs at
			// least nine entries.
			i = Random.Range(0,9);
			gameObject.animation.Play("run");
			iTween.LookTo(gameObject,DeerPos[i].position,2f );
			gameObject.GetComponent<NavMeshAgent>().destination = DeerPos[i].position;
			isDeerRun = false;
		}
		
		if( Source.animation.IsPlaying("attack") && isDeerDeath )
		{
			isDeerDeath = false;
			gameObject.transform.position = FirstPos.position;
			
			iTween.LookTo(gameObject,DeerHunt.position,0.1f);
			gameObject.GetComponent<NavMeshAgent>().acceleration = 0;
			gameObject.GetComponent<NavMeshAgent>().speed = 0 ;
			isNavMesh = true;
			gameObject.GetComponent<NavMeshAgent>().enabled = false;
			InitializeDeath();
			
		}
		
		if( !isNavMesh && !mNavMeshAgent.pathPending )
		{
			// Arrival means being within stopping distance with either no path or zero velocity;
			// only then does the deer idle and become free to take a new flee point.
			if(mNavMeshAgent.remainingDistance <= mNavMeshAgent.stoppingDistance)
		    {
				if(!mNavMeshAgent.hasPath || mNavMeshAgent.velocity.sqrMagnitude == 0f)
				{
					oneIndex = true;
					gameObject.animation.Play("idle");
				}
			}
		}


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
		isDeerDeath = false;
	   }
	}
	
	void InitializeDeath()
	{
         iTween.MoveTo(gameObject, iTween.Hash("position", DeerHunt.position,"easeType", "linear", "speed", 1.2f,"time",1f));
		 gameObject.animation["run"].speed = 0.5f;
		 StaticVariables.NoofAnimalsDied++;
		 Invoke("WaitDeathDeer",0.5f);
		 StartCoroutine(Normalizing());
		 Destroy(gameObject,7f);
		 
	}

	IEnumerator Normalizing()
	{
		yield return new WaitForSeconds(Source.animation["attack"].length);
		Time.timeScale = 1;
		SideCamera.SetActive(false);
		MainCamera.SetActive(true);
		Bars.SetActive(true);
		Controls.SetActive(true);
		Source.animation.Play("idle");
		
	}
	
	void WaitDeathDeer()
	{
		mAudioScript.playMusic(0);
	gameObject.animation.Play("death");
	}
}
