/*
 * Checks that logged events and pause-driven session changes print as Flurry calls, and that
 * unknown build variables are not found.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EVDAFEN;
using Xunit;

public class MetricsTests
{
	[Fact]
	public void EventsAndSessionsReachFlurry()
	{
		// The key comes from the shipped BuildVariables.txt, whatever value it holds.
		var shipped			= File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Resources", "BuildVariables.txt"));
		var key				= shipped.First(l => l.StartsWith("FlurryApiKey=")).Substring("FlurryApiKey=".Length);
		var game			= new App();

		var output			= Host.Run("", () =>
		{
			game.Start();
			MetricsManager.Instance.LogEvent("Won", new Dictionary<string, string> { { "level", "3" } });
			// Pausing and then resuming must print the end-session and start-session calls on
			// adjacent lines.
			game.OnApplicationPause(true);
			game.OnApplicationPause(false);
		});

		Assert.Contains("Flurry logEvent(Won, {level=3}, False)", output);
		Assert.Contains("Flurry onEndSession()\nFlurry onStartSession(" + key + ", False, False)", output);
	}

	[Fact]
	public void MissingBuildVariableIsNotFound()
	{
		string value;

		Assert.False(App.BuildVariables.TryGetNamed("NoSuchVariable", out value));
	}
}
