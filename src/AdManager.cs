using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

/// <summary>
/// Класс для настроек показа рекламы и запуска функций рекламы
/// </summary>
public class AdManager : MonoBehaviour
{
	// SINGLETON

	public static AdManager Instance;

	// Делегаты при просмотре рекламы
	public delegate void MyCallbackDeligate();
	static MyCallbackDeligate rewardedVideoFinishedCallback;
	static MyCallbackDeligate rewardedVideoFailedCallback;

	public static float delayFromLastAd = 60.0f; // задержка перед показом рекламы после предыдущей 

	static float nextAdTime = 0f;

	private void Awake()
	{
		// Only the first AdManager survives. A later copy is destroyed at once, so Instance keeps
		// pointing at the object carried across scene loads.
		if (Instance != null)
			DestroyImmediate(gameObject);
		else
		{
			DontDestroyOnLoad(gameObject);
			Instance = this;
		}

	}

	void Start()
	{
		Init();
	}

	/// <summary>
	/// Инитиализация рекламы (UnityAds)
	/// </summary>
	void Init()
	{
		// SETUP UNITY ADS
		if (Advertisement.isSupported)
		{
			// The game id comes from the GameConstructor instance, so that instance must be
			// reachable by the time Start runs.
			Advertisement.Initialize(CyneVik.GameConstructor.GameConstructor.Instance.unityAdGameId);
		}
		else
		{
			Debug.Log("Unity ad is not Initialized");
		}
	}

	/// <summary>
	/// Интерстишиал не поддерживается, всегда возвращает false
	/// </summary>
	public bool showInterstitial()
	{
		return false;
	}

	/// <summary>
	/// Обычная функция показа вознаграждающей рекламы, без Делегатов
	/// </summary>
	public void ShowVideoRewarded()
	{
		if (CyneVik.Utils.Godmode.AmIGod() || nextAdTime > Time.time)
		{
			Debug.Log("can not show video");
			return;
		}
		// Clears delegates left by the overload that takes callbacks, so they don't fire when this
		// ad ends.
		rewardedVideoFinishedCallback = null;
		rewardedVideoFailedCallback = null;

		if (HasUnityRewardedVideo())
		{
			// If no rewarded video is ready, nothing is shown and nothing is reported.
			StartCoroutine(ShowUnityAdRewardedCoroutine());

		}
	}

	/// <summary>
	/// функция показа вознаграждающей рекламы, с делегатами, дает возможность поместить любую функцию в параметры 
	/// для вызова после просмотра или нет рекламы
	/// </summary>
	public void ShowVideoRewarded(MyCallbackDeligate _rewardedVideoFinishedCallback, MyCallbackDeligate _rewardedVideoFailedCallback)
	{
		// This overload skips the one-minute gap check and never moves nextAdTime.
		if (CyneVik.Utils.Godmode.AmIGod())
		{

			return;
		}

		rewardedVideoFinishedCallback = _rewardedVideoFinishedCallback;
		rewardedVideoFailedCallback = _rewardedVideoFailedCallback;

		if (HasUnityRewardedVideo())
		{
			StartCoroutine(ShowUnityAdRewardedCoroutine());

		}
		else
		{
			// The failure callback runs at once when no rewarded video is ready, instead of
			// waiting.
			if (rewardedVideoFailedCallback != null)
			{
				rewardedVideoFailedCallback();
			}
		}
	}

	/// <summary>
	/// Показ пропускаемой рекламы через 60 секунд от последней
	/// </summary>
	public void ShowVideoSkippableOrFull()
	{
		if (CyneVik.Utils.Godmode.AmIGod() || nextAdTime > Time.time)
		{
			Debug.Log("can not show video");
			return;
		}

		if (HasUnityVideo())
		{
			StartCoroutine(ShowUnityAdSkippableCoroutine());
		}
		else
		{
			showInterstitial();
		}
		// The gap starts even when no video was shown. A call at Time.time 10 blocks ads until 70.
		nextAdTime = Time.time + delayFromLastAd;
	}

	/// <summary>
	/// Корутин для показа пропускаемой рекламы
	/// </summary>
	IEnumerator ShowUnityAdSkippableCoroutine()
	{
		// Polls every half second with no time limit until a video is ready.
		while (!HasUnityVideo())
			yield return new WaitForSeconds(0.5f);
		Advertisement.Show("video");
		// Restarts the gap from the moment the ad is actually shown.
		nextAdTime = Time.time + delayFromLastAd;

	}

	/// <summary>
	/// Есть ли у юнитиэдс видео готовых
	/// </summary>
	bool HasUnityVideo()
	{
		return Advertisement.isInitialized && Advertisement.IsReady();
	}

	/// <summary>
	/// Есть ли у юнитиэдс видео для вознаграждения готовых
	/// </summary>
	public bool HasUnityRewardedVideo()
	{
		return Advertisement.isInitialized && Advertisement.IsReady("rewardedVideo");
	}

	/// <summary>
	/// Корутин для показа вознаграждающего видео
	/// </summary>
	IEnumerator ShowUnityAdRewardedCoroutine()
	{

		while (!HasUnityRewardedVideo())
			yield return new WaitForSeconds(0.5f);
		ShowOptions options = new ShowOptions();
		options.resultCallback = UnityAdCallback;
		Advertisement.Show("rewardedVideo", options);
	}


	/// <summary>
	/// обработчик результата просмотра рекламы (юнитиэдс)
	/// </summary>
	void UnityAdCallback(ShowResult result)
	{
		switch (result)
		{
			case ShowResult.Finished:
				if (rewardedVideoFinishedCallback != null)
				{
					rewardedVideoFinishedCallback();
				}
				break;
			// A skipped rewarded video runs neither callback.
			case ShowResult.Skipped:
				break;
			case ShowResult.Failed:
				if (rewardedVideoFailedCallback != null)
				{
					rewardedVideoFailedCallback();
				}
				break;
		}
	}

	/// <summary>
	/// показ рекламы при выходе
	/// </summary>
	void OnApplicationQuit()
	{
		// Goes through the same god-mode and gap checks as any skippable ad.
		ShowMoreAppsOrAd();
	}

	/// <summary>
	/// Показ обычной рекламы
	/// </summary>
	public void ShowMoreAppsOrAd()
	{
		ShowVideoSkippableOrFull();
	}
}
