/*
 * Opens a phone dialog and forwards its result to this object's OnComplete subscribers, whose list
 * starts with an empty handler.
 */
using UnityEngine;

public class MobileNativeDialog {

	public event System.Action<MNDialogResult> OnComplete = delegate {};

	public MobileNativeDialog (string title, string message)
	{
		MNWP8Dialog dialog = MNWP8Dialog.Create(title, message);
		dialog.OnComplete += OnDialogComplete;
	}

	void OnDialogComplete (MNDialogResult result)
	{
		OnComplete(result);
	}
}
