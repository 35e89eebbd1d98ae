/*
 * Downloads a texture from a URL on its own GameObject. It raises OnLoad once, with the texture or
 * with null on error, then destroys itself.
 */
using UnityEngine;
using System.Collections;

public class WWWTextureLoader : MonoBehaviour {

	private string _url;

	public event System.Action<Texture2D> OnLoad = delegate { };

	public static WWWTextureLoader Create() {
		return new GameObject ("WWWTextureLoader").AddComponent<WWWTextureLoader> ();
	}


	public void LoadTexture(string url) {
		_url = url;
		StartCoroutine (LoadCoroutine ());
	}

	private IEnumerator LoadCoroutine() {
		WWW www = new WWW(_url);
		yield return www;

		if(www.error == null) {
			OnLoad(www.texture);
		} else {
			OnLoad(null);
		}
		www.Dispose();
		Destroy(gameObject);


	}

}
