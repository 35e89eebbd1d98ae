/*
 * A shot target is hidden by deactivating its object, not destroyed.
 */
using UnityEngine;

public class EnemyScript : MonoBehaviour {

	public void DestroyCharacter ()
	{
		gameObject.SetActive(false);
	}
}
