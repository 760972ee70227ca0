using System;

namespace Valtanix
{
	// marks a service that the core creates and starts
	[AttributeUsage( AttributeTargets.Class )]
	public class RequiredServicesAttribute : Attribute
	{
	}
}
