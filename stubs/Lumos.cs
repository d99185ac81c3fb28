// Stand-in for the Lumos analytics service that the level controllers report to: it is not rebuilt,
// it keeps the events sent so that the host can show them.
using System.Collections.Generic;

public static class Lumos
{
	public static readonly List<string> Sent = new List<string>();

	public static void Event(string name) { Sent.Add(name); }

	public static void Event(string name, float value) { Sent.Add(name + " = " + value); }
}
