// The start: plays the game on the stand-in engine, one typed command a line from standard input.
using System;

public static class Program
{
	public static void Main (string[] args)
	{
		Host host = new Host (args.Length > 0 ? args[0] : "save.txt", Console.Out);
		string line;
		while ((line = Console.ReadLine ()) != null && host.Command (line)) {
		}
		host.Quit ();
	}
}
