/*
 * Slides a page's buttons together, either back to their scene places or off screen.
 */
using UnityEngine;

public class ButtonAnims : MonoBehaviour {

	public MoveUIBase[] _buttons;

	public void CallAllAnims ()
	{
		foreach(MoveUIBase button in _buttons)
			button.CallStart();
	}

	public void ReverseAll ()
	{
		foreach(MoveUIBase button in _buttons)
			button.Reverse();
	}
}
