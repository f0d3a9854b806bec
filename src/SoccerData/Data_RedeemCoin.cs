/*
 * Holds coin-redemption records for a user and fetches them from the server. RedeeemCoins is a
 * Unity component. It sends a request through the HttpConnection component already on its own
 * GameObject, from either init or redeemUserCoin. The caller then polls isDone. Once the
 * connection reports finished with non-empty content, isDone passes the text to Deserialize and
 * clears the connection reference. Deserialize splits the reply into ';' records and ',' fields,
 * turns each record into a RedeeemCoin kept in mList, and getSize and getElementOf read that list
 * back.
 */
using UnityEngine;
using System.Collections;
using System;
using Communication;

namespace SoccerData
{
	// Redeem Coin
	public class RedeeemCoin
	{
		private int mRedeemId;
		private DateTime mRedeemDate;
		private string mUserid;
		private string mMessage;
		private int mCoin;
		private string mName;
		private string mHometeam;
		private string mAwayteam;
		private int mHomescore;
		private int mAwayscore;
		private int mnMatchid;
		private string msResult;
				
		/// <summary>
		/// Deserialize uses this constructor for match-linked records; mMessage stays null here.
		/// </summary>
		public RedeeemCoin(int redeemId, DateTime redeemDate, string userid, int coin, string hometeam, string awayteam, int homescore, int awayscore, string name, int matchid, string result)
		{
			mRedeemId = redeemId;
			mRedeemDate = redeemDate;
			mUserid = userid;
			mCoin = coin;
			mHometeam = hometeam;
			mAwayteam = awayteam;
			mHomescore = homescore;
			mAwayscore = awayscore;
			mName = name;
			mnMatchid = matchid;
			msResult = result;
		}
		
		/// <summary>
		/// Leaves the match fields at their defaults: null team names and result, and zero scores
		/// and match id.
		/// </summary>
		public RedeeemCoin(int redeemId, DateTime redeemDate, string userid, string message, int coin, string name)
		{
			mRedeemId = redeemId;
			mRedeemDate = redeemDate;
			mUserid = userid;
			mMessage = message;
			mCoin = coin;
			mName = name;
		}
		
		public string getResult()
		{
			return msResult;
		}
		
		public int getMatchid()
		{
			return mnMatchid;
		}

		public int getRedeemId()
		{
			return mRedeemId;
		}
		
		public DateTime getRedeemDate()
		{
			return mRedeemDate;
		}
		
		public string getUserid()
		{
			return mUserid;
		}
		
		public string getMessage()
		{
			return mMessage;
		}
		
		public int getCoin()
		{
			return mCoin;
		}
		
		public string getName()
		{
			return mName;
		}

		public string getHometeam()
		{
			return mHometeam;
		}

		public string getAwayteam()
		{
			return mAwayteam;
		}

		public int getHomescore()
		{
			return mHomescore;
		}

		public int getAwayscore()
		{
			return mAwayscore;
		}
		
		private void setRedeemId(int redeemId)
		{
			mRedeemId = redeemId;
		}
		
		private void setRedeemDate(DateTime redeemDate)
		{
			mRedeemDate = redeemDate;
		}
		
		private void setUserid(string userid)
		{
			mUserid = userid;
		}
		
		private void setMessage(string message)
		{
			mMessage = message;
		}
		
		private void setCoin(int coin)
		{
			mCoin = coin;
		}
		
		private void setName(string name)
		{
			mName = name;
		}
	}

	// Redeem Coins
	public class RedeeemCoins : MonoBehaviour
	{
		private HttpConnection httpConnection;
		private ArrayList mList = new ArrayList();
		
		public RedeeemCoins ()
		{
		}
		
		/// <summary>
		/// Returns null when i is at or past the end. i must not be negative, because the array
		/// index would then throw. Each call copies the list with ToArray before indexing.
		/// </summary>
		public RedeeemCoin getElementOf(int i)
		{
			if ( i < mList.Count )
			{
				return (RedeeemCoin)mList.ToArray()[i];
			}
			
			return null;
		}
		
		public int getSize()
		{
			return mList.Count;
		}

		/// <summary>
		/// Sends the redemption with redeemId and then userid, checking neither. It reuses the
		/// httpConnection field, so the next isDone that sees content passes this reply to
		/// Deserialize, which clears mList.
		/// </summary>
		public void redeemUserCoin(int redeemId, string userid, ref string errMessage)
		{
			// GetComponent only finds an HttpConnection already attached to this GameObject and
			// adds none, so one must be present before this call.
			httpConnection = GetComponent<HttpConnection>();
			string httpResult = string.Empty;
			ArrayList parameter = new ArrayList();
			parameter.Add(redeemId.ToString());
			parameter.Add(userid);
			
			httpConnection.getRequest("redeemusercoin", parameter, ref errMessage, httpResult);
		}
		
		public void init(string userid, ref string errMessage)
		{
			// A null or empty userid sets errMessage and sends nothing, so httpConnection keeps
			// whatever value it had.
			if ( string.IsNullOrEmpty(userid) )
			{
				errMessage = "Invalid userid parameter";
				return;
			}
			
			httpConnection = GetComponent<HttpConnection>();
			string httpResult = string.Empty;
			ArrayList parameter = new ArrayList();
			parameter.Add(userid);
			
			httpConnection.getRequest("redeemcoin", parameter, ref errMessage, httpResult);
		}
		
		public bool isDone()
		{
			// Unity's bool conversion makes a missing or destroyed connection count as false here.
			if ( httpConnection && httpConnection.isFinish() && ! string.IsNullOrEmpty(httpConnection.getHttpContent()) )
			{
				Deserialize(httpConnection.getHttpContent());
				// Dropping the reference makes later calls return false until a new request
				// starts, so each reply is parsed only once.
				httpConnection = null;
				return true;
			}
			
			return false;
		}
		
		public void Deserialize(string redeemCoins)
		{
			mList.Clear();
			string[] array = redeemCoins.Split(";".ToCharArray());
			// Starting at 1 skips the text before the first ';'. For example,
			// 'hdr;5,d,u1,100,H,A,2,1,N,77,x,y,WIN' yields one record with 100 coins, a 2-1 score,
			// match 77 and result WIN.
			for (int i = 1; i < array.Length; i++)
			{
				// A record needs at least 13 fields, since index 12 is read; a shorter one, such as
				// an empty one after a trailing ';', is skipped. Indexes 10 and 11 are ignored.
				string[] field = array[i].Split(",".ToCharArray());
				if (field.Length < 13) continue;
				
				int redeemId = 0;
				// When a number fails to parse it is left at 0, and the date below at
				// DateTime.MinValue; the record is still added.
				int.TryParse(field[0], out redeemId);
				
				DateTime redeemDate = DateTime.MinValue;
				DateTime.TryParse(field[1], out redeemDate);
				
				string userid = field[2];
				
				int coins = 0;
				int.TryParse(field[3], out coins);
				
				string hometeam = field[4];
				string awayteam = field[5];
				int homescore = 0;
				int.TryParse(field[6], out homescore);
				
				int awayscore = 0;
				int.TryParse(field[7], out awayscore);
				
				string name = field[8];
				
				int matchid = 0;
				int.TryParse(field[9], out matchid);
				
				string gameResult = field[12];
				
				RedeeemCoin redeemCoin = new RedeeemCoin(redeemId, redeemDate, userid, coins, hometeam, awayteam, homescore, awayscore, name, matchid, gameResult);
				
				mList.Add (redeemCoin);
			}
		}
	}
}
