/*
 * Holds the SKU list and billing key. It applies a consumed purchase by matching the product id
 * against allSkus slots 0 to 3, saving the unlock to PlayerPrefs and mirroring it into
 * StaticVariables.
 */
using UnityEngine;

public class OBMENOInApps : MonoBehaviour {

	public string[] allSkus;
	public string key;

	private static OBMENOInApps _instance;

	/// <summary>
	/// Searched for with FindObjectOfType while the cache is null, so lookups repeat until such a
	/// component exists.
	/// </summary>
	public static OBMENOInApps Instance
	{
		get
		{
			if(_instance == null)
				_instance = FindObjectOfType<OBMENOInApps>();

			return _instance;
		}
	}

	// Use this for initialization
	void Start () {
	
	}

	public void purchaseSucessEvent(GooglePurchase purchase)
	{  
		
		Debug.Log( "Purchased successfully" );

		if(purchase.productId == allSkus[0])
		{
			PlayerPrefs.SetString("NoAds","true");
		}
		else if(purchase.productId == allSkus[1])
		{
			StaticVariables._unlockedGuns = "1_1_1_1_1_1";
			PlayerPrefs.SetString("UnlockedGuns",StaticVariables._unlockedGuns);
		}
		else if(purchase.productId == allSkus[2])
		{
			// Both level counters are set to 15 and read back, so the statics match the saved
			// values; slot 3 unlocks guns and levels together.
			PlayerPrefs.SetInt("UnlockedLevels",15);
			PlayerPrefs.SetInt("UnlockedLevels1",15);

			StaticVariables._unlockedLevels = PlayerPrefs.GetInt("UnlockedLevels");
			StaticVariables._unlockedLevels1 = PlayerPrefs.GetInt("UnlockedLevels1");
		}
		else if(purchase.productId == allSkus[3])
		{
			PlayerPrefs.SetString("UnlockedGuns","1_1_1_1_1_1");
			StaticVariables._unlockedGuns = PlayerPrefs.GetString("UnlockedGuns");
			PlayerPrefs.SetInt("UnlockedLevels",15);
			PlayerPrefs.SetInt("UnlockedLevels1",15);
			StaticVariables._unlockedLevels = PlayerPrefs.GetInt("UnlockedLevels");
			StaticVariables._unlockedLevels1 = PlayerPrefs.GetInt("UnlockedLevels1");
		}
	}
}
