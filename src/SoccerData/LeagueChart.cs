/*
 * Holds one team's row of a league chart: a name and fourteen integer counts.
 * LeagueCharts.Deserialize builds each instance from a semicolon-separated record with more than
 * fifteen comma fields, turning any unparsable number into 0. Callers read the values back through
 * the getters. Nothing in the class checks or derives the numbers; they are kept exactly as the
 * record supplied them.
 */
using UnityEngine;
using System;

namespace SoccerData
{
	/// <summary>
	/// This class is for parsing, handling and returning of Leaguechart datam which consists of 16 elements as follows.
	/// teamname, teamid, played, played at home, played away, won, draw, lost, numberofshots, yellowcards, redcards, goalsfor, goalsagainst, goaldiff, points
	/// </summary>
	public class LeagueChart : SoccerData
	{
		/// <summary>
		/// Taken from the first comma field without parsing, so it may be empty, but it is never
		/// null when built by LeagueCharts.Deserialize.
		/// </summary>
		private string msTeamname;
		private int mnTeamID;
		private int mnPlayed;
		private int mnPlayedAtHome;
		private int mnPlayedAway;
		private int mnWon;
		private int mnDraw;
		private int mnLost;
		private int mnNumberOfShots;
		private int mnYellowCards;
		private int mnRedCards;
		private int mnGoalsFor;
		private int mnGoalsAgainst;
		/// <summary>
		/// Stored as supplied and not computed from mnGoalsFor and mnGoalsAgainst, so with 30 for
		/// and 20 against it still holds whatever the record gave.
		/// </summary>
		private int mnGoalDiff;
		private int mnPoints;
		
		public LeagueChart (string teamname, int teamID, int played, int playedAtHome, int playedAway, int won, int draw,
		                    int lost, int numberOfShots, int yellowCards, int redCards, int goalsFor, int goalAgainst, int goalDiff, int points) : 
	base (string.Empty, string.Empty, string.Empty, DateTime.Now, string.Empty, string.Empty)
		{
			// Arguments are stored without range checks, so negative counts pass through; the base
			// gets empty strings and the creation time.
			msTeamname = teamname;
			mnTeamID = teamID;
			mnPlayed = played;
			mnPlayedAtHome = playedAtHome;
			mnPlayedAway = playedAway;
			mnWon = won;
			mnDraw = draw;
			mnLost = lost;
			mnNumberOfShots = numberOfShots;
			mnYellowCards = yellowCards;
			mnRedCards = redCards;
			mnGoalsFor = goalsFor;
			mnGoalsAgainst = goalAgainst;
			mnGoalDiff = goalDiff;
			mnPoints = points;
		}
		
		// All the setter methods has been set as private to restrict usage of them directly outside of this class
		#region SetterMethods
		private void setTeamname (string teamname)
		{
			msTeamname = teamname;
		}

		private void setTeamID(int teamID)
		{
			mnTeamID = teamID;
		}
		
		private void setPlayed(int played)
		{
			mnPlayed = played;
		}
		
		private void setPlayedAtHome (int playedAtHome)
		{
			mnPlayedAtHome = playedAtHome;
		}
		
		private void setPlayedAway (int playedAway)
		{
			mnPlayedAway = playedAway;
		}
		
		private void setWon (int won)
		{
			mnWon = won;
		}

		private void setDraw(int draw)
		{
			mnDraw = draw;
		}

		private void setLost (int lost)
		{
			mnLost = lost;
		}

		private void setNumberOfShots (int numberOfShost)
		{
			mnNumberOfShots = numberOfShost;
		}
		
		private void setYellowCards (int yellowCards)
		{
			mnYellowCards = yellowCards;
		}
		
		private void setRedCards (int redcards)
		{
			mnRedCards = redcards;
		}

		private void setGoalsFor(int goalsFor)
		{
			mnGoalsFor = goalsFor;
		}
		
		private void setGoalAgainst (int goalAgainst)
		{
			mnGoalsAgainst = goalAgainst;
		}
		
		private void setGoalDiff (int goalDiff)
		{
			mnGoalDiff = goalDiff;
		}
		
		private void setPoints (int points)
		{
			mnPoints = points;
		}
		#endregion
	
		#region GetterMethods
		/// <summary>
		/// Getters return the stored values unchanged; the setters above are private, so from
		/// outside the values stay as constructed.
		/// </summary>
		public string getTeamname ()
		{
			return msTeamname;
		}

		public int getTeamID ()
		{
			return mnTeamID;
		}
		
		public int getPlayed ()
		{
			return mnPlayed;
		}
		
		public int getPlayedAtHome ()
		{
			return mnPlayedAtHome;
		}
		
		public int getPlayedAway ()
		{
			return mnPlayedAway;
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
		public int getNumberOfShots ()
		{
			return mnNumberOfShots;
		}
		public int getYellowCards ()
		{
			return mnYellowCards;
		}
		/// <summary>
		/// Returns mnRedCards, the value passed as redCards to the constructor.
		/// </summary>
		public int getReadCards ()
		{
			return mnRedCards;
		}

		public int getGoalsFor ()
		{
			return mnGoalsFor;
		}
		public int getGoalsAgainst ()
		{
			return mnGoalsAgainst;
		}
		public int getGoalDiff ()
		{
			return mnGoalDiff;
		}
		/// <summary>
		/// Points come straight from the record's field at index 15.
		/// </summary>
		public int getPoints ()
		{
			return mnPoints;
		}
		#endregion
	}
}
