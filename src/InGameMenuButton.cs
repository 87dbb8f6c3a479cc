/*
 * Makes the attached UI Button load scene index 0 when clicked.
 */
using UnityEngine;
using UnityEngine.UI;

public class InGameMenuButton : MonoBehaviour {

    void Start() {
        GetComponent<Button>().onClick.AddListener(delegate{
            Application.LoadLevel(0);
        });
    }
}
