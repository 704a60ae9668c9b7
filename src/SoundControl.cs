/*
 * The static Sound flag holds the on/off state for every instance. Update sets this object's
 * texture to match the flag each frame. A mouse release inside Btn_Sound's screen rect flips the
 * flag and sets AudioListener.volume to 0 or 1.
 */
using UnityEngine;

public class SoundControl : MonoBehaviour {

	public static bool Sound= true;
	public GUITexture Btn_Sound ;
	public Texture Sound_Off_Texture;
	public Texture Sound_On_Texture;
	
	// Use this for initialization
	void Start ()
	{
		guiTexture.texture = Sound_On_Texture;
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Sound)
		{
			guiTexture.texture = Sound_On_Texture;
		
		}
		if(Sound == false)
		{
				guiTexture.texture = Sound_Off_Texture;
		
		}
		if(Input.GetMouseButtonUp(0))
		{
		MouseButtonClick(Input.mousePosition);
		}

	
	}
	
	void MouseButtonClick(Vector3 MousePosi)
	{
		
		// The click only counts when the release point lies in the button's rect and the button is
		// active in the hierarchy.
		if(Btn_Sound.GetScreenRect().Contains(MousePosi) && Btn_Sound.gameObject.activeInHierarchy)
		{
			if(Sound == true)
		{
		Sound = false;
		guiTexture.texture = Sound_Off_Texture;
		AudioListener.volume = 0;
		
		print("Sound Off");
		}
		
		else
		{
		Sound = true;
		guiTexture.texture = Sound_On_Texture;
		
		AudioListener.volume = 1;
		
		print("Sound On");
		}
		}
		
	}
}
