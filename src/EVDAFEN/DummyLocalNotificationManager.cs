/*
 * Stands in for local notifications by logging them. Schedule logs only the delay and the message,
 * leaving out the button text, badge count, sound and launch image, and CancelAll only logs.
 */
using System;
using UnityEngine;

namespace EVDAFEN
{
	/// <summary>
	/// Writes scheduled and cancelled notifications to the log.
	/// </summary>
	public class DummyLocalNotificationManager : LocalNotificationManager
	{
		public override void Schedule(int pSecondsFromNow, String pMessage, String pButtonText, int pBadgeCount, String pSoundFile, String pLaunchImage)
		{
			Debug.Log(String.Format("Local notification in {0} seconds: {1}", pSecondsFromNow, pMessage));
		}
		
		public override void CancelAll()
		{
			Debug.Log("All local notifications cancelled");
		}
	}
}
