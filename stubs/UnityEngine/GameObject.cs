// Stand-in for UnityEngine.GameObject: a named node with components, active state and a RectTransform
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>Scene object: holds its components (the first is always its RectTransform).</summary>
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeFlag = true;
		/// <summary>Root of a prefab asset: it and its children are never active and not in the scene.</summary>
		internal bool isPrefab;
		internal bool dontDestroy;

		public GameObject(string name)
		{
			objName = name;
			components.Add(new RectTransform { attachedTo = this });
			EngineDriver.all.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return (Transform)components[0]; } }

		public bool activeSelf { get { return activeFlag; } }

		public bool activeInHierarchy
		{
			get
			{
				if (destroyed || !activeFlag) return false;
				Transform p = transform.parentT;
				return p is null ? !isPrefab : p.attachedTo.activeInHierarchy;
			}
		}

		/// <summary>Activates or deactivates; OnEnable/OnDisable (and a first Awake) run through the hierarchy at once.</summary>
		public void SetActive(bool value)
		{
			if (activeFlag == value) return;
			activeFlag = value;
			EngineDriver.RefreshTree(this);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		/// <summary>Adds a component; on an active object a MonoBehaviour gets Awake and OnEnable at once.</summary>
		public Component AddComponent(Type type)
		{
			if (typeof(Transform).IsAssignableFrom(type)) return transform;
			Component c = (Component)Activator.CreateInstance(type, true);
			c.attachedTo = this;
			components.Add(c);
			if (c is MonoBehaviour mb) mb.RefreshState();
			return c;
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(Type type) { return components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed); }
		public T[] GetComponents<T>() { return components.Where(c => c is T && !c.destroyed).Cast<T>().ToArray(); }

		/// <summary>First T on this object or below, depth first; inactive objects skipped unless includeInactive.</summary>
		public T GetComponentInChildren<T>(bool includeInactive = false) { return GetComponentsInChildren<T>(includeInactive).FirstOrDefault(); }

		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			List<T> found = new List<T>();
			Collect(this, includeInactive, found);
			return found.ToArray();
		}

		static void Collect<T>(GameObject g, bool includeInactive, List<T> found)
		{
			if (!includeInactive && !g.activeFlag) return;
			found.AddRange(g.GetComponents<T>());
			foreach (Transform child in g.transform.children) Collect(child.attachedTo, includeInactive, found);
		}

		/// <summary>Calls the named one-argument method (public or private) on every MonoBehaviour of this object.</summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour && !c.destroyed) EngineDriver.Send(c, methodName, value);
		}
	}
}
