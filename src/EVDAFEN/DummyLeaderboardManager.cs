using System;
using UnityEngine;

namespace EVDAFEN
{
	/// <summary>
	/// Keeps the boards in memory and writes dialogs and scores to the log.
	/// </summary>
	public class DummyLeaderboardManager : LeaderboardManager
	{
		public override void OpenLeaderboardDialog()
		{
			Debug.Log("Leaderboard dialog opened");
		}
		
		public override void OpenLeaderboardDialog(String pLeaderboardId)
		{
			Debug.Log("Leaderboard dialog opened for " + pLeaderboardId);
		}
		
		protected override Leaderboard InternalCreateLeaderboard(String pLeaderboardId)
		{
			return new Leaderboard(pLeaderboardId);
		}
		
		public override void SubmitScore(Leaderboard pLeaderboard, String pName, int pScore)
		{
			Debug.Log(String.Format("Score submitted to leaderboard '{0}': {1} {2}", pLeaderboard.Id, pName, pScore));
		}
	}
}
