/*
 * On enable, pushes this level's description, font size and target count into the shared
 * GameManager and its LevelManager. Dash-separated parts of the description become separate lines.
 */
using UnityEngine;

public class LevelTextandtarget : MonoBehaviour {

	public string _levelDescriptionText;
	public int _levelTargetCount;
	public int _fontSize;
	// Use this for initialization
	
	void OnEnable () 
	{

		SetLevelDetails();
	}

	void SetLevelDetails ()
	{
		if(_fontSize != 0)
		{
			GameManager._manager._description.fontSize = _fontSize;
		}
		// Without a dash the whole text is one line.
		string[] lines=new string[]{_levelDescriptionText};
		
		
		
		if(_levelDescriptionText.Contains("-"))
		{
			lines = _levelDescriptionText.Split('-');
		}

		GameManager._manager._levelManager.targetedCount = _levelTargetCount;
		GameManager._manager._targetVal.text = _levelTargetCount.ToString();

		string newString = string.Empty;

		// Each part gets a trailing newline, e.g. "Kill-the guard" becomes "Kill\nthe guard\n".
		for (int i = 0; i <lines.Length; i++) {
			newString = newString + lines[i] + "\n";
		}

		GameManager._manager._levelManager._text = newString;
	}
}
