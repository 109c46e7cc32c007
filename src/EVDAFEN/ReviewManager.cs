/*
 * Declares review prompts, one gated by launch count and hours between prompts and one immediate,
 * plus a reset. Instance creates an AndroidReviewManager on first access.
 */
using System;

namespace EVDAFEN
{
	public abstract class ReviewManager
	{
		private static ReviewManager _instance 	= null;
		
		public static ReviewManager Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance					= new AndroidReviewManager();
				}
				
				return _instance;
			}
		}
		
		public abstract void AskForReview(int pLaunchCount, int pHoursBetweenPrompts, String pTitle, String pMessage);
		
		public abstract void AskForReviewNow(String pTitle, String pMessage);
		
		public abstract void Reset();
	}
}
