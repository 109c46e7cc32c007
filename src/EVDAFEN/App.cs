using System;
using UnityEngine;

namespace EVDAFEN
{
	/// <summary>
	/// The game's root object. The host calls Start, OnApplicationPause and OnApplicationQuit, and
	/// the services follow the last two through the static events.
	/// </summary>
	public class App : MonoBehaviour
	{
		public static event Action<bool> onApplicationPause;
		
		public static event Action onApplicationQuit;
		
		public static readonly BuildVariableSet BuildVariables		= new BuildVariableSet();
		
		public void Start()
		{
			// The managers whose Initialize takes no arguments; the others are set up by the game.
			MetricsManager.Instance.Initialize();
			LeaderboardManager.Instance.Initialize();
			OfferWallManager.Instance.Initialize();
		}
		
		public void OnApplicationPause(bool pPaused)
		{
			if (onApplicationPause != null)
			{
				onApplicationPause(pPaused);
			}
		}
		
		public void OnApplicationQuit()
		{
			if (onApplicationQuit != null)
			{
				onApplicationQuit();
			}
		}
		
		/// <summary>
		/// The Name=Value lines of the text asset BuildVariables, read again on every look-up.
		/// </summary>
		public class BuildVariableSet
		{
			public bool TryGetNamed(string pName, out string pValue)
			{
				var asset					= Resources.Load<TextAsset>("BuildVariables");
				
				if (asset != null)
				{
					foreach (var line in asset.text.Split('\n'))
					{
						var parts			= line.Split(new char[] { '=' }, 2);
						
						if (parts.Length == 2 && parts[0].Trim() == pName)
						{
							pValue = parts[1].Trim();
							return true;
						}
					}
				}
				
				pValue = null;
				return false;
			}
		}
	}
}
