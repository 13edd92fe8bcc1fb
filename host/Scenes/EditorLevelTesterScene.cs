using System;
using System.Reflection;
using NewAssembler;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
	/// <summary>
	/// Builds the EditorLevelTester scene: the NewAssemblerManager ("Assembler") with its item list window,
	/// each state's window and controls (children named after the state's fields, under the state's
	/// window), the assembly window's "Element Chooser" buttons, and the Player.
	/// </summary>
	public static class EditorLevelTesterScene
	{
		public static void Build()
		{
			PlatformAssemblerScene.RegisterElementPrefabs();
			var manager = SceneKit.Add<NewAssemblerManager>("Assembler");

			var list = SceneKit.Add<ItemListWindow>("itemListWindow", manager.transform);
			SceneKit.Child("Buttons Parent", SceneKit.Child("List", list.transform).transform);
			list.buttonPrefab = Labelled(EngineDriver.CreatePrefab("Item").AddComponent<Button>());
			list.buttonPrefab.gameObject.AddComponent<NamedByLabel>();
			SceneKit.Fill(list);
			list.gameObject.SetActive(false);
			manager.itemListWindow = list;

			foreach (FieldInfo f in typeof(NewAssemblerManager).GetFields())
				if (typeof(FSMState).IsAssignableFrom(f.FieldType)) f.SetValue(manager, State(f.FieldType, manager.transform));
			Transform chooser = SceneKit.Child("Element Chooser", manager.stateAssembling.assemblyWindow.transform).transform;
			foreach (string type in Enum.GetNames(typeof(PlatformElement.ElementType)))
				Labelled(SceneKit.Add<Button>(type, chooser));

			SceneKit.Fill(SceneKit.Add<Player>("Player"));
		}

		/// <summary>
		/// A state with its fields set: GameObjects (windows, cameras) inactive, components on children named
		/// after the fields; fields after a "...Window" field go under that window.
		/// </summary>
		static FSMState State(Type type, Transform parent)
		{
			var state = (FSMState)Activator.CreateInstance(type);
			foreach (FieldInfo f in type.GetFields())
			{
				if (f.FieldType == typeof(NewAssemblerManager)) continue;
				GameObject go = SceneKit.Child(f.Name, parent);
				if (f.FieldType == typeof(GameObject))
				{
					go.SetActive(false);
					f.SetValue(state, go);
					if (f.Name.EndsWith("Window")) parent = go.transform;
				}
				else if (f.FieldType == typeof(Button)) f.SetValue(state, Labelled(go.AddComponent<Button>()));
				else f.SetValue(state, go.AddComponent(f.FieldType));
			}
			return state;
		}

		/// <summary>A button with its label (a Text child).</summary>
		static Button Labelled(Button button)
		{
			SceneKit.Add<Text>("Text", button.transform);
			return button;
		}

		/// <summary>
		/// On the item list's button prefab: from its first frame a list button is named after its label,
		/// so the host can press ".../Buttons Parent/Platform-Pillars".
		/// </summary>
		public class NamedByLabel : MonoBehaviour
		{
			void Start()
			{
				name = GetComponentInChildren<Text>().text;
			}
		}
	}
}
