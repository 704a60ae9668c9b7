using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts here: a clean engine and billing, the game's shared state cleared, the scenes registered.</summary>
public abstract class GameTest
{
	protected GameTest()
	{
		Host.Reset();
		GoogleIAB.reset();
		foreach (var field in typeof(StaticVariables).GetFields())
			field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
		SoundControl.Sound = true;
		Scenes.Register();
	}

	protected static void Load(string scene)
	{
		Host.Load(scene);
		Host.Frame(0.02f);
	}

	protected static void Click(string name, float wait = 0.2f)
	{
		Scenes.Click(name);
		Host.Run(wait);
	}

	protected static GameObject Find(string name) => GameObject.Find(name);

	protected static Collider Marker(string name, string tag = "Untagged") => Scenes.Make(name, tag: tag).AddComponent<Collider>();

	protected static string Output(Action play)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try { play(); }
		finally { Console.SetOut(console); }
		return output.ToString();
	}
}
