/*
 * Shows an interstitial advert one second after this component is enabled.
 */
using UnityEngine;

public class showads : MonoBehaviour
{
	private void OnEnable()
	{
		base.Invoke("showinterstitial", 1f);
	}

	private void showinterstitial()
	{
		ConsoliAds.Instance.ShowInterstitial(0);
	}
}
