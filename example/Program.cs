// The start: loads "Start", then reads a line at a time, the path of a button to click (as the
// screen prints it), and prints the screen after each frame. Ends at end of input or when the game quits.
using System;
using System.Diagnostics;
using UnityEngine;

public static class Program {
	public static void Main () {
		Scenes.register ();
		Host.start ("Start");
		Stopwatch clock = Stopwatch.StartNew ();
		while (true) {
			Host.frame ((float)clock.Elapsed.TotalSeconds);
			clock.Restart ();
			Console.Write (Host.print ());
			Console.WriteLine ("-- click: type a button's path");
			string line = Console.ReadLine ();
			if (line == null) {
				break;
			}
			if (!Host.click (line.Trim ())) {
				Console.WriteLine ("no active button at " + line.Trim ());
			}
			if (Host.quit) {
				break;
			}
		}
	}
}
