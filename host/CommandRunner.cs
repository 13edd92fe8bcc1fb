/*
 * Parses each script line into a verb and words, resolves a target by type name or object path,
 * and acts on it through reflection: it calls methods, sets members along a dotted path, prints
 * state, or dumps an object tree. Run is the single entry point. It echoes the line, dispatches
 * through Execute, and turns any thrown exception into one "error:" line so a script keeps going.
 * Verbs that change the game call EngineDriver.Frame afterwards; show, state and set do not.
 * Convert and Format are the shared text-to-value and value-to-text steps used by call, set and
 * state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
	/// <summary>
	/// The host's typed commands: load, wait, key, gui, click, call, press, show, state, set. A target is an
	/// object path ("Canvas/Menu"), a component type (its first active instance) or a static class.
	/// </summary>
	public class CommandRunner
	{
		/// <summary>
		/// Used for every member lookup so that public, private, static and instance members are
		/// all reachable.
		/// </summary>
		const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
		readonly TextWriter output;

		public CommandRunner(TextWriter output)
		{
			this.output = output;
		}

		public void Run(string line)
		{
			var words = Split(line.Trim());
			// Blank lines, and lines whose first word starts with #, are neither echoed nor run.
			if (words.Count == 0 || words[0].StartsWith("#")) return;
			output.WriteLine("> " + line.Trim());
			try
			{
				Execute(words[0], words.Skip(1).ToArray());
			}
			catch (Exception e)
			{
				// Reflection wraps an exception thrown inside an invoked method in
				// TargetInvocationException, so the inner one is printed and the script shows the
				// game's own error. Too few words (IndexOutOfRangeException) and parse failures
				// also end up here.
				var inner = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
				output.WriteLine("error: " + inner.GetType().Name + ": " + inner.Message);
			}
		}

		void Execute(string verb, string[] args)
		{
			// Each verb reads its arguments by position. The state-changing verbs call
			// EngineDriver.Frame once after acting.
			switch (verb)
			{
				case "load": EngineDriver.LoadScene(args[0]); EngineDriver.Frame(); break;
				case "wait": EngineDriver.Run(float.Parse(args[0], CultureInfo.InvariantCulture)); break;
				case "key": EngineDriver.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), args[0])); EngineDriver.Frame(); break;
				case "gui": EngineDriver.QueueGuiClick(args[0]); EngineDriver.Frame(); break;
				// click takes two invariant-culture numbers, e.g. "click 120 45.5".
				case "click": EngineDriver.QueueGuiClick(new Vector2(float.Parse(args[0], CultureInfo.InvariantCulture), float.Parse(args[1], CultureInfo.InvariantCulture))); EngineDriver.Frame(); break;
				case "call": Call(args[0], args[1], args.Skip(2).ToArray()); EngineDriver.Frame(); break;
				case "press": Press(args[0]); EngineDriver.Frame(); break;
				case "show": Show(Find(args[0]).transform, args[0], ""); break;
				case "state": State(args[0]); break;
				// set rejoins the remaining words with single spaces, so "set X.title Hello world"
				// assigns "Hello world".
				case "set": Set(args[0], string.Join(" ", args.Skip(1))); break;
				default: throw new ArgumentException("unknown command " + verb);
			}
		}

		/// <summary>Clicks the Button of an active object; an inactive one, which no user can click, is refused.</summary>
		static void Press(string path)
		{
			var go = Find(path);
			if (!go.activeInHierarchy) throw new ArgumentException(path + " is not active");
			go.GetComponent<Button>().onClick.Invoke();
		}

		/// <summary>
		/// Words are split on spaces. A word starting with a double quote runs to the next quote,
		/// or to the line's end, and keeps its inner spaces without the quotes. Example: call Menu
		/// Show "Main Window" 2 gives call, Menu, Show, Main Window, 2. Runs of spaces produce no
		/// empty words.
		/// </summary>
		static List<string> Split(string line)
		{
			var words = new List<string>();
			for (int i = 0; i < line.Length;)
			{
				if (line[i] == ' ') { i++; continue; }
				int end = line[i] == '"' ? line.IndexOf('"', i + 1) : line.IndexOf(' ', i);
				if (end < 0) end = line.Length;
				words.Add(line[i] == '"' ? line.Substring(i + 1, end - i - 1) : line.Substring(i, end - i));
				i = end + 1;
			}
			return words;
		}

		/// <summary>A loaded type by simple or full name (game, stand-ins, host).</summary>
		public static Type FindType(string name)
		{
			// Assemblies are searched in this order and the first match wins, so a type in
			// FreedomMenu's assembly hides an engine or host type of the same name. Within one
			// assembly, the first full-name or simple-name match in GetTypes order is taken.
			foreach (var asm in new[] { typeof(FreedomMenu).Assembly, typeof(GameObject).Assembly, typeof(CommandRunner).Assembly })
			{
				var t = asm.GetTypes().FirstOrDefault(x => x.FullName == name || x.Name == name);
				if (t != null) return t;
			}
			return null;
		}

		static GameObject Find(string path)
		{
			var go = EngineDriver.Find(path);
			if (go == null) throw new ArgumentException("no object " + path);
			return go;
		}

		/// <summary>The first active component of a type, else the first one.</summary>
		static Component FirstOf(Type t)
		{
			var all = UnityEngine.Object.FindObjectsOfType(t).Cast<Component>().ToList();
			return all.FirstOrDefault(c => c.gameObject.activeInHierarchy) ?? all.FirstOrDefault();
		}

		/// <summary>Resolves a target to (type, instance); a static class gives a null instance.</summary>
		static object Target(string name, out Type type)
		{
			// A name that matches a loaded type is always taken as a type, even if an object with
			// that path exists. Only names that are not types are looked up as object paths.
			type = FindType(name);
			if (type != null && typeof(Component).IsAssignableFrom(type))
				return FirstOf(type) ?? throw new ArgumentException("no " + name + " in the scene");
			// A non-component type gives a null instance, so its static members are used; State
			// may swap in an Instance member.
			if (type != null) return null;
			var go = Find(name);
			type = typeof(GameObject);
			return go;
		}

		void Call(string target, string method, string[] args)
		{
			object obj = Target(target, out Type type);
			var candidates = new List<(object, MethodInfo)>();
			if (obj is GameObject go)
				foreach (var c in go.GetComponents<Component>())
					candidates.AddRange(c.GetType().GetMethods(All).Where(m => m.Name == method).Select(m => ((object)c, m)));
			else
				candidates.AddRange(type.GetMethods(All).Where(m => m.Name == method).Select(m => (obj, m)));
			// The first method with as many parameters as given words wins. Overloads with the
			// same count are not told apart by argument type, so the one listed first is called.
			var pick = candidates.FirstOrDefault(x => x.Item2.GetParameters().Length == args.Length);
			if (pick.Item2 == null) throw new ArgumentException("no method " + method + " with " + args.Length + " arguments on " + target);
			var ps = pick.Item2.GetParameters();
			// Each word is converted to its parameter's type by Convert, e.g. "3" becomes 3 for an
			// int parameter.
			var result = pick.Item2.Invoke(pick.Item1, args.Select((s, i) => Convert(s, ps[i].ParameterType)).ToArray());
			// A returned IEnumerator on a MonoBehaviour is started as a coroutine instead of being
			// printed. Other non-void results print as "= value" through Format.
			if (result is IEnumerator routine && pick.Item1 is MonoBehaviour mb) mb.StartCoroutine(routine);
			else if (pick.Item2.ReturnType != typeof(void)) output.WriteLine("= " + Format(result));
		}

		/// <summary>A command argument as type t (also for the SDK calls of SdkObjects).</summary>
		internal static object Convert(string s, Type t)
		{
			// The checks run in this order. A string parameter takes the word as is, even "null".
			// Enums parse ignoring case. A Vector3 takes "x,y" or "x,y,z", so "1,2" gives (1, 2,
			// 0). Then comes "null", then JSON for words starting with { or [. Anything else goes
			// through ChangeType, so "1.5" becomes 1.5f for a float.
			if (t == typeof(string)) return s;
			if (t.IsEnum) return Enum.Parse(t, s, true);
			if (t == typeof(Vector3))
			{
				var p = s.Split(',').Select(x => float.Parse(x, CultureInfo.InvariantCulture)).ToArray();
				return new Vector3(p[0], p[1], p.Length > 2 ? p[2] : 0);
			}
			if (s == "null") return null;
			if (s.StartsWith("{") || s.StartsWith("[")) return Newtonsoft.Json.JsonConvert.DeserializeObject(s, t); // a game object or array, as JSON
			return System.Convert.ChangeType(s, t, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// `set Target.member[.member|[i]] value`: Target is a type (static members, or its first active
		/// component) or an object path whose first component having the member is used.
		/// </summary>
		void Set(string path, string value)
		{
			// Brackets become their own dotted parts: "Player.items[2].hp" splits into Player,
			// items, [2], hp. parts[0] is resolved by Target, the middle parts descend, and the
			// last part is assigned.
			var parts = path.Replace("[", ".[").Split('.');
			object obj = Target(parts[0], out Type type);
			for (int i = 1; i < parts.Length; i++)
			{
				bool last = i == parts.Length - 1;
				if (parts[i].StartsWith("["))
				{
					// Index parts need the current value to be an IList. A new element is
					// converted to the array's element type or to the list's first generic
					// argument.
					int index = int.Parse(parts[i].Trim('[', ']'));
					var list = (IList)obj;
					if (last) { list[index] = Convert(value, list.GetType().IsArray ? list.GetType().GetElementType() : list.GetType().GetGenericArguments()[0]); break; }
					obj = list[index];
				}
				else
				{
					if (obj is GameObject go)
						obj = go.GetComponents<Component>().First(c => Member(c.GetType(), parts[i]) != null);
					// With a null instance (a static target), the member is looked up on the
					// resolved type and read or written statically.
					var m = Member(obj?.GetType() ?? type, parts[i]) ?? throw new ArgumentException("no member " + parts[i]);
					// Billing answers unpaid: only a test's own call may set the stand-in paid.
					if (m.DeclaringType == typeof(Unibiller) && m.Name == nameof(Unibiller.StandInPaid))
						throw new InvalidOperationException("Unibiller.StandInPaid is not for the host: purchases answer unpaid");
					if (last)
					{
						if (m is FieldInfo f) f.SetValue(obj, Convert(value, f.FieldType));
						else ((PropertyInfo)m).SetValue(obj, Convert(value, ((PropertyInfo)m).PropertyType));
						break;
					}
					// Non-last parts replace obj with the member's value, so the next part is
					// looked up on that value's runtime type.
					obj = m is FieldInfo fi ? fi.GetValue(obj) : ((PropertyInfo)m).GetValue(obj);
				}
			}
			output.WriteLine(path + " = " + value);
		}

		static MemberInfo Member(Type t, string name)
		{
			// Walks base types with DeclaredOnly so private members declared on a base class are
			// found too. At each level a field is preferred to a property, and the most derived
			// declaration wins.
			for (; t != null; t = t.BaseType)
			{
				var m = (MemberInfo)t.GetField(name, All | BindingFlags.DeclaredOnly) ?? t.GetProperty(name, All | BindingFlags.DeclaredOnly);
				if (m != null) return m;
			}
			return null;
		}

		void State(string name)
		{
			object obj = Target(name, out Type type);
			// A static target with a field or property named Instance is shown through that
			// instance, so its instance members are listed.
			if (obj == null && Member(type, "Instance") is MemberInfo inst)
				obj = inst is FieldInfo f ? f.GetValue(null) : ((PropertyInfo)inst).GetValue(null);
			output.WriteLine(name + ":");
			// Fields include inherited public ones. Properties are limited to those declared on
			// the type itself, and indexers are skipped.
			foreach (var f in type.GetFields(BindingFlags.Public | (obj == null ? BindingFlags.Static : BindingFlags.Instance)))
				output.WriteLine("  " + f.Name + " = " + Format(f.GetValue(obj)));
			foreach (var p in type.GetProperties(BindingFlags.Public | BindingFlags.DeclaredOnly | (obj == null ? BindingFlags.Static : BindingFlags.Instance)))
				if (p.GetIndexParameters().Length == 0) output.WriteLine("  " + p.Name + " = " + Format(p.GetValue(obj)));
		}

		static string Format(object v)
		{
			// The second test catches a UnityEngine.Object whose equality operator reports it as
			// null even though the reference is set.
			if (v == null || (v is UnityEngine.Object o && o == null)) return "null";
			if (v is UnityEngine.Object uo) return uo.name;
			// Strings are checked before IEnumerable so they are quoted rather than listed as
			// characters. Collections show at most ten items: a list of 12 ints prints its first
			// ten plus ", ... (12)", while a dictionary adds only ", ...".
			if (v is string s) return "\"" + s + "\"";
			if (v is IDictionary d) return "{" + string.Join(", ", d.Keys.Cast<object>().Take(10).Select(k => k + ": " + Format(d[k]))) + (d.Count > 10 ? ", ..." : "") + "}";
			if (v is IEnumerable e) { var items = e.Cast<object>().ToList(); return "[" + string.Join(", ", items.Take(10).Select(Format)) + (items.Count > 10 ? ", ... (" + items.Count + ")" : "") + "]"; }
			// Floats keep up to three decimals: 1.23456 prints as 1.235 and 2 prints as 2.
			if (v is float fl) return fl.ToString("0.###", CultureInfo.InvariantCulture);
			var t = v.GetType();
			// Non-primitive, non-enum types from outside the core library that keep the core
			// default ToString are expanded into their public fields and parameterless properties,
			// each formatted the same way. Anything else uses its own ToString.
			if (!t.IsPrimitive && !t.IsEnum && t.Assembly != typeof(string).Assembly && t.GetMethod("ToString", Type.EmptyTypes).DeclaringType.Assembly == typeof(string).Assembly)
				return t.Name + " {" + string.Join(", ", t.GetFields(BindingFlags.Public | BindingFlags.Instance).Select(f => f.Name + ": " + Format(f.GetValue(v))).Concat(
					t.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.GetIndexParameters().Length == 0).Select(p => p.Name + ": " + Format(p.GetValue(v))))) + "}";
			return System.Convert.ToString(v, CultureInfo.InvariantCulture);
		}

		/// <summary>An object and its children: active state, position, scale, rotation, texts, images, sliders.</summary>
		void Show(Transform t, string path, string indent)
		{
			// "(inactive)" uses only the object's own flag, not its parents'. Scale is printed
			// only when it is not one, and rotation only when it is not zero.
			output.WriteLine(indent + path + (t.gameObject.activeSelf ? "" : " (inactive)") + " pos=" + t.localPosition + (t.localScale != Vector3.one ? " scale=" + t.localScale : "") + (t.localEulerAngles != Vector3.zero ? " rot=" + t.localEulerAngles : ""));
			foreach (var c in t.GetComponents<Component>())
			{
				if (c is Text text) output.WriteLine(indent + "  Text \"" + text.text + "\"");
				else if (c is Image img) output.WriteLine(indent + "  Image " + img.color + " sprite=" + (img.sprite != null ? img.sprite.name : "none") + " fill=" + img.fillAmount.ToString("0.##", CultureInfo.InvariantCulture));
				else if (c is Slider sl) output.WriteLine(indent + "  Slider " + sl.value.ToString("0.##", CultureInfo.InvariantCulture));
				else if (c is Animator an) output.WriteLine(indent + "  Animator " + string.Join(",", an.Triggers));
			}
			// Children recurse by their own names, in sibling order, with two more spaces of
			// indent.
			for (int i = 0; i < t.childCount; i++)
				Show(t.GetChild(i), t.GetChild(i).name, indent + "  ");
		}
	}
}
