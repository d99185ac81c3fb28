// Test helper: starts the example host on a scene, as `dotnet run --project example -- N` does, after
// putting every static field of the game and the engine stand-in back to the value it had before the
// first test ran, so that each test starts as a fresh run of the program.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Play
{
	static Dictionary<FieldInfo, object> first;
	readonly Host host;

	public Play(int scene, params string[] commands)
	{
		var fields = typeof(Player).Assembly.GetTypes().Where(t => !t.IsGenericTypeDefinition)
			.SelectMany(t => { RuntimeHelpers.RunClassConstructor(t.TypeHandle); return t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic); })
			.Where(f => !f.IsLiteral);
		if (first == null) first = fields.Where(f => !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));
		foreach (FieldInfo f in fields)
		{
			if (!f.IsInitOnly) f.SetValue(null, first[f]);
			else if (f.GetValue(null) is IList list && !list.IsFixedSize) list.Clear();
			else if (f.GetValue(null) is IDictionary map) map.Clear();
			else f.FieldType.GetMethod("Clear")?.Invoke(f.GetValue(null), null);
		}
		host = new Host(scene);
		Do(commands);
	}

	/// <summary>Runs the commands and returns what the last one printed.</summary>
	public string Do(params string[] commands)
	{
		string output = "";
		foreach (string c in commands) output = host.Run(c);
		return output;
	}
}
