// Stand-in for the Unity Ads SDK (an ad service, not rebuilt): no ad network is reached; ads shown are recorded and logged.
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Finished,
		Skipped,
		Failed
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static bool isSupported = true;
		public static bool isInitialized;
		public static string gameId;

		// Stand-in only: the viewer's result, the placements shown, and those not loaded yet.
		public static ShowResult result = ShowResult.Finished;
		public static readonly List<string> shown = new List<string>();
		public static readonly List<string> loading = new List<string>();

		public static void Initialize(string gameId)
		{
			Advertisement.gameId = gameId;
			isInitialized = true;
			Debug.Log("Unity Ads: initialized with game id " + gameId);
		}

		public static bool IsReady()
		{
			return isInitialized;
		}

		public static bool IsReady(string placementId)
		{
			return isInitialized && !loading.Contains(placementId);
		}

		public static void Show(string placementId)
		{
			Show(placementId, new ShowOptions());
		}

		public static void Show(string placementId, ShowOptions options)
		{
			shown.Add(placementId);
			Debug.Log("Unity Ads: shown " + placementId + ", " + result);
			options.resultCallback?.Invoke(result);
		}
	}
}
