/*
 * Two image formats with implicit values 0 and 1.
 */
using UnityEngine;

public enum IOSGallaeryLoadImageFormat {
	PNG,
	JPEG
}
