/*
 * Keeps a user's achievement records, fetched from the server as text. init or setAhivementFlag
 * each attach a new HttpConnection component and send a named request. isDone is then polled, and
 * the first call that finds a finished connection with content parses the response into mList and
 * drops the connection. Callers read the records back by position through getSize and
 * getElementOf.
 */
using UnityEngine;
using System.Collections;
using Communication;
using System;

namespace SoccerData {
public class Achivement:SoccerData
{
	private int mnAcvID;
	private int mbAcvFlag;
	private string mnAcvData;

	/// <summary>
	/// Only the ID, flag and data are kept here; the base part gets empty strings and the current
	/// time.
	/// </summary>
	public Achivement(int acvID, int acvFlag, string acvData)
		: base(string.Empty, string.Empty, string.Empty, System.DateTime.Now, string.Empty, string.Empty)
	{
		
		mnAcvID = acvID;
		mbAcvFlag = acvFlag;
		mnAcvData = acvData;
	}

	public int getAchivementID()
	{
		return mnAcvID;
	}
	public int getFlag()
	{
		return mbAcvFlag;
	}
	public string getAchivementData()
	{
		return mnAcvData;
	}

}

public class Achivements : MonoBehaviour
{
		private ArrayList mList = new ArrayList();
		private HttpConnection httpConnection;
		
		public Achivement getElementOf(int i)
		{
			if (i < mList.Count)
			{
				return (Achivement)mList.ToArray()[i];
			}
			else
				return null;
		}
		
		public int getSize()
		{
			return mList.Count;
		}

	public void setAhivementFlag(string userid, string achivementId, ref string errMessage)
	{
		if (string.IsNullOrEmpty(userid))
		{
			errMessage = "Invalid userid parameter";
			return;
		}
		
		if (string.IsNullOrEmpty(achivementId))
		{
			errMessage = "achivementId is Empty";
			return;
		}

		httpConnection = gameObject.AddComponent("HttpConnection") as HttpConnection;

		
		string deviceId       = string.Empty;

		ArrayList parameterList = new ArrayList();
		parameterList.Add (userid);
		parameterList.Add (achivementId);
		
		httpConnection.getRequest("achivementsetflag", parameterList, ref errMessage, deviceId);
		
		print("End Init");
		
	}

	public void init(string userid, ref string errMessage)
	{
		print("Start Init");

		httpConnection = gameObject.AddComponent("HttpConnection") as HttpConnection;
		
		string deviceId       = string.Empty;
		
		ArrayList parameterList = new ArrayList();
		parameterList.Add (userid);
		
		httpConnection.getRequest("ACHIVEMENT", parameterList, ref errMessage, deviceId);
		
		print("End Init");
		
	}

	public bool isDone()
	{
		// Returns true at most once per request: after parsing, the reference is cleared, so later
		// calls return false until another request is sent.
		if(httpConnection && httpConnection.isFinish() && !string.IsNullOrEmpty(httpConnection.getHttpContent()))
		{
			this.Deserialize(httpConnection.getHttpContent());
			httpConnection = null;
			
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// The response must begin with the marker GETACV, otherwise the list stays empty. Each later
	/// ';'-separated entry is read as 'flag,data', and its position becomes its ID:
	/// "GETACV;1,a;0,b" gives IDs 1 and 2 with flags 1 and 0. A flag that does not parse becomes 0.
	/// </summary>
	public void Deserialize(string achivements)
	{
		mList.Clear();
		
		string[] arr = achivements.Split (";".ToCharArray());
		if ( string.Compare(arr[0], "GETACV") == 0)
		{
			for(int i = 1; i < arr.Length; i++)
			{
				string[] fields = arr[i].Split (",".ToCharArray());
				// An entry without a comma, such as an empty one after a trailing ';', is skipped;
				// the later entries keep their positions as IDs.
				if (fields.Length < 2) continue;
				int acvID = i;
				int acvFlag =0;
				int.TryParse(fields[0], out acvFlag);
				string acvData = fields[1];
				
				Achivement ac = new Achivement(acvID,acvFlag,acvData);
				mList.Add(ac);
					
				}
					
		}
	} 
}
}
