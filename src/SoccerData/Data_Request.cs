/*
 * Loads a user's bet requests from the server and keeps them as Request objects. Requests.init
 * checks its arguments, attaches a new HttpConnection component and sends one of three commands
 * chosen by type. The caller polls isDone until the connection finishes with content; then
 * Deserialize rebuilds mList and the connection reference is cleared. The reply's first ';'
 * segment is a tag that picks the parsing branch. The remaining segments are comma-separated bets
 * whose times arrive as Unix seconds and are turned into local DateTime values.
 */
using UnityEngine;
using System.Collections;
using Communication;
using System;
using System.Globalization;

namespace SoccerData
{
	public class Request : SoccerData
	{
		
		private int mnBetid;
		private string msToUserLabel;
		private string msBetLabel;
		private string msChoice;
		private float mfOdd;
		private int mnCoins;
		private DateTime mdFixdt;
		private DateTime mdBetdt;
		private float mfHandicap;
		
		/// <summary>
		/// Passes empty strings and DateTime.Now to SoccerData, so the inherited getters return
		/// empty text and getDate returns the moment this object was built.
		/// </summary>
		public Request(int betid, string toUserLabel, string betLabel, string choice, float odd, int coins, DateTime fixdt, DateTime betdt, float handicap = 0)
			: base(string.Empty, string.Empty, string.Empty, DateTime.Now, string.Empty, string.Empty)
		{
			mnBetid = betid;
			msToUserLabel = toUserLabel;
			msBetLabel = betLabel;
			msChoice = choice;
			mfOdd = odd;
			mnCoins = coins;
			mdFixdt = fixdt;
			mdBetdt = betdt;
			mfHandicap = handicap;
		}
		/// <summary>
		/// Returns 0 when the constructor was called without a handicap.
		/// </summary>
		public float getHandicap()
		{
			return mfHandicap;
		}
		public int getBetid()
		{
			return mnBetid;
		}

		public string getToUserLabel()
		{
			return msToUserLabel;
		}
		
		public string getBetLabel()
		{
			return msBetLabel;
		}
		
		public string getChoice()
		{
			return msChoice;
		}
		
		public float getOdd()
		{
			return mfOdd;
		}
		
		public int getCoins()
		{
			return mnCoins;
		}
		
		public DateTime getFixtureDT()
		{
			return mdFixdt;
		}
		
		public DateTime getBetDT()
		{
			return mdBetdt;
		}
		
	}
	
	public class Requests : MonoBehaviour
	{
		private HttpConnection httpConnection;
		private ArrayList mList = new ArrayList();
		
		public Requests()
		{
		}
		
		/// <summary>
		/// Returns null when i is at or past the end; a negative i throws. Each call copies the
		/// list with ToArray before indexing.
		/// </summary>
		public Request getElementOf(int i)
		{
			if ( i < mList.Count )
			{
				return (Request)mList.ToArray()[i];
			}
			
			return null;
		}
		
		public int getSize()
		{
			return mList.Count;
		}
		
		/// <summary>
		/// matchid is not checked and is sent as given, after userid. type is compared
		/// case-sensitively; any value other than the three below attaches a connection but sends
		/// no request.
		/// </summary>
		public void init(string userid, string matchid, string type, ref string errMessage)
		{
			print ("Start Init");
			if (string.IsNullOrEmpty(userid))
			{
				errMessage = "Invalid userid parameter";
				return;
			}
			
			if (string.IsNullOrEmpty(type))
			{
				errMessage = "Invalid type parameter";
				return;
			}
			
			// Each call adds another HttpConnection component to the GameObject and points
			// httpConnection at the newest one.
			httpConnection = gameObject.AddComponent("HttpConnection") as HttpConnection;
			string httpResult = string.Empty;
			ArrayList parameter = new ArrayList();
			parameter.Add(userid);
			parameter.Add(matchid);
			
			if (string.Compare(type, "apprequests") == 0)
			{
				httpConnection.getRequest("apprequests", parameter, ref errMessage, httpResult);
			}
			else if (string.Compare(type, "viewwaiting") == 0)
			{
				httpConnection.getRequest("viewwaiting", parameter, ref errMessage, httpResult);
			}
			else if (string.Compare(type, "viewongoing") == 0)
			{
				httpConnection.getRequest("viewongoing", parameter, ref errMessage, httpResult);
			}
			print ("End Init");
		}
		
		public bool isDone()
		{
			// Once content is present, it is parsed and the reference is dropped, so the same
			// reply is never deserialized twice.
			if ( httpConnection && httpConnection.isFinish() && ! string.IsNullOrEmpty(httpConnection.getHttpContent()) )
			{
				Deserialize(httpConnection.getHttpContent());
				
				httpConnection = null;
				return true;
			}
			
			return false;
		}
		
		public void Deserialize(string requests)
		{
			mList.Clear();

			// array[0] is the tag, not a record. An unknown tag matches no branch and leaves mList
			// empty after the Clear.
			string[] array = requests.Split(";".ToCharArray());
			// All three branches parse the same 9-field layout (betid, to-user, label, choice,
			// odd, coins, fixture time, bet time, handicap), so a format change must be made in
			// all three. A shorter record, such as an empty one after a trailing ';', is skipped.
			if ( string.Compare(array[0], "ONGOING") == 0 )
			{
				print ("RETRIEVE ONGOING DATA");
				for (int i = 1; i < array.Length; i++)
				{
					string[] field = array[i].Split(",".ToCharArray());
					if (field.Length < 9) continue;
				
					int betid = 0;
					int.TryParse(field[0], out betid);
				
					string toUserLabel = field[1];
					
					string betLabel = field[2];
				
					string choice = field[3];
				
					float odd = 0.0f;
					// Parsed with the invariant culture, so '1.85' reads as 1.85 whatever the
					// device locale; a bad value leaves 0.
					float.TryParse(field[4], NumberStyles.Float, CultureInfo.InvariantCulture, out odd);
				
					int coins = 0;
					// int.TryParse uses the current culture and leaves 0 on failure.
					int.TryParse(field[5], out coins);
				
					DateTime fixdt = new DateTime(1970, 1, 1, 0, 0, 0, 0).ToLocalTime();
					fixdt = UnixTimeStampToDateTime(Convert.ToDouble(field[6]));
				
					DateTime betdt = new DateTime(1970, 1, 1, 0, 0, 0, 0).ToLocalTime();
					betdt = UnixTimeStampToDateTime(Convert.ToDouble(field[7]));
				
					float handicap = 0f;
					// A handicap that fails to parse gives 0, the same value the constructor uses
					// by default.
					float.TryParse(field[8], NumberStyles.Float, CultureInfo.InvariantCulture, out handicap);
				
					Request request = new Request(betid, toUserLabel, betLabel, choice, odd, coins, fixdt, betdt, handicap);
	
					mList.Add(request);
				}	
			}
			else if ( string.Compare(array[0], "ONREQUEST") == 0 )
			{
				print ("RETRIEVE ONREQUEST DATA");
				for (int i = 1; i < array.Length; i++)
				{
					string[] field = array[i].Split(",".ToCharArray());
					if (field.Length < 9) continue;
					
					int betid = 0;
					int.TryParse(field[0], out betid);
					
					string toUserLabel = field[1];
					
					string betLabel = field[2];
					
					string choice = field[3];
					
					float odd = 0.0f;
					float.TryParse(field[4], NumberStyles.Float, CultureInfo.InvariantCulture, out odd);
					
					int coins = 0;
					int.TryParse(field[5], out coins);
					
					DateTime fixdt = new DateTime(1970, 1, 1, 0, 0, 0, 0).ToLocalTime();
					fixdt = UnixTimeStampToDateTime(Convert.ToDouble(field[6]));
					
					DateTime betdt = new DateTime(1970, 1, 1, 0, 0, 0, 0).ToLocalTime();
					betdt = UnixTimeStampToDateTime(Convert.ToDouble(field[7]));
					
					float handicap = 0f;
					float.TryParse(field[8], NumberStyles.Float, CultureInfo.InvariantCulture, out handicap);
					
					Request request = new Request(betid, toUserLabel, betLabel, choice, odd, coins, fixdt, betdt, handicap);
	
					mList.Add(request);
				}	
			}
			else if ( string.Compare(array[0], "ONWAITING") == 0 )
			{
				print ("RETRIEVE ONWAITING DATA");
				for (int i = 1; i < array.Length; i++)
				{
					string[] field = array[i].Split(",".ToCharArray());
					if (field.Length < 9) continue;
					
					int betid = 0;
					int.TryParse(field[0], out betid);
					
					string toUserLabel = field[1];
					
					string betLabel = field[2];
					
					string choice = field[3];
					
					float odd = 0.0f;
					float.TryParse(field[4], NumberStyles.Float, CultureInfo.InvariantCulture, out odd);
					
					int coins = 0;
					int.TryParse(field[5], out coins);
					
					DateTime fixdt = new DateTime(1970, 1, 1, 0, 0, 0, 0).ToLocalTime();
					fixdt = UnixTimeStampToDateTime(Convert.ToDouble(field[6]));
					
					DateTime betdt = new DateTime(1970, 1, 1, 0, 0, 0, 0).ToLocalTime();
					betdt = UnixTimeStampToDateTime(Convert.ToDouble(field[7]));
					
					float handicap = 0f;
					float.TryParse(field[8], NumberStyles.Float, CultureInfo.InvariantCulture, out handicap);
					
					Request request = new Request(betid, toUserLabel, betLabel, choice, odd, coins, fixdt, betdt, handicap);
	
					mList.Add(request);
				}	
			}
		}
		
		/// <summary>
		/// Adds the seconds to 1 Jan 1970 and converts the result to device local time; ToLocalTime
		/// treats this unspecified-kind value as UTC. For example, 86400 gives 2 Jan 1970 00:00
		/// UTC, shown as 08:00 that day on a UTC+8 device.
		/// </summary>
		private static DateTime UnixTimeStampToDateTime( double unixTimeStamp )
    	{
			// Unix timestamp is seconds past epoch
			System.DateTime dtDateTime = new DateTime(1970, 1, 1, 0, 0, 0, 0);
			dtDateTime = dtDateTime.AddSeconds( unixTimeStamp ).ToLocalTime();
			return dtDateTime;
    	}
	}
}
