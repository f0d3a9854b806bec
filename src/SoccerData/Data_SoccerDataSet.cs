/*
 * Defines SoccerData, the base record (headline, URL, author, date, body, photo) that Request and
 * Team extend. Also defines SoccerDatas, a Unity component that fetches news items. SoccerDatas
 * sends a request through a newly attached HttpConnection. Once content arrives, isDone hands the
 * reply to a SmallXmlParser that calls back into this object, and OnStartElement turns each
 * element with enough attributes into a SoccerData in mList. initBodyESPN and getBodyESPN use the
 * same connection field to fetch one raw body without parsing it.
 */
using UnityEngine;
using System.Collections;
using System;
using Communication;
using Mono.Xml;
using System.IO;

namespace SoccerData
{
	public class SoccerData
	{
		/// <summary>
		/// msLinkAddress, muFlags and msUserid are not set by the constructor; they stay null or
		/// false until a protected setter runs.
		/// </summary>
		protected string msLinkAddress;
		protected bool muFlags;
		protected string msHeadline;
		protected string msUrl;
		protected string msAuthor;
		protected DateTime mdDate;
		protected string msBody;
		protected string msPhoto;
		protected string msUserid;
		
		/// <summary>
		/// author must not be null, because Replace is called on it. The literal &lt;author&gt; and
		/// &lt;/author&gt; tags are removed, so '&lt;author&gt;Staff&lt;/author&gt;' is stored as
		/// 'Staff'.
		/// </summary>
		public SoccerData(string headline, string url, string author, DateTime date, string body, string photo)
		{
			author = author.Replace("<author>", string.Empty);
			author = author.Replace("</author>", string.Empty);
			msHeadline = headline;
			msUrl = url;
			msAuthor = author;
			mdDate = date;
			msBody = body;
			msPhoto = photo;
		}
		
		protected void setLinkAddress(string linkAddress)
		{
			msLinkAddress = linkAddress;
		}
		
		protected void setFlags(bool flag)
		{
			muFlags = flag;
		}
		
		protected void setHeadline(string headline)
		{
			msHeadline = headline;
		}
		
		protected void setUrl(string url)
		{
			msUrl = url;
		}
		
		protected void setAuthor(string author)
		{
			msAuthor = author;
		}
		
		protected void setDate(DateTime date)
		{
			mdDate = date;
		}
		
		protected void setBody(string body)
		{
			msBody = body;
		}
		
		protected void setPhoto(string photo)
		{
			msPhoto = photo;
		}
		
		protected void setUserid(string userid)
		{
			msUserid = userid;
		}
		
		public string getLinkAddress()
		{
			return msLinkAddress;
		}
		
		public bool getFlags()
		{
			return muFlags;
		}
		
		public string getHeadline()
		{
			return msHeadline;
		}
		
		public string getUrl()
		{
			return msUrl;
		}
		
		public string getAuthor()
		{
			return msAuthor;
		}
		
		public DateTime getDate()
		{
			return mdDate;
		}
		
		public string getBody()
		{
			return msBody;
		}
		
		public string getPhoto()
		{
			return msPhoto;
		}
		
		public string getUserid()
		{
			return msUserid;
		}
		
	}
	
	public class SoccerDatas : MonoBehaviour, SmallXmlParser.IContentHandler
	{
		private HttpConnection httpConnection;
		private ArrayList mList = new ArrayList();
		
		/// <summary>
		/// One parser instance is reused for every Deserialize call.
		/// </summary>
		SmallXmlParser smallXmlParser = new SmallXmlParser();
		
		public SoccerDatas()
		{	
		}
		
		public SoccerData getElementOf(int i)
		{
			if ( i < mList.Count )
			{
				return (SoccerData)mList.ToArray()[i];
			}
			
			return null;
			
		}
		
		public int getSize()
		{
			return mList.Count;
		}
		
		public void initBodyESPN(string url, ref string errMessage)
		{
			print ("Start Init");
			
			// Adds a new HttpConnection component on every call and replaces whatever connection
			// init had stored.
			httpConnection = gameObject.AddComponent("HttpConnection") as HttpConnection;
			string httpResult = string.Empty;
			ArrayList parameter = new ArrayList();
			parameter.Add(url);
			
			httpConnection.getRequest("espnbodynews", parameter, ref errMessage, httpResult);
						
			print ("End Init");
		}

		/// <summary>
		/// Returns the raw reply without clearing httpConnection, so repeated calls return the same
		/// text; until the connection finishes with content it returns an empty string. Because
		/// init and initBodyESPN share httpConnection, isDone after this request would feed the
		/// body to the XML parser.
		/// </summary>
		public string getBodyESPN()
		{
			if ( httpConnection && httpConnection.isFinish() && ! string.IsNullOrEmpty(httpConnection.getHttpContent()) )
			{	
				return httpConnection.getHttpContent();
			}
			
			return string.Empty;
		}
		
		public void init(string type, ref string errMessage)
		{
			print ("Start Init");
			if (string.IsNullOrEmpty(type))
			{
				errMessage = "Invalid type parameter";
				return;
			}
			
			httpConnection = gameObject.AddComponent("HttpConnection") as HttpConnection;
			string httpResult = string.Empty;
			ArrayList parameter = new ArrayList();
			
			// Both commands are sent with an empty parameter list; any other type attaches a
			// connection but sends nothing.
			if (string.Compare(type, "NEWS") == 0)
			{
				httpConnection.getRequest("NEWS", parameter, ref errMessage, httpResult);
			}
			else if (string.Compare(type, "HEADLINE") == 0)
			{
				httpConnection.getRequest("HEADLINE", parameter, ref errMessage, httpResult);
			}
			
			print ("End Init");
		}
		
		public bool isDone()
		{
			if ( httpConnection && httpConnection.isFinish() && ! string.IsNullOrEmpty(httpConnection.getHttpContent()) )
			{
				Deserialize(httpConnection.getHttpContent());
				httpConnection = null;
				return true;
			}
			
			return false;
		}
		
		public void Deserialize(string xml)
		{
			mList.Clear();
			
			// Parse calls OnStartElement and the other handlers on this object before it returns,
			// so mList is complete when Deserialize ends.
			smallXmlParser.Parse(new StringReader(xml), this);
		}
		
		public void OnStartParsing(SmallXmlParser parser)
		{
		}
		
		public void OnProcessingInstruction(string name, string text)
		{
		}
		
		public void OnIgnorableWhitespace(string s)
		{
		}
		
		/// <summary>
		/// Attributes are read by position, not by name, so their order in the XML decides the
		/// fields: headline, url, author, Unix-seconds date, body, photo. Elements with five or
		/// fewer attributes, such as a wrapper element, add nothing, and attributes after the sixth
		/// are ignored.
		/// </summary>
		public void OnStartElement(string name, SmallXmlParser.IAttrList attrs)
		{
			int attrCount = attrs.Length;
			
			if ( attrCount > 5 )
			{
				string headline = attrs.GetValue(0);
				string url = attrs.GetValue(1);
				string author = attrs.GetValue(2); 
				
				DateTime date = new DateTime(1970, 1, 1, 0, 0, 0, 0).ToLocalTime();
				date = UnixTimeStampToDateTime(Convert.ToDouble(attrs.GetValue(3)));
				
				string body = attrs.GetValue(4);
				string photo = attrs.GetValue(5);
				
				SoccerData soccerData = new SoccerData(headline, url, author, date, body, photo);

				mList.Add(soccerData);
			}
		}
		
		public static DateTime UnixTimeStampToDateTime( double unixTimeStamp )
    	{
			// Unix timestamp is seconds past epoch
			System.DateTime dtDateTime = new DateTime(1970, 1, 1, 0, 0, 0, 0);
			dtDateTime = dtDateTime.AddSeconds( unixTimeStamp ).ToLocalTime();
			return dtDateTime;
    	}
		
		public void OnEndElement(string name)
		{
		}
		
		public void OnChars(string ch)
		{
		}
		
		public void OnEndParsing(SmallXmlParser parser)
		{
		}
	}
}
