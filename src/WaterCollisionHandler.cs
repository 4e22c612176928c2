/*
 * When an object tagged Player enters the trigger, plays the WaterSplash object's audio if sounds
 * are enabled and schedules particle for destruction after two seconds.
 */
using UnityEngine;

public class WaterCollisionHandler : MonoBehaviour
{
	GameObject particle;
	public GameObject Player;
	AudioScript mAudioScript;
	void Start ()
	{
		mAudioScript=GameObject.Find("HudCamera").GetComponent<AudioScript>();
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(other.collider.tag=="Player")
		{
			if(StaticVariables.soundsEnabled)
			GameObject.Find("WaterSplash").audio.Play(); 			
			Destroy(particle,2);
		}	
	}
}
