/*
 * Two data send modes with implicit values 0 and 1.
 */
using UnityEngine;

public enum GameCenterDataSendType 
{
	RELIABLE,
	UNRELIABLE
}
