using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the host as a player would: each test starts the game, runs host commands and reads
// what the game printed.
public abstract class Play : IDisposable
{
	readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected Play()
	{
		Console.SetOut(output);
		Screen.width = 1920;
		Screen.height = 1080;
		Time.timeScale = 1;
		Program.Start();
	}

	public void Dispose()
	{
		Console.SetOut(console);
	}

	protected string Output { get { return output.ToString(); } }

	protected string Run(params string[] commands)
	{
		int from = output.GetStringBuilder().Length;
		foreach (string command in commands)
		{
			Program.Execute(command);
		}
		return output.ToString().Substring(from);
	}

	protected static GameObject Find(string name)
	{
		return GameObject.Find(name);
	}

	protected static T Get<T>(string name)
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	protected static float Y(string name)
	{
		return GameObject.Find(name).transform.position.y;
	}
}
