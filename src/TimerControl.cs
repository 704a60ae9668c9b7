using UnityEngine;

public class TimerControl : MonoBehaviour {
	
	GameObject timerDisplay;
	public static float missionTimer;
	int min;
	float sec;
	
	private float GUITextureHeight;
	private float GUITextureWidth;
	
	float GUIPageWidth = 1280;
	float GUIPageHeight = 800; 
	
	 public GUITexture timeShow;
	
	
	/// <summary>
	/// Scales a texture designed for a 1280x800 page to the current screen, e.g. a 128 px wide
	/// texture on a 1920 px screen gets 192 px.
	/// </summary>
	void GuiTextureSizer(GUITexture GUITextureName){
    GUITextureName.pixelInset = new Rect(0,0,Screen.width * (GUITextureName.texture.width/GUIPageWidth),Screen.height*(GUITextureName.texture.height/GUIPageHeight));
	}
	
	void Awake()
	{
		
	}

	// Use this for initialization
	void Start () 
	{
		                      
		StaticVariables._penaltyTime = 0;
		min = 0;
		missionTimer = 0;
		guiText.fontSize = Screen.width/25;
		GuiTextureSizer(timeShow);
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Penalty seconds are added on top of the elapsed scene time, so penalties push the clock
		// forward at once.
		missionTimer = Time.timeSinceLevelLoad + StaticVariables._penaltyTime;
		
		sec = (int)(missionTimer % 60f);
        min = (int)(missionTimer / 60f);
		// Whole seconds are formatted to two digits, e.g. 125.4 s shows as "2:05" and 59.7 s as "0:59".
		guiText.text = string.Format("{0:0}:{1:00} ",min,sec);
		
	
	}
}
