/*
 * Holds one fixed preference key name and one changeable flag string.
 */
using UnityEngine;

public class GameEnums {

	public const string ShownGameHelp = "ShownGameHelp";
	public static string CanShowGameHelp = "true";
}
