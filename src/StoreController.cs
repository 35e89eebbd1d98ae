/*
 * Runs a store screen built from GUITexture elements. On start it resizes every texture through
 * ScaleController. Each frame, a left click is hit-tested against the buttons. A buy button asks
 * GoogleIAB to purchase the SKU at a fixed index of OBMENOInApps.Instance.allSkus, and the home
 * button loads the Menu scene.
 */
using UnityEngine;

public class StoreController : MonoBehaviour {

	public GUITexture TEX_NO_ADDS, TEX_STORE, TEX_UNLOCL_ALL_GUNS_AND_LEVELS, UNLOCK_ALL_GUNS, UNLOCK_ALL_LEVELS, TEX_BG;
	public GUITexture BUY_NO_ADDS,BUY_ALL_GUNS,BUY_ALL_LEVELS,BUY_UNLOCL_ALL_GUNS_AND_LEVELS,BTN_HOME;
	
	/// <summary>
	/// Scaling runs before any tap is handled, so the hit rectangles match the drawn sizes.
	/// </summary>
	void Start () {

		SetGUIScale ();
	}
	
	void Update () {

		if (Input.GetMouseButtonDown(0))
			TapControl(Input.mousePosition);	
	}
	void TapControl(Vector2 mPosition){
		
		// These are separate ifs rather than else-if, so a click inside overlapping rectangles
		// fires every matching action.
		if (BUY_NO_ADDS.GetScreenRect ().Contains (mPosition)) {
			
			Debug.Log ("BUY_NO_ADDS");
			// Indexes 0 to 3 must follow this button order, and allSkus needs at least four
			// entries or the lookup fails.
			GoogleIAB.purchaseProduct (OBMENOInApps.Instance.allSkus [0]);
		}
		if (BUY_ALL_GUNS.GetScreenRect ().Contains (mPosition)) {
			
			Debug.Log ("BUY_ALL_GUNS");
			GoogleIAB.purchaseProduct (OBMENOInApps.Instance.allSkus [1]);
		}
		if (BUY_ALL_LEVELS.GetScreenRect ().Contains (mPosition)) {
			
			Debug.Log ("BUY_ALL_LEVELS");
			GoogleIAB.purchaseProduct (OBMENOInApps.Instance.allSkus [2]);
		}
		if (BUY_UNLOCL_ALL_GUNS_AND_LEVELS.GetScreenRect ().Contains (mPosition)) {
			
			Debug.Log ("BUY_UNLOCL_ALL_GUNS_AND_LEVELS");
			GoogleIAB.purchaseProduct (OBMENOInApps.Instance.allSkus [3]);
		}
		
		if (BTN_HOME.GetScreenRect ().Contains (mPosition)) {
			
			Debug.Log ("BTN_HOME");
			Application.LoadLevel ("Menu");
		}	
		
	}
	void SetGUIScale(){
		
		SetToScaleController (TEX_NO_ADDS);
		SetToScaleController (TEX_STORE);
		SetToScaleController (TEX_UNLOCL_ALL_GUNS_AND_LEVELS);
		SetToScaleController (UNLOCK_ALL_GUNS);
		SetToScaleController (UNLOCK_ALL_LEVELS);
		SetToScaleController (TEX_BG);
		
		SetToScaleController (BUY_NO_ADDS);
		SetToScaleController (BUY_ALL_GUNS);
		SetToScaleController (BUY_ALL_LEVELS);
		SetToScaleController (BUY_UNLOCL_ALL_GUNS_AND_LEVELS);
		SetToScaleController (BTN_HOME);
	}
	public void SetToScaleController(GUITexture guiObject)
	{
		// Moves the inset's x and y to zero and sends its current width and height through
		// scaledRect.
		guiObject.pixelInset = ScaleController.scaledRect (0,0 ,guiObject.gameObject.guiTexture.pixelInset.width,guiObject.gameObject.guiTexture.pixelInset.height);

	}
}
