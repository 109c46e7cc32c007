// Part of the stand-ins: how they ask the user on the console, in place of the device's screens.
using System;

static class ConsoleInput
{
	/// <summary>
	/// Prints the question and reads one line; null at the end of input.
	/// </summary>
	public static string Ask(string pQuestion)
	{
		Console.Write(pQuestion + " ");
		var line			= Console.ReadLine();

		Console.WriteLine();
		return line == null ? null : line.Trim();
	}

	public static bool AskYesNo(string pQuestion)
	{
		var answer			= Ask(pQuestion + " (y/n)");

		return answer != null && answer.StartsWith("y", StringComparison.OrdinalIgnoreCase);
	}

	/// <summary>
	/// Asks for the name to sign in with; null when the line is empty or input has ended.
	/// </summary>
	public static string AskUserName(string pService)
	{
		var name			= Ask(pService + " sign-in, your user name (empty to cancel):");

		return string.IsNullOrEmpty(name) ? null : name;
	}
}
