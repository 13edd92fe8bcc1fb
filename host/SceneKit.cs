using System;
using System.Reflection;
using UnityEngine;

namespace Host
{
	/// <summary>
	/// Helpers for the scene builders: objects with components, and serialized references filled with
	/// child objects of their type, as a scene file would hold them.
	/// </summary>
	public static class SceneKit
	{
		public static T Add<T>(string name, Transform parent = null) where T : Component
		{
			return Child(name, parent).AddComponent<T>();
		}

		public static GameObject Child(string name, Transform parent)
		{
			var go = new GameObject(name);
			if (parent != null) go.transform.SetParent(parent);
			return go;
		}

		/// <summary>
		/// Every unset public or [SerializeField] Component/GameObject field gets a child named after the
		/// field; game components made that way are filled in turn.
		/// </summary>
		public static void Fill(Component c)
		{
			Fill(c, 0);
		}

		static void Fill(Component c, int depth)
		{
			for (Type t = c.GetType(); t != null && t.Assembly != typeof(MonoBehaviour).Assembly; t = t.BaseType)
			{
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
					if (f.GetValue(c) as UnityEngine.Object != null) continue;
					if (f.FieldType == typeof(GameObject))
						f.SetValue(c, Child(f.Name, c.transform));
					else if (typeof(Transform).IsAssignableFrom(f.FieldType))
						f.SetValue(c, Child(f.Name, c.transform).transform);
					else if (typeof(Component).IsAssignableFrom(f.FieldType) && !f.FieldType.IsAbstract)
					{
						var made = Child(f.Name, c.transform).AddComponent(f.FieldType);
						f.SetValue(c, made);
						if (depth < 2 && f.FieldType.Assembly == c.GetType().Assembly) Fill(made, depth + 1);
					}
				}
			}
		}
	}
}
