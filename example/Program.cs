using System;

/// Starts the game and reads typed commands from standard input until its end.
public static class Program
{
	public static void Main()
	{
		GameScene.Start();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			GameScene.Command(line);
		}
	}
}
