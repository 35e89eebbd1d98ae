using UnityEngine;

/// <summary>
/// Order sets the numeric values 0 to 2; keep it stable if casts depend on it.
/// </summary>
public enum GunStateProp{ // guns Animation Trigger State

	shooting,idle,reloading
}
