/*
 * A marker attribute with no data, allowed only on fields.
 */
using System;

namespace Valtanix.Serialization.Json
{
	[AttributeUsage( AttributeTargets.Field )]
	public class DontSerializeToJsonAttribute : Attribute
	{
	}
}
