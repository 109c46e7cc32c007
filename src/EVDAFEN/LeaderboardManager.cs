/*
 * Keeps a registry of leaderboards by id, creating each one through the subclass's
 * InternalCreateLeaderboard and routing score submissions by id to the subclass's SubmitScore.
 * Instance creates a DummyLeaderboardManager on first access.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace EVDAFEN
{
	public abstract class LeaderboardManager
	{
		protected Dictionary<String, Leaderboard> _leaderboards		= new Dictionary<String, Leaderboard>();
		
		private static LeaderboardManager _instance 								= null;
		
		public static LeaderboardManager Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new DummyLeaderboardManager();
				}
				
				return _instance;
			}
		}
		
		public virtual void Initialize()
		{
		}
		
		#region Leaderboard creation
		/// <summary>
		/// A repeated id logs a warning and returns null without creating anything; a null result
		/// from the subclass is returned but not stored.
		/// </summary>
		public Leaderboard CreateLeaderboard(String pLeaderboardId)
		{
			if (_leaderboards.ContainsKey(pLeaderboardId))
			{
				Debug.LogWarning(String.Format("A leaderboard with the id '{0}' already exists", pLeaderboardId));
				return null;
			}
			
			var lb 									= InternalCreateLeaderboard(pLeaderboardId);
			
			if (lb != null)
			{
				// Keyed by the Id the new leaderboard reports, which is the value later lookups by
				// id must match.
				_leaderboards.Add(lb.Id, lb);
			}
			
			return lb;
		}
		
		protected Leaderboard GetLeaderboard(String pLeaderboardId)
		{
			Leaderboard lb							= null;
			
			if (_leaderboards.TryGetValue(pLeaderboardId, out lb))
			{
				return lb;
			}
			else
			{
				return null;
			}
		}
		#endregion
		
		#region Table/scores management
		public abstract void OpenLeaderboardDialog();
		public abstract void OpenLeaderboardDialog(String pLeaderboardId);
		
		protected abstract Leaderboard InternalCreateLeaderboard(String pLeaderboardId);
		
		public abstract void SubmitScore(Leaderboard pLeaderboard, String pName, int pScore);

		/// <summary>
		/// An unknown id only logs an error; no score is sent.
		/// </summary>
		public void SubmitScore(String pLeaderboardId, String pName, int pScore)
		{
			var leaderboard							= GetLeaderboard(pLeaderboardId);
			
			if (leaderboard != null)
			{
				SubmitScore(leaderboard, pName, pScore);
			}
			else
			{
				Debug.LogError("No such leaderboard: " + pLeaderboardId);
			}
		}
		#endregion
	}
}
