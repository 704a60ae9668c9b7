/*
 * Turns vertical touch swipes on the gearset texture into a two-position gear switch. Each swipe
 * swaps the gear image between the Up and Down resources and moves it inside the gearset. The
 * static swipegear flag holds the chosen position: true after a downward swipe, false after an
 * upward one.
 */
using UnityEngine;

public class changetexture : MonoBehaviour {
	bool isclicked=false;
	bool isdown=false;
	private Vector2 pos1 = new Vector2(0,0);
	private Vector2 pos2 = new Vector2(0,0);
	bool isright=false;
	public GameObject gear;
	public GUITexture gearset;
	bool isup=false;
	public static bool swipegear = false;
	public static bool park;
	static bool yesornot;
	// Use this for initialization
	void Start () {
		
		Input.multiTouchEnabled = true;
		
		gear.AddComponent<GUITexture>().texture = Resources.Load("Up") as Texture2D;
		gearset.pixelInset = new Rect(4.51f, 0f, Screen.width /8 , Screen.width/6 );
		// The gear inset is sized from the gearset inset set on the line above, so that line must
		// run first.
		gear.guiTexture.pixelInset = new Rect(gearset.pixelInset.width/2.8f,gearset.pixelInset.height/4f, Screen.width /10, Screen.width/8);
		swipegear = false;
		park = false;
	}
	
	// Update is called once per frame
	void Update () {
		
		for (int i=0; i < Input.touchCount; i++) {
			if(gearset.guiTexture.HitTest(Input.GetTouch(i).position))
			{
				print ("change gear....");

				if(Input.GetTouch(i).phase == TouchPhase.Began){

					pos1 = Input.GetTouch(i).position;
					print ("change gear....");
				}
			
				
				if(Input.GetTouch(i).phase == TouchPhase.Moved){
					
					// Compares against the position stored at Began; a drop of 2 pixels or more,
					// say from y=100 to y=97, counts as a downward swipe.
					if (pos1.y - Input.GetTouch(i).position.y >= 2){
						gear.guiTexture.texture = Resources.Load("Down") as Texture2D;

						guiControl.buttoncalculations(gear.gameObject.guiTexture.pixelInset.width, gear.gameObject.guiTexture.pixelInset.height, 1280, 480);
						gear.guiTexture.pixelInset = new Rect(gear.guiTexture.pixelInset.x,  - gearset.guiTexture.pixelInset.height /8  , Screen.width / 10, Screen.width/8);
						isdown = true;
						isup =false;
						swipegear = true;

					}
					// A rise of 2 pixels or more selects Up. Moves of under 2 pixels either way
					// change nothing.
					if (pos1.y - Input.GetTouch(i).position.y <= -2){
						gear.guiTexture.texture = Resources.Load("Up") as Texture2D;
						gear.guiTexture.pixelInset = new Rect(gear.guiTexture.pixelInset.x, gearset.guiTexture.pixelInset.height /2.5f, Screen.width / 10, Screen.width/8);
						isup = true;
						isdown = false;
						swipegear=false;
					}

				}
			}
		}
	}

	
	
	
	void OnMouseDown()
	{
		isclicked = true;
		pos1 = Input.mousePosition;
		pos2 = Input.mousePosition;
		
	}
	void OnMouseUp()
	{
		isclicked = false;
		pos2 = Input.mousePosition;
	}
}
