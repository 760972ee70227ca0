/*
 * Keeps the parsed config document and builds nodes from it, remembering each node so that a later
 * Load can tell them all to reload.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace Valtanix.Config
{
	public class CoreConfig
	{
		readonly List<ConfigNode> handedOut = new List<ConfigNode>();
		JObject document = new JObject();

		public void Load( string json )
		{
			document = JObject.Parse( json );

			// Loops over a copy because a handler may request a fresh node, which appends to
			// handedOut during the loop.
			foreach ( ConfigNode node in handedOut.ToArray() )
			{
				node.RaiseUpdatedExternally();
			}
		}

		public T GetDeserializedPropertyTree<T>( string key ) where T : ConfigNode, new()
		{
			JToken tree = document[ key ];
			// A missing key gives a node with default values instead of null.
			T node = tree != null ? tree.ToObject<T>() : new T();

			node.Validate();
			handedOut.Add( node );
			return node;
		}
	}
}
