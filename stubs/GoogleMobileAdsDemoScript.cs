// Stand-in of the ad service (not its code): it shows no ad and only says that an interstitial was asked.
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour {

	public static GoogleMobileAdsDemoScript instance = new GoogleMobileAdsDemoScript ();

	public void ShowInterstitial () {
		print ("interstitial asked (ad stand-in: no ad shown)");
	}
}
