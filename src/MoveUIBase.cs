using UnityEngine;
using System.Collections;

public class MoveUIBase : MonoBehaviour 
{

	public bool xDir=false;
	public bool yDir = false;
	public bool left=false;
	public bool up = false;
	public bool scale = false;
	public bool ui = false;

	public float distance=0;
	public float time=0;
	public float delay=0;
	public float _val;
	float _xVal;
	
	public iTween.EaseType effectType;
	public iTween.LoopType loopType;


	// Use this for initialization
	void Start () 
	{
	
		// Call waits at least one frame before tweening, so the offsets applied below are in place
		// before the move back starts.
		StartCoroutine("Call");
	
		// Shifts the object one unit toward the side it enters from and keeps the original x in
		// _xVal as the tween target, and in _val.
		if (xDir)
		{
			Vector3 _pos = transform.position;
			_val = _pos.x;
			_xVal = _pos.x;
			if (left)
			{
				_pos.x -=1;
			}
			else
			{
				_pos.x +=1;
			}
			transform.position = _pos;
		}


		//	       modifying position in y axis 


		if (yDir)
		{
			Vector3 _pos = transform.position;
			_val = _pos.y;
			if (up)
			{
				_pos.y +=1;
			}
			else
			{
				_pos.y -=1;
			}
			transform.position = _pos;
		}
		
		// _val holds the last coordinate saved above, or 0 if neither axis is set.
		if (scale)
		{
			iTween.ScaleAdd(gameObject,iTween.Hash(
			"x",_val,
			"y",_val,
			"time",time,
			"delay",delay,
			"looptype",loopType,
			"easetype",effectType));
		}
	}

	
	IEnumerator Call()
	{
		yield return new WaitForSeconds(delay);
		if (xDir)
		{
			iTween.MoveTo(gameObject,iTween.Hash(
				"x",_xVal,
				"looptype",loopType,
				"time",time,
				"easeType",effectType));			
		}
		if (yDir)
		{
			Hashtable _move = iTween.Hash(
				"y",_val,
				"looptype",loopType,
				"time",time,
				"easeType",effectType);
			// iTween stops the x move when this one begins, so this one takes the x target too.
			if (xDir) _move["x"] = _xVal;
			iTween.MoveTo(gameObject,_move);	
		}

	}
	
	
}
