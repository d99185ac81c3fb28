// The example host's start: `dotnet run --project example -- N` loads scene N (0 when left out),
// then reads commands from standard input, one a line, until the input ends or the game quits.
using System;

public static class Program
{
	public static void Main(string[] args)
	{
		int scene = 0;
		try { if (args.Length > 0) scene = Host.Scene(args[0]); }
		catch (Exception e) when (e is FormatException || e is ArgumentException)
		{
			Console.Error.WriteLine("error: no scene " + args[0] + "; the scenes are 0 to 10");
			Environment.Exit(1);
		}
		Host host = new Host(scene);
		string line;
		while (!host.Quit && (line = Console.ReadLine()) != null)
		{
			string output = host.Run(line);
			if (output.Length > 0) Console.WriteLine(output);
		}
	}
}
