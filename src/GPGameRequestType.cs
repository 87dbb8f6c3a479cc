/*
 * Serializable game request kinds numbered from 1, not 0.
 */
using System;
using UnityEngine;


[Serializable] 
public enum GPGameRequestType {
	TYPE_GIFT = 1,
	TYPE_WISH = 2
}
