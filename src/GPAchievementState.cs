/*
 * Serializable achievement states with implicit values 0, 1 and 2.
 */
using System;
using UnityEngine;


[Serializable] 
public enum GPAchievementState {
	STATE_UNLOCKED,
	STATE_REVEALED,
	STATE_HIDDEN
}
