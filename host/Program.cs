using System;
using System.IO;
using UnityEngine;

namespace Host
{
	/// <summary>
	/// The start: plays Unity's part. Registers the scene builders, starts the stand-in servers, loads the
	/// first scene, then runs typed commands from a script file (first argument) or stdin.
	/// `--playerio data.json` fills the Player.IO stand-in's tables before the start; with `--offline` its
	/// server is unreachable at the start (`set PlayerIOServer.Online true` brings it back).
	/// </summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			string script = null, playerio = null;
			bool offline = false;
			for (int i = 0; i < args.Length; i++)
			{
				if (args[i] == "--playerio") playerio = args[++i];
				else if (args[i] == "--offline") offline = true;
				else script = args[i];
			}
			Start(Scenes.First, playerio, offline);
			var runner = new CommandRunner(Console.Out);
			TextReader input = script != null ? new StreamReader(script) : Console.In;
			string line;
			while (!EngineDriver.QuitRequested && (line = input.ReadLine()) != null)
				runner.Run(line);
			if (EngineDriver.QuitRequested) Console.WriteLine("Application quit.");
			return 0;
		}

		/// <summary>A new player and empty servers (the Player.IO tables filled from a JSON file when one is given,
		/// its server unreachable when offline); registers the scenes and loads the first one (tests call this too).</summary>
		public static void Start(string scene = Scenes.First, string playerio = null, bool offline = false)
		{
			EngineDriver.Reset();
			PlayerProgress.Reset();
			PlayerIOClient.PlayerIOServer.Reset();
			if (playerio != null) PlayerIOClient.PlayerIOServer.LoadJson(playerio);
			PlayerIOClient.PlayerIOServer.Online = !offline;
			Scenes.RegisterAll();
			OnlineObjects.Build();
			SdkObjects.Build();
			EngineDriver.LoadScene(scene);
			EngineDriver.Frame();
		}
	}
}
