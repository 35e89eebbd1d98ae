/*
 * Spins this object slowly around the vertical axis and lets the player turn it by dragging a
 * finger or moving the mouse with the left button held. Input rotates a hidden helper object, and
 * each frame the real rotation eases toward the helper's, so drags look smoothed.
 */
using UnityEngine;

public class GunRotate : MonoBehaviour {
	public float speed;

	GameObject _rotationTarget;

	void Start ()
	{		
		// The helper is an empty object created at runtime; it only carries the target rotation.
		_rotationTarget = new GameObject ();
		if (speed == 0){
			speed = 2000;
		}
		_rotationTarget.transform.rotation = transform.rotation;
	}
		
	void Update ()
	{

		if (StaticVariables.forMobile) {

			Touch[] myTouches=Input.touches;
			
				if(myTouches.Length > 0 && myTouches[0].phase==TouchPhase.Moved)
				{
				_rotationTarget.transform.RotateAround ( _rotationTarget.transform.position, -Vector3.up,  myTouches[0].deltaPosition.x);
				}
				else
				{
				_rotationTarget.transform.Rotate(Vector3.up, Time.deltaTime * speed);

				}
					
		}
		else{
			if (Input.GetMouseButton(0))
		{
				_rotationTarget.transform.RotateAround ( _rotationTarget.transform.position, -Vector3.up,  Input.GetAxis ("Mouse X")*2);

		}

			else{	
				_rotationTarget.transform.RotateAround ( _rotationTarget.transform.position, -Vector3.up,  Time.deltaTime * -5);

			}
	
		}

		// Slerp by deltaTime*4 covers that fraction of the remaining angle each frame, e.g. about
		// 6.7% at 60 fps.
		transform.rotation =Quaternion.Slerp(transform.rotation,_rotationTarget.transform.rotation,Time.deltaTime*4);
	}
}
