/*
 * Fetches either a user's bet history or their bet-win totals from the server and holds the parsed
 * result. init and initAchivementData each attach a new HttpConnection and send their own request,
 * and both store it in the one httpConnection field. The caller therefore has to poll the matching
 * method: isDone parses with Deserialize2, isDoneAchv with DeserializeAchv. Deserialize2 also
 * groups consecutive entries by target user into the name and count arrays returned by
 * getPlayerName and getCountContentPlayerName.
 */
using UnityEngine;
using System.Collections;
using Communication;
using System;

namespace SoccerData {
public class BetHistories : MonoBehaviour
{
	private ArrayList mList = new ArrayList();
	private HttpConnection httpConnection;

	/// <summary>
	/// Filled by Deserialize2: the number of runs of consecutive entries that share a toUserid,
	/// with each run's name and entry count at the same index in the two arrays.
	/// </summary>
	private int mnPlayerNameCount;
	private int[] mnCountContentPlayerName;
	private string[] maPlayerName;

	//achivement data
	private int mnWinFromServer;
	private int mnWinFromFriend;
	private int mnTotalWinBetCoin;

	public BetHistory getElementOf(int i)
	{
		if (i < mList.Count)
		{
			return (BetHistory)mList.ToArray()[i];
		}
		else
			return null;
	}

	public int getSize()
	{
		return mList.Count;
	}

	public int getToUseridCount()
	{
		return mnPlayerNameCount;
	}

	public int[] getCountContentPlayerName()
	{
		return mnCountContentPlayerName;
	}
	
	public void initAchivementData(string userid, ref string errMessage)
	{
		print("Start Init");
		
		if (string.IsNullOrEmpty(userid))
		{
			errMessage = "Invalid userid parameter";
			return;
		}
		
		httpConnection = gameObject.AddComponent("HttpConnection") as HttpConnection;
		
		string deviceId       = string.Empty;
		
		ArrayList parameterList = new ArrayList();
		parameterList.Add (userid);
		
		httpConnection.getRequest("bethistoriesachv", parameterList, ref errMessage, deviceId);
		
		print("End Init");
		
	}

	public void init(string userid, ref string errMessage)
	{
		print("Start Init");

		if (string.IsNullOrEmpty(userid))
		{
			errMessage = "Invalid userid parameter";
			return;
		}

		httpConnection = gameObject.AddComponent("HttpConnection") as HttpConnection;

		string deviceId       = string.Empty;
		
		ArrayList parameterList = new ArrayList();
		parameterList.Add (userid);
		
		httpConnection.getRequest("bethistories", parameterList, ref errMessage, deviceId);
	
		print("End Init");

	}

	/// <summary>
	/// Returns true once per request: the connection is cleared after parsing, so both this and
	/// isDoneAchv return false until a new request is made.
	/// </summary>
	public bool isDone()
	{
		if(httpConnection && httpConnection.isFinish() && !string.IsNullOrEmpty(httpConnection.getHttpContent()))
		{
			this.Deserialize2(httpConnection.getHttpContent());
			httpConnection = null;
			
			return true;
		}
		return false;
	}
	
	public bool isDoneAchv()
	{
		if(httpConnection && httpConnection.isFinish() && !string.IsNullOrEmpty(httpConnection.getHttpContent()))
		{
			this.DeserializeAchv(httpConnection.getHttpContent());
			httpConnection = null;
			
			return true;
		}
		return false;
	}

	public string[] getPlayerName()
	{
		return maPlayerName;
	}

	//achivement data
	public void DeserializeAchv(string betHistories)
	{
		// Clears the history list as well. The three totals are only updated when the response has
		// at least three comma-separated values, and a value that does not parse becomes 0.
		mList.Clear();

		string[] arr = betHistories.Split (",".ToCharArray());
		
		if (arr.Length > 2)
		{

			mnWinFromServer = 0;
			
			int.TryParse(arr[0], out mnWinFromServer);
			
			mnWinFromFriend = 0;
			
			int.TryParse(arr[1], out mnWinFromFriend);
			
			mnTotalWinBetCoin = 0;
			
			int.TryParse(arr[2], out mnTotalWinBetCoin);
			
		}
	}

		/// <summary>
		/// Each ';'-separated entry needs at least four comma fields: bet type, count, status and
		/// target userid; shorter entries are skipped.
		/// </summary>
		public void Deserialize2(string betHistories)
		{
			mList.Clear();
			
			string[] arr = betHistories.Split (";".ToCharArray());
			for (int i=0; i<arr.Length; i++)
			{
				string[] bet = arr[i].Split (",".ToCharArray());
				if (bet.Length > 3)
				{
					string betType = bet[0];
					int count = 0;
					int.TryParse (bet[1], out count);
					string status = bet[2];
					string toUserid = bet[3];
					
					BetHistory betHistory = new BetHistory(betType, count, status, toUserid);
					mList.Add (betHistory);
				}
			}

			// This first pass counts runs, not distinct users: target userids A, A, B, A give
			// three runs.
			mnPlayerNameCount = 0;
			string tempToUserid = string.Empty;
			for (int i = 0; i < mList.Count; i++)
			{
				if (i == 0)
				{
					tempToUserid = ((BetHistory)mList.ToArray ()[i]).getToUserid ();
					mnPlayerNameCount++;
					
				}
				else if (string.Compare (tempToUserid, ((BetHistory)mList.ToArray ()[i]).getToUserid ()) != 0)
				{
					tempToUserid = ((BetHistory)mList.ToArray ()[i]).getToUserid ();
					mnPlayerNameCount++;
				}
			}
			
			// With no entries the arrays are not replaced, so they keep their previous contents.
			if (mnPlayerNameCount > 0)
			{
				mnCountContentPlayerName = new int[mnPlayerNameCount];
				maPlayerName = new string[mnPlayerNameCount];
			}
			
			if (mnPlayerNameCount == 1)
			{
				mnCountContentPlayerName [0] = mList.Count;
				maPlayerName[0] = ((BetHistory)mList.ToArray ()[0]).getToUserid ();
			}
			
			int tempIndex = 0;
			int tempHistoryIndex = 0;
			// This second pass runs only for two or more runs. It records each run as it ends and
			// the final run at the last entry: for A, A, B, A it gives names A, B, A and counts 2,
			// 1, 1.
			for (int i = 0; i < mList.Count && mnPlayerNameCount > 1; i++)
			{
				if (i == 0)
				{
					tempToUserid = ((BetHistory)mList.ToArray ()[i]).getToUserid ();
					maPlayerName[tempHistoryIndex] = tempToUserid;
					tempIndex++;
				}
				else if (string.Compare (tempToUserid, ((BetHistory)mList.ToArray ()[i]).getToUserid ()) != 0)
				{
					maPlayerName[tempHistoryIndex] = tempToUserid;
					tempToUserid = ((BetHistory)mList.ToArray ()[i]).getToUserid ();
					mnCountContentPlayerName[tempHistoryIndex] = tempIndex;
					tempHistoryIndex++;
					tempIndex = 1;
				}
				else
				{
					tempIndex++;
					
				}
				

				if (i == mList.Count - 1)
				{
					mnCountContentPlayerName [tempHistoryIndex] = tempIndex;
					maPlayerName[tempHistoryIndex] = tempToUserid;
				}
				
			}
			
		}
		
		public int getWinFromServer()
		{
			return mnWinFromServer;
		}
		
		public int getWinFromFriend()
		{
			return mnWinFromFriend;
		}
		
		public int getTotalWinBetCoin()
		{
			return mnTotalWinBetCoin;
		}
		
		/// <summary>
		/// Reads a longer twelve-field entry format, and shorter entries are skipped. Numbers that
		/// fail to parse become 0, and a date that fails becomes DateTime.MinValue; dates are
		/// parsed in the current culture.
		/// </summary>
		public void Deserialize(string betHistories)
		{
			mList.Clear();
			
			string[] arr = betHistories.Split (";".ToCharArray());
			for (int i=0; i<arr.Length; i++)
			{
				string[] bet = arr[i].Split (",".ToCharArray());
				if (bet.Length > 11)
				{
					string userid = bet[0];
					string fb_user_id = bet[1];
					string fb_friend_id = bet[2];
					string matchid = bet[3];
					int betCoin = 0;
					int.TryParse (bet[4], out betCoin);
					int iResult = 0;
					int.TryParse (bet[5], out iResult);
					DateTime matchDate = DateTime.MinValue;
					DateTime.TryParse (bet[6], out matchDate);
					string competition = bet[7];
					string homeTeamName = bet[8];
					int homeGoals = 0;
					int.TryParse (bet[9], out homeGoals);
					string awayTeamName = bet[10];
					string season = bet[11];
					
					BetHistory betHistory = new BetHistory(userid, fb_user_id, fb_friend_id, matchid, betCoin, iResult, matchDate,
					                                competition, homeTeamName, homeGoals, awayTeamName, season);
					mList.Add (betHistory);
				}
			}
		}

}
}
