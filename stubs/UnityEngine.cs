// Stand-in for the Unity engine: only the members the game's scripts call. Debug writes to the
// console, and the host (the example or a test) may set the Application fields.
using System;
using System.IO;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object pMessage)
		{
			Console.WriteLine(pMessage);
		}

		public static void LogWarning(object pMessage)
		{
			Console.WriteLine("WARNING: " + pMessage);
		}

		public static void LogError(object pMessage)
		{
			Console.WriteLine("ERROR: " + pMessage);
		}
	}

	public class MonoBehaviour
	{
	}

	public class GameObject
	{
	}

	public struct Vector2
	{
	}

	public enum NetworkReachability
	{
		NotReachable,
		ReachableViaCarrierDataNetwork,
		ReachableViaLocalAreaNetwork,
	}

	public static class Application
	{
		public static NetworkReachability internetReachability		= NetworkReachability.ReachableViaLocalAreaNetwork;

		public static string persistentDataPath						= Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "EVDAFEN");
	}

	public class TextAsset
	{
		public TextAsset(string pText)
		{
			text = pText;
		}

		public string text
		{
			get;
			private set;
		}
	}

	public static class Resources
	{
		/// <summary>
		/// Reads Resources/<name>.txt beside the program; null when there is no such file.
		/// </summary>
		public static T Load<T>(string pName) where T : TextAsset
		{
			var path			= Path.Combine(AppContext.BaseDirectory, "Resources", pName + ".txt");

			return File.Exists(path) ? (T)new TextAsset(File.ReadAllText(path)) : null;
		}
	}
}
