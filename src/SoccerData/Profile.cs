/*
 * Sends player-related requests to the server and stores the player data returned, copying several
 * values into PlayerPrefs. Each request method adds a fresh HttpConnection component, builds an
 * ordered parameter list and calls getRequest with a command name; only the latest connection is
 * kept in httpConnection. The caller then polls isDone, isOtherDone or isComplete, which read the
 * finished response and clear the field. Deserialize reads comma-separated records whose first
 * field is a tag selecting which values to update. DeserializeOther reads a tagless layout of quiz
 * and juggling counts.
 */
using UnityEngine;
using System;
using System.Collections;

namespace SoccerData
{
	public class Profile : MonoBehaviour {
		private String msUserid;
		private String msUsername;
		private int mnLevel;
		private int mnExperience;
		private int mnCoin;
		private String msEmail;
		private String msPicture;
		private String msFacebookId;
		private int mnMaxCoin;
		private String msFacebookName;
		private String msFacebookToken;
		
		/// <summary>
		/// These two next-level experience values come from USERDATA and UPDATEEXP replies.
		/// </summary>
		private int mnCurrentExpNextLvl;
		private int mnLastExpNextLvl;
		
		private int mnMaxJuggling;
		private int mnCorrectQuiz;
		private int mnSkipQuiz;
		private int mnWrongQuiz;
		
		private String msDeviceReg;
		private String msWinPercentage;
		
		/// <summary>
		/// mnShirt, mnShort, mnSocks, mnShoes and mnAcv are all read from a USERDATA reply.
		/// </summary>
		private int mnShirt;
		private int mnShort;
		private int mnSocks;
		private int mnShoes;
		private int mnAcv;
		/// <summary>
		/// The latest request in flight. Every request method overwrites it, so if a new request
		/// starts before the previous reply is read, that earlier reply is no longer polled.
		/// </summary>
		private Communication.HttpConnection httpConnection;
		
		/// <summary>
		/// Sends STOREINVITE with the id and the invitation number; neither parameter is checked.
		/// </summary>
		public void stroreInvitationNum(string fbid,String invitationNumber,ref string errMessage)
		{
			httpConnection = gameObject.AddComponent("HttpConnection") as Communication.HttpConnection;	
			System.String responsebody = String.Empty;
			
			System.Collections.ArrayList param = new System.Collections.ArrayList();
			param.Add(fbid);
			param.Add(invitationNumber);
			
			httpConnection.getRequest("STOREINVITE",param,ref errMessage,responsebody);
		}
		
		/// <summary>
		/// Sends REGDEVICE with the id, device id and device type, in that order.
		/// </summary>
		public void registerDevice(string fbid,String deviceid,String devicetype,ref string errMessage)
		{
			httpConnection = gameObject.AddComponent("HttpConnection") as Communication.HttpConnection;	
			System.String responsebody = String.Empty;
			
			System.Collections.ArrayList param = new System.Collections.ArrayList();
			param.Add(fbid);
			param.Add(deviceid);
			param.Add(devicetype);
			
			httpConnection.getRequest("REGDEVICE",param,ref errMessage,responsebody);
		}
		
		/// <summary>
		/// Sends GETUSERCOIN with the user id and no parameter check.
		/// </summary>
		public void requestCoinNumber(String uid,ref string errMessage) {
			
			httpConnection = gameObject.AddComponent("HttpConnection") as Communication.HttpConnection;	
			System.String responsebody = String.Empty;
			
			System.Collections.ArrayList param = new System.Collections.ArrayList();
			param.Add(uid);
			
			httpConnection.getRequest("GETUSERCOIN",param,ref errMessage,responsebody);
		}
		
		/// <summary>
		/// Rejects a null, empty or "0" id and a zero amount before sending ADDEXP; a negative
		/// amount passes. The amount goes into the list as an int, not as text.
		/// </summary>
		public void storeAddExp(string fbid,int addexp,ref string errMessage)
		{
			if(String.IsNullOrEmpty(fbid) || addexp == 0 || String.Compare(fbid, "0") == 0)
			{
				errMessage = "Invalid userid parameter";
				return;
			}
			
			httpConnection = gameObject.AddComponent("HttpConnection") as Communication.HttpConnection;	
			System.String responsebody = String.Empty;
			
			System.Collections.ArrayList param = new System.Collections.ArrayList();
			param.Add(fbid);
			param.Add(addexp);
			
			httpConnection.getRequest("ADDEXP",param,ref errMessage,responsebody);
		}
		
		/// <summary>
		/// Sends SENDCOIN with sender, recipient and coin amount as strings, without checks.
		/// </summary>
		public void sendCoin(String senderID,String toID,String coin,ref string errMessage)
		{
			httpConnection = gameObject.AddComponent("HttpConnection") as Communication.HttpConnection;	
			System.String responsebody = String.Empty;
			
			System.Collections.ArrayList param = new System.Collections.ArrayList();
			param.Add(senderID);
			param.Add(toID);
			param.Add(coin);
			
			httpConnection.getRequest("SENDCOIN",param,ref errMessage,responsebody);
		}
		
		/// <summary>
		/// Makes the same checks as storeAddExp, then sends SETJUGGLE with the id and the score as
		/// an int.
		/// </summary>
		public void storeMaxJuggle(String fbid,int jug,ref string errMessage)
		{
			if(String.IsNullOrEmpty(fbid) || jug == 0 || String.Compare(fbid, "0") == 0)
			{
				errMessage = "Invalid userid parameter";
				return;
			}
			
			httpConnection = gameObject.AddComponent("HttpConnection") as Communication.HttpConnection;	
			System.String responsebody = String.Empty;
			
			System.Collections.ArrayList param = new System.Collections.ArrayList();
			param.Add(fbid);
			param.Add(jug);
			
			httpConnection.getRequest("SETJUGGLE",param,ref errMessage,responsebody);
		}
		
		/// <summary>
		/// Sends the same PROFILE request as init, after the same id check.
		/// </summary>
		public void initOther(String fbid,ref string errMessage) {
			if(String.IsNullOrEmpty(fbid) || String.Compare(fbid, "0") == 0)
			{
				errMessage = "Invalid userid parameter";
				return;
			}
			
			httpConnection = gameObject.AddComponent("HttpConnection") as Communication.HttpConnection;	
			System.String responsebody = String.Empty;
			
			System.Collections.ArrayList param = new System.Collections.ArrayList();
			param.Add(fbid);
			httpConnection.getRequest("PROFILE",param,ref errMessage,responsebody);
		}
		
		/// <summary>
		/// Sends registeruser with id, name and email and no checks. isComplete is the poller that
		/// saves the first field of a reply as userid.
		/// </summary>
		public void register(String fbid,String name,String email,ref string errMessage) {
			httpConnection = gameObject.AddComponent("HttpConnection") as Communication.HttpConnection;	
			System.String responsebody = String.Empty;
			
			System.Collections.ArrayList param = new System.Collections.ArrayList();
			param.Add(fbid);
			param.Add(name);
			param.Add(email);
			
			httpConnection.getRequest("registeruser",param,ref errMessage,responsebody);
		}
		
		public void init(String fbid,ref string errMessage) {
			//Check parameter
			if(String.IsNullOrEmpty(fbid) || String.Compare(fbid, "0") == 0)
			{
				errMessage = "Invalid userid parameter";
				return;
			}
			
			httpConnection = gameObject.AddComponent("HttpConnection") as Communication.HttpConnection;	
			System.String responsebody = String.Empty;
			
			System.Collections.ArrayList param = new System.Collections.ArrayList();
			param.Add(fbid);
			httpConnection.getRequest("PROFILE",param,ref errMessage,responsebody);
		}
		
		/// <summary>
		/// Polls without deserializing. Once a finished connection has non-empty content, it saves
		/// the reply's first comma field under the userid PlayerPrefs key, clears the connection
		/// and returns true. Example: the reply "42,x" saves "42".
		/// </summary>
		public Boolean isComplete()
		{
			if((httpConnection) && httpConnection.isFinish()) 
			{
				if(!String.IsNullOrEmpty(httpConnection.getHttpContent())) 
				{
					String[] arrayString = httpConnection.getHttpContent().Split(",".ToCharArray());
					if(arrayString.Length < 1)
					{
						return false;
					}
					
					PlayerPrefs.SetString("userid",arrayString[0]);
					httpConnection = null;
					return true;
				}
			}
			
			return false;
		}
		
		/// <summary>
		/// Returns true once, after deserializing a finished non-empty reply. The no-connection
		/// branch and an empty finished reply both return false.
		/// </summary>
		public Boolean isDone() {
			if((httpConnection) && httpConnection.isFinish()) 
			{
			  	if(!String.IsNullOrEmpty(httpConnection.getHttpContent())) 
				{
					// Deserialize the profile
				   	Deserialize(httpConnection.getHttpContent());
				
					// Release the connection
					httpConnection = null;
					return true;
				}
			}
			else {
					return false;	
				}
			return false;
		}
		
		/// <summary>
		/// Behaves exactly like isDone, including calling Deserialize rather than DeserializeOther.
		/// </summary>
		public Boolean isOtherDone() {
			if((httpConnection) && httpConnection.isFinish()) 
			{
			  	if(!String.IsNullOrEmpty(httpConnection.getHttpContent())) 
				{
					// Deserialize the profile
				   	Deserialize(httpConnection.getHttpContent());
					// Release the connection
					httpConnection = null;
					return true;
				}
			}
			else {
					return false;	
				}
			return false;
		}

		/// <summary>
		/// Tagless layout that needs at least five fields: 0 user id, 1 max juggling, 2 correct, 3
		/// skipped, 4 wrong quiz counts. Shorter input changes nothing, unparsable numbers become
		/// 0, and nothing is saved to PlayerPrefs.
		/// </summary>
		public void DeserializeOther(String profile){
			UnityEngine.MonoBehaviour.print("deserialize it2");
			String[] arrayString;
			arrayString = profile.Split (",".ToCharArray());
			if(arrayString.Length > 4) {
				msUserid = arrayString[0];
				
				mnMaxJuggling = 0;
				int.TryParse(arrayString[1],out mnMaxJuggling);
				
				mnCorrectQuiz = 0;
				int.TryParse(arrayString[2],out mnCorrectQuiz);
				
				mnSkipQuiz = 0;
				int.TryParse(arrayString[3],out mnSkipQuiz);
				
				mnWrongQuiz = 0;
				int.TryParse(arrayString[4],out mnWrongQuiz);
			}
		}
		
		/// <summary>
		/// Chooses a branch by the tag in field 0; an unrecognized tag changes nothing. Numbers go
		/// through TryParse, so text that does not parse stores 0 in both the field and its
		/// PlayerPrefs key.
		/// </summary>
		public void Deserialize(String profile) {
			String[] arrayString;
			arrayString = profile.Split (",".ToCharArray());
			if(String.Compare(arrayString[0], "GETCOIN") == 0)
			{
				mnCoin = 0;
				// GETCOIN: field 1 is the coin count.
				Int32.TryParse(arrayString[1],out mnCoin);
				
				PlayerPrefs.SetInt("coin",mnCoin);
			}
			else
			if(String.Compare(arrayString[0], "USERDATA") == 0)
			{
				// USERDATA layout: 1 name, 2 experience, 3 coins, 4 max juggling, 5 level, 6 and 7
				// the two next-level experience values, 8 win percentage text, 9 device
				// registration text, 10 to 13 shirt, short, socks, shoes, 14 acv number, 15 max
				// coin.
				msUsername = arrayString[1];
				PlayerPrefs.SetString("username",msUsername);

				
				mnExperience = 0;
				int.TryParse(arrayString[2],out mnExperience);
				PlayerPrefs.SetInt("exp",mnExperience);
				
				mnCoin = 0;
				Int32.TryParse(arrayString[3],out mnCoin);
				
				PlayerPrefs.SetInt("coin",mnCoin);
				
				mnMaxJuggling = 0;
				int.TryParse(arrayString[4],out mnMaxJuggling);
				PlayerPrefs.SetInt("maxjuggle",mnMaxJuggling);
				
				mnLevel = 0;
				int.TryParse(arrayString[5],out mnLevel);
				PlayerPrefs.SetInt("level",mnLevel);
				
				mnCurrentExpNextLvl = 0;
				int.TryParse(arrayString[6],out mnCurrentExpNextLvl);
				
				mnLastExpNextLvl = 0;
				int.TryParse(arrayString[7],out mnLastExpNextLvl);
				
				msWinPercentage = arrayString[8];
				msDeviceReg		= arrayString[9];
				
				mnShirt = 0;
				int.TryParse(arrayString[10],out mnShirt);
				
				
				mnShort = 0;
				int.TryParse(arrayString[11],out mnShort);
				
				
				mnSocks = 0;
				int.TryParse(arrayString[12],out mnSocks);
				
				
				mnShoes = 0;
				int.TryParse(arrayString[13],out mnShoes);
				
				
				mnAcv = 0;
				int.TryParse(arrayString[14],out mnAcv);
				PlayerPrefs.SetInt("acvnum",mnAcv);
				
				mnMaxCoin = 0;
				int.TryParse(arrayString[15],out mnMaxCoin);
				PlayerPrefs.SetInt("maxcoin",mnMaxCoin);
			}
			else
			if(String.Compare(arrayString[0], "UPDATEEXP") == 0)
			{
				// UPDATEEXP layout: 1 experience, 2 level, 3 and 4 the two next-level experience
				// values; only experience and level go to PlayerPrefs.
				mnExperience = 0;
				int.TryParse(arrayString[1],out mnExperience);
				PlayerPrefs.SetInt("exp",mnExperience);
				
				mnLevel = 0;
				int.TryParse(arrayString[2],out mnLevel);
				PlayerPrefs.SetInt("level",mnLevel);
				
				mnCurrentExpNextLvl = 0;
				int.TryParse(arrayString[3],out mnCurrentExpNextLvl);
				
				mnLastExpNextLvl = 0;
				int.TryParse(arrayString[4],out mnLastExpNextLvl);
				UnityEngine.MonoBehaviour.print("must once");
			}
			else
			if(String.Compare(arrayString[0], "SENDCOINOK") == 0)
			{
				// SENDCOINOK only logs and shows a short message balloon at the top of the screen;
				// no fields change.
				UnityEngine.MonoBehaviour.print("MSG FROM SERVER: SEND COIN OK");
				NativeToolbox.DialogKit.CreateMessageBalloon("Send coin OK!",
		                                         NativeToolbox.DialogKit.BalloonDuration.Short,
		                                         NativeToolbox.DialogKit.UILayout.Top,
				                                 0,
		                                         0);
			}
		}
		
		public int getShirt() {
			return mnShirt;
		}
		
		public int getShort() {
			return mnShort;
		}
		
		public int getSocks() {
			return mnSocks;
		}
		
		public int getShoes() {
			return mnShoes;
		}
		
		public String getWinPercentage() {
			return msWinPercentage;
		}
		
		public int getCurrentExpNextLvl() {
			return mnCurrentExpNextLvl;
		}
		
		public int getLastExpNextLvl() {
			return mnLastExpNextLvl;
		}
		
		/// <summary>
		/// The public setters change only the in-memory field, not PlayerPrefs.
		/// </summary>
		public void setUserid(String userid) {
			msUserid = userid;
		}
		
		public void setUsername(String username) {
			msUsername = username;
		}
		
		private void setLevel(int level) {
			mnLevel = level;
		}
		
		public void setExperience(int experience) {
			mnExperience = experience;
		}
		
		public void setCoin(int coin) {
			mnCoin = coin;
		}
		
		private void setEmail(String email) {
			msEmail = email;
		}
		
		private void setPicture(String picture) {
			msPicture = picture;
		}
		
		private void setFacebookId(String facebookId) {
			msFacebookId = facebookId;
		}
		
		private void setMaxCoin(int maxCoin) {
			mnMaxCoin = maxCoin;
		}
		
		private void setFacebookName(String facebookName) {
			msFacebookName = facebookName;
		}
		
		private void setFacebookToken(String facebookToken) {
			msFacebookToken = facebookToken;
		}
		
		public String getUserid() {
			return msUserid;
		}
		
		public String getUsername() {
			return msUsername;
		}
		
		public int getLevel() {
			return mnLevel;
		}
		
		public int getExperience() {
			return mnExperience;
		}
		
		public int getCoin() {
			return mnCoin;
		}
		
		public String getEmail() {
			return msEmail;
		}
		
		public String getPicture() {
			return msPicture;
		}
		
		public String getFacebookId() {
			return msFacebookId;
		}
		
		public int getMaxCoin() {
			return mnMaxCoin;
		}
		
		public String getFacebookName() {
			return msFacebookName;
		}
		
		public String getFacebookToken() {
			return msFacebookToken;
		}
		
		public int getMaxJuggling() {
			return mnMaxJuggling;
		}
		
		public int getCorrectQuiz() {
			return mnCorrectQuiz;
		}
		
		public int getSkipQuiz() {
			return mnSkipQuiz;
		}
		
		public int getWrongQuiz() {
			return mnWrongQuiz;
		}
		
		public String getDeviceReg() {
			return msDeviceReg;
		}
	}
}
