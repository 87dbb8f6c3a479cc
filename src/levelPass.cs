using UnityEngine;

/// <summary>
/// Whether the car's front part reached the front zone (onYes) and its rear part the rear zone
/// (arkaYes); static, so both ColliderScripts instances share them.
/// </summary>
public class levelPass {
	public static bool onYes;
	public static bool arkaYes;
}
