// The start: loads level 0 and plays the commands read from standard input until its end.
Game game = new Game(System.Console.Out);
string line;
while ((line = System.Console.ReadLine()) != null)
	game.Command(line);
