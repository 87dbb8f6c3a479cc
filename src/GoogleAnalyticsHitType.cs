/*
 * Eight hit types with implicit values 0 to 7 in order.
 */
using UnityEngine;

public enum GoogleAnalyticsHitType {
	PAGEVIEW,
	APPVIEW,
	EVENT,
	TRANSACTION,
	ITEM,
	SOCIAL,
	EXCEPTION,
	TIMING
}
