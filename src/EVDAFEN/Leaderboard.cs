/*
 * Identifies a leaderboard by an id that is fixed when it is constructed.
 */
using System;

namespace EVDAFEN
{
	public class Leaderboard
	{
		public Leaderboard(String pId)
		{
			Id = pId;
		}
		
		public String Id
		{
			get;
			private set;
		}
	}
}
