using UnityEngine;

/// <summary>
/// On "BarSlider": shows ValuePassed, 0 to 100, as that share of the bar's width at start.
/// </summary>
public class EnergyBar : MonoBehaviour {

	public static float ValuePassed;
	float fullWidth;

	// Use this for initialization
	void Start () {
		fullWidth=guiTexture.pixelInset.width;
	}

	// Update is called once per frame
	void Update () {
		Rect bar=guiTexture.pixelInset;
		guiTexture.pixelInset=new Rect(bar.x,bar.y,fullWidth*ValuePassed/100,bar.height);
	}
}
