/*
 * Passes review prompts to the ReviewAndroid plugin. AskForReview leaves the launch count and the
 * hours between prompts for the plugin to check, AskForReviewNow asks at once, and Reset clears
 * the plugin's record for this version.
 */
using System;

namespace EVDAFEN
{
	/// <summary>
	/// Forwards to the device's rate-this-app prompt, ReviewAndroid.
	/// </summary>
	public class AndroidReviewManager : ReviewManager
	{
		public override void AskForReview(int pLaunchCount, int pHoursBetweenPrompts, String pTitle, String pMessage)
		{
			ReviewAndroid.askForReview(pLaunchCount, pHoursBetweenPrompts, pTitle, pMessage);
		}
		
		public override void AskForReviewNow(String pTitle, String pMessage)
		{
			ReviewAndroid.askForReviewNow(pTitle, pMessage);
		}
		
		public override void Reset()
		{
			ReviewAndroid.resetThisVersion();
		}
	}
}
