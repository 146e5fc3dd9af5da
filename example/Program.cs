using System;

// Plays the game from the commands on standard input, one a line, until the input ends. As in the
// engine, an exception in the game's code is logged and play goes on.
Player player = new Player();
for (string line = Console.ReadLine(); line != null; line = Console.ReadLine()) {
	try {
		player.Run(line);
	} catch (Exception e) {
		Console.WriteLine(e.GetType().Name + ": " + e.Message);
	}
}
