/*
 * Static helpers that convert 800×480 design coordinates to the current screen, rescale objects by
 * aspect ratio against a 960×640 design, and read input and network state.
 */
using UnityEngine;

public class Utils
{
	public static float getX (float valX)
    {
        // Works out valX/800 of the screen width: 400 on a 1280-wide screen is 50 percent, or 640;
        // percX repeats this.
        float percentageX = valX*100/800;
        return (percentageX/100)*Screen.width;
    }
    public static float getY (float valY)
    {
        float percentageY = valY*100/480;
        return (percentageY/100)*Screen.height;
    }
	public bool isBackKeyPressed()
	{
		return Input.GetKeyDown(KeyCode.Escape);
	}
	public static float percX (float valX)
    {
        float percentageX = valX * 100/800;

        return (percentageX/100) * Screen.width;
    }
    public static float percY (float valY)
    {
        float percentageY = valY * 100/480;

        return (percentageY/100) * Screen.height;
    }
	public static Vector3 getVector3 (Vector3 vect)
	{
		Vector3 temp = vect;
		// Multiplies x by 0.6 times the aspect ratio: 800×480 (aspect 1.667) keeps x unchanged,
		// while 1920×1080 scales it by about 1.067.
		temp.x = vect.x*480/800*((float)Screen.width/(float)Screen.height);
		return temp;
	}
	public static void makeMultiresObject (Transform obj)
	{
		float width = obj.localScale.x;
		// The 2/3 × aspect factor equals 1.0 at 960×640; both the x scale and the local x position
		// get it.
		float mulx = (width*640/960*((float)Screen.width/(float)Screen.height));
		obj.localScale = new Vector3(mulx,obj.localScale.y,obj.localScale.z);
		float posx = (obj.localPosition.x*640/960*((float)Screen.width/(float)Screen.height));
		obj.localPosition = new Vector3(posx,obj.localPosition.y,obj.localPosition.z);
	}
	public static float getMultiObjectX (Transform obj)
	{
		float width = obj.localScale.x;
		return width*640/960*((float)Screen.width/(float)Screen.height);
	}
	public static float getMultiObjectY (Transform obj)
	{
		float height = obj.localScale.y;
		return height*960/640*((float)Screen.width/(float)Screen.height);
	}
	public static float getMultiObjPosX (float x)
	{
		return x*640/960*((float)Screen.width/(float)Screen.height);
		
	}
	public static bool isInternetConnected ()
	{
		// Checks reachability over a local network or carrier data only; it does not contact any
		// host.
		return (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork ||
	  		 Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork);
		
	}
}
