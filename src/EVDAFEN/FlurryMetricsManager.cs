/*
 * Sends metrics to Flurry through the FlurryAdapter singleton, which Initialize fetches and every
 * other method uses, so Initialize must run first.
 */
using System.Collections.Generic;

namespace EVDAFEN
{
	/// <summary>
	/// Metrics through FlurryAdapter. A timed event is an event logged as timed.
	/// </summary>
	public class FlurryMetricsManager : MetricsManager
	{
		private FlurryAdapter _adapter = null;
		
		public override bool SupportsTimedEvents
		{
			get
			{
				return true;
			}
		}
		
		public override bool SupportsEventParameters
		{
			get
			{
				return true;
			}
		}
		
		public override void Initialize()
		{
			// Creating the adapter starts the first session.
			_adapter						= FlurryAdapter.Instance;
		}
		
		public override void LogEvent(string pLogEvent)
		{
			_adapter.LogEvent(pLogEvent);
		}
		
		public override void LogEvent(string pLogEvent, Dictionary<string, string> pParameters)
		{
			_adapter.LogEvent(pLogEvent, pParameters);
		}
		
		public override void BeginTimedEvent(string pLogEvent, Dictionary<string, string> pParameters)
		{
			// Beginning a timed event is an ordinary log with the timed flag set; EndTimedEvent
			// later closes it by the same event name.
			_adapter.LogEvent(pLogEvent, pParameters, true);
		}
		
		public override void BeginTimedEvent(string pLogEvent)
		{
			_adapter.LogEvent(pLogEvent, true);
		}
		
		public override void EndTimedEvent(string pLogEvent)
		{
			_adapter.EndTimedEvent(pLogEvent);
		}
	}
}
