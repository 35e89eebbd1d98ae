/*
 * Names the three spatial axes as selectable values.
 */
using UnityEngine;

public enum ConstraintAxis {
	
	X, Y, Z
}
