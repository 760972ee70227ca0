// A plain stand-in for the Unity engine, which can't run here: only the members that this code uses.
using System;

namespace UnityEngine
{
	public class PropertyAttribute : Attribute
	{
	}

	public class SerializeField : Attribute
	{
	}

	public class CreateAssetMenuAttribute : Attribute
	{
		public string fileName { get; set; }
		public string menuName { get; set; }
	}

	public class ScriptableObject
	{
	}

	// isEditor and isDebugBuild are set by the host
	public static class Application
	{
		/// <summary>
		/// Settable here; read-only in Unity.
		/// </summary>
		public static bool isEditor;
	}

	public static class Debug
	{
		public static bool isDebugBuild;
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction();
}
