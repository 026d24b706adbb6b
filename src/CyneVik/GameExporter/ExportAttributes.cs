using System;

namespace CyneVik.GameExporter
{
	/// <summary>
	/// Поле с контентом, который можно заменить альтернативным
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class ContentReplaceAttribute : Attribute
	{
	}

	/// <summary>
	/// Поле, которое не экспортируется
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class DoNotExportAttribute : Attribute
	{
	}

	/// <summary>
	/// Поле с ключом сервиса (реклама, аналитика)
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class ServiceAttribute : Attribute
	{
		public string name;

		public ServiceAttribute(string name)
		{
			this.name = name;
		}
	}
}
