/*
 * Schedules and cancels local notifications through a subclass, with Instance creating a
 * DummyLocalNotificationManager on first access.
 */
using System;

namespace EVDAFEN
{
	public abstract class LocalNotificationManager
	{
		private static LocalNotificationManager _instance		= null;
		
		public static LocalNotificationManager Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance 							= new DummyLocalNotificationManager();
				}
				
				return _instance;
			}
		}
		
		public abstract void Schedule(int pSecondsFromNow, String pMessage, String pButtonText, int pBadgeCount, String pSoundFile, String pLaunchImage);
		
		/// <summary>
		/// Converts the date to whole seconds from now by truncation, e.g. 90.7 seconds ahead
		/// becomes 90; a date in the past gives a negative count.
		/// </summary>
		public void Schedule(DateTime pDate, String pMessage, String pButtonText, int pBadgeCount, String pSoundFile, String pLaunchImage)
		{
			var seconds							= pDate - DateTime.Now;
			var intSeconds						= (int)seconds.TotalSeconds;
			
			Schedule(intSeconds, pMessage, pButtonText, pBadgeCount, pSoundFile, pLaunchImage);
		}
		
		public abstract void CancelAll();
	}
}
