/*
 * Picks the player's car from this object's children at scene start. It activates the child named
 * "Car" plus the stored SelectedCar index, hides the rest, and points the main camera at the
 * chosen car's CoM child. It also holds three scene-loading buttons.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class InGameCarChooser : MonoBehaviour {

public static IDictionary<string,GameObject> carList = new Dictionary<string,GameObject>();
public static GameObject gameCamera;

    public bool carSelected=false;
public static GameObject selectedCar;



	void Awake () {

        gameCamera = GameObject.FindGameObjectWithTag("MainCamera");
		// carList and selectedCar are static and outlive scene loads, so the list is emptied
		// before it is rebuilt. Otherwise Add would throw on the names registered last time.
		carList.Clear();
		
		for(int i=0;i<transform.childCount;i++){
			
			GameObject tempCar = transform.GetChild(i).gameObject;
			
			
			if("Car"+PlayerPrefs.GetInt("SelectedCar")==tempCar.name){
				tempCar.SetActive(true);
				carSelected=true;
				selectedCar=tempCar;
				gameCamera.GetComponent<CamSmoothFollow>().target = tempCar.transform.FindChild("CoM").transform;
			}else{
				tempCar.SetActive(false);
			}
			
			// Add throws if two children share a name.
			carList.Add(tempCar.name,tempCar.gameObject);
			
		}
		
		// If the stored index matched no child, Car0 is used. With SelectedCar = 5 and no "Car5"
		// child, Car0 is activated and followed. A missing "Car0" child would throw here.
		if(!carSelected){
			GameObject tempcar;
			carList.TryGetValue("Car"+PlayerPrefs.GetInt("SelectedCar"),out tempcar);

            if(tempcar==null){

			carList["Car0"].SetActive(true);
			selectedCar = carList["Car0"];
			carSelected=true;
			gameCamera.GetComponent<CamSmoothFollow>().target = carList["Car0"].transform.FindChild("CoM").transform;
            }
		}
	}

    public void NextButton()
    {
        Application.LoadLevel(Application.loadedLevel + 1);
    }

    public void MenuButton() 
    {
        Application.LoadLevel(0);
    }

    public void AgainButton()
    {
        Application.LoadLevel(Application.loadedLevel);
    }

}
