/*
 * Base of the services that Core starts and stops: the internal wrappers forward to the protected
 * overrides, and Core counts down on their callbacks, so a service that never calls back holds up
 * Core's callback.
 */
using System;

namespace Valtanix
{
	public abstract class AsyncCoreService
	{
		protected abstract void Initialize( Action<bool> callback );

		protected abstract void Deinitialize( Action callback );

		internal void InitializeService( Action<bool> callback )
		{
			Initialize( callback );
		}

		internal void DeinitializeService( Action callback )
		{
			Deinitialize( callback );
		}
	}
}
