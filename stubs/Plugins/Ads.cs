/*
 * Stand-ins for the ad services (Unity Ads, Heyzap, StartApp) and the game's AdsManager that hands
 * on to them. They show nothing: each logs what it was asked through Debug.Log into Engine.Log.
 */
using UnityEngine;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static bool initialized;

		public static void Initialize(string gameId)
		{
			initialized = true;
			Debug.Log("Advertisement.Initialize " + gameId);
		}

		/// <summary>An ad is ready once the service has been initialised.</summary>
		public static bool IsReady() { return initialized; }
		public static void Show() { Debug.Log("Advertisement.Show"); }
	}
}

namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;
		public static void start(string publisherId, int options) { Debug.Log("HeyzapAds.start " + publisherId); }
	}

	/// <summary>fetch makes one ad available; Show uses it up.</summary>
	public static class HZVideoAd
	{
		static bool available;
		public static void fetch() { available = true; }
		public static bool IsAvailable() { return available; }
		public static void Show()
		{
			available = false;
			Debug.Log("HZVideoAd.Show");
		}
	}

	public static class HZInterstitialAd
	{
		static bool available;
		public static void fetch() { available = true; }
		public static bool IsAvailable() { return available; }
		public static void Show()
		{
			available = false;
			Debug.Log("HZInterstitialAd.Show");
		}
	}
}

namespace StartApp
{
	public static class StartAppWrapper
	{
		public static void loadAd() { Debug.Log("StartApp.loadAd"); }
		public static void showAd() { Debug.Log("StartApp.showAd"); }

		/// <summary>No exit ad is shown, so the caller handles the back key itself.</summary>
		public static bool onBackPressed(string gameObjectName) { return false; }
	}
}

public class AdsManager : MonoBehaviour
{
	public static AdsManager Instance;

	void Awake()
	{
		Instance = this;
	}

	public void ShowInterstitial()
	{
		Debug.Log("AdsManager.ShowInterstitial");
	}
}
