/*
 * Static helpers derive button scaling values and store them in shared static fields.
 * buttoncalculations must call the steps in order, because ydashfun reads the xdashval that
 * xdashfun just stored.
 */
using UnityEngine;

public class guiControl : MonoBehaviour {

	public static float zval;
	public static float xval;
	public static float xdashval;
	public static float ydashval;
	public static float buttonwidth;
	public static float buttonheight;
	public static float pageres;
	public static float minscreen;

	public static void xfun( float buttonwidth, float buttonheight)
	{
		xval = buttonwidth / buttonheight;
	}
	public static void xdashfun(float buttonwidth, float pageres, float minscreen)
	{
		xdashval = buttonwidth * minscreen / pageres;
	}
	public static void ydashfun(float minscreen, float xdashval)
	{
		ydashval = minscreen / xdashval;
	}
	public static void zfun()
	{
		zval = xval * ydashval;
	}

	/// <summary>
	/// With pageres 1280 and minscreen 480, a 128-wide, 160-high button gives xval 0.8, xdashval
	/// 48, ydashval 10 and zval 8.
	/// </summary>
	public static void buttoncalculations(float buttonwidth, float buttonheight, float pageres, float minscreen)
	{
		xfun(buttonwidth, buttonheight);
		xdashfun(buttonwidth, pageres, minscreen);
		ydashfun(minscreen, xdashval);
		zfun();
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
