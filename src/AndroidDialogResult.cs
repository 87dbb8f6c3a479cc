/*
 * Dialog outcomes with fixed values 0 to 5 for callback handling.
 */
using UnityEngine;



public enum AndroidDialogResult {
	YES = 0,
	NO = 1,
	RATED = 2,
	REMIND = 3,
	DECLINED = 4,
	CLOSED = 5
}
