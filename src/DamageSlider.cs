/*
 * Shrinks a GUITexture bar one pixel per step down to a floor set by StaticVariables._carDamage.
 */
using UnityEngine;
using System.Collections;

public class DamageSlider : MonoBehaviour {
	public GUITexture	_damageSlider;
	
	public static DamageSlider _damageDisplay;
	
	public float _damageRate;
	// Use this for initialization
	void Start () {

		_damageDisplay=this;
		_damageSlider.pixelInset = new Rect(0,0,100,_damageSlider.pixelInset.height);
		
		// Starts at 100, matching the width set just above.
		_damageRate=100;
		
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	
	public void DamageReport(){

		// A new report ends the drain still running, so only one drains the slider.
		StopAllCoroutines();
		if(StaticVariables._carDamage==30f){
			StartCoroutine(MinusDamage(0.05f));
		}else if(StaticVariables._carDamage==60f){

			StartCoroutine(MinusDamage(0.1f));
		}else if(StaticVariables._carDamage==100f){
			

			StartCoroutine(MinusDamage(0.1f));

		}
		
	}
	
	/// <summary>
	/// Recursive coroutine: each step lowers the width by 1 and starts the next step. Because
	/// _carDamage is re-read on every step, the floor follows it. At 30 the bar stops at 70 after
	/// 30 steps of 0.05 s.
	/// </summary>
	IEnumerator MinusDamage(float sec){

		yield return new WaitForSeconds(sec);

		if(StaticVariables._carDamage==30f && _damageRate>70){
						_damageRate-=1;
						_damageSlider.pixelInset = new Rect(0,0,_damageRate,_damageSlider.pixelInset.height);
						StartCoroutine(MinusDamage(0.05f));
				}else if(StaticVariables._carDamage==60f && _damageRate>40){
			
						_damageRate-=1;
						_damageSlider.pixelInset = new Rect(0,0,_damageRate,_damageSlider.pixelInset.height);
						StartCoroutine(MinusDamage(0.05f));
				}else if(StaticVariables._carDamage==100f && _damageRate>=0){
						_damageRate-=1;
						_damageSlider.pixelInset = new Rect(0,0,_damageRate,_damageSlider.pixelInset.height);
			
						if(_damageSlider.pixelInset.width==0){
							// When the width reaches 0, the height is set to 0 too.
							_damageSlider.pixelInset = new Rect(0,0,_damageRate,0);

						}
			
						StartCoroutine(MinusDamage(0.01f));
				}
		
		
		
	}
	
}
