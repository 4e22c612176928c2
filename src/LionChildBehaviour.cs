/*
 * Moves an animal between waypoints with a NavMeshAgent. The first Update sends it to DeerPos[0].
 * Each time the agent stops at its destination, the next Update picks a random waypoint and
 * restarts the run clip.
 */
using UnityEngine;

public class LionChildBehaviour : MonoBehaviour {
	
	public Transform[] DeerPos;
	public int NoofPos;	
	
	
	private int i,Score;
	
	public NavMeshAgent mNavMeshAgent;	
	private bool firstShow = true;	
	private bool oneIndex;	
	private bool isNavMesh;
	
	public bool isDeerRun;
	
	private AudioScript mAudioScript;
	
	void Start () {
	
		mAudioScript = GameObject.Find("HudCamera").GetComponent<AudioScript>();
	
	}
	
	void Update () {
	
		if(firstShow){
		
			firstShow = false;
			this.gameObject.animation.Play("run");
			isDeerRun = true;
			
			this.GetComponent<NavMeshAgent>().destination = DeerPos[0].position;
		}
		
		
		if(isDeerRun){			
			if(oneIndex){
				oneIndex = false;
				// Random.Range with ints excludes the maximum, so with NoofPos 4 the index is 1, 2
				// or 3. DeerPos[0] is used only as the first target.
				i = Random.Range(1,NoofPos);
				
				this.gameObject.animation.Play("run");
				this.GetComponent<NavMeshAgent>().destination = DeerPos[i].position;
		
			}		
		}				
		
		
		if(!mNavMeshAgent.pathPending)
		{
			if(mNavMeshAgent.remainingDistance <= mNavMeshAgent.stoppingDistance)
			{
				if(!mNavMeshAgent.hasPath || mNavMeshAgent.velocity.sqrMagnitude == 0f)
				{				
					oneIndex = true;
					isNavMesh = true;
			
				}
			}
		}
		
	
	}	
}
