/*
 * Spins its object endlessly about the y axis at a constant linear speed, set up once at start.
 */
using UnityEngine;

public class ArrowMovement : MonoBehaviour
{
    public Transform target;
    

    void Start()
    {
        iTween.RotateBy(gameObject, iTween.Hash("y", 1, "easetype", "linear", "looptype", "loop", "delay", 0, "speed", 80f));
    }

    void update()
    {
       
    }


}
