using UnityEngine;

public class HealthBarManager : MonoBehaviour {
	
	private float health = 1;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		HealthManager();
	}
	void HealthManager () 
	{
		// Player health is read on a 0 to 1000 scale, e.g. 500 gives a bar scale of 0.5.
		health = StaticVariables.mHealth/1000;
		print(health);
		transform.localScale = new Vector3(health,0.1f,0.1f);
		
	}
}
