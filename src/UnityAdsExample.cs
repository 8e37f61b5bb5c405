/*
 * Initializes Unity Ads with the Android game ID and test-mode flag set in the Inspector, but only
 * where ads are supported.
 */
using UnityEngine;

public class UnityAdsExample : MonoBehaviour
{
	[SerializeField]
	private bool testMode;

	[SerializeField]
	private string androidGameId = "YOUR_ANDROID_GAME_ID";

	[SerializeField]
	private string iosGameId = "YOUR_IOS_GAME_ID";

	private void Start()
	{
		// The isInitialized check stops a second instance from initializing again.
		if (UnityEngine.Advertisements.Advertisement.isSupported && !UnityEngine.Advertisements.Advertisement.isInitialized)
		{
			UnityEngine.Advertisements.Advertisement.Initialize(this.androidGameId, this.testMode);
		}
	}
}
