// Stand-in for the native Twitter plugin for Android (a sign-in service): the user signs in by typing
// a name on the console, and posts are printed instead of sent.
using System;

public static class TwitterAndroid
{
	private static string _user			= null;

	public static void init(string pConsumerKey, string pConsumerSecret)
	{
		Console.WriteLine("Twitter initialized with consumer key " + pConsumerKey);
	}

	public static bool isLoggedIn()
	{
		return _user != null;
	}

	public static bool login()
	{
		_user = ConsoleInput.AskUserName("Twitter");

		return _user != null;
	}

	public static void postStatusUpdate(string pText)
	{
		Console.WriteLine("@" + _user + ": " + pText);
	}
}
