/*
 * Process reacts to a new "removeads" purchase and Check to one already owned; both disable ads in
 * Database and hide all AdsSystem ads.
 */
using UnityEngine;

public class RemoveAdsItem : IAPProcesser {
	
	public override void Process(string item)
	{
		if (item == "removeads") {
			RemoveAds ();
		}
	}
	
	public override void Check()
	{
		if (IAPMarketing.instance.isOwned ("removeads")) {
			RemoveAds();
		}
	}
	
	private void RemoveAds()
	{
		Database.Instance.ADSEnabled = false;
		AdsSystem.Instance.Hide("all");
		Debug.Log ("RemoveAdsItem/IAPProcesser : Ads Removed");
	}
}
