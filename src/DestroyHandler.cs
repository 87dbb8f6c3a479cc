/*
 * Keeps the first instance alive across scene loads and destroys any later copy.
 */
using UnityEngine;

public class DestroyHandler : MonoBehaviour {
	public static DestroyHandler Instance { get; private set; }
	void Awake()
	{
		if (Instance == null)
		{
			Instance = this;
			DontDestroyOnLoad(gameObject);
		}
		else
		{
			Destroy(gameObject);
			Destroy(this);
		}
	}	
}
