// Stand-in for Unity's object cloning: Instantiate's copy of a hierarchy with re-pointed references
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	/// <summary>Copies GameObject hierarchies for Object.Instantiate.</summary>
	internal static class Cloner
	{
		/// <summary>Marks a value that is not copied (the clone keeps its own).</summary>
		static readonly object Skip = new object();

		/// <summary>Clones the whole GameObject of a GameObject or Component (named "(Clone)"), at position/rotation
		/// if given, then Awake/OnEnable run on it.</summary>
		internal static Object Clone(Object original, Vector3? position = null, Quaternion? rotation = null)
		{
			if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			GameObject source = original as GameObject ?? ((Component)original).attachedTo;
			bool wasLoading = EngineDriver.loading;
			EngineDriver.loading = true;
			GameObject root;
			try
			{
				root = CloneTree(source, map);
				foreach (KeyValuePair<object, object> pair in new List<KeyValuePair<object, object>>(map))
					if (pair.Key is Component c && !(c is Transform)) CopyFields(c, pair.Value, typeof(Component), map);
				root.objName = source.objName + "(Clone)";
				if (source.transform.parentT is not null) { root.transform.position = source.transform.position; root.transform.rotation = source.transform.rotation; }
				if (position.HasValue) { root.transform.position = position.Value; root.transform.rotation = rotation.Value; }
			}
			finally { EngineDriver.loading = wasLoading; }
			EngineDriver.RefreshTree(root);
			return (Object)map[original];
		}

		static GameObject CloneTree(GameObject source, Dictionary<object, object> map)
		{
			GameObject g = new GameObject(source.objName) { activeFlag = source.activeFlag };
			map[source] = g;
			RectTransform st = (RectTransform)source.transform, t = (RectTransform)g.transform;
			map[st] = t;
			t.localPos = st.localPos; t.localRot = st.localRot; t.localScl = st.localScl; t.size = st.size;
			foreach (Component c in source.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
				copy.attachedTo = g;
				g.components.Add(copy);
				map[c] = copy;
			}
			foreach (Transform child in source.transform.children)
			{
				Transform ct = CloneTree(child.attachedTo, map).transform;
				ct.parentT = t;
				t.children.Add(ct);
			}
			return g;
		}

		/// <summary>Copies the instance fields declared below stopAt (not [NonSerialized], not delegates).</summary>
		static void CopyFields(object from, object to, Type stopAt, Dictionary<object, object> map)
		{
			for (Type t = from.GetType(); t != null && t != stopAt && t != typeof(object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
#pragma warning disable SYSLIB0050
					if (f.IsNotSerialized) continue;
#pragma warning restore SYSLIB0050
					object v = CopyValue(f.GetValue(from), map);
					if (v != Skip) f.SetValue(to, v);
				}
		}

		/// <summary>A fresh instance (field initializers run when there is a parameterless constructor).</summary>
		static object New(Type t)
		{
			try { return Activator.CreateInstance(t, true); }
			catch (MissingMethodException) { return RuntimeHelpers.GetUninitializedObject(t); }
		}

		/// <summary>Engine objects inside the copied hierarchy map to their copies, others stay; lists, arrays and
		/// [Serializable] classes are copied deeply; other objects are shared; delegates are not copied.</summary>
		static object CopyValue(object v, Dictionary<object, object> map)
		{
			if (v == null) return null;
			if (v is Object o) return map.TryGetValue(o, out object mapped) ? mapped : o;
			Type t = v.GetType();
			if (t.IsValueType || v is string) return v;
			if (v is Delegate) return Skip;
			if (map.TryGetValue(v, out object done)) return done;
			if (v is Array a)
			{
				Array copy = Array.CreateInstance(t.GetElementType(), a.Length);
				map[v] = copy;
				for (int i = 0; i < a.Length; i++) { object e = CopyValue(a.GetValue(i), map); if (e != Skip) copy.SetValue(e, i); }
				return copy;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList copy = (IList)Activator.CreateInstance(t);
				map[v] = copy;
				foreach (object e in (IList)v) { object c = CopyValue(e, map); copy.Add(c == Skip ? null : c); }
				return copy;
			}
			if (t.IsDefined(typeof(SerializableAttribute), false) && !(t.Namespace ?? "").StartsWith("System"))
			{
				object copy = New(t);
				map[v] = copy;
				CopyFields(v, copy, typeof(object), map);
				return copy;
			}
			return v;
		}
	}
}
