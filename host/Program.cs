using System;
using System.IO;
using UnityEngine;

namespace Host
{
	/// <summary>
	/// The start: plays Unity's part. Registers the scene builders, starts the stand-in servers, loads the
	/// first scene, then runs typed commands from a script file (first argument) or stdin.
	/// `--playerio data.json` fills the Player.IO stand-in's tables before the start.
	/// </summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			string script = null, playerio = null;
			for (int i = 0; i < args.Length; i++)
			{
				if (args[i] == "--playerio") playerio = args[++i];
				else script = args[i];
			}
			Start();
			if (playerio != null) PlayerIOClient.PlayerIOServer.LoadJson(playerio);
			var runner = new CommandRunner(Console.Out);
			TextReader input = script != null ? new StreamReader(script) : Console.In;
			string line;
			while (!EngineDriver.QuitRequested && (line = input.ReadLine()) != null)
				runner.Run(line);
			if (EngineDriver.QuitRequested) Console.WriteLine("Application quit.");
			return 0;
		}

		/// <summary>A new player and empty servers; registers the scenes and loads the first one (tests call this too).</summary>
		public static void Start(string scene = Scenes.First)
		{
			EngineDriver.Reset();
			PlayerProgress.Reset();
			PlayerIOClient.PlayerIOServer.Reset();
			Scenes.RegisterAll();
			OnlineObjects.Build();
			SdkObjects.Build();
			EngineDriver.LoadScene(scene);
			EngineDriver.Frame();
		}
	}
}
