using System;

namespace Valtanix
{
	// a former full name of the type
	[AttributeUsage( AttributeTargets.Class, AllowMultiple = true )]
	public class FormerlyKnownAsAttribute : Attribute
	{
		/// <summary>
		/// Compared with == against the full name asked for, so case matters.
		/// </summary>
		public FormerlyKnownAsAttribute( string name )
		{
			Name = name;
		}

		public string Name { get; }
	}
}
