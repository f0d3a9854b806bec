using UnityEngine;

namespace SoccerData
{
	/// <summary>
	/// LeagueStanding is to hold the values dynamically
	/// </summary>
	public class LeagueStandings :MonoBehaviour
	{
		/// <summary>
		/// take care of parsing of url
		/// </summary>
		private Communication.HttpConnection httpConnection;

		/// <summary>
		/// storing the fixture
		/// </summary>
		System.Collections.ArrayList mList = new System.Collections.ArrayList ();

	
		/// <summary>
		/// get element of the specific index
		/// </summary>
		/// <returns>LeagueStanding of the specific index</returns>
		/// <param name="i">index</param>
		public LeagueStanding getElementOf (int i)
		{
			// A negative index throws from the array access instead of returning null.
			if (i < mList.Count) {
				return (LeagueStanding)mList.ToArray () [i];
			}
			return null;
		}

		/// <summary>
		/// Get the cout of the elements inside
		/// </summary>
		/// <returns>count of mList</returns>
		public int getSize ()
		{
				return mList.Count;
		}

		/// <summary>
		/// method for parsing of LeagueStanding
		/// </summary>
		/// <param name="league">name of league</param>
		/// <param name="errMessage">error message created inside of method</param>
		public void byLeague (string league, ref string errMessage)
		{
			print ("Start Init");

		
				// league is not checked for null or empty, unlike in byTeamID and init.
				httpConnection = (Communication.HttpConnection)gameObject.AddComponent ("HttpConnection");
				string httpString = string.Empty;
		
				System.Collections.ArrayList parameters = new System.Collections.ArrayList ();
		
				parameters.Add (league);
		
				httpConnection.getRequest ("LIVETABLEBYLEAGUE", parameters, ref errMessage, httpString);

			print ("End Init");
		}

		/// <summary>
		/// method for parsing of LeagueStanding
		/// </summary>
		/// <param name="teamid">id of team</param>
		/// <param name="errMessage">error message created inside of method</param>

		public void byTeamID (string teamid, ref string errMessage)
		{
			print ("Start Init");


			// A null or empty team id stops the method before a request is sent; the message says
			// match id for this case too.
			if (string.IsNullOrEmpty (teamid)) {
				errMessage = "Invalid match id parameter";
				return;
			}
			
			httpConnection = (Communication.HttpConnection)gameObject.AddComponent ("HttpConnection");
			string httpString = string.Empty;
			
			System.Collections.ArrayList parameters = new System.Collections.ArrayList ();
			
			parameters.Add (teamid);
			
			httpConnection.getRequest ("LIVETABLEBYTEAMID", parameters, ref errMessage, httpString);
			
			print ("End Init");
		}
		
		/// <summary>
		/// Init method for the parsing of teamstanding
		/// </summary>
		/// <param name="matchid">matchid of the player for the particular game</param>
		/// <param name="errMessage">error message to show in the method</param>
		public void init (string matchid, ref string errMessage)
		{
			print ("Start Init");

			// A null or empty match id means no request is sent and isDone stays false.
			if (string.IsNullOrEmpty (matchid)) {
				errMessage = "Invalid match id parameter";
				return;
			}
				
			httpConnection = (Communication.HttpConnection)gameObject.AddComponent ("HttpConnection");
			string httpString = string.Empty;
				
			System.Collections.ArrayList parameters = new System.Collections.ArrayList ();
				
			parameters.Add (matchid);
				
			httpConnection.getRequest ("LIVETABLE", parameters, ref errMessage, httpString);

			print ("End Init");
		}
		
		
		/// <summary>
		/// isDone is to check the "isFinish" methodd of httpConnection. Whenever the download is completed then the Deserialize function can be processed.
		/// </summary>
		/// <returns>boolean for completion of parsing</returns>
		public bool isDone ()
		{
			// A finished but empty reply is never deserialized, so isDone keeps returning false.
			if (httpConnection && httpConnection.isFinish() && ! string.IsNullOrEmpty (httpConnection.getHttpContent())) {
				Deserialize (httpConnection.getHttpContent());
				httpConnection = null;
				return true;
			}
			return false;
		}

		
		/// <summary>
		/// Method to deserialization of leagueTable. This method is used to process teamname, played, won, draw, lost, for, against and point which are divided with comma.
		/// </summary>
		/// <param name="leagueStandings">leagueStandings</param>
		public void Deserialize (string leagueStandings)
		{
			// The list is cleared before parsing, so a reply with no valid records leaves it
			// empty.
			mList.Clear();
			string [] tempList = leagueStandings.Split(";".ToCharArray());
			for(int i=0; i < tempList.Length; i++)
			{
				string [] tempLeagueStandings = tempList[i].Split(",".ToCharArray());
				// Records with fewer than eight comma fields are skipped, which also skips a blank
				// record after a trailing ';'.
				if(tempLeagueStandings.Length > 7){
					// Field order is teamname, played, won, draw, lost, for, against, points, and
					// it must match the constructor arguments.
					string teamname = tempLeagueStandings[0];
		
					int played = 0;
					// A field that does not parse stays 0.
					int.TryParse(tempLeagueStandings[1], out played);
		
					int won = 0;
					int.TryParse(tempLeagueStandings[2], out won);
		
					int draw = 0;
					int.TryParse(tempLeagueStandings[3], out draw);
		
					int lost = 0;
					int.TryParse(tempLeagueStandings[4], out lost);
		
					int fors = 0;
					int.TryParse(tempLeagueStandings[5], out fors);
		
					int against = 0;
					int.TryParse(tempLeagueStandings[6], out against);
		
					int points = 0;
					int.TryParse(tempLeagueStandings[7], out points);
		
					LeagueStanding leaguestanding = new LeagueStanding (teamname, played, won, draw, lost, fors, against, points);
					mList.Add(leaguestanding);
				}
			}
		}
	}
}
