// Stand-in for the native Facebook SDK plugin for Android (a sign-in service): the user signs in by
// typing a name on the console, is granted the permissions asked for, and Graph requests and feed
// posts are answered here instead of by Facebook's servers.
using System;
using System.Collections.Generic;

public static class FacebookAndroid
{
	private static string _appId					= null;

	private static string _user						= null;

	private static List<string> _permissions		= new List<string>();

	public static void init(string pAppId)
	{
		_appId = pAppId;
	}

	/// <summary>
	/// Returns the signed-in user's id, or null when the sign-in was cancelled.
	/// </summary>
	public static string login(string[] pPermissions)
	{
		logout();
		Console.WriteLine("Facebook app " + _appId + " asks for: " + string.Join(", ", pPermissions));
		_user = ConsoleInput.AskUserName("Facebook");

		if (_user != null)
		{
			_permissions.AddRange(pPermissions);
		}

		return _user;
	}

	public static void logout()
	{
		_user = null;
		_permissions.Clear();
	}

	public static List<string> getSessionPermissions()
	{
		return new List<string>(_permissions);
	}

	/// <summary>
	/// Answers with an object made of the request and the signed-in user; the callback may be null.
	/// </summary>
	public static void graphRequest(string pPath, string pMethod, Dictionary<string, object> pParameters, Action<object> pCallback)
	{
		var result			= pParameters == null ? new Dictionary<string, object>() : new Dictionary<string, object>(pParameters);

		result["path"]		= pPath;
		result["method"]	= pMethod;
		result["user"]		= _user;

		if (pCallback != null)
		{
			pCallback(result);
		}
	}

	public static void showFeedDialog(string pName, string pCaption, string pDescription, string pLink, string pPicture)
	{
		Console.WriteLine("Facebook post dialog: " + pName + " / " + pCaption + " / " + pDescription + " / " + pLink + " / " + pPicture);

		if (ConsoleInput.AskYesNo("Post it?"))
		{
			Console.WriteLine(_user + " posted: " + pName + " - " + pDescription + " " + pLink);
		}
	}
}
