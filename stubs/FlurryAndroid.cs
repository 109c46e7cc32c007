// Stand-in for the native Flurry Analytics plugin for Android: each member prints what it received.
using System;
using System.Collections.Generic;
using System.Linq;

public static class FlurryAndroid
{
	private static void Print(string pMember, params object[] pArguments)
	{
		Console.WriteLine("Flurry " + pMember + "(" + string.Join(", ", pArguments) + ")");
	}

	/// <summary>
	/// This stub opens no session and sends nothing, whereas the Flurry plugin starts an analytics
	/// session for the app that pApiKey identifies.
	/// </summary>
	public static void onStartSession(string pApiKey, bool pEnableCrashReporting, bool pEnableAds)
	{
		Print("onStartSession", pApiKey, pEnableCrashReporting, pEnableAds);
	}

	public static void onEndSession()
	{
		Print("onEndSession");
	}

	public static void logEvent(string pEventName, bool pIsTimed)
	{
		Print("logEvent", pEventName, pIsTimed);
	}

	public static void logEvent(string pEventName, Dictionary<string, string> pParameters, bool pIsTimed)
	{
		Print("logEvent", pEventName, "{" + string.Join(", ", pParameters.Select(p => p.Key + "=" + p.Value)) + "}", pIsTimed);
	}

	public static void endTimedEvent(string pEventName)
	{
		Print("endTimedEvent", pEventName);
	}

	public static void onError(string pErrorId, string pMessage, string pErrorClass)
	{
		Print("onError", pErrorId, pMessage, pErrorClass);
	}

	public static void onPageView()
	{
		Print("onPageView");
	}

	public static void setAge(int pAge)
	{
		Print("setAge", pAge);
	}

	public static void setLogEnabled(bool pEnabled)
	{
		Print("setLogEnabled", pEnabled);
	}
}
