/*
 * Localizes this object on Start from the stored Language value. Language 0 selects English and 1
 * selects Turkish, and any other value leaves the object unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class LanguageChanger : MonoBehaviour {

	public Sprite English;
	public Sprite Turkish;
	public string Turkish_Text;
	public string English_Text;

    /// <summary>
    /// When 0, the Image sprite is swapped. Any other value swaps the text on a Text component
    /// instead, and that component must be present.
    /// </summary>
    public int langChoser;
	void Start () {
		if (langChoser == 0) 
		{
				if (PlayerPrefs.GetInt ("Language") == 0) {
						this.GetComponent<Image> ().sprite = English;
				} else if (PlayerPrefs.GetInt ("Language") == 1) {
						this.GetComponent<Image> ().sprite = Turkish;
				} 
		} 

		else 
		{
			if (PlayerPrefs.GetInt ("Language") == 0) 
			{
				this.GetComponent<Text> ().text = English_Text;
			} else if (PlayerPrefs.GetInt ("Language") == 1) 
			{
				this.GetComponent<Text> ().text = Turkish_Text;
			}
		}
	}
}
