/*
 * Makes a sprite act as a touch or mouse button on the HUD camera. Start resizes it for the screen
 * aspect and records the resulting scale. Update then raycasts input against its collider: a press
 * shrinks the sprite and swaps to texture2, a release restores both, and the two events
 * TouchDown_Click_Event and TouchUp_Click_Event are raised. SetActive(false) stops all input
 * handling, while SetDisable still tracks the press but suppresses the visuals and, on touch, the
 * events.
 */
using UnityEngine;
using System;

public class DialogButton : MonoBehaviour {
	
	public event Action<GameObject> TouchDown_Click_Event;
	public event Action<GameObject> TouchUp_Click_Event;

	public Sprite texture1;
	public Sprite texture2;
	
	bool isTouchDown;
	int fingerId;
	private bool isActive = true;
	public float offsetX = 0.5f;
	public float offsetY = 0.5f;
	
	public bool MultiresPosition = true;
	public bool MultiresScale = true;
	
	public bool hasTexture;
	
	public int DefaultScreenHeight = 640;
	public int DefaultScreenWidth = 960;
	
	private bool disabled;
	
	private SpriteRenderer render;
	
	public Camera cam;
	private Transform selected;
	
	private float px;
	private float py;
	
	public int Tagging;
	
	

	// Use this for initialization
	void Start () {
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		
		if(cam == null)
		cam = GameObject.FindGameObjectWithTag("HUDCamera").GetComponent<Camera>();
		
		if (MultiresScale && MultiresPosition)
		{
			makeMultiresolution(true,true);
		}
		else if (MultiresPosition)
		{
			makeMultiresolution(false,true);
		}
		else if (MultiresScale)
		{
			makeMultiresolution(true,false);
		}
		
		// Captured after makeMultiresolution, so the press and release tweens scale around the
		// adjusted size, not the prefab's.
		px = transform.localScale.x;
		py = transform.localScale.y;
		
		render = gameObject.GetComponent<SpriteRenderer>();
		
	}
	
	public void SetActive( bool s){
		isActive = s;
	}
	
	public bool GetActive(){

		return isActive;
	}
	
	public void SetDisable( bool s){
		
		disabled = s;
	}
	
	public bool isDisabled(){
		
		return disabled;
	}

	
	public void Normal(){

			if(hasTexture)render.sprite = texture1;
	}
	
	public void Selected(){

		if(hasTexture) render.sprite = texture2;
	}

	// Update is called once per frame
	void Update () {
	
		if(isActive)
		{
			Ray ray = cam.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			
			if(Application.platform == RuntimePlatform.Android)
			{
				
				for (int i = 0; i < Input.touchCount; i++) {
					Touch touch = Input.GetTouch(i);
					
					ray = cam.ScreenPointToRay(touch.position); 
					
					if(touch.phase == TouchPhase.Began)
					{
						// A press counts only if the 100-unit ray first hits a Button-tagged
						// collider that belongs to this very button.
						if( Physics.Raycast(ray, out hit, 100.0f)  && hit.collider.tag == "Button"){
							print("jump");
							if(hit.collider.transform == transform)
							{
								selected = transform;
								
								isTouchDown = true;
								fingerId = touch.fingerId;
								
								if(!disabled)
								{
									
									if(hasTexture)render.sprite = texture2;
									
									iTween.ScaleTo(transform.gameObject,iTween.Hash(
					                      			"x",px - offsetX,
					                      			"y",py - offsetY,
					                      			"time",0.4f,
													"easetype",iTween.EaseType.easeOutElastic));
				
									if(TouchDown_Click_Event != null) TouchDown_Click_Event(transform.gameObject);
									
								}
								
								
							}
						}
					}
					else if( touch.phase == TouchPhase.Ended ){

						// Only the end of the finger that pressed the button releases it.
						if(isTouchDown && touch.fingerId == fingerId){
							isTouchDown = false;
							
							if(!disabled)
							{
									
									iTween.ScaleTo(transform.gameObject,iTween.Hash(
						                      			"x",px,
						                      			"y",py,
						                      			"time",0.4f,
														"easetype",iTween.EaseType.easeOutElastic));
									
									if(hasTexture)render.sprite = texture1;
									
									if(TouchUp_Click_Event != null) TouchUp_Click_Event(transform.gameObject);			
							}
						}
						
	                    // This runs for any ending touch, other fingers included, so selected is
	                    // cleared even while this button's finger is still down.
	                    selected = null;
					}
				}
				
			}else{
				
				// The mouse path uses the ray built from Input.mousePosition above; a disabled
				// button still records the press.
				if( Input.GetMouseButtonDown(0) && Physics.Raycast(ray, out hit, 100.0f) && hit.collider.transform == transform ){
							selected = transform;
							isTouchDown = true;
				
							if(!disabled)
							{
								
									if(hasTexture)render.sprite = texture2;
									
									iTween.ScaleTo(transform.gameObject,iTween.Hash(
					                      			"x",px - offsetX,
					                      			"y",py - offsetY,
					                      			"time",0.4f,
													"easetype",iTween.EaseType.easeOutElastic));
				
									if(TouchDown_Click_Event != null) TouchDown_Click_Event(transform.gameObject);
							}
				}
				
				// While the button is held, the pressed tween restarts every frame the cursor
				// stays over it; moving off leaves the scale as it is.
				if( Input.GetMouseButton(0) && selected && !disabled ){
						if( Physics.Raycast(ray, out hit, 100.0f) && selected == hit.collider.transform ){
								
								if(isTouchDown)
								{
									if(hasTexture)render.sprite = texture2;
									
									iTween.ScaleTo(transform.gameObject,iTween.Hash(
					                      			"x",px - offsetX,
					                      			"y",py - offsetY,
					                      			"time",0.4f,
													"easetype",iTween.EaseType.easeOutElastic));
								}
								else
								{
									iTween.ScaleTo(transform.gameObject,iTween.Hash(
					                      			"x",px,
					                      			"y",py,
					                      			"time",0.4f,
													"easetype",iTween.EaseType.easeOutElastic));
								}
						}
				}
				else
				if( Input.GetMouseButtonUp(0) && selected ){
						
						if(isTouchDown){
							isTouchDown = false;
							if(!disabled)
							{
									
									iTween.ScaleTo(transform.gameObject,iTween.Hash(
						                      			"x",px,
						                      			"y",py,
						                      			"time",0.4f,
														"easetype",iTween.EaseType.easeOutElastic));
									
									if(hasTexture)render.sprite = texture1;
									
									
							}
							
							// Unlike the touch path, this event fires on release even when the
							// button is disabled.
							if(TouchUp_Click_Event != null) TouchUp_Click_Event(transform.gameObject);	
						}
						
						selected = null;
				}
				
			}
		}
	}
	
	Rect createRect()
	{
		// Builds a GUI-style rect centred on the button's screen point, flipping y as
		// Screen.height minus y. The centring offset uses sprite.rect, while the size uses
		// sprite.textureRect, and both go through Utils.getX and Utils.getY.
		return new Rect(cam.WorldToScreenPoint(transform.position).x - Utils.getX(render.sprite.rect.width) / 2,Screen.height - cam.WorldToScreenPoint(transform.position).y - Utils.getY(render.sprite.rect.height) / 2,Utils.getX(render.sprite.textureRect.width),Utils.getY(render.sprite.textureRect.height));
	}
	
	/// <summary>
	/// The parameters shadow the MultiresScale and MultiresPosition fields, so only the values
	/// passed in decide what changes.
	/// </summary>
	public void makeMultiresolution(bool MultiresScale,bool MultiresPosition)
 {
  float width  = Screen.width;
  float height = Screen.height;

  		float x1 = transform.localScale.x;
 		
		// x1 is a float, so the products are computed in float despite the int fields. The x scale
		// is stretched by the screen aspect relative to the 960×640 default. At 1280×720 the
		// factor is 640/960 × 1280/720 ≈ 1.19; at 960×640 it stays 1.
		float newscaleX = x1 * DefaultScreenHeight / DefaultScreenWidth * width / height;
 
  //Do new scale
  if (MultiresScale)
   transform.localScale = new Vector3( newscaleX ,transform.localScale.y,transform.localScale.z );
 
  //Change position into new resolution according to center
  if (MultiresPosition)
  {
   
   // Position x is scaled by the same aspect factor about the parent's origin; y and z stay
   // unchanged.
   float newposX = transform.localPosition.x * DefaultScreenHeight / DefaultScreenWidth * width / height;
   transform.localPosition = new Vector3(newposX , transform.localPosition.y, transform.localPosition.z);
  }

 }

}
