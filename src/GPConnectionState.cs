/*
 * Serializable connection states with implicit values 0 to 3 in order.
 */
using System;
using UnityEngine;


[Serializable]
public enum GPConnectionState {
    STATE_UNCONFIGURED,
    STATE_DISCONNECTED,
	STATE_CONNECTING,
    STATE_CONNECTED
}
