/*
 * Moves _lowrry forward at 10 units a second. On level 10 it starts at once. Otherwise it starts
 * when an Enemy enters this trigger, which also destroys that enemy and disables the trigger.
 */
using UnityEngine;

public class LowrryTrigger : MonoBehaviour {

	public GameObject _lowrry;
	public bool moveLowry;


	void Start ()
	{
		if(StaticVariables._levelNumber == 10)
		{
			moveLowry = true;
		}

	}

	void Update ()
	{
		if(moveLowry)
		{
			_lowrry.transform.Translate(Vector3.forward * Time.deltaTime * 10);

		}	
	}

	void OnTriggerEnter (Collider _obj)
	{
		if(_obj.tag == "Enemy")
		{
			collider.enabled = false;
			_obj.transform.GetComponentInParent<EnemyScript>().DestroyCharacter();
			moveLowry = true;
		}
	}
}
