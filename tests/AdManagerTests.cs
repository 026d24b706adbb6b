using CyneVik.GameConstructor;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class AdManagerTests
{
	static AdManagerTests()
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
		Time.Advance(61);
		Debug.isDebugBuild = false;
		Advertisement.result = ShowResult.Finished;
		Advertisement.shown.Clear();
		AdManager.Instance = null;
		return new GameObject("AdManager").AddComponent<AdManager>();
	}

	[Fact]
	public void StartsUnityAdsWithPrefabGameId()
	{
		NewAdManager();
		Assert.Equal("test-id", Advertisement.gameId);
	}
}
