using UnityEngine;

public class DamageDisplay : MonoBehaviour {

	public Texture2D _firstHit;
	public Texture2D _finalHit;

	/// <summary>
	/// Set in Start; the last instance started wins.
	/// </summary>
	public static DamageDisplay _changeDamage;

	// Use this for initialization
	void Start () {
	
		_changeDamage=this;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void DamageReport(){

			// Only exactly 1 and 2 change the texture; other damage values leave it as it is.
			if(StaticVariables._carDamage==1f){

			gameObject.guiTexture.texture = _firstHit;
				
			}else if(StaticVariables._carDamage==2f){

			gameObject.guiTexture.texture = _finalHit;

				}



		}


}
