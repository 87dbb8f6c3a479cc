/*
 * Serializable log levels with implicit values 0 to 3, least severe first.
 */
using System;
using UnityEngine;


[Serializable]
public enum GPLogLevel {
	VERBOSE,
	INFO,
	WARNING,
	ERROR
}
