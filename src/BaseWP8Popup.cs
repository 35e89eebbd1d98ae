/*
 * Holds the title and message text for a popup component.
 */
using UnityEngine;


public class BaseWP8Popup : MonoBehaviour {
	
	public string title;
	public string message;
}
