using UnityEngine;

/// <summary>
/// Variant that reads the mouse on desktop and touches on Android and iOS. It tracks the touch by
/// finger id rather than index.
/// </summary>
public class PlayerJoyStickMouse : MonoBehaviour {
	public Transform player; // sym5o
	public bool isMovingBackWard; // sym5o
	public GameObject MainCamera; // sym5o
	Vector3 joystickOrigionalpos; // sym5o
	Vector3 joyDelta; // sym5o
	Transform joyTrans; // sym5o
	public bool isJoyStickTouched; // sym5o
	float distanceSpeed; // sym5o
	float speed = 1; // sym5o
	public float playerSpeed = 0.5f; // sym5o
	public float maxJoyDelta = 0.05f; // sym5o
	public string[] AnimationClipsIdle ; // sym5o
	public string[] AnimationClipsWalk ; // sym5o
	public int animIndex = 1; // sym5o
	private Vector3 TouchPosition; // qqbys
	private AudioScript mAudioScript; // sym5o
	// Use this for initialization
	CharacterController controller; // sym5o
	void Start () { // sym5o
		joyTrans = transform; // sym5o
		joystickOrigionalpos = transform.position; // sym5o
		controller = player.gameObject.GetComponent<CharacterController>(); // sym5o
		AnimationClipsIdle = new string[3]{ "idle","idle","idle"}; // sym5o
		AnimationClipsWalk = new string[3]{ "walk","run","walk"}; // sym5o
			mAudioScript = GameObject.Find("HudCamera").GetComponent<AudioScript>();
	} // sym5o
	int fingerId ; // qqbys 
	// Update is called once per frame
	void Update () { // sym5o
		// The flag is rebuilt every frame from current touches. The first touch on the stick wins
		// and supplies TouchPosition.
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer){ // qqbys
			isJoyStickTouched = false; // qqbys
			for(int i = 0 ; i < Input.touchCount ; i++){ // qqbys
				if(guiTexture!=null){ // qqbys
					if(guiTexture.HitTest(Input.GetTouch(i).position) && !isJoyStickTouched){ // qqbys
						TouchPosition = Input.GetTouch(i).position; // qqbys
						isJoyStickTouched = true; // qqbys
						fingerId = Input.GetTouch(i).fingerId; // qqbys
					} // qqbys
				} // qqbys
				// Only the end of the tracked finger releases the stick. Other fingers ending are
				// ignored.
				if(Input.GetTouch(i).phase == TouchPhase.Ended ){ // qqbys
					if(Input.GetTouch(i).fingerId==fingerId){ // qqbys
						isJoyStickTouched = false; // qqbys
						joyTrans.position = joystickOrigionalpos; // qqbys
						fingerId = -1; // qqbys
						runIdleAnim(); // qqbys
						print ("JoystickTouch"); // qqbys
					} // qqbys
				} // qqbys
			} // qqbys
		}else if(Input.GetMouseButtonDown(0)){ // rnm7p
			if(guiTexture!=null)	{ // rnm7p
				if(guiTexture.HitTest(Input.mousePosition)){ // rnm7p
					isJoyStickTouched = true; // rnm7p
				} // rnm7p
			} // rnm7p
		}else if(Input.GetMouseButtonUp(0)){ // rnm7p
			isJoyStickTouched = false; // rnm7p
			joyTrans.position = joystickOrigionalpos; // rnm7p
			runIdleAnim(); // rnm7p
		} // qqbys
		if(isJoyStickTouched){ // rnm7p
			// The left-quarter test reads the tracked touch on phones, as moveJoyStick does, and the
			// mouse elsewhere.
			Vector3 pointer = (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) ? TouchPosition : Input.mousePosition;
			if(pointer.x<Screen.width/4){ // rnm7p
				joyTrans.position = moveJoyStick(); // rnm7p
				movePlayerWithRotation(); // rnm7p
			}else{ // q6i4p
				isJoyStickTouched = false; // q6i4p
				joyTrans.position = joystickOrigionalpos; // q6i4p
				runIdleAnim(); // q6i4p
			} // q6i4p
		} // rnm7p
	} // sym5o
	Vector3 moveJoyStick(){ // sym5o
		float x = Input.mousePosition.x/Screen.width; // sym5o
		float y = Input.mousePosition.y/Screen.height; // sym5o
		// On mobile, the tracked touch replaces the mouse position.
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer){ // qqbys
			x = TouchPosition.x/Screen.width; // qqbys
			y = TouchPosition.y/Screen.height; // qqbys
		} // qqbys
		
		// clamp magnitude 
		Vector3 temp = Vector3.ClampMagnitude(new Vector3(x-joystickOrigionalpos.x,y-joystickOrigionalpos.y,0), maxJoyDelta)+ joystickOrigionalpos; // sym5o
		// Uses the same mapping and clamp as PlayerJoyStick. The speeds per band here are 2, 1.5
		// and 3.
		joyDelta = new Vector3(-1*(temp.y-joystickOrigionalpos.y),0.0f,temp.x-joystickOrigionalpos.x); // sym5o
		distanceSpeed = Vector3.Distance(temp,joystickOrigionalpos); // sym5o
		// Uses the previous frame's stick position, because the new one is assigned only after
		// this returns.
		if(joyTrans.position.y<0.11){ // sym5o
			isMovingBackWard = true; // sym5o
		}else{ // sym5o
			isMovingBackWard = false; // sym5o
		} // sym5o
		if(distanceSpeed<0.04 || isMovingBackWard){ // sym5o
			speed = 2; // sym5o
			runWalkAnim(2); // sym5o
		}else if(distanceSpeed>=0.04 && distanceSpeed <=0.07){ // sym5o
			speed=1.5f; // sym5o
			runWalkAnim(0); // sym5o
		}else if(distanceSpeed>0.07){ // sym5o
			speed=3; // sym5o
			runWalkAnim(1); // sym5o
		} // sym5o
		return temp; // sym5o
	} // sym5o
	/// <summary>
	/// animIndex starts at 1 here, so the idle clips cycle 1, 2, 1, ...
	/// </summary>
	public void runIdleAnim(){ // sym5o
		player.animation.Play(AnimationClipsIdle[animIndex]); // sym5o
		animIndex++; // sym5o
		if(animIndex>2){ // sym5o
			animIndex = 1; // sym5o
		} // sym5o
	} // sym5o
	public void runWalkAnim(int animIndexX){ // sym5o
		player.animation.Play(AnimationClipsWalk[animIndexX]); // sym5o
	} // sym5o
	public void movePlayerWithRotation(){ // sym5o
		// The turn per frame is joyDelta.z * speed * 10 degrees. Movement ignores joyDelta.x and
		// always follows the player's forward.
		player.Rotate (player.up * joyDelta.z * speed * 10); // sym5o
		// In the backward zone the player moves back at a fixed 10 units per second, ignoring
		// playerSpeed. Otherwise it moves forward at playerSpeed * speed, e.g. 0.5 * 1.5 = 0.75.
		if(isMovingBackWard){ // sym5o
			controller.Move(player.TransformDirection(Vector3.forward*Time.deltaTime*10*-1)); // sym5o
		}else{ // sym5o
			controller.Move(player.TransformDirection(Vector3.forward*Time.deltaTime*playerSpeed*speed)); // sym5o
		} // sym5o
	} // sym5o
}
