/*
 * Eases the camera's field of view toward a target, which starts at its initial value.
 */
using UnityEngine;

public class CameraController : MonoBehaviour {

	public float _targetFieldOfView;

	void Awake ()
	{
		_targetFieldOfView = camera.fieldOfView;
	}

	void Update ()
	{
		camera.fieldOfView = Mathf.Lerp(camera.fieldOfView,_targetFieldOfView,Time.deltaTime * 5);
	}
}
