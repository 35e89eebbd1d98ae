using UnityEngine;

public static class ScaleController {

	public static float yDivValue;
	public static float yValue;

	/// <summary>
	/// Scales a rect of the 1280x800 layout to the current screen.
	/// </summary>
	public static Rect scaledRect (float x, float y, float width, float height)
	{
		return new Rect(x * Screen.width / 1280f, y * Screen.height / 800f, width * Screen.width / 1280f, height * Screen.height / 800f);
	}

	/// <summary>
	/// Sets yDivValue and yValue so that Screen.width/yDivValue and Screen.width/yValue are the
	/// width and height scaled from the refWidth x refHeight layout.
	/// </summary>
	public static void scaledRected (float width, float height, float refWidth, float refHeight)
	{
		yDivValue = refWidth / width;
		yValue = Screen.width * refHeight / (height * Screen.height);
	}
}
