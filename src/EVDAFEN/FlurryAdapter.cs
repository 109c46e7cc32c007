/*
 * Wraps the Flurry analytics calls behind one abstract adapter whose session follows the app's
 * lifecycle. The constructor subscribes to App's pause and quit events and starts a session at
 * once; pausing ends the session, and resuming starts a new one with the FlurryApiKey build
 * variable. The base class keeps the last key given to OnStartSession so that the parameterless
 * overload can restart with it. FlurryAdapterAndroid forwards most calls to FlurryAndroid, and
 * FlurryAdapterDummy gives every member an empty body or a zero result. Instance creates the
 * Android adapter once and reuses it.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

namespace EVDAFEN
{
	public abstract class FlurryAdapter
	{
		private static GameObject _gameObject;

		private static FlurryAdapter _instance;

		/// <summary>
		/// Last key passed to OnStartSession(string); it stays empty until then, which makes the
		/// parameterless OnStartSession do nothing.
		/// </summary>
		private string _apiKey = string.Empty;

		public static FlurryAdapter Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new FlurryAdapterAndroid();
				}
				
				return _instance;
			}
		}

		/// <summary>
		/// OnPaused(false) runs inside the base constructor, so the virtual OnStartSession reaches
		/// the subclass override before the subclass constructor body has run. The session start
		/// cannot depend on anything that constructor sets up. Nothing here unsubscribes the two
		/// handlers.
		/// </summary>
		protected FlurryAdapter()
		{
			App.onApplicationPause += OnPaused;
			App.onApplicationQuit += OnQuit;

			OnPaused(false);
		}


		/// <summary>
		/// False starts a session with the FlurryApiKey build variable, or only logs an error when
		/// that variable is missing; true ends the current session.
		/// </summary>
		protected void OnPaused(bool paused)
		{
			if (!paused)
			{
				string apiKey;

				if (App.BuildVariables.TryGetNamed("FlurryApiKey", out apiKey))
				{
					OnStartSession(apiKey);
				}
				else
				{
					Debug.LogError("Flurry was initialized, but no API key is set; please create a build variable named FlurryApiKey");
				}
			}
			else
			{
				OnEndSession();
			}
		}

		protected void OnQuit()
		{
			OnEndSession();
		}

		/// <summary>
		/// Overrides must call this base version to keep the key for the parameterless overload.
		/// The Android adapter does; the dummy adapter does not, so its stored key stays empty.
		/// </summary>
		public virtual void OnStartSession(string pApiKey)
		{
			_apiKey = pApiKey;
		}

		/// <summary>
		/// Restarts with the stored key and returns silently when none was stored.
		/// </summary>
		public void OnStartSession()
		{
			if (string.IsNullOrEmpty(_apiKey))
			{
				return;
			}

			OnStartSession(_apiKey);
		}

		public abstract void AcceptOffer(long pOfferId);

		public abstract void AddUserCookie(string pKey, string pValue);

		public abstract void ClearUserCookies();

		public abstract void DestroyBanner();

		public abstract void EndTimedEvent(string pEventName);

		public abstract float GetScreenDensity();

		public abstract void LaunchCatalogOnBannerClicked(bool pShouldLaunch);

		public abstract void LogEvent(string pLogEvent);

		public abstract void LogEvent(string pLogEvent, Dictionary<string, string> pParameters);

		public abstract void LogEvent(string pLogEvent, Dictionary<string, string> pParameters, bool pIsTimed);

		public abstract void LogEvent(string pLogEvent, bool pIsTimed);

		public abstract void OnEndSession();

		public abstract void OnError(string pErrorId, string pMessage, string pErrorClass);

		public abstract void OnPageView();

		public abstract void OpenCatalog(string pHookName);

		public abstract void RemoveOffer(long pOfferId);

		public abstract void SetAge(int pAge);

		public abstract void SetContinueSessionMillis(int pMilliseconds);

		public abstract void SetDefaultNoAdsMessage(string pMessage);

		public abstract void SetLogEnabled(bool pEnabled);

		public abstract void ShowBanner(string pHookName, int pLeftMargin, int pTopMargin);
	}

	public class FlurryAdapterAndroid : FlurryAdapter
	{
		public FlurryAdapterAndroid()
		{
		}

		public override void AcceptOffer(long pOfferId)
		{
			throw new NotImplementedException();
		}

		public override void AddUserCookie(string pKey, string pValue)
		{
			throw new NotImplementedException();
		}

		public override void ClearUserCookies()
		{
			throw new NotImplementedException();
		}

		public override void DestroyBanner()
		{
			throw new NotImplementedException();
		}

		public override void EndTimedEvent(string pEventName)
		{
			FlurryAndroid.endTimedEvent(pEventName);
		}

		/// <summary>
		/// Returns 0 rather than a measured density.
		/// </summary>
		public override float GetScreenDensity()
		{
			return 0f;
		}

		public override void LaunchCatalogOnBannerClicked(bool pShouldLaunch)
		{
		}

		/// <summary>
		/// Overloads without a timed flag pass false to FlurryAndroid.logEvent.
		/// </summary>
		public override void LogEvent(string pLogEvent)
		{
			FlurryAndroid.logEvent(pLogEvent, false);
		}

		public override void LogEvent(string pLogEvent, Dictionary<string, string> pParameters)
		{
			FlurryAndroid.logEvent(pLogEvent, pParameters, false);
		}

		public override void LogEvent(string pLogEvent, bool pIsTimed)
		{
			FlurryAndroid.logEvent(pLogEvent, pIsTimed);
		}

		public override void LogEvent(string pLogEvent, Dictionary<string, string> pParameters, bool pIsTimed)
		{
			FlurryAndroid.logEvent(pLogEvent, pParameters, pIsTimed);
		}

		public override void OnEndSession()
		{
			FlurryAndroid.onEndSession();
		}

		public override void OnError(string pErrorId, string pMessage, string pErrorClass)
		{
			FlurryAndroid.onError(pErrorId, pMessage, pErrorClass);
		}

		public override void OnPageView()
		{
			FlurryAndroid.onPageView();
		}

		/// <summary>
		/// Stores the key through the base method before starting the native session.
		/// </summary>
		public override void OnStartSession(string pApiKey)
		{
			base.OnStartSession(pApiKey);

			FlurryAndroid.onStartSession(pApiKey, false, false);
		}

		public override void OpenCatalog(string pHookName)
		{
			throw new NotImplementedException("OpenCatalog");
		}

		public override void RemoveOffer(long pOfferId)
		{
			throw new NotImplementedException("RemoveOffer");
		}

		public override void SetAge(int pAge)
		{
			FlurryAndroid.setAge(pAge);
		}

		public override void SetContinueSessionMillis(int pMilliseconds)
		{
		}

		public override void SetDefaultNoAdsMessage(string pMessage)
		{
		}

		public override void SetLogEnabled(bool pEnabled)
		{
			FlurryAndroid.setLogEnabled(pEnabled);
		}

		public override void ShowBanner(string pHookName, int pLeftMargin, int pTopMargin)
		{
		}
	}

	/// <summary>
	/// Every member has no effect and GetScreenDensity returns 0. The base constructor still
	/// subscribes to App's pause and quit events and looks up the build variable, and it logs an
	/// error if the variable is missing.
	/// </summary>
	public class FlurryAdapterDummy : FlurryAdapter
	{
		public FlurryAdapterDummy()
		{
		}

		public override void AcceptOffer(long pOfferId)
		{
		}

		public override void AddUserCookie(string pKey, string pValue)
		{
		}

		public override void ClearUserCookies()
		{
		}

		public override void DestroyBanner()
		{
		}

		public override void EndTimedEvent(string pEventName)
		{
		}

		public override float GetScreenDensity()
		{
			return 0f;
		}

		public override void LaunchCatalogOnBannerClicked(bool pShouldLaunch)
		{
		}

		public override void LogEvent(string pLogEvent)
		{
		}

		public override void LogEvent(string pLogEvent, Dictionary<string, string> pParameters)
		{
		}

		public override void LogEvent(string pLogEvent, bool pIsTimed)
		{
		}

		public override void LogEvent(string pLogEvent, Dictionary<string, string> pParameters, bool pIsTimed)
		{
		}

		public override void OnEndSession()
		{
		}

		public override void OnError(string pErrorId, string pMessage, string pErrorClass)
		{
		}

		public override void OnPageView()
		{
		}

		public override void OnStartSession(string pApiKey)
		{
		}

		public override void OpenCatalog(string pHookName)
		{
		}

		public override void RemoveOffer(long pOfferId)
		{
		}

		public override void SetAge(int pAge)
		{
		}

		public override void SetContinueSessionMillis(int pMilliseconds)
		{
		}

		public override void SetDefaultNoAdsMessage(string pMessage)
		{
		}

		public override void SetLogEnabled(bool pEnabled)
		{
		}

		public override void ShowBanner(string pHookName, int pLeftMargin, int pTopMargin)
		{
		}
	}
}
