/*
 * Shows an animated dots text and loads the scene named by the static levelname. It waits at least
 * three seconds, and then until that scene is fully streamed. If no name was set, it falls back to
 * "Menu".
 */
using UnityEngine;
using System.Collections;

public class LoadingGame : MonoBehaviour {


	public static string levelname;
	public GUIText _loadingText;
	bool loadGame;


	// Use this for initialization

	void Start () {
		Time.timeScale = 1;
		Invoke("After",3);
		StartCoroutine("SetText","...");
	}

	void After ()
	{
		loadGame = true;
	}
	// Update is called once per frame
	void Update () {

		if(levelname == null)
		{
			levelname = "Menu";
		}
		if(loadGame && Application.GetStreamProgressForLevel(levelname) == 1)
		       Application.LoadLevel(levelname);
	}

	IEnumerator SetText (string _text)
	{
		string temp = string.Empty;

		// Each pass reveals one more dot every 0.2 s and then restarts itself, so the text cycles
		// ".", "..", "..." indefinitely.
		for (int i = 0; i < _text.Length; i++) {
			temp = temp.Insert(i,_text[i].ToString());
			_loadingText.text = temp;
			yield return new WaitForSeconds(.2f);
		}

		StartCoroutine("SetText","...");
	}
}
