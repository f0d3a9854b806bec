using UnityEngine;

namespace SoccerData
{
	/// <summary>
	/// LeagueCharts is the master class which contains list of LeagueCharts. The arranging of data should be applied after this class should be done.
	/// </summary>
	public class LeagueCharts :MonoBehaviour
	{
		/// <summary>
		/// Class for parsing of the url
		/// </summary>
		private Communication.HttpConnection httpConnection;

		/// <summary>
		/// The array to store the data of LeagueChart class.
		/// </summary>
		System.Collections.ArrayList mList = new System.Collections.ArrayList();

		
		/// <summary>
		/// Method for returning the LeagueChart element of the stored list at particular place
		/// </summary>
		/// <returns>LeagueChart element of the list</returns>
		/// <param name="i">The position of the player at the list</param>
		public LeagueChart getElementOf (int i)
		{
			// A negative index throws from the array access instead of returning null.
			if (i < mList.Count) {
				return (LeagueChart)mList.ToArray () [i];
			}
			return null;
		}

		/// <summary>
		/// The count of the players in the list
		/// </summary>
		/// <returns>The count of the players in the list.</returns>
		public int getSize ()
		{
			return mList.Count;
		}

		/// <summary>
		/// The init method for initializing of the process of parsing of the LeagueChart.
		/// </summary>
		/// <param name="matchid">The matchid of the provided league</param>
		/// <param name="errMessage">error message</param>
		public void init (string matchid, ref string errMessage)
		{
			print ("Start Init");

			// A null or empty match id sets an error and sends no request, so isDone stays false.
			if (string.IsNullOrEmpty (matchid)) {
				errMessage = "Invalid league parameter";
				return;
			}
				
			// The previous request's component stays on the GameObject, but its reply is no longer
			// checked.
			httpConnection = (Communication.HttpConnection)gameObject.AddComponent ("HttpConnection");
			string httpString = string.Empty;
				
			System.Collections.ArrayList parameters = new System.Collections.ArrayList ();
				
			parameters.Add (matchid);
				
			httpConnection.getRequest ("LEAGUECHART", parameters, ref errMessage, httpString);

			print ("End Init");
		}

		
		/// <summary>
		/// The method after the completion of the connection. When it is done, it will call the deserialization of the page.
		/// </summary>
		/// <returns>The page is completed.</returns>
		public bool isDone ()
		{
			// The reply is deserialized once, when it is first seen finished and non-empty.
			if (httpConnection && httpConnection.isFinish() && ! string.IsNullOrEmpty (httpConnection.getHttpContent())) {
				Deserialize (httpConnection.getHttpContent());
				httpConnection = null;
				return true;
			}
			return false;
		}

		
		/// <summary>
		/// The deserialization of the LeagueCharts.
		/// </summary>
		/// <param name="leagueCharts">leagueCharts</param>
		public void Deserialize (string leagueCharts)
		{
			mList.Clear();
			// This reply has no leading tag, so every ';' record is checked for its length.
			string [] tempList = leagueCharts.Split(";".ToCharArray());
			
			for(int i=0; i < tempList.Length; i++)
			{
				string [] tempLeagueCharts = tempList[i].Split(",".ToCharArray());
				// Records with fewer than sixteen comma fields are skipped, so tags, blanks and
				// short records are ignored without an error.
				if(tempLeagueCharts.Length > 15){
					string teamname = tempLeagueCharts[0];

					int teamID = 0;
					int.TryParse(tempLeagueCharts[1], out teamID);

					int played = 0;
					int.TryParse(tempLeagueCharts[2], out played);
					
					int playedAtHome = 0;
					int.TryParse(tempLeagueCharts[3], out playedAtHome);
					
					int playedAway = 0;
					int.TryParse(tempLeagueCharts[4], out playedAway);
					
					int won = 0;
					int.TryParse(tempLeagueCharts[5], out won);
					
					int draw = 0;
					int.TryParse(tempLeagueCharts[6], out draw);

					int lost = 0;
					int.TryParse(tempLeagueCharts[7], out lost);
					
					int numberShots = 0;
					int.TryParse(tempLeagueCharts[8], out numberShots);
					
					int yellowCard = 0;
					int.TryParse(tempLeagueCharts[9], out yellowCard);
					
					int redCard = 0;
					int.TryParse(tempLeagueCharts[10], out redCard);
					
					int goalsFor = 0;
					int.TryParse(tempLeagueCharts[11], out goalsFor);
					
					int goalAgainst = 0;
					// Field 12 is never read; goals against comes from field 13 and the fields
					// after it move up by one, for example "A,1,…,goalsFor,x,against,diff,pts".
					int.TryParse(tempLeagueCharts[13], out goalAgainst);
					
					int goalDiff = 0;
					int.TryParse(tempLeagueCharts[14], out goalDiff);
					
					int point = 0;
					// Index 15 is the last field read, so the record needs at least sixteen
					// fields.
					int.TryParse(tempLeagueCharts[15], out point);
					
					LeagueChart leagueChart = new LeagueChart (teamname, teamID, played, playedAtHome, playedAway, won, draw, lost, numberShots, yellowCard, redCard, goalsFor, goalAgainst, goalDiff, point);
					mList.Add(leagueChart);	
				}
			}
		}
	}
}
