// Stand-in for UnityEngine.Object: identity, destroyed-equals-null, Instantiate/Destroy/Find
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>Base of every engine object. A destroyed object compares equal to null and converts to false.</summary>
	public class Object
	{
		static int nextId;

		[NonSerialized] internal bool destroyed;
		[NonSerialized] readonly int id = ++nextId;
		[NonSerialized] internal string objName = "";

		/// <summary>The object's name; a component's name is its GameObject's.</summary>
		public string name
		{
			get { return this is Component c && c.attachedTo is not null ? c.attachedTo.objName : objName; }
			set { if (this is Component c && c.attachedTo is not null) c.attachedTo.objName = value; else objName = value; }
		}

		static bool Dead(Object o) { return o is null || o.destroyed; }

		public static implicit operator bool(Object o) { return !Dead(o); }

		public static bool operator ==(Object a, Object b)
		{
			if (Dead(a) || Dead(b)) return Dead(a) && Dead(b);
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return (o is null || o is Object) && this == (o as Object); }
		public override int GetHashCode() { return id; }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		public static Object Instantiate(Object original) { return Cloner.Clone(original); }
		public static T Instantiate<T>(T original) where T : Object { return (T)Cloner.Clone(original); }

		/// <summary>Clone placed at a world position and rotation (set before its Awake).</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Cloner.Clone(original, position, rotation); }

		/// <summary>Destroyed at the end of the current frame.</summary>
		public static void Destroy(Object obj) { if (obj) EngineDriver.destroyQueue.Add(obj); }

		public static void DestroyImmediate(Object obj) { EngineDriver.DestroyNow(obj); }

		/// <summary>Keeps the object's GameObject (a root) and its children through Application.LoadLevel.</summary>
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject g = target as GameObject ?? (target as Component)?.attachedTo;
			if (g is not null) g.dontDestroy = true;
		}

		public static T FindObjectOfType<T>() where T : Object { T[] all = FindObjectsOfType<T>(); return all.Length > 0 ? all[0] : null; }
		public static T[] FindObjectsOfType<T>() where T : Object { return (T[])FindObjectsOfType(typeof(T)); }

		/// <summary>Every GameObject or component of type on an active GameObject of the scene; the array's element type is type.</summary>
		public static Object[] FindObjectsOfType(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject g in EngineDriver.Objects)
			{
				if (!g.activeInHierarchy) continue;
				if (type.IsInstanceOfType(g)) found.Add(g);
				found.AddRange(g.components.Where(type.IsInstanceOfType));
			}
			Array result = Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++) result.SetValue(found[i], i);
			return (Object[])result;
		}
	}
}
