/*
 * Draws a loading bar that eases toward full. Once the shown percentage passes 99, it loads the
 * scene named in LoadingGame.levelname. Update advances progress, and OnGUI draws the bar and
 * converts progress into the whole percentage that Update checks. So the scene switch comes in the
 * frame after the label first reads 100.
 */
using UnityEngine;

public class LoadingHandler : MonoBehaviour
{
	public GUITexture LoadingBG;	
	private float progress,endProgress;
	public GUIStyle fontStyle;
	public Texture[] LoadingBar;
	public static int levelnumber;
	public static string levelname;
	int proStatus;
	public float x;
	public float y;

	void  Start ()
	{
		Time.timeScale = 1;
		proStatus = 0;
		endProgress = 1f;
		SetToScaleController(LoadingBG);
		fontStyle.fontSize = 28;
		fontStyle.normal.textColor = Color.white;
	}

	void  ChangeScene ()
	{
		Application.LoadLevel (LoadingGame.levelname);
	}

	
	void  Update ()
	{		
		
		// Lerp by 0.8*deltaTime closes a fixed share of the gap each frame, about 1.3% at 60 fps,
		// so progress only approaches 1. Rounding in OnGUI lets proStatus reach 100, e.g. 0.996
		// gives 100.
		progress = Mathf.Lerp (progress, endProgress, Time.deltaTime * 0.8f);

		if (proStatus > 99) {
			ChangeScene ();

		}
	}

	void  OnGUI ()
	{



		if (LoadingBar[0] == null) {
			return;
		}
		setGUIScale ();
		GUI.DrawTexture (new Rect (920, 740, 342, 20), LoadingBar [0]);
		// The group clips the full fill texture to 334*progress pixels wide, so the bar grows from
		// left to right.
		GUI.BeginGroup (new Rect (923, 743.495f, 334 * progress, 14));
		GUI.DrawTexture (new Rect (0, 0, 334, 14), LoadingBar [1]);		
		GUI.EndGroup ();
		proStatus = System.Convert.ToInt16 (progress*100);
		GUI.Label (new Rect (832, 732, 100, 100), " " + proStatus.ToString ("0") + "%", fontStyle);

	}
	public static void setGUIScale ()
	{
		// Scales GUI drawing so coordinates laid out for 1280×800 stretch to the current screen
		// size.
		GUI.matrix = Matrix4x4.Scale (new Vector3 (Screen.width / 1280f, Screen.height / 800f, 1));
	}

	public void SetToScaleController (GUITexture guiObject)
	{
		guiObject.pixelInset = ScaleController.scaledRect (0, 0, guiObject.gameObject.guiTexture.pixelInset.width, guiObject.gameObject.guiTexture.pixelInset.height);
	}
}
