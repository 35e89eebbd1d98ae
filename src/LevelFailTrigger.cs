/*
 * Ends the level as a missed shot when an Enemy- or Girl-tagged collider enters this trigger
 * before the level is won. CallLevelFail sets the same outcome directly.
 */
using UnityEngine;

public class LevelFailTrigger : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter (Collider _obj)
	{
		Debug.Log("Triggeres Obj" + _obj.tag);
		if(!GameManager._manager.levelWin)
		{
		if(_obj.transform.tag == "Enemy" ||_obj.transform.tag =="Girl")
		{
			StaticVariables.levelFailDetails = "You miss the shot";
			GameManager._manager.LevelFail();
		}
		}
	}

	public void CallLevelFail ()
	{
		StaticVariables.levelFailDetails = "You miss the shot";
		GameManager._manager.LevelFail();
	}
}
