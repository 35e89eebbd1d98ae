/*
 * Creates a dialog on a new GameObject named WP8Dialog; OK reports YES and cancel reports NO, and
 * each then destroys that object.
 */
using UnityEngine;

public class MNWP8Dialog : MNPopup {



	public static MNWP8Dialog Create(string title, string message) {
		
		MNWP8Dialog popup = new GameObject("WP8Dialog").AddComponent<MNWP8Dialog>();
		popup.title = title;
		popup.message = message;
		popup.init();

		
		return popup;
	}

	public void init() {


	}
	
	
	public void OnOkDel() {
		OnComplete(MNDialogResult.YES);
		Destroy(gameObject);
	}


	public void OnCancelDel() {
		OnComplete(MNDialogResult.NO);

		Destroy(gameObject);
	}
}
