using System;
using System.IO;
using Xunit;

// The managers are static singletons, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Host
{
	/// <summary>
	/// Runs pAction with pInput as standard input and returns what it printed.
	/// </summary>
	public static string Run(string pInput, Action pAction)
	{
		var output			= new StringWriter();

		Console.SetOut(output);
		Console.SetIn(new StringReader(pInput));
		pAction();

		return output.ToString();
	}
}
