/*
 * Here FRIENDS is 0 and GLOBAL is 1, the reverse of GPCollectionType.
 */
using UnityEngine;

public enum GCCollectionType  {
	GLOBAL = 1,
	FRIENDS = 0
}
