// Does the engine's part: the settings prefab in Resources, the AdManager in a scene, time and quit.
using System;
using CyneVik.GameConstructor;
using UnityEngine;

// The settings prefab is built and put in Resources under "GameConstructor" before any AdManager
// is added, because AddComponent runs Awake and Start at once, inside the call.
GameObject prefab = new GameObject("GameConstructor");
GameConstructor settings = prefab.AddComponent<GameConstructor>();
settings.gameTitle = "Bike Race";
settings.titleColor = new Color(1f, 0.5f, 0f, 1f);
settings.unityAdGameId = "1234567";
Resources.assets["GameConstructor"] = prefab;

Console.WriteLine("Scene loads: AdManager added");
AdManager first = new GameObject("AdManager").AddComponent<AdManager>();
Console.WriteLine("Scene reloads: a second AdManager added");
// This second manager runs its own Awake and Start here too; the next line prints whether Instance
// still holds the first one.
new GameObject("AdManager").AddComponent<AdManager>();
Console.WriteLine("AdManager.Instance is the first: " + (AdManager.Instance == first));
Console.WriteLine("Settings: " + GameConstructor.GetString("gameTitle") + ", " + GameConstructor.GetColor("titleColor") + ", game id " + GameConstructor.GetValue<string>("unityAdGameId"));

Console.WriteLine("Button: skippable ad");
AdManager.Instance.ShowVideoSkippableOrFull();
Console.WriteLine("Button: skippable ad again within 60 s");
// No time passes between the two button presses, so this press falls within the 60-second gap
// after the first ad.
AdManager.Instance.ShowVideoSkippableOrFull();
// The clock moves 61 seconds, past that gap, and any coroutine whose wait has ended resumes.
Time.Advance(61);
Console.WriteLine("61 s later, button: rewarded ad with callbacks");
AdManager.Instance.ShowVideoRewarded(() => Console.WriteLine("Reward given"), () => Console.WriteLine("No reward"));
Console.WriteLine("Button: rewarded ad without callbacks");
AdManager.Instance.ShowVideoRewarded();
Console.WriteLine("Quit");
// Quit sends OnApplicationQuit to each live behaviour that is not destroyed.
Application.Quit();
