using UnityEngine;

public class MoveUIBase : MonoBehaviour {

	Vector3 _onScreenPos;

	void Awake ()
	{
		// The place the element has in the scene is its place on screen.
		_onScreenPos = transform.localPosition;
	}

	public void CallStart ()
	{
		iTween.MoveTo(gameObject,iTween.Hash("x",_onScreenPos.x,"local",true,"easetype",iTween.EaseType.linear));
	}

	public void Reverse ()
	{
		// Two screen widths to the right is off screen.
		iTween.MoveTo(gameObject,iTween.Hash("x",_onScreenPos.x + 2,"local",true,"easetype",iTween.EaseType.linear));
	}
}
