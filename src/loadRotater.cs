/*
 * Animates a loading screen: it fades the background in, spins this object every frame, and adds a
 * dot to the text every half second.
 */
using UnityEngine;

public class loadRotater : MonoBehaviour {

	public GameObject bg;
	public TextMesh loadingTxt; 
	
	void Awake(){
		
		loadingTxt.text = "Loading.";
		
		iTween.FadeFrom(bg,iTween.Hash("a",0 , "time",2,"delay",1));
		
		InvokeRepeating("loadingprogress",1,0.5f);
	}
	void Update () {
		transform.Rotate (-Vector3.forward * 3);
	}
	
	void loadingprogress(){
		
		loadingTxt.text = loadingTxt.text + ".";
		// When a dot makes the text 11 characters, it resets at once, so one to three dots cycle.
		if (loadingTxt.text.Length > 10) {
			
			loadingTxt.text = "Loading.";
		}
	}
}
