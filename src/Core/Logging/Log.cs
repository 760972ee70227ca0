/*
 * A static registry of output configs plus a global AutogenerateCategories switch; Configs is a
 * read-only view of the live list, so it shows later adds and removes, and AddConfig keeps
 * duplicates.
 */
using System.Collections.Generic;
using Valtanix.FilteredLogger.Config;

namespace Valtanix.Logging
{
	public static class Log
	{
		static readonly List<ILoggerOutputConfig> configs = new List<ILoggerOutputConfig>();

		public static bool AutogenerateCategories { get; set; } = true;

		public static IReadOnlyList<ILoggerOutputConfig> Configs
		{
			get { return configs; }
		}

		public static void AddConfig( ILoggerOutputConfig config )
		{
			configs.Add( config );
		}

		public static void RemoveConfig( ILoggerOutputConfig config )
		{
			configs.Remove( config );
		}
	}
}
