/*
 * Holds one bet as plain data: bet id, team names, fixture date, goal counts, bet type and fixture
 * id. The constructor sets them once and the getters read them.
 */
using UnityEngine;
using System;

namespace SoccerData
{
	public class Mybet: SoccerData
	{
		int mnBetid;
		
		string msHomeTeamName;
		string msAwayTeamName;
		DateTime mdFixtureDate;
		
		int mnHomeGoals;
		int mnAwayGoals;
		
		String msBetType;
		
		int mnFixid;
		
		/// <summary>
		/// The SoccerData base receives empty strings and the current time, so the values it holds
		/// carry none of the bet's data; this class's own fields hold all of it.
		/// </summary>
		public Mybet(int betid,string homename,string awayname,DateTime fixdate,int homegoals,int awaygoals,String bettype,int fixid):base(System.String.Empty,
			                                   													   System.String.Empty,
			                                                  										   System.String.Empty,
			                                                 										   DateTime.Now,
			                                                 										   System.String.Empty,
			                                                 										   System.String.Empty){
			mnBetid 		= betid;
			msHomeTeamName 	= homename;
			msAwayTeamName 	= awayname;
			mdFixtureDate 	= fixdate;
			mnHomeGoals 	= homegoals;
			mnAwayGoals 	= awaygoals;
			
			msBetType		= bettype;
			
			mnFixid			= fixid;
		}
		
		public String getBetType() {
			return msBetType;
		}
		public int getBetId() {
			return mnBetid;
		}
		
		public int getFixId() {
			return mnFixid;
		}

		
		public string getHomeTeamName() {
			return msHomeTeamName;
		}
		
		public string getAwayTeamName() {
			return msAwayTeamName;
		}
		
		public DateTime getFixtureDate() {
			return mdFixtureDate;
		}
		
		public int getHomeGoals() {
			return mnHomeGoals;
		}
		
		public int getAwayGoals() {
			return mnAwayGoals;
		}
	}
}
