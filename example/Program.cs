// The start: builds the scenes from the scripts in src/, starts in main, and plays the host events
// read from standard input, one a line (see Host.Do), printing what changed on screen after each.
using System;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Console.Write(Host.Start());
		string line;
		while (!EngineHost.quitRequested && (line = Console.ReadLine()) != null) Console.Write(Host.Do(line));
	}
}
