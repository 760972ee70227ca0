/*
 * Defines an asset-backed config node, stored under the key logger, that holds filter settings for
 * release, development and editor runs plus the logger's category lists. Its properties return the
 * settings for the running build type. Categories merges predefined, custom and grouped categories
 * into one cached list. Validate rewrites any outputType string equal to the unprefixed
 * UnityOutput name before base validation runs.
 */
#pragma warning disable 649
using System.Collections.Generic;
using UnityEngine;
using Valtanix.FilteredLogger;
using Valtanix.FilteredLogger.Config;
using Valtanix.Config;
using Valtanix.Serialization.Json;

namespace Valtanix.FilteredLoggerConfigurator
{
	[CreateAssetMenu( fileName = "Logger Config", menuName = "Core/Logger/Config" )]
	public class LoggerOutputConfig : ConfigNode, ILoggerOutputConfig
	{
		public const string ConfigKey = "logger";

		public const string DefaultNodeFileName = "Logger Config";

		public BuildFilterSettings releaseBuildFilterSettings = new BuildFilterSettings();
		public BuildFilterSettings devBuildFilterSettings = new BuildFilterSettings();
		/// <summary>
		/// CurrentBuildFilterSettings never returns this instance, so it is not read anywhere in
		/// the shown code.
		/// </summary>
		public BuildFilterSettings editorFilterSettings = new BuildFilterSettings();
		
		/// <summary>
		/// Uses the two-argument constructor, so both the group's name and its category list are
		/// locked.
		/// </summary>
		public CategoryGroup predefinedCategories = new CategoryGroup( "Predefined Categories", true );
		public List<CategoryConfig> customCategories = new List<CategoryConfig>();
		public List<CategoryGroup> groupedCategories = new List<CategoryGroup>();
		
		/// <summary>
		/// Filled on the first read of Categories; the getter does not rebuild it when the source
		/// lists change later.
		/// </summary>
		List<CategoryConfig> allCategories;

		public override string Key
		{
			get { return ConfigKey; }
		}

		public override bool SupportsGoogleSheets
		{
			get { return false; }
		}

		public BuildFilterSettings CurrentBuildFilterSettings
		{
			get
			{
				// Debug.isDebugBuild is true in development builds and also in the editor, so the
				// editor reads devBuildFilterSettings here.
				return Debug.isDebugBuild ? devBuildFilterSettings : releaseBuildFilterSettings;
			}
		}

		public List<CategoryConfig> Categories
		{
			get
			{
				if ( allCategories == null )
				{
					// Merge order is predefined, then custom, then each group in list order;
					// duplicates are kept. Example: 2 predefined, 1 custom and groups holding 3
					// and 0 categories give 6 entries.
					allCategories = new List<CategoryConfig>( predefinedCategories.categories );
					allCategories.AddRange( customCategories );

					for ( int i = 0; i < groupedCategories.Count; i++ )
					{
						allCategories.AddRange( groupedCategories[ i ].categories );
					}
				}

				return allCategories;
			}
		}

		public Severity TypeFilter
		{
			get { return CurrentBuildFilterSettings.typeFilter; }
		}

		public System.Type OutputProviderType
		{
			get { return CurrentBuildFilterSettings.OutputProviderType; }
		}

		public override bool Validate()
		{
			//update outputType path from the former type name
			if ( releaseBuildFilterSettings.outputType == "FilteredLogger.Output.UnityOutput" )
			{
				releaseBuildFilterSettings.outputType = "Valtanix.FilteredLogger.Output.UnityOutput";
			}

			if ( devBuildFilterSettings.outputType == "FilteredLogger.Output.UnityOutput" )
			{
				devBuildFilterSettings.outputType = "Valtanix.FilteredLogger.Output.UnityOutput";
			}

			if ( editorFilterSettings.outputType == "FilteredLogger.Output.UnityOutput" )
			{
				editorFilterSettings.outputType = "Valtanix.FilteredLogger.Output.UnityOutput";
			}

			return base.Validate();
		}
	}
}
