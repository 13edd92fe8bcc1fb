// Stand-in for UnityEngine.ScriptableObject: a data asset object
using System;

namespace UnityEngine
{
	/// <summary>Data asset base; create with CreateInstance.</summary>
	public class ScriptableObject : Object
	{
		public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }

		public static ScriptableObject CreateInstance(Type type)
		{
			ScriptableObject so = (ScriptableObject)Activator.CreateInstance(type, true);
			so.name = "";
			return so;
		}
	}
}
