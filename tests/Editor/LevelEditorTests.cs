/*
 * Exercises the EditorLevelTester and PlatformAssembler scenes through button presses, queued GUI
 * clicks at screen coordinates, and simulated keys and mouse. The constructor moves the working
 * directory to the project root, two folders above this source file, and Dispose puts it back, so
 * relative paths resolve as they do for the host. The assembler tests share OpenAssembling, which
 * leaves Platform-Pillars loaded.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using NewAssembler;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests.Editor
{
	/// <summary>The level editor, run from the project root as the host runs it.</summary>
	public class LevelEditorTests : IDisposable
	{
		/// <summary>
		/// The field initializer runs before the constructor body, so this holds the directory from
		/// before the change; xUnit makes one instance per test, so each test restores its own.
		/// </summary>
		readonly string oldDirectory = Directory.GetCurrentDirectory();

		public LevelEditorTests()
		{
			// From tests/Editor two folders up is the project root.
			Directory.SetCurrentDirectory(Path.GetFullPath(Path.Combine(Path.GetDirectoryName(SourceFile()), "../..")));
		}

		public void Dispose()
		{
			Directory.SetCurrentDirectory(oldDirectory);
		}

		/// <summary>
		/// CallerFilePath fills in this file's path at compile time, so the result does not depend
		/// on where the test binary runs.
		/// </summary>
		static string SourceFile([CallerFilePath] string path = null) { return path; }

		static void Press(string path)
		{
			EngineDriver.Find(path).GetComponent<Button>().onClick.Invoke();
			// One frame after the click lets handlers that act on the next update finish.
			EngineDriver.Frame();
		}

		static void PressItem(string label) { Press("Assembler/itemListWindow/List/Buttons Parent/" + label); }

		static string Text(string path) { return EngineDriver.Find(path).GetComponent<Text>().text; }

		static NewAssemblerManager Manager() { return UnityEngine.Object.FindObjectOfType<NewAssemblerManager>(); }

		/// <summary>The assembler on Platform-Pillars (second of three files), a frame after its load.</summary>
		static NewAssemblerManager OpenAssembling()
		{
			Host.Program.Start("EditorLevelTester");
			Press("Assembler/mainMenuWindow/assemblerButton");
			PressItem("Platform-Pillars");
			Press("Assembler/itemListWindow/loadItemButton");
			// A further frame after the load lets the loaded platform settle in place.
			EngineDriver.Frame();
			return Manager();
		}

		[Fact]
		public void AssemblerListsLoadsWrapsChainsDeletesAndTestPlays()
		{
			var manager = OpenAssembling();
			// The names are listed alphabetically, and Platform-Pillars is the one loaded.
			Assert.Equal(new[] { "Platform-Flat", "Platform-Pillars", "Platform-Slanted" }, manager.platformNames);
			Assert.Equal("Platform-Pillars", Text("Assembler/assemblyWindow/platformName"));

			Press("Assembler/assemblyWindow/nextButton");
			// Two nexts from Pillars wrap past Slanted to Flat; prev from Flat wraps to Slanted,
			// and browsing keeps a single platform.
			Press("Assembler/assemblyWindow/nextButton");
			EngineDriver.Frame();
			Assert.Equal("Platform-Flat", Text("Assembler/assemblyWindow/platformName"));
			Press("Assembler/assemblyWindow/prevButton");
			EngineDriver.Frame();
			Assert.Equal("Platform-Slanted", Text("Assembler/assemblyWindow/platformName"));
			Assert.Single(manager.platforms);

			Press("Assembler/assemblyWindow/testButton");
			PressItem("Platform-Flat");
			Press("Assembler/itemListWindow/loadItemButton");
			EngineDriver.Frame();
			// Test mode chains the loaded Flat after Slanted, placing it at x 25.
			Assert.Equal(new[] { "Platform-Slanted", "Platform-Flat" }, manager.platforms.Select(p => p.name));
			Assert.Equal(25f, manager.platforms[1].transform.position.x);
			// Deleting the last platform leaves only entry 0 in the list text.
			Press("Assembler/browseTestWindow/deleteLastButton");
			Assert.Equal("0 - Platform-Slanted\n", Text("Assembler/browseTestWindow/platformList"));

			Press("Assembler/browseTestWindow/playStopButton");
			EngineDriver.Run(1f);
			Assert.Equal("Platform-Slanted", Assert.Single(manager.platforms).name);
			Assert.Equal("100", Text("Assembler/testPlayWindow/healthText"));
			// 100 minus 52.2 leaves 47.8: the slider shows 0.478 and the text truncates to 47, not
			// 48.
			Player.Instance.healthSystem.health.AddHealth(-52.2f);
			Assert.Equal(0.478f, EngineDriver.Find("Assembler/testPlayWindow/health").GetComponent<Slider>().value, 3);
			Assert.Equal("47", Text("Assembler/testPlayWindow/healthText"));
			Assert.Empty(EngineDriver.Errors);
		}

		[Fact]
		public void ControllerListsFoldersAddsIntoActiveSectionPansAndOpensTester()
		{
			Host.Program.Start("PlatformAssembler");
			EngineDriver.Run(1f);
			var controller = UnityEngine.Object.FindObjectOfType<PlatformAssemblerController>();
			// The folder order of the assets is not relied on, so the list is sorted first.
			Assert.Equal(new[] { "Platform-Flat.asset", "Platform-Pillars.asset", "Platform-Slanted.asset" }, controller.assetsMenuList.OrderBy(s => s));
			Assert.Equal("Platform-Flat", controller.thePlatform.name);

			// Drop-down n's header is at y 25 (n - 1), its open list to the right of it; Add n sits at x 150-190.
			Click(300, 37);
			// Drop-down 2 was opened by the click at y 37; its rows step down 25 each, so Bat's
			// row is found by its index in enemyMenuList.
			Click(600, 37 + 25 * controller.enemyMenuList.IndexOf("Bat"));
			Click(900, 400);
			Assert.Equal("Bat", controller.selectedLabel[2]);
			Assert.Equal(controller.enemyMenuList.IndexOf("Bat"), controller.indexNumber[2]);
			// Add 1 at y 12 and Add 2 at y 37 append a platform piece and the selected Bat.
			Click(170, 12);
			Click(170, 37);
			EngineDriver.Run(1f);
			// The first four children of thePlatform come before any added piece, hence Skip(4).
			Assert.Equal(new[] { "PlatformBase-00-00(Clone)", "Enemy-00-01(Clone)" }, controller.thePlatform.transform.Cast<Transform>().Skip(4).Select(t => t.name));
			// The Bat stands at (10, 10, 0) with a yaw of 270.
			Assert.Equal(new Vector3(10, 10, 0), controller.enemies[0].transform.position);
			Assert.Equal(270f, controller.enemies[0].transform.eulerAngles.y, 3);
			Assert.Equal(4, controller.platforms.Count);

			Vector3 camera = controller.gameCamera.transform.position;
			EngineDriver.PressKey(KeyCode.Delete);
			EngineDriver.Frame();
			EngineDriver.SetMousePosition(new Vector3(100, 0, 0));
			EngineDriver.SetKey(KeyCode.Mouse0, true);
			EngineDriver.Frame();
			EngineDriver.SetMousePosition(new Vector3(140, 20, 0));
			EngineDriver.Frame();
			// The drag is 40 px across and 20 px up; at 0.05 a pixel that gives -2 and -1, and x
			// moves a further -0.05.
			Assert.Equal(camera + new Vector3(-0.05f - 2f, -1f, 0), controller.gameCamera.transform.position);

			EngineDriver.QueueGuiClick("Go To Level Tester");
			EngineDriver.Frame();
			// The OnGUI button labelled Go To Level Tester changes scene within one frame.
			Assert.Equal("EditorLevelTester", EngineDriver.CurrentScene);
			Assert.Empty(EngineDriver.Errors);
		}

		static void Click(float x, float y)
		{
			// Runs one frame after queuing the click so OnGUI handles it.
			EngineDriver.QueueGuiClick(new Vector2(x, y));
			EngineDriver.Frame();
		}

		[Fact]
		public void StopDuringTheRebuildLoadsTheChainOnce()
		{
			Host.Program.Start("EditorLevelTester");
			Press("Assembler/mainMenuWindow/testerButton");
			PressItem("Platform-Flat");
			Press("Assembler/itemListWindow/loadItemButton");
			Press("Assembler/itemListWindow/loadItemButton");
			// Load is pressed twice and Play started; Stop then comes 0.1 s in, while the chain is
			// being rebuilt.
			Press("Assembler/browseTestWindow/playStopButton");
			EngineDriver.Run(0.1f);
			Press("Assembler/testPlayWindow/stopButton");
			EngineDriver.Run(2f);
			// Two seconds later there are just the two Flats at x 0 and 30, not the chain added
			// twice.
			Assert.Equal(new[] { 0f, 30f }, Manager().platforms.Select(p => p.transform.position.x));
		}

		[Fact]
		public void LeavingTheSceneMidStateLeavesNoHandlerBehind()
		{
			OpenAssembling();
			Press("Assembler/assemblyWindow/testButton");
			EngineDriver.LoadScene("EditorLevelTester");
			EngineDriver.Frame();
			Press("Assembler/mainMenuWindow/testerButton");
			PressItem("Platform-Flat");
			Press("Assembler/itemListWindow/loadItemButton");
			EngineDriver.Frame();
			// Back in tester mode after the scene load, one load gives exactly one platform.
			Assert.Equal("Platform-Flat", Assert.Single(Manager().platforms).name);
			Assert.Empty(EngineDriver.Errors);
		}

		[Theory]
		[InlineData(10f, 35f)]
		[InlineData(-40f, 30f)]
		public void RepositionPutsTheRightLimiterAtTheFurthestColliderEdge(float pieceX, float limiterX)
		{
			var manager = OpenAssembling();
			// Prev from Pillars selects Flat, and the loaded PlatformBase piece is then moved to
			// pieceX.
			Press("Assembler/assemblyWindow/prevButton");
			EngineDriver.Frame();
			Press("Assembler/assemblyWindow/Element Chooser/PlatformBase");
			PressItem("PlatformBase-00-00");
			Press("Assembler/itemListWindow/loadItemButton");
			manager.activePlatform.GetComponentsInChildren<PlatformBase>().Last().transform.localPosition = new Vector3(pieceX, 0, 0);
			Press("Assembler/assemblyWindow/repositionButton");
			// A piece at 10 pushes the limiter to 35; a piece at -40 leaves it at 30, set by a
			// collider edge further right.
			Assert.Equal(limiterX, manager.activePlatform.GetComponentInChildren<RightLimiter>().transform.localPosition.x);
		}

		[Fact]
		public void ControllerNamesPiecesByTheNumberAfterTheirPrefix()
		{
			Host.Program.Start("PlatformAssembler");
			EngineDriver.Frame();
			var controller = UnityEngine.Object.FindObjectOfType<PlatformAssemblerController>();
			// The menu lists carry the names after their prefixes; collectibles are sorted by
			// ordinal, so upper case comes before lower case.
			Assert.Equal(new[] { "FlatPillar", "FlatSmall", "SlantedPillar" }, controller.platformMenuList.OrderBy(s => s));
			Assert.Equal(new[] { "Bat", "GuineaPig", "Hamster" }, controller.enemyMenuList.OrderBy(s => s));
			Assert.Equal(new[] { "GEAR", "MINERAL", "gear_tiled" }, controller.collectibleMenuList.OrderBy(s => s, StringComparer.Ordinal));

			controller.selectedLabel[1] = "SlantedPillar";
			EngineDriver.QueueGuiClick("Add");
			EngineDriver.Frame();
			// Adding SlantedPillar makes a clone of PlatformBase-00-03, the number after its
			// prefix.
			Assert.Equal("PlatformBase-00-03(Clone)", controller.platforms.Last().name);
		}
	}
}
