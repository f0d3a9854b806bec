/*
 * Holds one team's standing: a name and seven integer counts, built by LeagueStandings.Deserialize
 * from a record with more than seven comma fields, where unparsable numbers become 0.
 */
using UnityEngine;
using System;

namespace SoccerData
{
	/// <summary>
	/// LeagueStanding includes teamname, played, won, draw, lost, for, against and points.
	/// </summary>
	public class LeagueStanding : SoccerData
	{

		private string msTeamname;
		private int mnPlayed;
		private int mnWon;
		private int mnDraw;
		private int mnLost;
		private int mnFor;
		private int mnAgainst;
		private int mnPoints;
		
		
		/// <summary>
		/// Stores the arguments unchecked; fors holds the for-count, and the base gets empty
		/// strings and DateTime.Now.
		/// </summary>
		public LeagueStanding (string teamname, int played, int won, int draw, int lost, int fors, int against, int points) : base (string.Empty, string.Empty, string.Empty, DateTime.Now, string.Empty, string.Empty)
		{
				msTeamname = teamname;
				mnPlayed = played;
				mnWon = won;
				mnDraw = draw;
				mnLost = lost;
				mnFor = fors;
				mnAgainst = against;
				mnPoints = points;
		}

		public int getWon ()
		{
			return mnWon;
		}
	
		public int getDraw ()
		{
			return mnDraw;
		}

		public int getLost ()
		{
			return mnLost;
		}
	
		/// <summary>
		/// Returns the value read from the record's sixth comma field.
		/// </summary>
		public int getFor ()
		{
			return mnFor;
		}

		public int getAgainst ()
		{
			return mnAgainst;
		}

		public string getTeamname ()
		{
			return msTeamname;
		}
	
		public int getPlayed ()
		{
			return mnPlayed;
		}
	
		/// <summary>
		/// Returns mnPoints; from outside only the constructor sets it, as setPoint is private.
		/// </summary>
		public int getPoint ()
		{
				return mnPoints;
		}
		
		private void setTeamname (string teamname)
		{
			msTeamname = teamname;
		}
		
		private void setPlayed (int played)
		{
			mnPlayed = played;
		}

		private void setPoint (int point)
		{
			mnPoints = point;
		}
		
	}
}
