/*
 * Routes messages by level to Unity's log: ERROR goes to LogError, WARNING to LogWarning, and INFO
 * or any other value to Log. Info is the shortcut for INFO.
 */
using System;
using UnityEngine;

namespace EVDAFEN
{
	/// <summary>
	/// Logging by level onto UnityEngine.Debug.
	/// </summary>
	public static class uDebug
	{
		public enum Level
		{
			INFO,
			WARNING,
			ERROR,
		}
		
		public static void Info(string pMessage)
		{
			Log(Level.INFO, pMessage);
		}
		
		public static void Log(Level pLevel, string pMessage)
		{
			if (pLevel == Level.ERROR)
			{
				Debug.LogError(pMessage);
			}
			else if (pLevel == Level.WARNING)
			{
				Debug.LogWarning(pMessage);
			}
			else
			{
				Debug.Log(pMessage);
			}
		}
	}
}
