/*
 * Tests check AdManager's ad gap, rewarded callbacks and debug-build behaviour against the
 * Advertisement class, and GameConstructor's lookups by field name. The static constructor
 * registers one settings prefab for every test. Each ad test starts with NewAdManager, which moves
 * the clock, resets the shared static ad state and Instance, and then adds a fresh manager.
 */
using System;
using System.Reflection;
using CyneVik.GameConstructor;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class Tests
{
	static Tests()
	{
		GameObject prefab = new GameObject("GameConstructor");
		GameConstructor settings = prefab.AddComponent<GameConstructor>();
		settings.gameTitle = "Title";
		settings.titleColor = new Color(1, 0, 0, 1);
		settings.unityAdGameId = "test-id";
		Resources.assets["GameConstructor"] = prefab;
	}

	/// <summary>
	/// Новая сцена: время после паузы, реклама не показана, AdManager добавлен
	/// </summary>
	static AdManager NewAdManager()
	{
		// Moving 61 seconds puts the clock past any gap left by an ad from an earlier test.
		Time.Advance(61);
		Debug.isDebugBuild = false;
		Advertisement.result = ShowResult.Finished;
		Advertisement.shown.Clear();
		Advertisement.loading.Clear();
		// With Instance cleared, the new manager takes the role instead of being treated as a
		// duplicate.
		AdManager.Instance = null;
		return new GameObject("AdManager").AddComponent<AdManager>();
	}

	[Fact]
	public void StartsUnityAdsWithPrefabGameId()
	{
		NewAdManager();
		Assert.Equal("test-id", Advertisement.gameId);
	}

	[Fact]
	public void SecondAdManagerIsDestroyedAtOnce()
	{
		AdManager first = NewAdManager();
		// gameId is cleared so the last assert shows that the second manager started no ads.
		Advertisement.gameId = null;
		new GameObject("AdManager").AddComponent<AdManager>();
		Assert.Same(first, AdManager.Instance);
		Assert.Null(Advertisement.gameId);
	}

	[Fact]
	public void SkippableAdKeepsSixtySecondGap()
	{
		AdManager ads = NewAdManager();
		ads.ShowMoreAppsOrAd();
		ads.ShowVideoSkippableOrFull();
		Assert.Equal(new[] { "video" }, Advertisement.shown);
		// The test expects the gap to count as passed at exactly delayFromLastAd seconds.
		Time.Advance(AdManager.delayFromLastAd);
		ads.ShowVideoSkippableOrFull();
		Assert.Equal(new[] { "video", "video" }, Advertisement.shown);
	}

	[Fact]
	public void SkippableAdWithoutVideoStillStartsGap()
	{
		AdManager ads = NewAdManager();
		// The failed first attempt is still expected to start the gap, so the second call shows
		// nothing.
		Advertisement.isInitialized = false;
		ads.ShowVideoSkippableOrFull();
		Advertisement.isInitialized = true;
		ads.ShowVideoSkippableOrFull();
		Assert.Empty(Advertisement.shown);
	}

	/// <summary>
	/// Rows give ready, result and the expected log: a skipped ad runs neither callback, and when
	/// ads are not ready the failure callback runs with nothing shown.
	/// </summary>
	[Theory]
	[InlineData(true, ShowResult.Finished, "finished")]
	[InlineData(true, ShowResult.Failed, "failed")]
	[InlineData(true, ShowResult.Skipped, "")]
	[InlineData(false, ShowResult.Finished, "failed")]
	public void RewardedAdRunsCallbackOfResult(bool ready, ShowResult result, string called)
	{
		AdManager ads = NewAdManager();
		Advertisement.isInitialized = ready;
		Advertisement.result = result;
		string calls = "";
		ads.ShowVideoRewarded(() => calls += "finished", () => calls += "failed");
		Assert.Equal(called, calls);
		Assert.Equal(ready ? 1 : 0, Advertisement.shown.Count);
	}

	[Fact]
	public void RewardedAdWithoutCallbacksKeepsGapAndRunsNoOldCallback()
	{
		AdManager ads = NewAdManager();
		int calls = 0;
		// calls must stay 1, so no later call runs this callback again. The last rewarded call is
		// expected to be held by the gap after "video".
		ads.ShowVideoRewarded(() => calls++, null);
		ads.ShowVideoRewarded();
		ads.ShowVideoSkippableOrFull();
		ads.ShowVideoRewarded();
		Assert.Equal(1, calls);
		Assert.Equal(new[] { "rewardedVideo", "rewardedVideo", "video" }, Advertisement.shown);
	}

	[Fact]
	public void RewardedAdWithoutCallbacksIsDroppedWhenRewardedVideoNotReady()
	{
		AdManager ads = NewAdManager();
		// While "rewardedVideo" is loading, IsReady for it is false. Nothing shows after it clears
		// and a second passes, so the request is dropped, not retried.
		Advertisement.loading.Add("rewardedVideo");
		ads.ShowVideoRewarded();
		Advertisement.loading.Clear();
		Time.Advance(1);
		Assert.Empty(Advertisement.shown);
	}

	[Fact]
	public void GodModeShowsNoAds()
	{
		AdManager ads = NewAdManager();
		// It is set after the manager exists, so the check is expected on each show call.
		Debug.isDebugBuild = true;
		ads.ShowVideoSkippableOrFull();
		ads.ShowVideoRewarded();
		ads.ShowVideoRewarded(null, null);
		Assert.Empty(Advertisement.shown);
	}

	[Fact]
	public void QuitShowsSkippableAdUnderGap()
	{
		NewAdManager();
		Application.Quit();
		Application.Quit();
		Assert.Equal(new[] { "video" }, Advertisement.shown);
	}

	[Fact]
	public void GameConstructorReadsPrefabFieldsByName()
	{
		Assert.Equal("Title", GameConstructor.GetString("gameTitle"));
		Assert.Equal(new Color(1, 0, 0, 1), GameConstructor.GetColor("titleColor"));
		Assert.Equal("test-id", GameConstructor.GetValue<string>("unityAdGameId"));
		// A missing name and a field of the wrong type are expected to throw.
		Assert.Throws<NullReferenceException>(() => GameConstructor.GetString("missing"));
		Assert.Throws<InvalidCastException>(() => GameConstructor.GetColor("gameTitle"));
	}

	[Fact]
	public void ValuesArraysMirrorGameConstructorFields()
	{
		// Each array field of GameConstructorValues must match a GameConstructor field of the same
		// name; a missing one gives null and fails.
		foreach (FieldInfo array in typeof(GameConstructorValues).GetFields())
			Assert.Equal(array.FieldType.GetElementType(), typeof(GameConstructor).GetField(array.Name)?.FieldType);
	}
}
