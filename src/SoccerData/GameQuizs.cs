using UnityEngine;
using System;

namespace SoccerData
{
	/// <summary>
	/// This page is for management of GameQuizs class
	/// </summary>
	public class GameQuizs :MonoBehaviour
	{
		/// <summary>
		/// Class with takes care parsing of URLs
		/// </summary>
		private Communication.HttpConnection httpConnection;

		/// <summary>
		/// array for gamequiz storage
		/// </summary>
		private System.Collections.ArrayList mList = new System.Collections.ArrayList();

		private string _webMessage = string.Empty;

		/// <summary>
		/// method for getting GameQuiz in specific order
		/// </summary>
		/// <param name="i">index of GameQuiz</param>
		/// <returns>GameQuiz object</returns>
		public GameQuiz getElementOf (int i)
		{
			// A negative index is not caught here, so ToArray()[i] throws for it; any index at or
			// past the end returns null instead.
			if (i < mList.Count) {
				// ToArray copies the whole list on each call, so reading every element in a loop
				// costs quadratic time.
				return (GameQuiz)mList.ToArray () [i];
			}
			return null;
		}

		/// <summary>
		/// getSize
		/// </summary>
		/// <returns>available number of GameQuizs</returns>
		public int getSize ()
		{
			return mList.Count;
		}

		/// <summary>
		/// 	method for add reducing point status
		/// </summary>
		public void addReduceStat(string userid, int quizid, int coin, ref string errMessage)
		{
			print ("Request add Reduce point");
	
			// Each request adds a new HttpConnection component to this GameObject and drops the
			// reference to the previous one, whose download is then no longer checked by isDone.
			httpConnection = (Communication.HttpConnection)gameObject.AddComponent ("HttpConnection");
			string httpString = string.Empty;

			System.Collections.ArrayList parameters = new System.Collections.ArrayList ();


			parameters.Add (userid);
			parameters.Add (quizid.ToString());
			parameters.Add (coin.ToString());

			// The request is only started here; the reply is read later through isDone, so
			// errMessage only covers errors raised while starting the request.
			httpConnection.getRequest ("ADDREDUCEPOINT", parameters, ref errMessage, httpString);
		}

		public void addZoomStat(string userid, int quizid, int coin, ref string errMessage)
		{
			print ("Request add Zoom point");
	
			httpConnection = (Communication.HttpConnection)gameObject.AddComponent ("HttpConnection");
			string httpString = string.Empty;

			System.Collections.ArrayList parameters = new System.Collections.ArrayList ();


			parameters.Add (userid);
			parameters.Add (quizid.ToString());
			parameters.Add (coin.ToString());

			httpConnection.getRequest ("ADDZOOMPOINT", parameters, ref errMessage, httpString);
		}

		/// <summary>
		/// init
		/// </summary>
		/// <param name="userid">userid</param>
		/// <param name="quizids">quizids</param>
		/// <param name="errMessage">err message?</param>
		public void init(string userid, string quizids, ref string errMessage)
		{
	
			httpConnection = (Communication.HttpConnection)gameObject.AddComponent ("HttpConnection");
			string httpString = string.Empty;

			System.Collections.ArrayList parameters = new System.Collections.ArrayList ();


			parameters.Add (userid);
			parameters.Add (quizids);

			httpConnection.getRequest ("GAMEQUIZ", parameters, ref errMessage, httpString);
		}

		/// <summary>
		/// sending the results of the game quiz
		/// </summary>
		/// <param name="userid">userid</param>
		/// <param name="quizid">quizid</param>
		/// <param name="ans">ans</param>
		/// <param name="coins">coins reward</param>
		/// <param name="errMessage">error message</param>
		public void sendResult(string userid, int quizid, int ans, int coins, ref string errMessage)
		{
			httpConnection = (Communication.HttpConnection)gameObject.AddComponent ("HttpConnection");
			string httpString = string.Empty;

			System.Collections.ArrayList parameters = new System.Collections.ArrayList ();


			parameters.Add (userid);
			parameters.Add (quizid.ToString());
			parameters.Add (ans.ToString());
			parameters.Add (coins.ToString());

			httpConnection.getRequest ("SETANSWERGAMEQUIZ", parameters, ref errMessage, httpString);

		}
		public void getAnsweredNum(string userid, string quizs, ref string errMessage)
		{
			httpConnection = (Communication.HttpConnection)gameObject.AddComponent ("HttpConnection");
			string httpString = string.Empty;

			
			System.Collections.ArrayList parameters = new System.Collections.ArrayList ();
									
									
			parameters.Add (userid);
			parameters.Add (quizs);
			
			httpConnection.getRequest ("GETANSWNUM", parameters, ref errMessage, httpString);
		
		}

		/// <summary>
		/// is http connection done
		/// </summary>
		/// <returns>bool done</returns>
		public bool isDone ()
		{
			// The content must be non-empty as well as finished, so an empty reply keeps isDone
			// returning false on every poll.
			if (httpConnection && httpConnection.isFinish () && ! string.IsNullOrEmpty (httpConnection.getHttpContent ())) {
				Deserialize (httpConnection.getHttpContent ());
				// Clearing the reference makes the next isDone return false until a new request is
				// sent, so each reply is deserialized once.
				httpConnection = null;
				return true;
			}
			return false;
		}

		/// <summary>
		/// process the html
		/// </summary>
		/// <param name="gameQuizs">gamequiz html</param>
		public void Deserialize (string gameQuizs)
		{
			// The list is cleared before the tag is checked, so an unknown reply also leaves it
			// empty.
			mList.Clear ();
			string[] tempList = gameQuizs.Split (";".ToCharArray ());
			// The first ';' field is a tag choosing the record layout, and any other tag is kept
			// as the web message.
			if (string.Compare (tempList [0], "GETSTAT") == 0) {

				for (int i = 1; i < tempList.Length; i++) {
					// Each GETSTAT record needs four comma fields; a record with fewer, such as an
					// empty record after a trailing ';', is skipped.
					string[] tempGameQuiz = tempList [i].Split (",".ToCharArray ());
					if (tempGameQuiz.Length < 4) continue;
					int quizid = 0;
					// A field that does not parse stays 0, because TryParse writes 0 to its out
					// value on failure.
					int.TryParse (tempGameQuiz [0], out quizid);

					int tries = 0;
					int.TryParse (tempGameQuiz [1], out tries);

					int reduceCount = 0;
					int.TryParse (tempGameQuiz [2], out reduceCount);

					int zoomCount = 0;
					int.TryParse (tempGameQuiz [3], out zoomCount);

					GameQuiz gameQuiz = new GameQuiz (quizid, tries, reduceCount, zoomCount);
					mList.Add (gameQuiz);
				}
			} else if (string.Compare (tempList [0], "GETALLSTAT") == 0) {
				for (int i = 1; i < tempList.Length; i++) {
					int tries = 0;
					int.TryParse (tempList [i], out tries);

					// GETALLSTAT records carry a single number, and the record's position
					// (starting at 1) is passed as the first argument; for example
					// "GETALLSTAT;7;9" gives (1,7) and (2,9).
					GameQuiz gameQuiz = new GameQuiz (i, tries);
					mList.Add (gameQuiz);
				}
			} else {
				// The web message is only overwritten by unrecognised replies, so it keeps its old
				// text after a parsed reply.
				_webMessage = gameQuizs;
			}
		}

		public string getWebMsg ()
		{return _webMessage;}
	}

}
