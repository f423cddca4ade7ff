/*
 * Builds the scene, then repeatedly prints the screen and clicks the typed button number until "q"
 * or end of input.
 */
using System;

public static class Program
{
	public static void Main()
	{
		Scene.Build();
		while (true)
		{
			Scene.Print();
			Console.Write("> ");
			string input = Console.ReadLine();
			if (input == null || input.Trim() == "q") return;
			if (int.TryParse(input, out int number) && number >= 0 && number < Scene.Buttons.Count) Scene.Click(number);
		}
	}
}
