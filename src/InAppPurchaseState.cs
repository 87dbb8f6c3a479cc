/*
 * Four purchase states with implicit values 0 to 3.
 */
using UnityEngine;

public enum InAppPurchaseState {
	Purchased,
	Failed,
	Deferred,
	Restored
}
