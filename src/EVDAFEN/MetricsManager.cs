/*
 * Declares the analytics calls a backend must provide, namely plain and timed events with optional
 * parameters. SupportsTimedEvents and SupportsEventParameters report which of these the backend
 * handles. Instance creates a FlurryMetricsManager on first access and reuses it.
 */
using System.Collections.Generic;

namespace EVDAFEN
{
	public abstract class MetricsManager
	{
		private static MetricsManager _instance = null;
		
		public static MetricsManager Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance						= new FlurryMetricsManager();
				}
				
				return _instance;
			}
		}

		public abstract bool SupportsTimedEvents
		{
			get;
		}

		public abstract bool SupportsEventParameters
		{
			get;
		}

		public abstract void Initialize();

		public abstract void LogEvent(string pLogEvent);

		public abstract void LogEvent(string pLogEvent, Dictionary<string, string> pParameters);

		public abstract void BeginTimedEvent(string pLogEvent, Dictionary<string, string> pParameters);

		public abstract void BeginTimedEvent(string pLogEvent);
		
		public abstract void EndTimedEvent(string pLogEvent);
	}
}
