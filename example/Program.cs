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
			try
			{
				GameScene.Command(line);
			}
			catch (ArgumentException e)
			{
				// a name typed that no active object has
				Console.WriteLine(e.Message);
			}
		}
	}
}
