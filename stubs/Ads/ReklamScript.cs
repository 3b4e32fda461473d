// Stand-in for ReklamScript, the game's wrapper of the ad service ("reklam" is advert, "göster" show,
// "gizle" hide): the ad service is not rebuilt; each call prints what it would do.
using UnityEngine;

public class ReklamScript : MonoBehaviour {

	public static void InsterstitialGoster () {
		print ("ad: interstitial shown");
	}

	public static void BannerGizle () {
		print ("ad: banner hidden");
	}
}
