/*
 * Loads a user's avatar appearance from the server and exposes each part as a string. init checks
 * the userid, attaches an HttpConnection component and sends the "avatar" request. isDone is
 * polled until the connection has finished with non-empty content; Deserialize then copies the
 * comma-separated values into the fields, and the connection is dropped. The setters are private,
 * so outside code can change the fields only through Deserialize.
 */
using UnityEngine;
using System.Collections;
using Communication;


namespace SoccerData
{
	public class Avatar: MonoBehaviour
	{
		private string msUserid;
		private string msSkin;
		private string msHair;
		private string msShoes;
		
		private string msPantsid;
		private string msEye;
		private string msEyebrow;
		private string msNose;
		private string msMouth;
		private string msJerseyTop;
		private string msJerseyBottom;
		private string msSocks;
		
		private HttpConnection httpConnection;
		
		void setUserid (string userid )
		{
			msUserid = userid;
		}
		
		void setSkin (string skin )
		{
			msSkin =skin;
		}
		
		void setHair (string hair )
		{
			msHair = hair;
		}
		
		void setShoes (string shoes )
		{
			msShoes = shoes;
		}
		
		void setPantsid (string pantsid )
		{
			msPantsid = pantsid ;
		}
		
		void setEye (string eye )
		{
			msEye = eye;
		}
		
		void setEyeBrow (string eyeBrow)
		{
			msEyebrow = eyeBrow;
		}
		
		void setNose (string nose )
		{
			msNose = nose;
		}
		
		void setMouth (string mouth )
		{
			msMouth = mouth;
		}
		
		void setJerseyTop (string jerseyTop)
		{
			msJerseyTop = jerseyTop;
		}
		
		void setJerseyBottom (string jerseyBottom )
		{
			msJerseyBottom = jerseyBottom;
		}
		
		void setSocks (string socks )
		{
			msSocks = socks;
		}
		
		public string getUserid()
		{
			return msUserid;
		}
		
		public string getSkin()
		{
			return msSkin;
		}
		
		public string getHair()
		{
			return msHair;
		}
		
		public string getShoes()
		{
			return msShoes;
		}
		
		public string getPantsid()
		{
			return msPantsid;
		}
		
		public string getEye()
		{
			return msEye;
		}
		
		public string getEyebrow()
		{
			return msEyebrow;
		}
		
		public string getNose()
		{
			return msNose;
		}
		
		public string getMouth()
		{
			return msMouth;
		}
		
		public string getJerseyTop()
		{
			return msJerseyTop;
		}
		
		public string getJerseyBottom()
		{
			return msJerseyBottom;
		}
		
		public string getSocks()
		{
			return msSocks;
		}
		
		public void init(string userid, ref string errMessage)
		{
			print("Start Init");

			// An empty userid sets errMessage and returns before any component is added.
			if (string.IsNullOrEmpty(userid))
			{
				errMessage = "Invalid userid parameter";
				return;
			}
		
			httpConnection = gameObject.AddComponent("HttpConnection") as HttpConnection;

			string deviceId       = string.Empty;
			
			ArrayList parameterList = new ArrayList();
			parameterList.Add (userid);

			httpConnection.getRequest("avatar", parameterList, ref errMessage, deviceId);
			
			print("End Init");
			
		}	

		public bool isDone()
		{
			// Returns true at most once per init, since the reference is cleared after parsing.
			if(httpConnection && httpConnection.isFinish() && !string.IsNullOrEmpty(httpConnection.getHttpContent()))
			{
				this.Deserialize(httpConnection.getHttpContent());
				httpConnection = null;
				
				return true;
			}
			return false;
		}

		/// <summary>
		/// Expects at least twelve comma-separated values in the order userid, skin, hair, shoes,
		/// pants, eye, eyebrow, nose, mouth, jersey top, jersey bottom, socks; extra values are
		/// ignored. With eleven or fewer values, every field keeps its previous value.
		/// </summary>
		public void Deserialize(string avatar)
		{
			string [] arr = avatar.Split (",".ToCharArray());
  
			if (arr.Length > 11)
			{
				msUserid = arr[0];
				msSkin = arr[1];
				msHair = arr[2];
				msShoes = arr[3];
				
				msPantsid = arr[4]; 
				msEye = arr[5]; 
				msEyebrow = arr[6]; 
				msNose = arr[7]; 
				msMouth = arr[8]; 
				msJerseyTop = arr[9];
				msJerseyBottom = arr[10]; 
				msSocks  = arr[11]; 
				
			}
		}
		
	}
}
