/*
 * Marks a field for a custom inspector drawer of build filter settings, with a display name and a
 * flag for the autogenerate option.
 */
using System.Diagnostics;
using UnityEngine;

namespace Valtanix.FilteredLoggerConfigurator
{
	[Conditional("UNITY_EDITOR")]
	public class BuildFilterSettingsDrawerAttribute : PropertyAttribute
	{
		public BuildFilterSettingsDrawerAttribute()
		{
		}

		public string DisplayedName { get; set; }
		public bool DisabledAutogenerateCategories { get; set; }
	}
}
