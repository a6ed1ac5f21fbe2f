// Starts the example host in the Menu scene and reads its commands from standard input.
using System;
using UnityEngine;

Host host = new Host (Console.Out);
string line;
while (!Application.quitRequested && (line = Console.ReadLine ()) != null) {
	try {
		host.Execute (line);
	} catch (Exception e) {
		Console.WriteLine ("error: " + (e.InnerException ?? e).Message);
	}
}
