/*
 * Fetches teams from the server and keeps each one as a Team with an id, name and country.
 * Teams.init attaches an HttpConnection and sends the 'teams' command. Once the connection has
 * content, isDone runs Deserialize and clears the reference, after which getSize and getElementOf
 * read mList.
 */
using UnityEngine;
using System.Collections;
using Communication;
using System;

namespace SoccerData
{
	public class Team : SoccerData
	{
		private string msTeamid;
		private string msTeamName;
		private string msTeamCountry;
		
		/// <summary>
		/// The inherited SoccerData fields get empty strings and the construction time.
		/// </summary>
		public Team(string teamid, string teamName, string teamCountry)
			: base (string.Empty, string.Empty, string.Empty, DateTime.Now, string.Empty, string.Empty)
		{
			msTeamid = teamid;
			msTeamName = teamName;
			msTeamCountry = teamCountry;
		}
		
		private void setTeamid(string teamid)
		{
			msTeamid = teamid;
		}
		
		private void setTeamName(string teamName)
		{
			msTeamName = teamName;
		}
		
		private void setTeamCountry(string teamCountry)
		{
			msTeamCountry = teamCountry;
		}
		
		public string getTeamid()
		{
			return msTeamid;
		}
		
		public string getTeamName()
		{
			return msTeamName;
		}
		
		public string getTeamCountry()
		{
			return msTeamCountry;
		}
	}
	
	public class Teams : MonoBehaviour
	{
		private HttpConnection httpConnection;
		private ArrayList mList = new ArrayList();
		
		public Teams()
		{	
		}
		
		/// <summary>
		/// Returns null for an index at or past the end; a negative index throws.
		/// </summary>
		public Team getElementOf(int i)
		{
			if ( i < mList.Count )
			{
				return (Team)mList.ToArray()[i];
			}
			
			return null;
		}
		
		public int getSize()
		{
			return mList.Count;
		}
		
		public void init(string teamid, ref string errMessage)
		{
			ArrayList parameter = new ArrayList();
			// A null or empty teamid asks for every team by sending 'allteam' instead.
			if (!string.IsNullOrEmpty(teamid))
			{
				parameter.Add (teamid);
			}
			else
			{
				parameter.Add ("allteam");
			}
			
			httpConnection = gameObject.AddComponent("HttpConnection") as HttpConnection;
			string httpResult = string.Empty;
			
			httpConnection.getRequest("teams", parameter, ref errMessage, httpResult);
		}
		
		public bool isDone()
		{
			if ( httpConnection && httpConnection.isFinish() && ! string.IsNullOrEmpty(httpConnection.getHttpContent()) )
			{
				Deserialize(httpConnection.getHttpContent());
				
				httpConnection = null;
				return true;
			}
			
			return false;
		}
		
		public void Deserialize(string teams)
		{
			mList.Clear();
			string[] array = teams.Split(";".ToCharArray());
			// Starts at 0 because this reply has no leading tag segment; every ';' segment is a
			// candidate record.
			for (int i = 0; i < array.Length; i++)
			{
				string[] field = array[i].Split(",".ToCharArray());
				
				// A record needs at least three fields. Extra fields are ignored, and shorter
				// segments, such as the empty one after a trailing ';', are skipped. For example,
				// '12,Name,Country' gives teamid '12'.
				if (field.Length > 2)
				{
					string teamid = field[0];
					
					string teamName = field[1];
					
					string teamCountry = field[2];
					
					Team team = new Team(teamid, teamName, teamCountry);

					mList.Add(team);
				}
			}
		}
	}
}
