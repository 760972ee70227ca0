/*
 * A named log category, serialized as an object with a single name field.
 */
using System;

namespace Valtanix.FilteredLogger.Config
{
	[Serializable]
	public class CategoryConfig
	{
		public string name;
	}
}
