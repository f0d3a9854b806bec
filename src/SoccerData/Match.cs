/*
 * Holds one match as plain data: league, teams, date, match id, scores, round, red and yellow card
 * counts, per-side detail lists, formations and a time-fixture string. Five constructor overloads
 * each fill a different subset, and every field they skip keeps its default: 0 for counts, null
 * for strings and arrays. The values are read back through public getters, while the setters are
 * private. isToday and isTomorrow compare the date from getDate() with the current local day.
 */
using UnityEngine;
using System;

namespace SoccerData
{
		/// <summary>
		/// Match is to handle all of the datum related to "current event e.g. goals, cards, timing(Second Half, Final Score, etc)". Any type of data regarding human player should not be placed at here.
		/// </summary>
		public class Match :SoccerData
		{
				/// <summary>
				/// League, team and match id strings are set by every constructor, so after
				/// construction they hold whatever the caller passed, null included.
				/// </summary>
				private string msLeague;
			
				private string msHometeam;
		
				private string msAwayteam;
		
				/// <summary>
				/// mdDatetime
				/// </summary>
				private DateTime mdDatetime;

				/// <summary>
				/// mnRound
				/// </summary>
				private int mnRound;
				
				/// <summary>
				/// mnHomeScore
				/// </summary>
				private int mnHomeScore;
		
				/// <summary>
				/// mnAwayScore
				/// </summary>
				private int mnAwayScore;
			
				/// <summary>
				/// mnHomeYellow
				/// </summary>
				private int mnHomeYellow;
		
				/// <summary>
				/// mnAwayYellow
				/// </summary>
				private int mnAwayYellow;

				/// <summary>
				/// mnHomeRed
				/// </summary>
				private int mnHomeRed;
			
				/// <summary>
				/// mnAwayRed
				/// </summary>
				private int mnAwayRed;

				/// <summary>
				/// maHomeGoalDetail
				/// </summary>
				private string[] maHomeGoalDetail;
			
				/// <summary>
				/// maAwayGoalDetail
				/// </summary>
				private string[] maAwayGoalDetail;
			
				/// <summary>
				/// maHomeRedCardDetail
				/// </summary>
				private string[] maHomeRedCardDetail;
			
				/// <summary>
				/// maAwayRedCardDetail
				/// </summary>
				private string[] maAwayRedCardDetail;
			
				/// <summary>
				/// maHomeYellowCardDetail
				/// </summary>
				private string[] maHomeYellowCardDetail;
			
				/// <summary>
				/// maAwayYellowCardDetail
				/// </summary>
				private string[] maAwayYellowCardDetail;
			
				/// <summary>
				/// maHomeSubDetail
				/// </summary>
				private string[] maHomeSubDetail;
			
				/// <summary>
				/// maAwaySubDetail
				/// </summary>
				private string[] maAwaySubDetail;
			
				/// <summary>
				/// Home TeamFormation
				/// </summary>
				private string msHomeFormation;
			
				/// <summary>
				/// Away TeamFormation
				/// </summary>
				private string msAwayFormation;
			
				/// <summary>
				/// matchid
				/// </summary>
				private string msMatchid;

				
				/// <summary>
				/// msTimeFixture
				/// </summary>
				private string msTimeFixture;

				/// <summary>
				/// default Constructor
				/// </summary>
				public Match (string league, string hometeam, string awayteam, DateTime date, string matchid, int homescore, int awayscore, string timefixture) : 
			base (string.Empty, string.Empty, string.Empty, date, string.Empty, string.Empty)
				{
					// This overload sets the scores and the time-fixture string but not the round,
					// so getRound returns 0 and both red counts stay 0.
					msLeague = league;
					msHometeam = hometeam;
					msAwayteam = awayteam;
					// The same date is kept here for getDateTime and is also handed to the base
					// constructor.
					mdDatetime = date;
					
					msMatchid = matchid;
					mnHomeScore = homescore;
					mnAwayScore = awayscore;
					msTimeFixture = timefixture;
				}

		
				/// <summary>
				/// Contructor which does not contain score.
				/// </summary>
				public Match (string league, string hometeam, string awayteam, DateTime date, string matchid) : 
			base (string.Empty, string.Empty, string.Empty, date, string.Empty, string.Empty)
				{
						// No score is given here, so both scores read 0, which a caller cannot
						// tell apart from a real 0-0; getTimeFixture returns null.
						msLeague = league;
						msHometeam = hometeam;
						msAwayteam = awayteam;
						mdDatetime = date;
						msMatchid = matchid;
				}


				/// <summary>
				/// Contructor which does not contain round.
				/// </summary>
				public Match (string league, string hometeam, string awayteam, DateTime date, string matchid, int homescore, int awayscore) : 
			base (string.Empty, string.Empty, string.Empty, date, string.Empty, string.Empty)
				{
						// Scores are set but the round and time fixture are not, leaving getRound
						// at 0 and getTimeFixture null.
						msLeague = league;
						msHometeam = hometeam;
						msAwayteam = awayteam;
						mdDatetime = date;
						msMatchid = matchid;
						mnHomeScore = homescore;
						mnAwayScore = awayscore;
				}

				/// <summary>
				/// Constructor for Match
				/// </summary>
				/// <param name="league">name of the league</param>
				/// <param name="hometeam">home team name</param>
				/// <param name="awayteam">away team name</param>
				/// <param name="round">number of the round</param>
				/// <param name="homeScore">home team scored</param>
				/// <param name="awayScore">away team scored</param>
				/// <param name="matchid">mathcid is the reference to the player</param>
				/// <param name="date">when the match start</param>
				public Match (string league, string hometeam, string awayteam, DateTime date, int round, int homeScore, int awayScore, string matchid) : 
			base (string.Empty, string.Empty, string.Empty, date, string.Empty, string.Empty)
				{
					// Told apart from the first overload by parameter types: here an int round
					// follows the date and matchid comes last, so the order of the arguments picks
					// the overload. The time fixture stays null.
					msLeague = league;
					msHometeam = hometeam;
					msAwayteam = awayteam;
					mdDatetime = date;
					mnRound = round;
					mnHomeScore = homeScore;
					mnAwayScore = awayScore;
					msMatchid = matchid;
					
				}

				/// <summary>
				/// alternative constructor with redcards
				/// </summary>
				public Match (string league, string hometeam, string awayteam, DateTime date, int round, int homeScore, int awayScore, string matchid, int homeRedCards, int awayRedCards, string timefixture) : 
			base (string.Empty, string.Empty, string.Empty, date, string.Empty, string.Empty)
				{
						// The only overload that sets the red-card counts, and besides the first
						// overload the only one that sets the time fixture; the round is set here
						// as well.
						msLeague = league;
						msHometeam = hometeam;
						msAwayteam = awayteam;
						mdDatetime = date;
						mnRound = round;
						mnHomeScore = homeScore;
						mnAwayScore = awayScore;
						msMatchid = matchid;
						mnHomeRed = homeRedCards;
						mnAwayRed = awayRedCards;
						msTimeFixture = timefixture;
				}

				/// <summary>
				/// Returns null for instances built by an overload that takes no time-fixture
				/// argument.
				/// </summary>
				public string getTimeFixture ()
				{
						return msTimeFixture;
				}
				#region SetterMethods
				/// <summary>
				/// Private setters, so these fields cannot be changed from outside once a
				/// constructor has run; the detail-array and formation setters are the only
				/// assignments to those fields.
				/// </summary>
				private void setLeague (string league)
				{
						msLeague = league;
				}
		
				private void setHometeam (string hometeam)
				{
						msHometeam = hometeam;
				}
		
				private void setAwayteam (string awayteam)
				{
						msAwayteam = awayteam;
				}
		
				private void setRound (int round)
				{
						mnRound = round;
				}
		
				private void setHomeScore (int homeScore)
				{
						mnHomeScore = homeScore;
				}
		
				private void setAwayScore (int awayScore)
				{
						mnAwayScore = awayScore;
				}
		
				private void setHomeYellow (int homeYellow)
				{
						mnHomeYellow = homeYellow;
				}
		
				private void setAwayYellow (int awayYellow)
				{
						mnAwayYellow = awayYellow;
				}
		
				private void setHomeRed (int homeRed)
				{
						mnHomeRed = homeRed;
				}
		
				private void setAwayRed (int awayRed)
				{
						mnAwayRed = awayRed;
				}

				/// <summary>
				/// Keeps the caller's array reference; assigning an array does not copy it, so
				/// later edits to that array show through the getter.
				/// </summary>
				private void setHomeGoalDetail (string[] homeGoalDetail)
				{
						maHomeGoalDetail = homeGoalDetail;
				}

				private void setAwayGoalDetail (string[] awayGoalDetail)
				{
						maAwayGoalDetail = awayGoalDetail;
				}

				private void setHomeRedCardDetail (string[] homeRedCardDetail)
				{
						maHomeRedCardDetail = homeRedCardDetail;
				}
		
				private void setAwayRedCardDetail (string[] awayRedCardDetail)
				{
						maAwayRedCardDetail = awayRedCardDetail;
				}
		
				private void setHomeYellowCardDetail (string[] homeYellowCardDetail)
				{
						maHomeYellowCardDetail = homeYellowCardDetail;
				}
		
				private void setAwayYellowCardDetail (string[] awayYellowCardDetail)
				{
						maAwayYellowCardDetail = awayYellowCardDetail;
				}
		
				private void setHomeSubDetail (string[] homeSubDetail)
				{
						maHomeSubDetail = homeSubDetail;
				}
		
				private void setAwaySubDetail (string[] awaySubDetail)
				{
						maAwaySubDetail = awaySubDetail;
				}
		
				private void setHomeFormation (string homeFormation)
				{
						msHomeFormation = homeFormation;
				}
		
				private void setAwayFormation (string awayFormation)
				{
						msAwayFormation = awayFormation;
				}
		
				private void setMatchid (string matchid)
				{
						msMatchid = matchid;
				}

				#endregion


				#region GetterMethods
				public string getLeague ()
				{
						return msLeague;
				}

				public string getHometeam ()
				{
						return msHometeam;
				}

				public string getAwayteam ()
				{
						return msAwayteam;
				}

				public int getRound ()
				{
						return mnRound;
				}

				public int getHomeScore ()
				{
						return mnHomeScore;
				}

				public int getAwayScore ()
				{
						return mnAwayScore;
				}

				/// <summary>
				/// Reads 0 after any constructor, since none of them assigns the yellow counts.
				/// </summary>
				public int getHomeYellow ()
				{
						return mnHomeYellow;
				}

				public int getAwayYellow ()
				{
						return mnAwayYellow;
				}

				public int getHomeRed ()
				{
						return mnHomeRed;
				}

				public int getAwayRed ()
				{
						return mnAwayRed;
				}

				/// <summary>
				/// Returns the stored array itself, or null when it was never assigned, so callers
				/// need a null check, and writes into the array change this match's data.
				/// </summary>
				public string[] getHomeGoalDetail ()
				{
						return maHomeGoalDetail;
				}

				public string[] getAwayGoalDetail ()
				{
						return maAwayGoalDetail;
				}

				public string[] getHomeRedCardDetail ()
				{
						return maHomeRedCardDetail;
				}

				public string[] getAwayRedCardDetail ()
				{
						return maAwayRedCardDetail;
				}

				public string[] getHomeYellowCardDetail ()
				{
						return maHomeYellowCardDetail;
				}

				public string[] getAwayYellowCardDetail ()
				{
						return maAwayYellowCardDetail;
				}
		
				public string[] getHomeSubDetail ()
				{
						return maHomeSubDetail;
				}
		
				public string[] getAwaySubDetail ()
				{
						return maAwaySubDetail;
				}
		
				/// <summary>
				/// Null unless setHomeFormation has run, as no constructor assigns the formations.
				/// </summary>
				public string getHomeFormation ()
				{
						return msHomeFormation;
				}
		
				public string getAwayFormation ()
				{
						return msAwayFormation;
				}
		
				public string getMatchid ()
				{
						return msMatchid;
				}
		
				/// <summary>
				/// Returns the date passed to the constructor, including its time of day.
				/// </summary>
				public DateTime getDateTime ()
				{
						return mdDatetime;
				}

				/// <summary>
				/// True when the match falls on the current local calendar day: both sides are cut
				/// to midnight, so a match at 00:05 checked at 23:59 of the same day gives true.
				/// </summary>
				public bool isToday ()
				{
						bool isDayToday = false;
						DateTime today = DateTime.Now.Date;

						// getDate() is not declared in this class, so the result rests on what it
						// returns rather than on mdDatetime directly.
						if (DateTime.Compare (today.Date, getDate().Date) == 0) {
								isDayToday = true;
						}

						return isDayToday;
				}

				/// <summary>
				/// True when the match falls on the day after the current local day; only calendar
				/// dates are compared, so at 23:30 a match at 00:30 the next day counts.
				/// </summary>
				public bool isTomorrow ()
				{
					bool isDayTomorrow = false;
					// AddDays carries across month and year ends, so on the last day of a month
					// tomorrow is the first of the next.
					DateTime tomorrow = DateTime.Now.Date.AddDays (1);
					if (DateTime.Compare (tomorrow.Date, getDate().Date) == 0) {
							isDayTomorrow = true;
					}
					return isDayTomorrow;
				}
		#endregion
		}
}
