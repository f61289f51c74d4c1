// The example: does Unity's part for the game. Reads commands from standard input, one a line, and after each prints
// what is on screen. Start with --free for the free variant of the game.
using System;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		Example.sceneEnds = Console.Out;
		Example.Boot(Array.IndexOf(args, "--free") >= 0);
		Console.Write(Example.Screen());
		string line;
		while (!EngineHost.quit && (line = Console.ReadLine()) != null)
		{
			if (!Example.Do(line))
				Console.WriteLine("unknown command: " + line);
			Console.Write(Example.Screen());
		}
		return 0;
	}
}
