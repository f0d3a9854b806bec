using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SoccerData;
using Communication;
namespace SoccerData
{
	/// <summary>
	/// Holds the friend list parsed from the last finished server reply; callers poll isDone each
	/// frame after init or getReceiveCoin.
	/// </summary>
	public class UserFacebookFriends:MonoBehaviour
	{
		HttpConnection httpConnection;
		ArrayList mList = new ArrayList ();
		public UserFacebookFriends()
		{
		}
		/// <summary>
		/// Returns null for an index at or past the end; a negative index throws.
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
			// Each call adds a new HttpConnection component, and only the newest one is polled by
			// isDone.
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
			string str1 = string.Empty;
			// Ids are joined with commas, e.g. "a","b" gives "a,b"; the trailing comma is
			// stripped. An empty list sends an empty string.
			if(facebookIds.Count>0)
			{
				foreach(string strr in facebookIds)
				{
					str1 = str1 +strr+",";
				}
				str1 = str1.Remove(str1.Length-1,1);
			}
			ArrayList Args = new ArrayList ();
			Args.Add (str1);
			httpConnection.getRequest ("facebookfriends",Args, ref errMessage,str);
			print("End Init");
		}
	
		public bool isDone()
		{
		// The connection is dropped after a non-empty reply is parsed, so later calls return false
		// until the next request.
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
			// The list is replaced, not appended, by every reply.
			mList.Clear ();
			char[] mySep = ";".ToCharArray ();
			char[] mySep2 = ",".ToCharArray ();
			string[] strlist = facebookFriends.Split (mySep);
					// Records are separated by ';' and the first token tags the reply kind; any
					// other tag leaves the list empty.
					if(string.Compare(strlist[0],"FBLIST") == 0)
					{
						// Each FBLIST record needs at least 16 comma-separated fields or it is
						// skipped; a field that fails to parse becomes 0.
						for (int sfi = 1; sfi < strlist.Length; sfi++) {
							string[] strlistworldcup = strlist [sfi].Split (mySep2);
							if (strlistworldcup.Length < 16) continue;
							FriendDetail fDetail;
							int maxva = 0;
							int wonva = 0;
							int losva = 0;
							int drawva =0;
							int worldtodayrankva=0;
							int nationalrankva = 0;
							int wrongquizva=0;
							int rightquizva =0;
							long skiproll = 0;
							int skipquiz = 0;
							int des;
							int resa;
							int chal;
							int comp;

							string mtname1 =(strlistworldcup[0]);
							long.TryParse (strlistworldcup [1], out skiproll);
							int.TryParse (strlistworldcup [2], out maxva);
							int.TryParse (strlistworldcup [3], out wonva);
							int.TryParse (strlistworldcup [4], out losva);
							int.TryParse (strlistworldcup [5], out drawva);
							int.TryParse (strlistworldcup [6], out worldtodayrankva);
							int.TryParse (strlistworldcup [7], out nationalrankva);
							int.TryParse (strlistworldcup [8], out wrongquizva);
							int.TryParse (strlistworldcup [9], out rightquizva);
							int.TryParse (strlistworldcup [10], out skipquiz);
							string mtname = (strlistworldcup[11]);
							int.TryParse (strlistworldcup [12], out des);
							int.TryParse (strlistworldcup [13], out resa);
							int.TryParse (strlistworldcup [14], out chal);
							int.TryParse (strlistworldcup [15], out comp);
							 fDetail = new FriendDetail (mtname1, skiproll, maxva, wonva, losva, drawva, worldtodayrankva, nationalrankva, wrongquizva, rightquizva, skipquiz, mtname, des, resa, chal, comp);
							mList.Add (fDetail);
						}

					} else if(string.Compare(strlist[0],"RECVLIST") == 0) {
						print("GET RECEIVER COIN LIST");
						for (int sfis = 1; sfis < strlist.Length; sfis++) {
							string[] strlistreceiver = strlist [sfis].Split (mySep2);
							if (strlistreceiver.Length < 2) continue;
							long skipquiz1 = 0;
							long.TryParse (strlistreceiver [0], out skipquiz1);
							string mtname2 = (strlistreceiver[1]);
							FriendDetail fDetail = new FriendDetail (mtname2, skipquiz1);

							mList.Add (fDetail);
						}
					}

		}

	
		
	}
}
