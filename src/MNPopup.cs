/*
 * A popup whose completion callback starts as an empty handler, so it can be called before anyone
 * subscribes.
 */
using UnityEngine;

public class MNPopup : BaseWP8Popup {

	public System.Action<MNDialogResult> OnComplete = delegate {};
}
