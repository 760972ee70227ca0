/*
 * What a logger output reads: its categories, its severity filter and its provider type.
 */
using System;
using System.Collections.Generic;

namespace Valtanix.FilteredLogger.Config
{
	public interface ILoggerOutputConfig
	{
		List<CategoryConfig> Categories { get; }
		Severity TypeFilter { get; }
		Type OutputProviderType { get; }
	}
}
