using UnityEngine;

/// <summary>
/// Touch joystick on a GUITexture. The stick follows the finger within maxJoyDelta and steers the
/// player through its CharacterController.
/// </summary>
public class PlayerJoyStick : MonoBehaviour {
	public Transform player; // yn87e
	private CharacterController controller; // yn87e
	public GameObject MainCamera; // yn87e
	bool isMovingBackWard; // yn87e
	Vector3 joystickOrigionalpos; // yn87e
	Vector3 joyDelta; // yn87e
	Transform joyTrans; // yn87e
	public bool isJoyStickTouched; // yn87e
	float distanceSpeed; // yn87e
	float speed = 1; // yn87e
	public float playerSpeed = 0.5f; // yn87e
	public float maxJoyDelta = 0.05f; // yn87e
	string[] AnimationClipsIdle ; // yn87e
	string[] AnimationClipsWalk ; // yn87e
	/// <summary>
	/// This is an index into Input touches, found again each frame from fingerId, as the index
	/// shifts when another finger lifts. A value of -1 means no touch is tracked.
	/// </summary>
	int touchToWatch = -1; // yn87e
	int fingerId = -1;
	int animIndex = 2; // yn87e
	private AudioScript mAudioScript; // yn87e
	public bool isWallAppear = false; // yn87e
	// Use this for initialization // yn87e
	void Start () { // yn87e
		joyTrans = transform; // yn87e
		joystickOrigionalpos = transform.position; // yn87e
		controller = player.gameObject.GetComponent<CharacterController>(); // yn87e
		AnimationClipsIdle = new string[3]{ "idle","idle","idle"}; // yn87e
		AnimationClipsWalk = new string[3]{ "walk","run","walk"}; // yn87e
			mAudioScript = GameObject.Find("HudCamera").GetComponent<AudioScript>();
	} // yn87e
	
	// Update is called once per frame // yn87e
	void Update () { // yn87e
		if(!StaticVariables.game_Pause){ // yn87e
			if(Input.touchCount>0 && !isJoyStickTouched){ // yn87e
				for(int i = 0 ; i < Input.touchCount ; i++){ // yn87e
					if(guiTexture!=null){ // yn87e
						if(guiTexture.HitTest(Input.GetTouch(i).position)){ // yn87e
							isJoyStickTouched = true; // yn87e
							touchToWatch = i; // yn87e
							fingerId = Input.GetTouch(i).fingerId;
							break; // yn87e
						} // yn87e
					} // yn87e
				} // yn87e
			}else if(Input.touchCount==0 && isJoyStickTouched){ // yn87e
				isJoyStickTouched = false; // yn87e
				joyTrans.position = joystickOrigionalpos; // yn87e
				touchToWatch= -1; // yn87e
				runIdleAnim(); // yn87e
				print ("JoystickTouch"); // yn87e
			} // yn87e
			if(isJoyStickTouched){
				touchToWatch = -1;
				for(int i = 0 ; i < Input.touchCount ; i++) if(Input.GetTouch(i).fingerId == fingerId) touchToWatch = i;
			}
			if(isJoyStickTouched&&Input.touchCount>0){ // yn87e
				// The stick follows only while its own touch is down and stays in the left quarter of
				// the screen. Otherwise it snaps back and the player idles.
				if(touchToWatch != -1 && Input.GetTouch(touchToWatch).position.x<Screen.width/4){ // yn87e
					joyTrans.position = moveJoyStick(); // yn87e
					movePlayerWithRotation(); // yn87e
				}else{ // yn87e
					isJoyStickTouched = false; // yn87e
					joyTrans.position = joystickOrigionalpos; // yn87e
					runIdleAnim(); // yn87e
				} // yn87e
			} // yn87e
		} // yn87e
	} // yn87e
	Vector3 moveJoyStick(){ // yn87e
		// Converts the touch position to a 0..1 screen fraction, the same space as the stick's
		// transform position.
		float x = Input.GetTouch(touchToWatch).position.x/Screen.width; // yn87e
		float y = Input.GetTouch(touchToWatch).position.y/Screen.height; // yn87e
		
		// clamp magnitude 
		Vector3 temp = Vector3.ClampMagnitude(new Vector3(x-joystickOrigionalpos.x,y-joystickOrigionalpos.y,0), maxJoyDelta)+ joystickOrigionalpos; // yn87e
		
		// Stick up becomes negative x, which turns into forward after the -1 in
		// movePlayerWithRotation. Sideways becomes z, the turn. The offset is already clamped, so
		// (0.06, 0.08) becomes (0.03, 0.04).
		joyDelta = new Vector3(-1*(temp.y-joystickOrigionalpos.y),0.0f,temp.x-joystickOrigionalpos.x); // yn87e
		distanceSpeed = Vector3.Distance(temp,joystickOrigionalpos); // yn87e
		// Reads the stick position from the previous frame, because the new one is assigned only
		// after this returns.
		if(joyTrans.position.y<0.11){ // yn87e
			isMovingBackWard = true; // yn87e
		}else{ // yn87e
			isMovingBackWard = false; // yn87e
		} // yn87e
		// With the default maxJoyDelta of 0.05, the distance never passes 0.07. The run clip is
		// reached only if maxJoyDelta is raised.
		if(distanceSpeed<0.04 || isMovingBackWard){ // yn87e
			speed = 3; // yn87e
			runWalkAnim(2); // yn87e
		}else if(distanceSpeed>=0.04 && distanceSpeed <=0.07){ // yn87e
			speed=2.0f; // yn87e
			runWalkAnim(0); // yn87e
		}else if(distanceSpeed>0.07){ // yn87e
			speed=3f; // yn87e
			runWalkAnim(1); // yn87e
		} // yn87e
		return temp; // yn87e
	} // yn87e
	/// <summary>
	/// animIndex starts at 2, then cycles 1, 2, 1, ...
	/// </summary>
	public void runIdleAnim(){ // yn87e
		player.animation.Play(AnimationClipsIdle[animIndex]); // yn87e
		animIndex++; // yn87e
		if(animIndex>2){ // yn87e
			animIndex = 1; // yn87e
		} // yn87e
	} // yn87e
	public void runWalkAnim(int animIndexX){ // yn87e
		player.animation.Play(AnimationClipsWalk[animIndexX]); // yn87e
	} // yn87e
	public void movePlayerWithRotation(){ // yn87e
		player.Rotate (player.up * joyDelta.z * speed * 15.0f); // yn87e
		// Example: stick fully up gives joyDelta.x = -0.05. With playerSpeed 0.5 and speed 3, that
		// is 0.05*0.5*3*10 = 0.75 units per second forward.
		controller.Move ((player.forward*joyDelta.x - player.right*joyDelta.z)*playerSpeed*Time.deltaTime*-1*speed*10); // yn87e
	} // yn87e
}
