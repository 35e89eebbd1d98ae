/*
 * Creates a one-button popup on a new GameObject; its callback reports YES through OnComplete,
 * then destroys the object.
 */
using UnityEngine;

public class MNWP8Message : MNPopup {



	public static MNWP8Message Create(string title, string message) {

		MNWP8Message popup = new GameObject("WP8Message").AddComponent<MNWP8Message>();
		popup.title = title;
		popup.message = message;
		popup.init();

		return popup;
	}

	public void init() {

	}

	public void onPopUpCallBack(){
		OnComplete(MNDialogResult.YES);
		Destroy(gameObject);
	}
}
