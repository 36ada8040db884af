/*
 * Connects the Soomla store to an ad-removal flag: Start initializes the store with the configured
 * product IDs and subscribes purchase and error handlers. Each handler logs its event and appends
 * it to a running text log. A completed purchase whose item ID matches the first configured ID
 * stores isAdRemoved as 1 in PlayerPrefs, saves it and hides the banner.
 */
using UnityEngine;
using Soomla.Store;
using Soomla;
using System.Collections.Generic;

public class SoomlaFoo : MonoBehaviour {

	/// <summary>
	/// Read in Start and by the purchase handlers; index 0 is the ad-removal product, so the array
	/// needs at least one entry before a purchase arrives.
	/// </summary>
	public string[ ] purchaseIDs;

	/// <summary>
	/// Event text is concatenated with no separator, so after one start event for item x it reads
	/// "&lt;nothing&gt;OnItemPurchaseStarted: x".
	/// </summary>
	private string s = "<nothing>";

	private void Start() {
		Debug.Log("Initialize Soomla Foo Purchase Items No-" + purchaseIDs.Length);
		
		SoomlaStore.Initialize (new SoomlaTest(purchaseIDs));
		
		StoreEvents.OnMarketPurchaseStarted         += OnMarketPurchaseStarted;
		StoreEvents.OnMarketPurchase                += OnMarketPurchase;
		StoreEvents.OnItemPurchaseStarted           += OnItemPurchaseStarted;
		StoreEvents.OnItemPurchased                 += OnItemPurchased;
		StoreEvents.OnUnexpectedErrorInStore        += OnUnexpectedErrorInStore;
	}

	public void OnMarketPurchaseStarted (PurchasableVirtualItem pvi) {
		Debug.Log ("OnMarketPurchaseStarted: " + pvi.ItemId);
		s = s + "OnMarketPurchaseStarted: " + pvi.ItemId;
	}
	public void OnItemPurchaseStarted (PurchasableVirtualItem pvi) {
		Debug.Log ("OnItemPurchaseStarted: " + pvi.ItemId);
		s = s + "OnItemPurchaseStarted: " + pvi.ItemId;
	}

	public void OnMarketPurchase (PurchasableVirtualItem pvi, string item,
	                              Dictionary<string, string> parameters) {
		Debug.Log ("OnMarketPurchase: " + pvi.ItemId);
		if (pvi.ItemId == purchaseIDs[0]) {
			Debug.Log ("Test Purchased Successfully !");	
			PlayerPrefs.SetInt ("isAdRemoved", 1);
			PlayerPrefs.Save ();
			ConsoliAds.Instance.HideBanner ();
		}
		s = s + "OnMarketPurchase: " + pvi.ItemId;
	}
	
	public void OnItemPurchased (PurchasableVirtualItem pvi, string item) {
		Debug.Log ("OnItemPurchased: " + pvi.ItemId);
		if (pvi.ItemId == purchaseIDs[0]) {
			Debug.Log ("Test Purchased Successfully !");	
			PlayerPrefs.SetInt ("isAdRemoved", 1);
			PlayerPrefs.Save ();
			ConsoliAds.Instance.HideBanner ();
		}
		s = s + "OnItemPurchased: " + pvi.ItemId;
	}
	public void OnStoreControllerInitialized(){
		Debug.Log ("OnStoreControllerInitialized");
		s += "OnStoreControllerInitialized";
	}

	public void OnUnexpectedErrorInStore(string err) {
		Debug.Log ("OnUnexpectedErrorInStore" + err);
		s = s + "OnUnexpectedErrorInStore" + err;
	}

	/// <summary>
	/// Applies the same three steps as a matching purchase, without any store check.
	/// </summary>
	public void remove_ads()
	{
		PlayerPrefs.SetInt ("isAdRemoved", 1);
		PlayerPrefs.Save ();
		ConsoliAds.Instance.HideBanner ();
	}
}
