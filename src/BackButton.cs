using UnityEngine;

public class BackButton : MonoBehaviour {

	public int toOpen;
	
	// Update is called once per frame
	void Update () {
		// Escape is the Android back key; both paths load scene index toOpen.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel(toOpen);
		}
	}

	public void backCar(){
		Application.LoadLevel(toOpen);
	}
}
