using UnityEngine;

/// <summary>
/// Shows one car at a time; Next and Prev step, wrapping, through the unlocked cars only.
/// </summary>
public class CarSelection : MonoBehaviour {

	public static CarSelection CarChoice;
	public GameObject[] cars;

	// Use this for initialization
	void Start () {
		CarChoice=this;
		ShowCar(StaticVariables.carNumber<UnlockedCars() ? StaticVariables.carNumber : 0);
	}

	// The first car is always open, even before any unlock is saved.
	int UnlockedCars(){
		return Mathf.Clamp(PlayerPrefs.GetInt(GameEnumCars.UnlockedCars),1,cars.Length);
	}

	public void CarNext(){
		ShowCar((StaticVariables.carNumber+1)%UnlockedCars());
	}

	public void CarPrev(){
		ShowCar((StaticVariables.carNumber+UnlockedCars()-1)%UnlockedCars());
	}

	void ShowCar(int number){
		for(int i=0;i<cars.Length;i++){
			cars[i].SetActive(i==number);
		}
		StaticVariables.carNumber=number;
		StaticVariables.carSelected=cars[number].name;
	}
}
