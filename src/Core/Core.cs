/*
 * Creates every type in Core's own assembly that carries RequiredServicesAttribute, starts them
 * all on one countdown and keeps them for GetService until Deinitialize stops and drops them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Valtanix.Config;

namespace Valtanix
{
	public static class Core
	{
		static readonly List<AsyncCoreService> services = new List<AsyncCoreService>();

		public static CoreConfig Config { get; } = new CoreConfig();

		// starts every [RequiredServices] class of this assembly
		public static void Initialize( Action<bool> callback )
		{
			foreach ( Type type in typeof( Core ).Assembly.GetTypes() )
			{
				if ( type.IsDefined( typeof( RequiredServicesAttribute ), false ) )
				{
					services.Add( (AsyncCoreService)Activator.CreateInstance( type ) );
				}
			}

			Action<bool> done = CountDown( services.Count, callback );
			services.ForEach( service => service.InitializeService( done ) );
			// This extra call lets CountDown fire when there are no services; with two, count goes
			// 2, 1, 0 and fires on the third call, which is this one if both answered
			// synchronously, or else the later answer.
			done( true );
		}

		public static void Deinitialize( Action callback )
		{
			Action<bool> done = CountDown( services.Count, result => callback?.Invoke() );
			services.ForEach( service => service.DeinitializeService( () => done( true ) ) );
			// The list is cleared before slow services call back, so GetService finds nothing from
			// here on; the count was already taken above.
			services.Clear();
			done( true );
		}

		// calls back on its count + 1st call: true when every call said true
		static Action<bool> CountDown( int count, Action<bool> callback )
		{
			bool succeeded = true;
			return result =>
			{
				succeeded &= result;
				if ( count-- == 0 )
				{
					callback?.Invoke( succeeded );
				}
			};
		}

		public static T GetService<T>() where T : class
		{
			return services.OfType<T>().FirstOrDefault();
		}
	}
}
