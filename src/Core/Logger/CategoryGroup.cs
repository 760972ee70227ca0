/*
 * Holds a named list of category configs and two flags that lock editing of the name or the
 * category list. The flags are serialized by Unity but excluded from JSON output, so they only
 * shape inspector behaviour.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Valtanix.FilteredLogger.Config;
using Valtanix.Serialization.Json;

namespace Valtanix.FilteredLoggerConfigurator
{
	[Serializable]
	public class CategoryGroup
	{
		[DontSerializeToJsonAttribute]
		[SerializeField]
		bool disableNameChanges;

		[DontSerializeToJsonAttribute]
		[SerializeField]
		bool disableCategoriesChanges;

		public string name;
		public List<CategoryConfig> categories = new List<CategoryConfig>();

		/// <summary>
		/// The parameterless form builds a fully editable group called New Group.
		/// </summary>
		public CategoryGroup()
		{
			disableNameChanges = false;
			disableCategoriesChanges = false;
			
			name = "New Group";
		}
		
		/// <summary>
		/// Naming a group at construction locks its name, while the categories stay editable.
		/// </summary>
		public CategoryGroup( string name )
		{
			disableNameChanges = true;
			disableCategoriesChanges = false;

			this.name = name;
		}
		
		/// <summary>
		/// Also lets the caller lock the category list, as LoggerOutputConfig does for its
		/// predefined group.
		/// </summary>
		public CategoryGroup( string name, bool disableCategoriesChanges )
		{
			disableNameChanges = true;
			this.disableCategoriesChanges = disableCategoriesChanges;

			this.name = name;
		}

		public bool DisableNameChanges
		{
			get { return disableNameChanges; }
		}
		public bool DisableCategoriesChanges
		{
			get { return disableCategoriesChanges; }
		}
	}
}
