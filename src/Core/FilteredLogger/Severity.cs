/*
 * Log severities as bit flags so that filters can combine them; All is 15.
 */
using System;

namespace Valtanix.FilteredLogger
{
	[Flags]
	public enum Severity
	{
		Debug = 1,
		Info = 2,
		Warning = 4,
		Error = 8,
		All = Debug | Info | Warning | Error
	}
}
