/*
 * Makes the attached UI Button load the next scene in build order when clicked.
 */
using UnityEngine;
using UnityEngine.UI;

public class InGameNextButton : MonoBehaviour {

	void Start () {
        GetComponent<Button>().onClick.AddListener(delegate {

            Application.LoadLevel(Application.loadedLevel + 1);
        });
	}
}
