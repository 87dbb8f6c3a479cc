/*
 * Dialog outcomes with fixed values 0 to 4, matching AndroidDialogResult's first five.
 */
using UnityEngine;


public enum IOSDialogResult {
	YES = 0,
	NO = 1,
	RATED = 2,
	REMIND = 3,
	DECLINED = 4
}
