/*
 * Tracks whether a car's CarFront and CarBack colliders are inside this trigger and reports
 * progress through fixed EnergyBar.ValuePassed values. The check runs only once the number of
 * objects tagged Path equals Path_Follow.PathRefScript.PathNumber.
 */
using UnityEngine;
using System.Collections;

public class ParkingTrigger : MonoBehaviour  
{
	bool CarFront;
	bool CarBack;
	bool Waiting;
	GameObject BarSlider;
	public GameObject[] PathFollowCount;
	
	void Awake()
	{
		BarSlider = GameObject.Find("BarSlider");
		PathFollowCount = GameObject.FindGameObjectsWithTag("Path");
	}
	
	// Use this for initialization
	void Start () {
		BarSlider.gameObject.SetActive(false);
	}
	
	void Update () {
	}
    
    void OnTriggerStay (Collider ParkPosition)
	{
	if(PathFollowCount.Length == Path_Follow.PathRefScript.PathNumber)
	{
		BarSlider.gameObject.SetActive(true);
		
		if (ParkPosition.gameObject.name == "CarFront") 
		{
			if (CarBack == false)
			{
				// The front alone gives 25, the back gives 45 whether or not the front is in, and
				// both together give 75.
				EnergyBar.ValuePassed = 25;
			}
		
		CarFront = true;
		}
		
		if (ParkPosition.gameObject.name == "CarBack") 
		{
			EnergyBar.ValuePassed = 45;
		CarBack = true;
		}
		
		if (CarFront == true && CarBack == true) 
		{	
		EnergyBar.ValuePassed = 75;
		// Started on every frame both are inside, but only one wait runs at a time; it checks
		// again before calling LevelWin.
		StartCoroutine(CarParked(2));
		}
	}
	}

	/// <summary>
	/// When one collider leaves, the bar drops to 25 if the other is still inside and to 0 if not.
	/// The bar is hidden once both are out.
	/// </summary>
	void OnTriggerExit(Collider ParkPosition)
	{
		if (ParkPosition.gameObject.name == "CarFront") 
		{
			if (CarBack == false)
			{
				EnergyBar.ValuePassed = 0;
			}
			else
			{
			EnergyBar.ValuePassed = 25;
			}
		CarFront = false;
		}
		if (ParkPosition.gameObject.name == "CarBack") 
		{
			if (CarFront == false)
			{
				EnergyBar.ValuePassed = 0;
			}
			else
			{
			EnergyBar.ValuePassed = 25;
			}
		CarBack = false;
		}
		
		if (CarFront == false && CarBack == false) 
		{
		EnergyBar.ValuePassed = 0;
		BarSlider.gameObject.SetActive(false);
		}
		
	}
    
    IEnumerator CarParked(float ParkedSec) 
	{
		// 85 is written before the Waiting check, so each frame's call replaces the 75 set in
		// OnTriggerStay, even while an earlier wait is still running.
		EnergyBar.ValuePassed = 85;
		if (Waiting) yield break;
		Waiting = true;
    	yield return new WaitForSeconds (ParkedSec);
		Waiting = false;
    	if (CarFront == true && CarBack == true) 
		{	
		GameManager.gameManager.LevelWin();
		}
	}
}
