using System;

namespace CyneVik.Extensions
{
	/// <summary>
	/// Имя префаба в Resources, из которого SingletonPrefab создаёт экземпляр
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class PrefabAttribute : Attribute
	{
		public string name;

		public PrefabAttribute(string name)
		{
			this.name = name;
		}
	}
}
