/*
 * Fetches home and away counts of shots, shots on goal, saves and corners for one match, and holds
 * them in plain fields. init sends the 'STATISTICS' command with the match id through a newly
 * attached HttpConnection. Once content arrives, isDone runs Deserialize and clears the reference.
 * Callers should check getDataAvailableFlag before reading the counts.
 */
using UnityEngine;
using System.Collections;
using Communication;
using System;

namespace SoccerData
{
	public class Statistics : MonoBehaviour
	{
		private int mnHomeShots;
		private int mnAwayShots;
		private int mnHomeShotsOnGoal;
		private int mnAwayShotsOnGoal;
		private int mnHomeSaves;
		private int mnAwaySaves;
		private int mnHomeCorners;
		private int mnAwayCorners;
		
		/// <summary>
		/// 0 until a MATCHSTAT record is parsed, 1 after it, and back to 0 on a MATCHID NOT FOUND
		/// record. The counts are not reset along with it, so they may still hold an earlier
		/// match's numbers.
		/// </summary>
		private int mbDataAvailable;
		
		private HttpConnection httpConnection;
		/// <summary>
		/// Match id of the latest init call that passed the check.
		/// </summary>
		private string matchidtemp;

		public Statistics()
		{	
		}
		
		public void init(string matchid, ref string errMessage)
		{
			print ("Start Init");
			if ( string.IsNullOrEmpty(matchid) )
			{
				errMessage = "Invalid match id parameter";
				return;
			}
			
			httpConnection = gameObject.AddComponent("HttpConnection") as HttpConnection;
			string httpResult = string.Empty;
			ArrayList parameter = new ArrayList();
			parameter.Add(matchid);
			matchidtemp = matchid;
			
			httpConnection.getRequest("STATISTICS", parameter, ref errMessage, httpResult);
			print ("End Init");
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
		
		public void Deserialize(string statistics)
		{
			
			string[] array = statistics.Split(";".ToCharArray());
			// Each ';' segment is identified by its first field. Segments with other tags,
			// including an empty one after a trailing ';', are ignored. If both tags appear, the
			// later one sets the flag.
			for (int i = 0; i < array.Length; i++)
			{
				string[] field = array[i].Split(",".ToCharArray());
				
				if ( string.Compare(field[0], "MATCHID NOT FOUND") == 0 )
				{
					mbDataAvailable = 0;
				}
				else if ( string.Compare(field[0], "MATCHSTAT") == 0 )
				{
					mbDataAvailable = 1;
					// int.Parse throws on non-numeric text, and a record with fewer than nine
					// fields throws on indexing; fields before the failing one keep their new
					// values. For 'MATCHSTAT,10,7,4,3,2,1,5,6', home shots are 10 and away corners
					// are 6.
					mnHomeShots = int.Parse(field[1]);
					mnAwayShots = int.Parse(field[2]);
					mnHomeShotsOnGoal = int.Parse(field[3]);
					mnAwayShotsOnGoal = int.Parse(field[4]);
					mnHomeSaves = int.Parse(field[5]);
					mnAwaySaves = int.Parse(field[6]);
					mnHomeCorners = int.Parse(field[7]);
					mnAwayCorners = int.Parse(field[8]);
				}
			}
		}
		
		public int getDataAvailableFlag()
		{
			return mbDataAvailable;
		}
		
		private void setHomeShots(int homeShots)
		{
			mnHomeShots = homeShots;
		}
		
		private void setAwayShots(int awayShots)
		{
			mnAwayShots = awayShots;
		}
		
		private void setHomeShotsOnGoal(int homeShotsOnGoal)
		{
			mnHomeShotsOnGoal = homeShotsOnGoal;
		}
		
		private void setAwayShotsOnGoal(int awayShotsOnGoal)
		{
			mnAwayShotsOnGoal = awayShotsOnGoal;
		}
		
		private void setHomeSaves(int homeSaves)
		{
			mnHomeSaves = homeSaves;
		}
		
		private void setAwaySaves(int awaySaves)
		{
			mnAwaySaves = awaySaves;
		}
		
		private void setHomeCorners(int homeCorners)
		{
			mnHomeCorners = homeCorners;
		}
		
		private void setAwayCorners(int awayCorners)
		{
			mnAwayCorners = awayCorners;
		}
		
		public int getHomeShots()
		{
			return mnHomeShots;
		}
		
		public int getAwayShots()
		{
			return mnAwayShots;
		}
		
		public int getHomeShotsOnGoal()
		{
			return mnHomeShotsOnGoal;
		}
		
		public int getAwayShotsOnGoal()
		{
			return mnAwayShotsOnGoal;
		}
		
		public int getHomeSaves()
		{
			return mnHomeSaves;
		}
		
		public int getAwaySaves()
		{
			return mnAwaySaves;
		}
		
		public int getHomeCorners()
		{
			return mnHomeCorners;
		}
		
		public int getAwayCorners()
		{
			return mnAwayCorners;
		}
	}
}
