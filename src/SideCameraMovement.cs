/*
 * Moves its object along the iTween path named Path, starting 0.7 seconds after Start.
 */
using UnityEngine;
public class SideCameraMovement : MonoBehaviour
{
	public Transform Player;
	void Start()
	{
		Invoke("WaitAndStart",0.7f);
	}
	
	void WaitAndStart()
	{
		iTween.MoveTo(gameObject,iTween.Hash("path",iTweenPath.GetPath("Path"),"speed",5.0f,"time",5));
	}
}
