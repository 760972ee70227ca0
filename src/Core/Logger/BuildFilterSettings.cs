#pragma warning disable 649
using System;
using Valtanix.FilteredLogger;
using UnityEngine;
using Valtanix.Utility;

namespace Valtanix.FilteredLoggerConfigurator
{
	[Serializable]
	public class BuildFilterSettings
	{
		public string outputType = typeof(FilteredLogger.Output.UnityOutput).FullName;
		public Severity typeFilter = Severity.All;
		
		public bool autogenerateCategories = true;
		public Type OutputProviderType
		{
			get { return outputType.GetTypeIncludingFormerNames(); }
			// Stores only FullName; the getter turns it back into a Type through
			// GetTypeIncludingFormerNames.
			set { outputType = value.FullName; }
		}

		public Severity TypeFilter
		{
			get { return typeFilter; }
		}

		public bool AutogenerateCategories
		{
			get { return autogenerateCategories; }
		}
	}
}
