/*
 * Sends bet commands to the server: placing a bet, betting against a friend, and accepting,
 * rejecting, countering or cancelling a waiting bet. Each method replaces httpConnection with a
 * newly attached HttpConnection component. It then passes a command name and an ordered list of
 * string parameters to getRequest, which can report problems through errMessage. The class keeps
 * no response state and has no polling method, so nothing here reads a response back, and the
 * field only refers to the latest connection.
 */
using UnityEngine;
using System.Collections;
using System.Globalization;
using System.Text;
using Communication;

namespace SoccerData {
	public class AppRequest: MonoBehaviour
	{
		private HttpConnection httpConnection;
		
		/// <summary>
		/// Maps the two display names to their server codes; any other string is returned
		/// unchanged.
		/// </summary>
		public string getBetTypeCode(string betType)
		{
			if (string.Compare(betType, "Match Result") == 0)
				return "Ftb_Mr3";
			else if (string.Compare(betType, "Correct Score") == 0)
				return "Ftb_Csc";
			else 
				return betType;
			
		}

		public void cancelBetWaiting(string betid, ref string errMessage)
		{
			print ("Cancelation Betting On Database");
			httpConnection = null;
			
			httpConnection = gameObject.AddComponent("HttpConnection") as HttpConnection;
			
			string deviceId       = string.Empty;
			
			ArrayList parameterList = new ArrayList();
			parameterList.Add (betid);
			
			httpConnection.getRequest("CANCELWAITINGBET", parameterList, ref errMessage, deviceId);

		}

		/// <summary>
		/// Only this method and betRequest check their input. Here an empty requestid sets
		/// errMessage and returns before any component is added.
		/// </summary>
		public void counterBetRequest(string requestid, ref string errMessage)
		{
			
			print("Start Init");
			
			if (string.IsNullOrEmpty(requestid))
			{
				errMessage = "Invalid request id parameter";
				return;
			}
			
			httpConnection = null;
			
			httpConnection = gameObject.AddComponent("HttpConnection") as HttpConnection;
			
			string deviceId       = string.Empty;
			
			ArrayList parameterList = new ArrayList();
			parameterList.Add (requestid);
			
			httpConnection.getRequest("counterbet", parameterList, ref errMessage, deviceId);
			
			print("End Init");
			
		}
	

		public void rejectBetRequest(string betid, ref string errMessage)
		{
			
			httpConnection = null;
			
			httpConnection = gameObject.AddComponent("HttpConnection") as HttpConnection;
			
			string deviceId       = string.Empty;
			
			ArrayList parameterList = new ArrayList();
			parameterList.Add (betid);
			
			httpConnection.getRequest("rejectbet", parameterList, ref errMessage, deviceId);
			
			print("End Init");
			
		}

		public void acceptBetRequest(string betid, ref string errMessage)
		{
			
			print("Start Init");
			
			httpConnection = null;
			
			httpConnection = gameObject.AddComponent("HttpConnection") as HttpConnection;
			
			string deviceId       = string.Empty;
			
			ArrayList parameterList = new ArrayList();
			parameterList.Add (betid);
			
			httpConnection.getRequest("acceptbet", parameterList, ref errMessage, deviceId);
			
			print("End Init");
			
		}

		/// <summary>
		/// Parameters are sent in the order userid, vsfriendid, matchid, voor, odds, coin, choice,
		/// so choice comes after the numbers. There is no errMessage parameter, so any error text
		/// getRequest writes stays in the local string and never reaches the caller.
		/// </summary>
		public void betFriendRequest(string userid, string vsfriendid, string matchid, float voor, float odds, int coin, string choice)
		{
			
			print("Start Init betFriendRequest");
			
			httpConnection = null;
			
			httpConnection = gameObject.AddComponent("HttpConnection") as HttpConnection;
			
			string errMessage     = string.Empty;
			string deviceId       = string.Empty;
			
			ArrayList parameterList = new ArrayList();
			parameterList.Add (userid);
			parameterList.Add (vsfriendid);
			parameterList.Add (matchid);
			// The server reads a decimal point, whatever the device's culture.
			parameterList.Add (voor.ToString (CultureInfo.InvariantCulture));
			parameterList.Add (odds.ToString (CultureInfo.InvariantCulture));
			parameterList.Add (coin.ToString ());			
			parameterList.Add (choice);
			
			httpConnection.getRequest("betfriendrequest", parameterList, ref errMessage, deviceId);
			
			print("End Init");
			
		}	

		/// <summary>
		/// The checks run in the order shown; the first failure sets errMessage and returns with no
		/// component added and no request sent. coin must be at least 1, while commission may be 0.
		/// </summary>
		public void betRequest(string userid, string toUserid, string matchid, string voor, string choice, int coin, int commission, ref string errMessage)	
		{
			
			print("Start Init");
			
			if (string.IsNullOrEmpty(userid))
			{
				errMessage = "Invalid userid parameter";
				return;
			}
			
			if (string.IsNullOrEmpty(toUserid))
			{
				errMessage = "Invalid to userid parameter";
				return;
			}
			
			if (string.IsNullOrEmpty(matchid))
			{
				errMessage = "Invalid match id parameter";
				return;
			}
			
			if (string.IsNullOrEmpty(voor))
			{
				errMessage = "Invalid voor parameter";
				return;
			}
			
			if (string.IsNullOrEmpty(choice))
			{
				errMessage = "Invalid choice parameter";
				return;
			}
			
			if (coin <= 0)
			{
				errMessage = "Invalid coin parameter";
				return;
			}
			
			if (commission < 0)
			{
				errMessage = "Invalid commission parameter";
				return;
			}

			httpConnection = null;
			
			httpConnection = gameObject.AddComponent("HttpConnection") as HttpConnection;

			
			string deviceId       = string.Empty;
			
			if (string.IsNullOrEmpty(userid))
			{
				userid = PlayerPrefs.GetString("userid");
			}

			// Parameters follow the method's argument order, with coin and commission sent as
			// decimal text.
			ArrayList parameterList = new ArrayList();
			parameterList.Add (userid);
			parameterList.Add (toUserid);
			parameterList.Add (matchid);
			parameterList.Add (voor);
			parameterList.Add (choice);
			parameterList.Add (coin.ToString ());
			parameterList.Add (commission.ToString ());
			
			httpConnection.getRequest("apprequest", parameterList, ref errMessage, deviceId);

			print("End Init");
			
		}		
	}
	
}
