// The example host's start: `dotnet run --project example -- N` loads scene N (0 when left out),
// then reads commands from standard input, one a line, until the input ends or the game quits.
using System;

public static class Program
{
	public static void Main(string[] args)
	{
		int scene;
		if (args.Length > 0 && (!int.TryParse(args[0], out scene) || scene < 0 || scene > 10))
		{
			Console.Error.WriteLine("error: no scene " + args[0] + "; the scenes are 0 to 10");
			Environment.Exit(1);
		}
		Host host = new Host(args.Length > 0 ? int.Parse(args[0]) : 0);
		string line;
		while (!host.Quit && (line = Console.ReadLine()) != null)
		{
			string output = host.Run(line);
			if (output.Length > 0) Console.WriteLine(output);
		}
	}
}
