using System.Reflection;
using UnityEngine;

namespace CyneVik.Extensions
{
	/// <summary>
	/// Синглтон, создаваемый из префаба, который назван атрибутом [Prefab]
	/// </summary>
	public class SingletonPrefab<T> : MonoBehaviour where T : MonoBehaviour
	{
		protected static T _instance;

		/// <summary>
		/// При первом обращении создаёт экземпляр из префаба в Resources и хранит его
		/// </summary>
		public static T Instance
		{
			get
			{
				if (_instance == null)
					_instance = Instantiate(Resources.Load<T>(typeof(T).GetCustomAttribute<PrefabAttribute>().name));
				return _instance;
			}
		}
	}
}
