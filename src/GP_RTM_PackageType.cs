/*
 * Declares two serializable enums sharing the same 0 and 1 values.
 */
using System;
using UnityEngine;

[Serializable]
public enum GP_RTM_MessageType  {
	Reliable = 0,
	Unreliable = 1
}

[Serializable]
public enum GP_RTM_PackageType  {
	RELIABLE = 0,
	UNRELIABLE = 1
}
