// Stand-in for the device's rate-this-app prompt on Android: it counts the launches and asks on the
// console instead of showing a dialog that opens the store.
using System;

public static class ReviewAndroid
{
	private static int _launchCount				= 0;

	private static DateTime _lastPrompt			= DateTime.MinValue;

	/// <summary>
	/// Counts a launch; asks once the count has reached pLaunchCount and pHoursBetweenPrompts have
	/// passed since the last prompt.
	/// </summary>
	public static void askForReview(int pLaunchCount, int pHoursBetweenPrompts, string pTitle, string pMessage)
	{
		_launchCount++;

		if (_launchCount >= pLaunchCount && DateTime.Now - _lastPrompt >= TimeSpan.FromHours(pHoursBetweenPrompts))
		{
			askForReviewNow(pTitle, pMessage);
		}
	}

	public static void askForReviewNow(string pTitle, string pMessage)
	{
		_lastPrompt = DateTime.Now;
		Console.WriteLine("[" + pTitle + "] " + pMessage);

		if (ConsoleInput.AskYesNo("Rate the game?"))
		{
			Console.WriteLine("Opening the game's store page");
		}
	}

	public static void resetThisVersion()
	{
		_launchCount	= 0;
		_lastPrompt		= DateTime.MinValue;
	}
}
