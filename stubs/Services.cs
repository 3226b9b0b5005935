// Stand-ins for outside code that can't be had: the ArabicSupport namespace (only a using names it),
// ShareSDK (cn.sharesdk.unity3d) and the ad service. Each only prints what it would do.
using UnityEngine;

namespace ArabicSupport
{
	public static class ArabicFixer { }
}

namespace cn.sharesdk.unity3d
{
	/// <summary>
	/// The share service: prints what would be shared.
	/// </summary>
	public class ShareSDK : MonoBehaviour
	{
		public void ShareText (string text)
		{
			Debug.Log ("share: " + text);
		}
	}
}

/// <summary>
/// The ad service: prints the request; no ad is fetched.
/// </summary>
public static class Ads
{
	public static void requestInterstitial ()
	{
		Debug.Log ("ad: interstitial requested");
	}
}
