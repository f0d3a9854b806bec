/*
 * Fetches one match's details from the server and unpacks the comma-separated reply into fields
 * that callers read through getters. A caller first runs init, which adds an HttpConnection
 * component and sends a MATCH request, then polls isDone until it returns true. isDone hands the
 * response text to Deserialize and drops the connection reference. Deserialize picks a record
 * layout from the first comma field (HEAD2HEAD, EVENT, LINEUP or EVENT NOT FOUND), so replies of
 * different types fill different groups of fields on the same component. isDataAvailable reports
 * whether an EVENT record has been read.
 */
using UnityEngine;
using System;
using System.Collections;

namespace SoccerData
{
	public class MatchDetail : MonoBehaviour {
		private string msLeague;
		private string msHometeam;
		private string msAwayteam;
		private DateTime mdDate;
		private int mnRound;
		private int mnHomeScore;
		private int mnAwayScore;
		private int mnHomeYellow;
		private int mnAwayYellow;
		private int mnHomeRed;
		private int mnAwayRed;
		private int mnHomeID;
		private int mnAwayID;
		private string msTimeFixture;
		
		/// <summary>
		/// Per-team event lists from an EVENT record, each holding the ';'-separated pieces of one
		/// comma field; they stay null until such a record arrives.
		/// </summary>
		private string[] maHomeGoalDetail;
		private string[] maAwayGoalDetail;
		private string[] maHomeRedCardDetail;
		private string[] maAwayRedCardDetail;
		private string[] maHomeYellowCardDetail;
		private string[] maAwayYellowCardDetail;
		private string[] maHomeSubDetail;
		private string[] maAwaySubDetail;
		
		/// <summary>
		/// Per-team lineup lists from a LINEUP record, one array per position group; they stay null
		/// until such a record arrives.
		/// </summary>
		private string[] maHomeLineupGoalkeeper;
		private string[] maAwayLineupGoalkeeper;
		private string[] maHomeLineupDefense;
		private string[] maAwayLineupDefense;
		private string[] maHomeLineupMidfield;
		private string[] maAwayLineupMidfield;
		private string[] maHomeLineupFoward;
		private string[] maAwayLineupFoward;
		
		private string msHomeFormation;
		private string msAwayFormation;
		private string msMatchid;
		
		/// <summary>
		/// The request in flight: init sets it, and isDone clears it once a non-empty response has
		/// been deserialized.
		/// </summary>
		private Communication.HttpConnection httpConnection;
		/// <summary>
		/// Starts false; an EVENT record sets it true and EVENT NOT FOUND sets it false, while
		/// HEAD2HEAD and LINEUP records leave it unchanged.
		/// </summary>
		private Boolean mbRequestResult;
		
		/// <summary>
		/// Starts an asynchronous MATCH request with parameters in the order match id, type; only
		/// the id is checked. A null or empty id sets errMessage and returns before any connection
		/// exists, so isDone keeps returning false. errMessage is passed by reference so getRequest
		/// can fill it.
		/// </summary>
		public void init(string matchid,string type,ref string errMessage)
		{
			//Check parameter
			print ("Start Init");
			
			if(String.IsNullOrEmpty(matchid))
			{
				errMessage = "Invalid match id parameter";
				return;
			}
			
			// Each call adds another component to this GameObject; the field keeps only the latest
			// one.
			httpConnection = gameObject.AddComponent("HttpConnection") as Communication.HttpConnection;	
			System.String responsebody = String.Empty;
			
			System.Collections.ArrayList param = new System.Collections.ArrayList();
			param.Add(matchid);
			param.Add(type);
			
			httpConnection.getRequest("MATCH",param,ref errMessage,responsebody);
			print ("End Init");
		}
		
		/// <summary>
		/// Returns true once, when the connection has finished with non-empty content, after
		/// deserializing it. The field is then null, so later calls return false until init runs
		/// again. A finished request with empty content keeps returning false.
		/// </summary>
		public Boolean isDone() {
			// The bare httpConnection test uses Unity's object truth check, which is false for
			// null or a destroyed component.
			if ((httpConnection) && httpConnection.isFinish()) 
			{
				if(!String.IsNullOrEmpty(httpConnection.getHttpContent())) 
				{
					// Deserialize the match
					Deserialize(httpConnection.getHttpContent());
					// Release the connection
					httpConnection = null;
					return true;
				}
			}
			
			return false;
		}
		
		/// <summary>
		/// Adds the seconds to the Unix epoch and converts the result to local time; the epoch
		/// value has unspecified kind, which ToLocalTime treats as UTC. Example: 86400 gives one
		/// day after the epoch in UTC, shifted by the device's time zone offset.
		/// </summary>
		public static DateTime UnixTimeStampToDateTime( double unixTimeStamp )
		{
			// Unix timestamp is seconds past epoch
			DateTime dtDateTime = new DateTime(1970,1,1,0,0,0,0);
			dtDateTime = dtDateTime.AddSeconds( unixTimeStamp ).ToLocalTime();
			return dtDateTime;
		}
		
		/*
		 * {var:EVENT};
		 * {var:split(;,goals_home)};
		 * {var:split(;,goals_away)};
		 * {var:split(;,yellowcards_home)};
		 * {var:split(;,yellowcards_away)};
		 * {var:split(;,redcards_home)};
		 * {var:split(;,redcards_away)}.
		 */
		
		public void Deserialize(String match) {
			
			// Fields are split on commas only, so no field can itself contain a comma; index 0 is
			// the record tag.
			String[] arrayString = match.Split(",".ToCharArray());
			if(arrayString.Length > 0)
			{
				// HEAD2HEAD layout: 1 league, 2 home id, 3 home name, 4 away id, 5 away name, 6
				// fixture time text, 7 Unix timestamp, 8 home score, 9 away score.
				if(String.Compare(arrayString[0], "HEAD2HEAD") == 0)
				{
					msLeague 	= arrayString[1];
					msHometeam 	= arrayString[3];
					msAwayteam 	= arrayString[5];
					
					mnHomeID 	= 0;
					// TryParse writes 0 when the text does not parse, so ids and scores fall back
					// to 0.
					int.TryParse(arrayString[2],out mnHomeID);
					
					mnAwayID 	= 0;
					int.TryParse(arrayString[4],out mnAwayID);
					
					msTimeFixture 	= arrayString[6];
					
					mdDate 		= UnixTimeStampToDateTime(Convert.ToDouble(arrayString[7]));
					
					mnHomeScore = 0;
					int.TryParse(arrayString[8],out mnHomeScore);
					
					mnAwayScore = 0;
					int.TryParse(arrayString[9],out mnAwayScore);
				}
				else
				if(String.Compare(arrayString[0], "EVENT") == 0)
				{
					// EVENT layout: fields 1 to 6 are home goals, away goals, home yellows, away
					// yellows, home reds and away reds, each split on ';'. An empty field becomes
					// a one-element array holding an empty string, not an empty array; "12;40"
					// becomes two entries.
					maHomeGoalDetail 	= arrayString[1].Split(";".ToCharArray());
					maAwayGoalDetail 	= arrayString[2].Split(";".ToCharArray());
					maHomeYellowCardDetail 	= arrayString[3].Split(";".ToCharArray());
					maAwayYellowCardDetail 	= arrayString[4].Split(";".ToCharArray());
					maHomeRedCardDetail = arrayString[5].Split(";".ToCharArray());
					maAwayRedCardDetail = arrayString[6].Split(";".ToCharArray());
					
					// Only this branch marks data as available.
					mbRequestResult 	= true;
				}
				else 
				if(String.Compare(arrayString[0], "LINEUP") == 0)
				{
					// A string delimiter with StringSplitOptions.None keeps empty entries, the
					// same result as the char-based splits above.
					String[] dlm = new String[]{";"};
					
					// var:lineup.home;var:lineup.away;
					msHomeFormation 	= arrayString[1];
					// LINEUP layout: 1 home formation, 2 away formation, then home/away pairs for
					// goalkeeper (3, 4), defense (5, 6), midfield (7, 8) and forward (9, 10).
					msAwayFormation 	= arrayString[2];
					
					maHomeLineupGoalkeeper 	= arrayString[3].Split(dlm,StringSplitOptions.None);
					maAwayLineupGoalkeeper 	= arrayString[4].Split(dlm,StringSplitOptions.None);
					maHomeLineupDefense		= arrayString[5].Split(dlm,StringSplitOptions.None);
					maAwayLineupDefense		= arrayString[6].Split(dlm,StringSplitOptions.None);
					maHomeLineupMidfield	= arrayString[7].Split(dlm,StringSplitOptions.None);
					maAwayLineupMidfield	= arrayString[8].Split(dlm,StringSplitOptions.None);
					maHomeLineupFoward		= arrayString[9].Split(dlm,StringSplitOptions.None);
					maAwayLineupFoward		= arrayString[10].Split(dlm,StringSplitOptions.None);
				}
				else
				if(String.Compare(arrayString[0], "EVENT NOT FOUND") == 0)
				{
					// Marks the match as having no event data; a tag matching none of the branches
					// changes nothing at all.
					mbRequestResult = false;
				}
			}
			
		}
		
		public Boolean isDataAvailable()
		{
			return mbRequestResult;
		}
		
		public int getHomeID(){
			return mnHomeID;
		}
		
		public int getAwayID(){
			return mnAwayID;
		}
		
		public String getTimeFixture(){
			return msTimeFixture;
		}
		
		private void setLeague(String league) {
			msLeague = league;
		}
		
		private void setHometeam(String hometeam) {
			msHometeam = hometeam;
		}
		
		private void setAwayteam(String awayteam) {
			msAwayteam = awayteam;
		}
		
		private void setDate(DateTime date) {
			mdDate = date;
		}
		
		private void setRound(int round) {
			mnRound = round;
		}
		
		private void setHomeScore(int homeScore) {
			mnHomeScore = homeScore;
		}
		
		private void setAwayScore(int awayScore) {
			mnAwayScore = awayScore;
		}
		
		private void setHomeYellow(int homeYellow) {
			mnHomeYellow = homeYellow;
		}
		
		private void setAwayYellow(int awayYellow) {
			mnAwayYellow = awayYellow;
		}
		
		private void setHomeRed(int homeRed) {
			mnHomeRed = homeRed;
		}
		
		private void setAwayRed(int awayRed) {
			mnAwayRed = awayRed;
		}
		
		private void setHomeGoalDetail(String[] homeGoalDetail) {
			maHomeGoalDetail = homeGoalDetail;
		}
		
		private void setAwayGoalDetail(String[] awayGoalDetail) {
			maAwayGoalDetail = awayGoalDetail;
		}
		
		private void setHomeRedCardDetail(String[] homeRedCardDetail) {
			maHomeRedCardDetail = homeRedCardDetail;
		}
		
		private void setAwayRedCardDetail(String[] awayRedCardDetail) {
			maAwayRedCardDetail = awayRedCardDetail;
		}
		
		private void setHomeYellowCardDetail(String[] homeYellowCardDetail) {
			maHomeYellowCardDetail = homeYellowCardDetail;
		}
		
		private void setAwayYellowCardDetail(String[] awayYellowCardDetail) {
			maAwayYellowCardDetail = awayYellowCardDetail;
		}
		
		private void setHomeSubDetail(String[] homeSubDetail) {
			maHomeSubDetail = homeSubDetail;
		}
		
		private void setAwaySubDetail(String[] awaySubDetail) {
			maAwaySubDetail = awaySubDetail;
		}
		
		private void setHomeFormation(String homeFormation) {
			msHomeFormation = homeFormation;
		}
		
		private void setAwayFormation(String awayFormation) {
			msAwayFormation = awayFormation;
		}
		
		private void setMatchid(String matchid) {
			msMatchid = matchid;
		}
		
		/// <summary>
		/// The string and number getters return null or 0 for any field that no received record has
		/// set.
		/// </summary>
		public String getLeague() {
			return msLeague;
		}
		
		public String getHometeam() {
			return msHometeam;
		}
		
		public String getAwayteam() {
			return msAwayteam;
		}
		
		public DateTime getDate() {
			return mdDate;
		}
		
		public int getRound() {
			return mnRound;
		}
		
		public int getHomeScore() {
			return mnHomeScore;
		}
		
		public int getAwayScore() {
			return mnAwayScore;
		}
		
		public int getHomeYellow() {
			return mnHomeYellow;
		}
		
		public int getAwayYellow() {
			return mnAwayYellow;
		}
		
		public int getHomeRed() {
			return mnHomeRed;
		}
		
		public int getAwayRed() {
			return mnAwayRed;
		}
		
		/// <summary>
		/// The array getters return the stored arrays themselves, not copies, so a caller's changes
		/// are seen by later callers.
		/// </summary>
		public String[] getHomeGoalDetail() {
			return maHomeGoalDetail;
		}
		
		public String[] getAwayGoalDetail() {
			return maAwayGoalDetail;
		}
		
		public String[] getHomeRedCardDetail() {
			return maHomeRedCardDetail;
		}
		
		public String[] getAwayRedCardDetail() {
			return maAwayRedCardDetail;
		}
		
		public String[] getHomeYellowCardDetail() {
			return maHomeYellowCardDetail;
		}
		
		public String[] getAwayYellowCardDetail() {
			return maAwayYellowCardDetail;
		}
		
		public String[] getHomeSubDetail() {
			return maHomeSubDetail;
		}
		
		public String[] getAwaySubDetail() {
			return maAwaySubDetail;
		}
		
		public String getHomeFormation() {
			return msHomeFormation;
		}
		
		public String getAwayFormation() {
			return msAwayFormation;
		}
		
		public String getMatchid() {
			return msMatchid;
		}
		
		public String[] getHomeLineupGoalkeeper() {
			return maHomeLineupGoalkeeper;
		}
		
		public String[] getAwayLineupGoalkeeper() {
			return maAwayLineupGoalkeeper;
		}
		
		public String[] getHomeLineupDefense() {
			return maHomeLineupDefense;
		}
		
		public String[] getAwayLineupDefense() {
			return maAwayLineupDefense;
		}
		
		public String[] getHomeLineupMidfield() {
			return maHomeLineupMidfield;
		}
		
		public String[] getAwayLineupMidfield() {
			return maAwayLineupMidfield;
		}
		
		public String[] getHomeLineupFoward() {
			return maHomeLineupFoward;
		}
		
		public String[] getAwayLineupFoward() {
			return maAwayLineupFoward;
		}
	}
}
