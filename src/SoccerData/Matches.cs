/*
 * Fetches a list of matches as XML and turns each qualifying element into a Match object, then
 * groups them into runs by league. init validates the request type and league and starts a
 * MATCHESTIME or FIXTURES request. The caller polls isDone, which either stores a server error
 * text or passes the body to Deserialize. Deserialize feeds the XML to SmallXmlParser with this
 * object as content handler, so OnStartElement fills mList during the Parse call, and then counts
 * league runs into mnLeague and mnCountContentLeague. Callers read the results through getSize,
 * getElementOf and the league counters.
 */
using UnityEngine;
using System;
using System.Collections;

namespace SoccerData
{
	public class Matches: MonoBehaviour, Mono.Xml.SmallXmlParser.IContentHandler
	{
		/// <summary>
		/// Holds the raw response text when the server reply contains ERROR:.
		/// </summary>
		private String mErrorMessage;
		/// <summary>
		/// Parsed matches in document order; each Deserialize clears it first.
		/// </summary>
		private ArrayList mList = new ArrayList();
		
		Mono.Xml.SmallXmlParser smallXmlParser = new Mono.Xml.SmallXmlParser();

		private Communication.HttpConnection httpConnection;
		
		/// <summary>
		/// The number of runs of consecutive matches that share a league, not the number of
		/// distinct leagues.
		/// </summary>
		private int mnLeague;
		
		/// <summary>
		/// The length of each league run, in order; entry k is the match count of run k.
		/// </summary>
		private int[] mnCountContentLeague;
		
		/// <summary>
		/// Returns the match at index i, or null when i is at or past the end of the list.
		/// </summary>
		public Match getElementOf(int i)
		{
			if(i < mList.Count) {
				return (Match)mList.ToArray()[i];
			}
			return null;
		}
		
		public int getSize()
		{
			return mList.Count;
		}

		public int getLeagueCount() {
			return mnLeague;
		}
		
		public int[] getCountContentLeague() {
			return mnCountContentLeague;
		}
		
		public void setHttpConnectionNull()
		{
			httpConnection = null;
		}
		
		/// <summary>
		/// league is required only for FIXTURES, so MATCHESTIME may send an empty league.
		/// Parameters go as strings in the order league, unixtime, reqtype. Any other type still
		/// adds a connection component but sends no request.
		/// </summary>
		public void init(string type,string league,int unixtime,int reqtype,ref string errMessage)
		{
			//Check parameter
			if(String.IsNullOrEmpty(type))
			{
				errMessage = "Invalid type parameter";
				return;
			}
			
			if(String.IsNullOrEmpty(league) && String.Compare("FIXTURES",type) == 0)
			{
				errMessage = "Invalid league parameter";
				return;
			}
			
			httpConnection = gameObject.AddComponent("HttpConnection") as Communication.HttpConnection;	
			System.String responsebody = String.Empty;
			
			System.Collections.ArrayList param = new System.Collections.ArrayList();
			param.Add(league);
			param.Add(unixtime.ToString());
			param.Add(reqtype.ToString());
			
			if(String.Compare(type,"MATCHESTIME") == 0) {
				httpConnection.getRequest("MATCHESTIME",param,ref errMessage,responsebody);
			}
			else 
			if(String.Compare(type,"FIXTURES") == 0) {
				httpConnection.getRequest("FIXTURES",param,ref errMessage,responsebody);
			}
		}

		/// <summary>
		/// Returns true once a finished connection has non-empty content. A reply containing ERROR:
		/// anywhere is stored in mErrorMessage without being deserialized and without releasing the
		/// connection, so later calls return true again. Any other reply rebuilds the list and
		/// clears the connection reference, so later calls return false.
		/// </summary>
		public Boolean isDone() {
			if ((httpConnection) && httpConnection.isFinish()) 
			{
				if(!String.IsNullOrEmpty(httpConnection.getHttpContent())) 
				{
					if(httpConnection.getHttpContent().Contains("ERROR:"))
					{
						mErrorMessage = httpConnection.getHttpContent();
						return true;
					}
					
					Deserialize(httpConnection.getHttpContent());
					// Release the connection
					httpConnection = null;
					
					return true;
				}
			}
			return false;
		}
		
		public void Deserialize(String xml) {
			
			// Clearing first means a new response replaces the list rather than extending it.
			mList.Clear();
			
			// Parse runs synchronously, so every element reaches OnStartElement before the
			// counting below.
			smallXmlParser.Parse (new System.IO.StringReader (xml), this);

			mnLeague = 0;
			
			String lastleague = String.Empty;
			// Counts league runs by comparing each match's league with the one before it. Example:
			// leagues A, A, B, A give three runs.
			for(int i=0;i<mList.Count;i++)
			{
				if(i==0)
				{
					lastleague = ((Match)mList.ToArray()[i]).getLeague();
					
					mnLeague++;
				}
				else
				{
					if(String.Compare(lastleague,((Match)mList.ToArray()[i]).getLeague()) != 0)
					{
						lastleague = ((Match)mList.ToArray()[i]).getLeague();
						
						mnLeague++;
					}
				}
			}
			
			//create new size of mnCountContentLeague
			if(mnLeague > 0)
			{
				// The array is allocated only when at least one match was parsed; with an empty
				// list mnLeague is 0 and the array from an earlier parse stays as it was.
				mnCountContentLeague = new int[mnLeague];
			}
			if(mnLeague == 1)
			{
				// One run holds the whole list, and the loop below is skipped by its mnLeague > 1
				// condition.
				mnCountContentLeague[0] = mList.Count;
			}
			
			//update mnCountContentLeague if more than 1 league
			int total = 0;
			int index = 0;
			// This second pass records run lengths. A league change writes the finished run's
			// total and starts a new count at 1, and the last element writes the final run.
			// Example A, A, B, A: totals 2, 1, 1.
			for(int i=0;i<mList.Count && mnLeague > 1;i++)
			{
				if(i==0)
				{
					lastleague = ((Match)mList.ToArray()[i]).getLeague();
					total++;
				}
				else
				{
					if(String.Compare(lastleague,((Match)mList.ToArray()[i]).getLeague()) != 0)
					{
						lastleague = ((Match)mList.ToArray()[i]).getLeague();
						mnCountContentLeague[index] = total;
						index++;
						total = 1;
					}
					else
					{
						total++;
					}
				}
				
				if(i == mList.Count-1)
				{
					mnCountContentLeague[index] = total;
				}
			}
		}
		
		#region IContentHandler implementation
		public void OnStartParsing (Mono.Xml.SmallXmlParser parser)
		{
		}
		
		public void OnProcessingInstruction (string name, string text)
		{
		}
		
		public void OnIgnorableWhitespace (string s)
		{
		}
		
		public void OnStartElement (string name, Mono.Xml.SmallXmlParser.IAttrList attrs)
		{
			// Picks a layout by attribute count and reads attributes by position; elements with
			// six or fewer attributes, such as wrappers, add nothing. Nine or more: 0 league, 1
			// home, 2 away, 3 Unix time, 4 match id, 5 and 6 scores, 7 fixture time.
			int inAttr = attrs.Length;
			
			if(inAttr > 8)
			{
				String league = attrs.GetValue(0);
				String hometeam = attrs.GetValue(1);
				String awayteam = attrs.GetValue(2);
				DateTime date = DateTime.Now;
				
				double xml_to_convert;
				// A timestamp that does not parse leaves 0, which gives the Unix epoch in local
				// time.
				Double.TryParse(attrs.GetValue(3),out xml_to_convert);
				date = UnixTimeStampToDateTime(xml_to_convert);
				String matchid = attrs.GetValue(4);
				
				int homeScore;
				int awayScore;
				
				// An empty score becomes 999; non-empty text that fails to parse becomes 0 through
				// TryParse.
				if(!String.IsNullOrEmpty(attrs.GetValue(5)))
				{
					Int32.TryParse(attrs.GetValue(5),out homeScore);
				}
				else
				{
					homeScore = 999;
				}
				
				if(!String.IsNullOrEmpty(attrs.GetValue(6)))
				{
					Int32.TryParse(attrs.GetValue(6),out awayScore);
				}
				else
				{
					awayScore = 999;
				}
					
				String timeFixture = attrs.GetValue(7);
				
				Match match = new Match(league, hometeam, awayteam, date, matchid, homeScore, awayScore,timeFixture);
			
				mList.Add(match);
			}
			else
			if(inAttr > 7)
			{
				// Exactly eight attributes: the same first four, then round, scores, and match id
				// at 7.
				String league = attrs.GetValue(0);
				String hometeam = attrs.GetValue(1);
				String awayteam = attrs.GetValue(2);
				DateTime date = DateTime.Now;
				
				double xml_to_convert;
				Double.TryParse(attrs.GetValue(3),out xml_to_convert);
				date = UnixTimeStampToDateTime(xml_to_convert);
				
				int round;
				int homeScore;
				int awayScore;
				
				// In this layout attribute 4 is the round, not a match id. An empty value
				// parses to 0, not 999.
				Int32.TryParse(attrs.GetValue(4),out round);
				Int32.TryParse(attrs.GetValue(5),out homeScore);
				Int32.TryParse(attrs.GetValue(6),out awayScore);
				String matchid = attrs.GetValue(7);
				
				Match match = new Match(league, hometeam, awayteam, date, round, homeScore, awayScore, matchid);
				
				mList.Add(match);	
			}
			else
			if(inAttr > 6)
			{
				// Exactly seven attributes: the nine-or-more layout without the fixture time, with
				// the same 999 rule for empty scores.
				String league = attrs.GetValue(0);
				String hometeam = attrs.GetValue(1);
				String awayteam = attrs.GetValue(2);
				DateTime date = DateTime.Now;
				
				double xml_to_convert;
				Double.TryParse(attrs.GetValue(3),out xml_to_convert);
				date = UnixTimeStampToDateTime(xml_to_convert);
				String matchid = attrs.GetValue(4);
				
				int homeScore;
				int awayScore;
					
				if(!String.IsNullOrEmpty(attrs.GetValue(5)))
				{
					Int32.TryParse(attrs.GetValue(5),out homeScore);
				}
				else
				{
					homeScore = 999;
				}
				
				if(!String.IsNullOrEmpty(attrs.GetValue(6)))
				{
					Int32.TryParse(attrs.GetValue(6),out awayScore);
				}
				else
				{
					awayScore = 999;
				}
				
				Match match = new Match(league, hometeam, awayteam, date, matchid, homeScore, awayScore);
				
				mList.Add(match);	
			}
		}
		
		public void OnEndElement (string name)
		{
		}
		
		public void OnChars (string ch)
		{
		}
		#endregion
		
		/// <summary>
		/// Takes the value as seconds after the Unix epoch, treats it as UTC and returns it in
		/// local time, the same steps as the conversion in MatchDetail.
		/// </summary>
		public static DateTime UnixTimeStampToDateTime( double unixTimeStamp )
		{
			// Unix timestamp is seconds past epoch
			DateTime dtDateTime = new DateTime(1970,1,1,0,0,0,0);
			dtDateTime = dtDateTime.AddSeconds( unixTimeStamp ).ToLocalTime();
			return dtDateTime;
		}

		public void OnEndParsing (Mono.Xml.SmallXmlParser parser)
		{
		}
	}
}
