/*
 * Names eight selectable camera follow effects, Effect1 through Effect8.
 */
using UnityEngine;

public enum CameraFollowEffects{
	
	Effect1,
	Effect2,
	Effect3,
	Effect4,
	Effect5,
	Effect6,
	Effect7,
	Effect8
}
