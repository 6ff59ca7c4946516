using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is one world: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the example as a new player would: a fresh save file, the menu scene loaded.
public abstract class GameTest : IDisposable
{
	readonly string prefsPath = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N") + ".prefs");

	protected GameTest()
	{
		Scenes.Boot(prefsPath);
	}

	// one command line, as the example's standard input gives it
	protected static string Run(string line)
	{
		return Commands.Run(line);
	}

	protected static GameObject Find(string name)
	{
		return GameObject.Find(name);
	}

	public void Dispose()
	{
		File.Delete(prefsPath);
	}
}
