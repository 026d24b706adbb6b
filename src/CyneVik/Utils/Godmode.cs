using UnityEngine;

namespace CyneVik.Utils
{
	/// <summary>
	/// Режим бога: в сборке разработчика реклама не показывается
	/// </summary>
	public static class Godmode
	{
		/// <summary>
		/// true в отладочной сборке (Debug.isDebugBuild)
		/// </summary>
		public static bool AmIGod()
		{
			return Debug.isDebugBuild;
		}
	}
}
