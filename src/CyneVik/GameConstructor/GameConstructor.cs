/*
 * Holds game-wide settings as public fields on one prefab-backed singleton: main-menu title,
 * colour and music, UI and level atlas assets, hidden scene lists, and service keys. Other code
 * reads them either directly through Instance, as the ad setup reads unityAdGameId at start, or by
 * field name through the three reflection helpers at the end.
 */
using System;
using UnityEngine;
using CyneVik.Extensions;
using CyneVik.GameExporter;

namespace CyneVik.GameConstructor
{
	[Prefab("GameConstructor")]
	public class GameConstructor : SingletonPrefab<GameConstructor>
	{
		//в Header не ставим это слово так как уже такое есть
		[Space(10)]
		[Header("Главное меню")]
		[Tooltip("Заголовок игры в главном меню")]
		public string gameTitle;
		[Tooltip("Цвет заголовка")]
		public Color titleColor;
		[Tooltip("Музыка")]
		public AudioClip music;
		[Tooltip("Замок")]
		[ContentReplace]
		public UnityEngine.Object lockImage;
		[Tooltip("Кнопка")]
		[ContentReplace]
		public UnityEngine.Object button;
		[Tooltip("Фон окон")]
		[ContentReplace]
		public UnityEngine.Object windowBackground;

		[Header("Уровни (хз хз)")]
		[Tooltip("Велосипед игрока")]
		[ContentReplace]
		public UnityEngine.Object atlasBike;		
		[Tooltip("Уровень 1")]
		[ContentReplace]
		public UnityEngine.Object level1CollectionAtlas;
		[Tooltip("Уровень 3")]
		[ContentReplace]
		public UnityEngine.Object level3CollectionAtlas;
		[Tooltip("Уровень 15")]
		[ContentReplace]
		public UnityEngine.Object level15CollectionAtlas;
		[Tooltip("Мир 2 уровни начальные")]
		[ContentReplace]
		public UnityEngine.Object chapter2ACollectionAtlas;
		[Tooltip("Мир 2 уровни другие")]
		[ContentReplace]
		public UnityEngine.Object chapter2BCollectionAtlas;

		// Можешь здесь поменять названия поля и в Header ничего не меняя после этого перетащить сцены по порядку
		[DoNotExport]
		[Header("Первая сцена - это важно! - not used!!!")]
		[HideInInspector]
		public UnityEngine.Object[] requiredScenes;

		[DoNotExport]
		[HideInInspector]
		public UnityEngine.Object[] scenes;

		[Space(10)]
		[Header("Реклама и аналитика")]

		[Service("appmetrica")]
		/** Публичный API-ключ, который необходим для отправки событий в AppMetrica. */
		public string yandexAnalApiKey = "YOUR_APPMETRICA_API_KEY";

		[Service("unityads")]
		public string unityAdGameId = "YOUR_UNITY_ADS_GAME_ID";



		/// <summary>
		/// Looks up a public instance field by exact name on the runtime type; an unknown name
		/// makes GetField return null, so GetValue throws, while a field that is not a string
		/// yields null.
		/// </summary>
		public static string GetString(string fieldName)
		{
			return Instance.GetType().GetField(fieldName).GetValue(_instance) as string;
		}

		/// <summary>
		/// The value is unboxed, so a field of any other type throws InvalidCastException rather
		/// than returning a default colour.
		/// </summary>
		public static Color GetColor(string fieldName)
		{
			return (Color)Instance.GetType().GetField(fieldName).GetValue(_instance);
		}

		/// <summary>
		/// For value types the cast is an unboxing, so T must match the field type exactly:
		/// GetValue&lt;int&gt;("titleColor") throws.
		/// </summary>
		public static T GetValue<T>(string fieldName)
		{
			return (T)Instance.GetType().GetField(fieldName).GetValue(_instance);
		}
	}
}
