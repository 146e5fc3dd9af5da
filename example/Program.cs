using System;

// Plays the game from the commands on standard input, one a line, until the input ends.
Player player = new Player();
for (string line = Console.ReadLine(); line != null; line = Console.ReadLine()) {
	player.Run(line);
}
