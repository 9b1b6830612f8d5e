// Stand-in for the Google Play billing plugin: no store can be reached here, so every purchase
// answers unpaid and nothing is unlocked.
using UnityEngine;

public static class GoogleIAB
{
	public static void purchaseProduct (string sku)
	{
		Debug.Log ("billing: the purchase of " + sku + " was not paid");
	}
}
