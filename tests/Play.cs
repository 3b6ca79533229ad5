using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the example afresh (scene 0 loaded, no frame played) and drives it by its commands.</summary>
public abstract class Play
{
	protected Play() { Console.SetOut(TextWriter.Null); Program.Start(); }
	protected static void Do(params string[] commands) { foreach (var c in commands) Program.Do(c); }
	protected static bool Shows(string panel) { return Program.panels.Last(p => p.name == panel).activeSelf; }
	protected static T Find<T>() { return Host.Live().OfType<T>().First(); }
}
