/*
 * Here GLOBAL is 0 and FRIENDS is 1, unlike GCCollectionType.
 */
using UnityEngine;

public enum GPCollectionType  {
	GLOBAL = 0,
	FRIENDS = 1
}
