/*
 * When the loaded scene is named Menu, finds the object called BG and resizes its GUITexture
 * through ScaleController. The two static helpers each set a GUITexture inset at the origin. One
 * passes the texture's current width and height to ScaleController.scaledRect. The other builds
 * the size from the screen width and ScaleController values.
 */
using UnityEngine;

public class NewMenuScript : MonoBehaviour {

	GUITexture BG;
	GUITexture Title;
	GUITexture Character;
	
	void Start () {
		

		
		if(Application.loadedLevelName == "Menu")
		{
			BG = GameObject.Find("BG").guiTexture;

			
			SetToScaleController(BG);
		}

	}
	
	public static void SetToScaleController (GUITexture guiObject)
	{
		guiObject.pixelInset = ScaleController.scaledRect(0,
		                                                  0,
		                                                  guiObject.gameObject.guiTexture.pixelInset.width,
		                                                  guiObject.gameObject.guiTexture.pixelInset.height);
	}
	
	
	public static void SetToScaledRected (GUITexture guiObject)
	{
		ScaleController.scaledRected(guiObject.gameObject.guiTexture.pixelInset.width,
		                             guiObject.guiTexture.pixelInset.height,1280,480);
		
		// Both new sizes come from Screen.width, divided by ScaleController.yDivValue for the
		// width and by yValue for the height.
		guiObject.pixelInset = new Rect(0f,
		                                0f,
		                                Screen.width/ScaleController.yDivValue, Screen.width/ScaleController.yValue
		                                );
	}
}
