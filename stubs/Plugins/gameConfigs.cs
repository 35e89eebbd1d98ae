// Stand-in for the publisher's ad and promotion SDK: it prints the ad or page it would show, and no ad once NoAds is bought.
using UnityEngine;

public class gameConfigs : MonoBehaviour
{
	public static gameConfigs mee;
	public const string MENU_page = "MENU";

	void Awake() { mee = this; }

	public void runActions(string page)
	{
		if(PlayerPrefs.GetString("NoAds") != "true")
			Debug.Log("Ad: interstitial on the " + page + " page");
	}
}

public static class GameConfigs2015
{
	public static void moreGames() { Debug.Log("Ad SDK: would open the publisher's more-games page"); }
	public static void shareNew() { Debug.Log("Ad SDK: would open the phone's share sheet"); }
}
