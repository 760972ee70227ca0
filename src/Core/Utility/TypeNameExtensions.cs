using System;
using System.Linq;
using System.Reflection;

namespace Valtanix.Utility
{
	public static class TypeNameExtensions
	{
		// the loaded type of that full name, else the one marked [FormerlyKnownAs] with it, else null
		public static Type GetTypeIncludingFormerNames( this string typeName )
		{
			Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();

			// An exact full name in any assembly wins over every former name. Among matches,
			// assemblies are tried in load order.
			return assemblies.Select( assembly => assembly.GetType( typeName ) ).FirstOrDefault( type => type != null )
				?? assemblies.SelectMany( assembly => assembly.GetTypes() )
					.FirstOrDefault( type => type.GetCustomAttributes<FormerlyKnownAsAttribute>( false ).Any( former => former.Name == typeName ) );
		}
	}
}
