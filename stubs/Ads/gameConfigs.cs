// Stand-in for the ads and sharing SDK (not the SDK itself): it shows no ads and opens nothing, it prints
// what it would show, open or share.
using UnityEngine;

public class gameConfigs
{
	/// <summary>The PlayerPrefs key that the no-ads purchase sets to "true".</summary>
	public static string NoAdsDone = "NoAdsDone";
	public static string MENU_page = "MENU_page";
	public static string LEVELCOMPLETE_page = "LEVELCOMPLETE_page";
	public static gameConfigs mee = new gameConfigs();

	/// <summary>Shows the page's ad, none once the ads are bought off.</summary>
	public void runActions(string page)
	{
		if (PlayerPrefs.GetString(NoAdsDone) == "true") Debug.Log("No ad on " + page + ": ads removed");
		else Debug.Log("Ad shown on " + page);
	}

	/// <summary>There is no dialog here to enter a code, so nothing is unlocked.</summary>
	public void usePromoCode(string message, string code) => Debug.Log("Promo code prompt: " + message);

	public static void moreGames() => Debug.Log("Opening more games");
	public void shareFBMessenger(string message) => Debug.Log("Sharing on Messenger: " + message);
	public void shareTwitter(string message) => Debug.Log("Sharing on Twitter: " + message);
	public void shareWhatsapp(string message) => Debug.Log("Sharing on WhatsApp: " + message);
}

public static class GameConfigs2015
{
	public static void shareNew() => Debug.Log("Sharing on Facebook");
}
