/*
 * Declares dialog outcome values and a separate three-member colour enum.
 */
using UnityEngine;

public enum MNDialogResult {
	YES,
	NO,
	RATED,
	REMIND,
	DECLINED,
	CLOSED
}

public enum colorName {
	red,
	blue,
	green,
}
