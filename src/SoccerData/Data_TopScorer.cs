/*
 * Fetches a league's top scorers and lets the caller reorder them. TopScorers.init sends the
 * 'topscorer' command through a new HttpConnection. Once content arrives, isDone runs Deserialize,
 * which fills both mList and mDefaultList with the same objects in received order. Each sort
 * method starts from mDefaultList, copies every entry into a ScorerRow array, may sort that array,
 * and rebuilds mList with new TopScorer objects. As a result, sorts do not compound on each other,
 * and mDefaultList keeps the received order for the next sort.
 */
using UnityEngine;
using System.Collections;
using Communication;
using System;
using System.Globalization;

namespace SoccerData
{
	public class TopScorer
	{

		private string msPlayerName;
		private int mnTotalGoal;
		private float mnAverageGoal;
		private float mnMinGoal;
		private string msTeamName;
		private string msNationality;
		
		public TopScorer(string playerName, int totalGoal, float averageGoal, float minGoal, string teamName, string nationality)
		{
			msPlayerName = playerName;
			mnTotalGoal = totalGoal;
			mnAverageGoal = averageGoal;
			mnMinGoal = minGoal;
			msTeamName = teamName;
			msNationality = nationality;
		}
		
		public string getNationality()
		{
			return msNationality;
		}
		
		private void setPlayerName(string playerName)
		{
			msPlayerName = playerName;
		}
		
		private void setTotalGoal(int totalGoal)
		{
			mnTotalGoal = totalGoal;
		}
		
		private void setAverageGoal(float averageGoal)
		{
			mnAverageGoal = averageGoal;
		}
		
		private void setMinGoal(float minGoal)
		{
			mnMinGoal = minGoal;
		}
		
		private void setTeamName(string teamName)
		{
			msTeamName = teamName;
		}
		
		public string getPlayerName()
		{
			return msPlayerName;
		}
		
		public int getTotalGoal()
		{
			return mnTotalGoal;
		}
		
		public float getAverageGoal()
		{
			return mnAverageGoal;
		}
		
		public float getMinGoal()
		{
			return mnMinGoal;
		}
		
		public string getTeamName()
		{
			return msTeamName;
		}
		
	}
	
	public class TopScorers : MonoBehaviour
	{

		private HttpConnection httpConnection;
		private ArrayList mList = new ArrayList();
		/// <summary>
		/// Keeps the received order; the sort methods only read it and rewrite mList.
		/// </summary>
		private ArrayList mDefaultList = new ArrayList();
		
		public TopScorers()
		{
			
		}
		
		/// <summary>
		/// Returns null when i is at or past the end; a negative i throws.
		/// </summary>
		public TopScorer getElementOf(int i)
		{
			if ( i < mList.Count )
			{
				return (TopScorer)mList.ToArray()[i];
			}
			
			return null;
		}
		
		public int getSize()
		{
			return mList.Count;
		}
		
		public void init(string league, ref string errMessage)
		{
			print ("Start Init");
			// A null or empty league sets errMessage and sends nothing.
			if ( string.IsNullOrEmpty(league) )
			{
				errMessage = "Invalid league parameter";
				return;
			}

			httpConnection = gameObject.AddComponent("HttpConnection") as HttpConnection;
			string httpResult = string.Empty;
			ArrayList parameter = new ArrayList();
			parameter.Add(league);
			
			httpConnection.getRequest("topscorer", parameter, ref errMessage, httpResult);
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
		
		public void Deserialize(string topScorers)
		{
			
			mList.Clear();
			mDefaultList.Clear();
			string[] array = topScorers.Split(";".ToCharArray());
			// Starts at 0, so every ';' segment is treated as a record; there is no tag segment.
			for (int i = 0; i < array.Length; i++)
			{
				string[] field = array[i].Split(",".ToCharArray());
				
				// A record needs at least five fields; a sixth, if present, is the nationality,
				// otherwise the nationality is empty.
				if (field.Length > 4)
				{
					string playerName = field[0];
					string teamName = field[1];
					
					int totalGoal = 0;
					int.TryParse(field[2], out totalGoal);
					
					float averageGoal = 0;
					// The invariant culture makes '0.75' parse as 0.75 on any device; a failed
					// parse leaves 0.
					float.TryParse(field[3], NumberStyles.Float, CultureInfo.InvariantCulture, out averageGoal);
					
					float minGoal = 0;
					float.TryParse(field[4], NumberStyles.Float, CultureInfo.InvariantCulture, out minGoal);
					
					string nationality = field.Length > 5 ? field[5] : string.Empty;
					
					// teamName is passed first and playerName fifth, so getPlayerName returns
					// field 1 and getTeamName returns field 0. For 'A,B,21,0.8,110', getPlayerName
					// is 'B' and getTeamName is 'A'.
					TopScorer newTopScorer = new TopScorer(teamName, totalGoal, averageGoal, minGoal, playerName, nationality);
	
					mList.Add(newTopScorer);
					// Both lists hold the same instance, so until a sort runs, getElementOf
					// returns objects shared with mDefaultList.
					mDefaultList.Add(newTopScorer);
				}
			}
		}
		
		/// <summary>
		/// Plain holder for one TopScorer's values, used as the element type while sorting.
		/// </summary>
		public sealed class ScorerRow
		{
			public string msPlayerName { get; set; }

			public int mnTotalGoal { get; set; }

			public float mnAverageGoal { get; set; }

			public float mnMinGoal { get; set; }

			public string msTeamName { get; set; }

			public string msNationality { get; set; }
		}
		
		/// <summary>
		/// Rebuilds mList from mDefaultList in received order with no reordering step, which undoes
		/// an earlier sortByAvg or sortByMpg.
		/// </summary>
		public void sortByGoal()
		{
			// Create unsorted array.
			ScorerRow[] array = new ScorerRow[this.mDefaultList.Count];
			
			for (int i = 0;i < this.mDefaultList.Count; i ++)
			{
				TopScorer d = (TopScorer)this.mDefaultList[i];
				
				array[i] = new ScorerRow
				{
					msPlayerName = d.getPlayerName(),
					mnTotalGoal = d.getTotalGoal(),
					mnAverageGoal = d.getAverageGoal(),
					mnMinGoal = d.getMinGoal(),
					msTeamName = d.getTeamName(),
					msNationality = d.getNationality()
				};
			}
			
			mList.Clear();
			
			for (int i = 0;i < array.Length; i ++)
			{
				// This argument order matches the constructor's own, so each copy keeps the stored
				// player and team names unchanged.
				TopScorer d = new TopScorer(array[i].msPlayerName, array[i].mnTotalGoal, array[i].mnAverageGoal, array[i].mnMinGoal, array[i].msTeamName, array[i].msNationality);
				mList.Add(d);
			}
		}
		
		public void sortByAvg()
		{
			ScorerRow[] array = new ScorerRow[this.mDefaultList.Count];
			
			for (int i = 0;i < this.mDefaultList.Count; i ++)
			{
				TopScorer d = (TopScorer)this.mDefaultList[i];
				
				array[i] = new ScorerRow
				{
					msPlayerName = d.getPlayerName(),
					mnTotalGoal = d.getTotalGoal(),
					mnAverageGoal = d.getAverageGoal(),
					mnMinGoal = d.getMinGoal(),
					msTeamName = d.getTeamName(),
					msNationality = d.getNationality()
				};
			}
			
			// Comparing b to a gives descending order: averages 0.5, 0.8, 0.3 become 0.8, 0.5,
			// 0.3. Array.Sort is not stable, so rows with equal averages may change places
			// relative to the received order.
			Array.Sort(array, (a, b) => b.mnAverageGoal.CompareTo(a.mnAverageGoal));

			mList.Clear();
			
			for (int i = 0;i < array.Length; i ++)
			{
				TopScorer d = new TopScorer(array[i].msPlayerName, array[i].mnTotalGoal, array[i].mnAverageGoal, array[i].mnMinGoal, array[i].msTeamName, array[i].msNationality);
				mList.Add(d);
			}
		}
		
		public void sortByMpg()
		{
			ScorerRow[] array = new ScorerRow[this.mDefaultList.Count];
			
			for (int i = 0;i < this.mDefaultList.Count; i ++)
			{
				TopScorer d = (TopScorer)this.mDefaultList[i];
				
				array[i] = new ScorerRow
				{
					msPlayerName = d.getPlayerName(),
					mnTotalGoal = d.getTotalGoal(),
					mnAverageGoal = d.getAverageGoal(),
					mnMinGoal = d.getMinGoal(),
					msTeamName = d.getTeamName(),
					msNationality = d.getNationality()
				};
			}
			
			// Ascending order: values 120, 95, 150 become 95, 120, 150. Ties may come out in any
			// order.
			Array.Sort(array, (a, b) => a.mnMinGoal.CompareTo(b.mnMinGoal));

			mList.Clear();
			
			for (int i = 0;i < array.Length; i ++)
			{
				TopScorer d = new TopScorer(array[i].msPlayerName, array[i].mnTotalGoal, array[i].mnAverageGoal, array[i].mnMinGoal, array[i].msTeamName, array[i].msNationality);
				mList.Add(d);
			}
		}
	}
}
