/*
 * Base of a config section read from the document under Key; CoreConfig raises UpdatedExternally
 * on every node it handed out whenever a new document loads.
 */
using UnityEngine;
using UnityEngine.Events;

namespace Valtanix.Config
{
	public abstract class ConfigNode : ScriptableObject
	{
		public event UnityAction UpdatedExternally;

		public abstract string Key { get; }

		public virtual bool SupportsGoogleSheets
		{
			get { return true; }
		}

		public virtual bool Validate()
		{
			return true;
		}

		internal void RaiseUpdatedExternally()
		{
			UpdatedExternally?.Invoke();
		}
	}
}
