/*
 * Fetches a player's Facebook friends, or the friends who sent coins, over HTTP and parses the
 * reply into FriendDetail entries held in a list in memory. A caller starts a request with init or
 * getReceiveCoin, each of which adds a new HttpConnection component to this object, then polls
 * isDone until it returns true. isDone passes the reply text to Deserialize, which replaces the
 * list; getSize and getElementOf then read from it. The request methods and isDone share the
 * connection field, so starting a new request before the last one finishes replaces the one being
 * polled.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SoccerData;
using Communication;
namespace SoccerData
{
	public class UserFacebookFriends:MonoBehaviour
	{
		HttpConnection httpConnection;
		/// <summary>
		/// Holds the FriendDetail entries from the latest parsed reply; it is cleared at the start
		/// of each Deserialize.
		/// </summary>
		ArrayList mList = new ArrayList ();
		public UserFacebookFriends()
		{
		}
		/// <summary>
		/// Returns null for an index at or past the end instead of throwing.
		/// </summary>
		public FriendDetail getElementOf(int i)
		{
			if (i < mList.Count) {
				return (FriendDetail)mList.ToArray ()[i];
			} else {
				return null;
			}
		}
		public int getSize()
		{
			return mList.Count;
		}
		public void getReceiveCoin(string userid, ref string errMessage)
		{
			// Sends the user id as the only argument under the SENDERCOINFRIENDS request name; the
			// reply is read later through isDone.
			httpConnection = (HttpConnection)gameObject.AddComponent ("HttpConnection");
			string str = string.Empty;
			ArrayList Args = new ArrayList ();
			Args.Add (userid);
			httpConnection.getRequest ("SENDERCOINFRIENDS",Args, ref errMessage,str);
		}
		public void init(List<string> facebookIds, ref string errMessage)
		{
			print("Start Init");
			httpConnection = (HttpConnection)gameObject.AddComponent ("HttpConnection");
			string str = string.Empty;
			string ids = string.Empty;
			// Joins the ids with commas and drops the trailing one, so ["12","34"] becomes
			// "12,34"; an empty list sends an empty string.
			if(facebookIds.Count>0)
			{
				foreach(string id in facebookIds)
				{
					ids = ids +id+",";
				}
				ids = ids.Remove(ids.Length-1,1);
			}
			ArrayList Args = new ArrayList ();
			Args.Add (ids);
			httpConnection.getRequest ("facebookfriends",Args, ref errMessage,str);
			print("End Init");
		}
	
		public bool isDone()
		{
		// Unity's bool test on an object is false when the component is null or destroyed.
		// Clearing the field after parsing makes later calls return false until a new request
		// starts.
		if (httpConnection && httpConnection.isFinish ()) {
			if(!string.IsNullOrEmpty(httpConnection.getHttpContent())) {
				Deserialize (httpConnection.getHttpContent());
					httpConnection = null;
					return true;
			} else {
				return false; 
			}
				

			} else {
				return false;
			}
		}
		public void Deserialize(string facebookFriends)
		{
			mList.Clear ();
			char[] mySep = ";".ToCharArray ();
			char[] mySep2 = ",".ToCharArray ();
			string[] strlist = facebookFriends.Split (mySep);
					// A reply that starts with neither header leaves the list empty.
					if(string.Compare(strlist[0],"FBLIST") == 0)
					{
						// Each FBLIST record needs at least 16 comma-separated fields or it is
						// skipped; a field that fails to parse becomes 0.
						for (int sfi = 1; sfi < strlist.Length; sfi++) {
							string[] fields = strlist [sfi].Split (mySep2);
							if (fields.Length < 16) continue;
							FriendDetail fDetail;
							int winPercentage = 0;
							int maxJuggling = 0;
							int coin = 0;
							int drawPercentage =0;
							int losePercentage=0;
							int matchResultPercentage = 0;
							int correctScorePercentage=0;
							int maxCoin =0;
							long fbID = 0;
							int correctQuiz = 0;
							int jerseyShirt;
							int jerseyShort;
							int jerseySock;
							int jerseyShoe;

							string name =(fields[0]);
							long.TryParse (fields [1], out fbID);
							int.TryParse (fields [2], out winPercentage);
							int.TryParse (fields [3], out maxJuggling);
							int.TryParse (fields [4], out coin);
							int.TryParse (fields [5], out drawPercentage);
							int.TryParse (fields [6], out losePercentage);
							int.TryParse (fields [7], out matchResultPercentage);
							int.TryParse (fields [8], out correctScorePercentage);
							int.TryParse (fields [9], out maxCoin);
							int.TryParse (fields [10], out correctQuiz);
							string achivementCollection = (fields[11]);
							int.TryParse (fields [12], out jerseyShirt);
							int.TryParse (fields [13], out jerseyShort);
							int.TryParse (fields [14], out jerseySock);
							int.TryParse (fields [15], out jerseyShoe);
							 fDetail = new FriendDetail (name, fbID, winPercentage, maxJuggling, coin, drawPercentage, losePercentage, matchResultPercentage, correctScorePercentage, maxCoin, correctQuiz, achivementCollection, jerseyShirt, jerseyShort, jerseySock, jerseyShoe);
							mList.Add (fDetail);
						}

					} else if(string.Compare(strlist[0],"RECVLIST") == 0) {
						print("GET RECEIVER COIN LIST");
						for (int sfis = 1; sfis < strlist.Length; sfis++) {
							string[] strlistreceiver = strlist [sfis].Split (mySep2);
							// Receiver records need the Facebook id and then the name; shorter
							// records are skipped.
							if (strlistreceiver.Length < 2) continue;
							long fbID = 0;
							long.TryParse (strlistreceiver [0], out fbID);
							string name = (strlistreceiver[1]);
							FriendDetail fDetail = new FriendDetail (name, fbID);

							mList.Add (fDetail);
						}
					}

		}

	
		
	}
}
