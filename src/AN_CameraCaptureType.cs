/*
 * Names two camera capture modes with fixed values 0 and 1.
 */
using UnityEngine;


public enum AN_CameraCaptureType {
	Thumbnail = 0, 
	FullSizePhoto = 1,
}
