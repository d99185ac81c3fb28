// The example host's start: `dotnet run --project example -- N` loads scene N (0 when left out),
// then reads commands from standard input, one a line, until the input ends or the game quits.
using System;

public static class Program
{
	public static void Main(string[] args)
	{
		Host host = new Host(args.Length > 0 ? int.Parse(args[0]) : 0);
		string line;
		while (!host.Quit && (line = Console.ReadLine()) != null)
		{
			string output = host.Run(line);
			if (output.Length > 0) Console.WriteLine(output);
		}
	}
}
