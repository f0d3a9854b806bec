using UnityEngine;

namespace SoccerData
{
	/// <summary>
	/// process for handling of Items class
	/// </summary>
	public class Items :MonoBehaviour
	{
		/// <summary>
		/// Class which takes care of parsing URL for this class
		/// </summary>
		private Communication.HttpConnection httpConnection;

		/// <summary>
		/// storing of Items
		/// </summary>
		System.Collections.ArrayList mList = new System.Collections.ArrayList ();

	
		/// <summary>
		/// method for getting an of element of specific index
		/// </summary>
		/// <param name="i">i</param>
		/// <returns>index value</returns>
		public Item getElementOf (int i)
		{
			// A negative index throws from the array access instead of returning null.
			if (i < mList.Count) {
				return (Item)mList.ToArray () [i];
			}
			return null;
		}

		/// <summary>
		/// getSize
		/// </summary>
		/// <returns>size</returns>
		public int getSize ()
		{
			return mList.Count;
		}

		/// <summary>
		/// init items
		/// </summary>
		/// <param name="userid">userid</param>
		/// <param name="errMessage">errMessage</param>
		public void init (string userid, ref string errMessage)
		{
			print ("Start Init");
			// Every call adds a new HttpConnection component, and isDone only watches the newest
			// one.
			httpConnection = (Communication.HttpConnection)gameObject.AddComponent ("HttpConnection");
			string httpString = string.Empty;
		
			System.Collections.ArrayList parameters = new System.Collections.ArrayList ();

			parameters.Add (userid);
		
			httpConnection.getRequest ("ITEMS", parameters, ref errMessage, httpString);
			

			print ("End Init");
		}

		public void purchase (string userid, string itemid, string price, ref string errMessage)
		{
			
			// itemid and price are sent as given, with no check for null or empty values.
			httpConnection = (Communication.HttpConnection)gameObject.AddComponent ("HttpConnection");
			string httpString = string.Empty;
		
			System.Collections.ArrayList parameters = new System.Collections.ArrayList ();

			parameters.Add (userid);
			parameters.Add (itemid);
			parameters.Add (price);

			httpConnection.getRequest ("ITEM_PURCHASE", parameters, ref errMessage, httpString);
			

			// This log line reads "End Init" even though the method is a purchase.
			print ("End Init");
		}

		public void setAvatar (string uid, string top, string bot, string socks, string shoes, ref string errMessage)
		{
			
			// The five avatar parts are sent in the order uid, top, bot, socks, shoes, and the
			// server reads them by that position.
			httpConnection = (Communication.HttpConnection)gameObject.AddComponent ("HttpConnection");
			string httpString = string.Empty;
		
			System.Collections.ArrayList parameters = new System.Collections.ArrayList ();

			parameters.Add (uid);
			parameters.Add (top);
			parameters.Add (bot);
			parameters.Add (socks);
			parameters.Add (shoes);
			httpConnection.getRequest ("AVATARSAVE", parameters, ref errMessage, httpString);
			

			print ("End Init");
		}




		/// <summary>
		/// the method for checking if httpConnection has finished or not.
		/// </summary>
		/// <returns>confirmation of completion of connection</returns>
		public bool isDone ()
		{
			// An empty reply keeps isDone false, so the caller keeps polling.
			if (httpConnection && httpConnection.isFinish() && ! string.IsNullOrEmpty (httpConnection.getHttpContent())) {
				Deserialize (httpConnection.getHttpContent());
				httpConnection = null;
				return true;
			}
			return false;
		}


		/// <summary>
		/// Process the html page inside of mList if it is parsed from sever correctly
		/// </summary>
		/// <param name="items">the html page</param>
		public void Deserialize (string items)
		{
			// The list is cleared first, so a reply without the GETINV tag leaves it empty.
			mList.Clear();
			string [] tempList = items.Split(";".ToCharArray());
			if(string.Compare(tempList[0], "GETINV") == 0)
			{
				for(int i=1; i < tempList.Length; i++)
				{
					// Each record needs three comma fields; one with fewer, including an empty
					// trailing record, is skipped.
					string [] tempItems = tempList[i].Split(",".ToCharArray());
					if (tempItems.Length < 3) continue;
					int teamid = 0;
					// A field that does not parse stays 0.
					int.TryParse(tempItems[0], out teamid);
				
					int type = 0;
					int.TryParse(tempItems[1], out type);

					int side = 0;
					int.TryParse(tempItems[2], out side);
		
				
					Item item = new Item (teamid, type ,side);
					mList.Add(item);
				}
			}
		}
	}
}
