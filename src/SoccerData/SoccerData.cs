/*
 * Defines plain data records for bets, coin history, competitions, friends and quizzes, plus
 * MonoBehaviour loaders that fetch and parse text from a server. Each loader's request method adds
 * an HttpConnection component to its GameObject and calls getRequest with a request name and a
 * positional parameter list. The caller then polls isDone. Once the connection finishes with
 * non-empty content, Deserialize splits the text on semicolons into records and on commas into
 * fields, and rebuilds mList from scratch. Getters on a loader reflect only the last parsed
 * response, so they should be read after isDone has returned true.
 */
using System;
using System.Collections;
using System.Globalization;
using UnityEngine;
using Communication;

namespace SoccerData
{
	//==========================================================================================
	// 																						   BetHistory
	public class BetHistory : SoccerData {
		
		/// <summary>
		/// Holds one bet-history entry. The three constructors fill different subsets of these
		/// fields, and any field a constructor skips keeps its default: strings read as null,
		/// numbers as 0 and mdStartDate as DateTime.MinValue. The base SoccerData part is always
		/// built from empty strings and the time of construction, not from match data.
		/// </summary>
		private string msUsername;
		private string msMatchid;
		private string msHometeam;
		private string msAwayteam;
		private int mnHomeScore;
		private int mnAwayScore;
		private DateTime mdStartDate;
		private string msBetType;
		private string msChoice;
		private int mnCoins;
		private string msStatus;
		private string msToUserid;
		private int mnCount;
		
		/// <summary>
		/// Count form: stores only bet type, count, status and target user, so choice stays null
		/// and coins stay 0.
		/// </summary>
		public BetHistory(string betType, int count, string status, string toUserid) :
			base(string.Empty, string.Empty, string.Empty, DateTime.Now, string.Empty, string.Empty) {
			
			msBetType = betType;
			mnCount = count;
			msStatus = status;
			msToUserid = toUserid;
		}
		
		/// <summary>
		/// Coin form: like the count form but stores choice and coins instead of a count, leaving
		/// mnCount at 0.
		/// </summary>
		public BetHistory(string betType, string choice, int coins, string status, string toUserid) :
			base(string.Empty, string.Empty, string.Empty, DateTime.Now, string.Empty, string.Empty) {
			
			msBetType = betType;
			msChoice = choice;
			mnCoins = coins;
			msStatus = status;
			msToUserid = toUserid;
		}
		
		/// <summary>
		/// Full form with match details. It fills every field except mnCount, which stays 0.
		/// </summary>
		public BetHistory(string username, string matchid, string hometeam, string awayteam, int homeScore,
		                  int awayScore, DateTime startDate, string betType, string choice, int coins,
		                  string status, string toUserid) : base(string.Empty, string.Empty, string.Empty, DateTime.Now, string.Empty, string.Empty) {

			msUsername = username;
			msMatchid = matchid;
			msHometeam = hometeam;
			msAwayteam = awayteam;
			mnHomeScore = homeScore;
			mnAwayScore = awayScore;
			mdStartDate = startDate;
			msBetType = betType;
			msChoice = choice;
			mnCoins = coins;
			msStatus = status;
			msToUserid = toUserid;
		}
		
		/// <summary>
		/// The setters are private, so to callers an entry is read-only once constructed.
		/// </summary>
		private void setUsername(string username) {
			msUsername = username;
		}

		private void setMatchid(string matchid) {
			msMatchid = matchid;
		}

		private void setHometeam(string hometeam) {
			msHometeam = hometeam;
		}

		private void setAwayteam(string awayteam) {
			msAwayteam = awayteam;
		}

		private void setHomeScore(int homeScore) {
			mnHomeScore = homeScore;
		}

		private void setAwayScore(int awayScore) {
			mnAwayScore = awayScore;
		}

		private void setStartDate(DateTime startDate) {
			mdStartDate = startDate;
		}

		private void setBetType(string betType) {
			msBetType = betType;
		}

		private void setChoice(string choice) {
			msChoice = choice;
		}

		private void setCoins(int Coins) {
			mnCoins = Coins;
		}

		private void setStatus(string status) {
			msStatus = status;
		}

		private void setToUserid(string toUserid) {
			msToUserid = toUserid;
		}

		private void setCount(int count) {
			mnCount = count;
		}
		
		public string getUsername() {
			return msUsername;
		}

		public string getMatchid() {
			return msMatchid;
		}

		public string getHometeam() {
			return msHometeam;
		}

		public string getAwayteam() {
			return msAwayteam;
		}

		public int getHomeScore() {
			return mnHomeScore;
		}

		public int getAwayScore() {
			return mnAwayScore;
		}

		public DateTime getStartDate() {
			return mdStartDate;
		}

		public string getBetType() {
			return msBetType;
		}

		public string getChoice() {
			return msChoice;
		}

		public int getCoins() {
			return mnCoins;
		}

		public string getStatus() {
			return msStatus;
		}

		public string getToUserid() {
			return msToUserid;
		}

		public int getCount() {
			return mnCount;
		}
		
	}
	
	
	//==========================================================================================
	// 																						   Betting
	public class Betting : SoccerData {
		
		/// <summary>
		/// One selectable outcome of a bet type with its odds, as built from a BETDATA record by
		/// Bettings.Deserialize. The setters are private, so values are fixed at construction.
		/// </summary>
		private string msBetTypeCode;
		private string msDescription;
		private string msChoiceName;
		private float mfOdds;
		
		public Betting(string betTypeCode, string description, string choiceName, float odds) :
			base(string.Empty, string.Empty, string.Empty, DateTime.Now, string.Empty, string.Empty) {
			
			msBetTypeCode = betTypeCode;
			msDescription = description;
			msChoiceName = choiceName;
			mfOdds = odds;
		}
		
		private void setBetTypeCode(string betTypeCode) {
			msBetTypeCode = betTypeCode;
		}

		private void setDescription(string description) {
			msDescription = description;
		}

		private void setChoiceName(string choiceName) {
			msChoiceName = choiceName;
		}

		private void setOdds(float odds) {
			mfOdds = odds;
		}
		
		public string getBetTypeCode() {
			return msBetTypeCode;
		}
		
		public string getDescription() {
			return msDescription;
		}
		
		public string getChoiceName() {
			return msChoiceName;
		}
		
		public float getOdds() {
			return mfOdds;
		}
		
	}
	
	//==========================================================================================
	// 																						 Bettings
	public class Bettings : MonoBehaviour {
		
		/// <summary>
		/// Holds the connection of the request in flight. Each request method replaces it with a
		/// newly added component, and isDone sets it back to null once the response is parsed, so
		/// it is non-null only between a request and its handling.
		/// </summary>
		private HttpConnection httpConnection;
		
		/// <summary>
		/// After a BETDATA response this holds Betting objects, and after a MYBET response it holds
		/// Mybet objects. Every Deserialize call clears it first, so any other response leaves it
		/// empty.
		/// </summary>
		private ArrayList mList = new ArrayList();
		
		public Bettings() {

		}
			
		/// <summary>
		/// Returns null for any index at or past the end. The cast expects the list to hold Betting
		/// entries, that is, the last parsed response was BETDATA. mList.ToArray copies the whole
		/// list on every call.
		/// </summary>
		public Betting getElementOf(int i)
		{
			if( i < mList.Count )
				return (Betting)mList.ToArray()[i];
			else
				return null;
		}

        /// <summary>
        /// Counterpart of getElementOf for a list filled from a MYBET response; the cast expects
        /// Mybet entries.
        /// </summary>
        public Mybet getMyBetElementOf(int i)
        {
            if (i < mList.Count)
                return (Mybet)mList.ToArray()[i];
            else
                return null;
        }
        
        public int getSize()
		{
			return mList.Count;
		}

        /// <summary>
        /// Sends the user id alone under GETMYBETSTATUS. Unlike betRequest and init, it does no
        /// check on its argument before creating a connection. Its reply is parsed by Deserialize
        /// when isDone sees the connection finished.
        /// </summary>
        public void getMyBet(string userid, ref string errMessage)
        {
            print("check my bet... do url request");
            httpConnection = gameObject.AddComponent("HttpConnection") as HttpConnection;

            ArrayList parameter = new ArrayList();
            parameter.Add(userid);

            string paramValue = string.Empty;
            httpConnection.getRequest("GETMYBETSTATUS", parameter, ref errMessage, paramValue);

        }

        /// <summary>
        /// Only matchid is checked; an empty one sets errMessage and returns before any component
        /// is added. Parameters go in the fixed order match, user, bet type, choice, coins, odds,
        /// because the request is built by position. The reply is parsed by Deserialize when isDone
        /// sees it.
        /// </summary>
        public void betRequest(string userid, string matchid, string bettype, string choice, int coin, float odds, ref string errMessage)
        {
            print("Start Init");

            if (string.IsNullOrEmpty(matchid))
            {
                errMessage = ConsSoccerData.VARIABLE_ERROR_INVALID_MATCHID_PARAMETER;
                return;
            }

            httpConnection = gameObject.AddComponent("HttpConnection") as HttpConnection;

            ArrayList parameter = new ArrayList();
            parameter.Add(matchid);
            parameter.Add(userid);
            parameter.Add(bettype);
            parameter.Add(choice);
            parameter.Add(coin.ToString());
            // The server reads the odds with a decimal point, whatever the device's culture.
            parameter.Add(odds.ToString(CultureInfo.InvariantCulture));
            
            string paramValue = string.Empty;
            httpConnection.getRequest("BETTINGSAVE", parameter, ref errMessage, paramValue);

            print("End Init");
        }
        
		/// <summary>
		/// Requests the bet options for one match under VARIABLEPERMATCHGETBET. An empty match id
		/// sets errMessage and returns without creating a connection, leaving httpConnection as it
		/// was.
		/// </summary>
		public void init(string matchid, ref string errMessage)
		{
			print("Start Init");
			if( string.IsNullOrEmpty(matchid) )
			{
				errMessage = ConsSoccerData.VARIABLE_ERROR_INVALID_MATCHID_PARAMETER;
				return;
			}
			
			httpConnection = gameObject.AddComponent("HttpConnection") as HttpConnection;
			
			ArrayList parameter = new ArrayList();
			parameter.Add(matchid);
			
			string paramValue = string.Empty;
			httpConnection.getRequest("VARIABLEPERMATCHGETBET", parameter, ref errMessage, paramValue);

			print("End Init");
		}
		
		/// <summary>
		/// Meant to be polled repeatedly. It returns true once, when the connection has finished
		/// with non-empty content: it parses that content into mList and drops the connection, so
		/// later calls return false until a new request starts. A finished request with empty
		/// content keeps returning false.
		/// </summary>
		public bool isDone()
		{
			if( (httpConnection != null) && httpConnection.isFinish() &&
			   !string.IsNullOrEmpty(httpConnection.getHttpContent()) )
			{
				Deserialize(httpConnection.getHttpContent());
				httpConnection = null;
				return true;
			}
						
			return false;
		}
		
		/// <summary>
		/// Returns a new list of the Betting entries whose code equals betTypeCode, in mList order;
		/// an empty or null code gives an empty list. This string.Compare is case-sensitive and
		/// uses the current culture. The cast requires mList to hold Betting entries.
		/// </summary>
		public ArrayList filterByBetType(string betTypeCode)
		{
            
            if (string.IsNullOrEmpty(betTypeCode))
			{
				return new ArrayList();
			}
			
			ArrayList arrayList = new ArrayList();
			for(int i = 0; i < mList.Count; i ++)
			{
				Betting bet = (Betting)mList[i];
				if( string.Compare(betTypeCode, bet.getBetTypeCode()) == 0 )
					arrayList.Add(bet);
			}
			
			return arrayList;
		}
		
		/// <summary>
		/// Scans the given list, such as one returned by filterByBetType, and returns the odds of
		/// the first entry whose choice name matches. With an empty name or no match it returns 0,
		/// so a result of 0 also means not found. Example: with choices "1" at 2.5 and "X" at 3.1,
		/// asking for "X" gives 3.1 and asking for "2" gives 0.
		/// </summary>
		public float getOdd(string choiceName, ArrayList arrayList)
		{
			if( string.IsNullOrEmpty(choiceName) )
			{
				return 0.00f;
			}
			
			for(int i = 0; i < arrayList.Count; i ++)
			{
				Betting bet = (Betting)arrayList[i];
			
				if( string.Compare(bet.getChoiceName(), choiceName) == 0 )
				return bet.getOdds();
			}
			
			return 0.00f;
		}
			
		/// <summary>
		/// Parses a response whose first semicolon-separated part is a tag that decides how the
		/// rest is read. BETDATA and MYBET fill mList from the following records. The other known
		/// tags only log, and for NOTENOUGHMONEY, BETOK and the zero-coin failure they also show a
		/// pop-up through the Main component on the object named Anchor. An unrecognised tag does
		/// nothing beyond the clearing of mList.
		/// </summary>
		public void Deserialize(string bettings)
		{
			this.mList.Clear();
			
			// Split treats each character of the separator string as a separator. Input with no
			// semicolon yields one part, so departements[0] always exists.
			string[] departements = bettings.Split(ConsSoccerData.SEMI_COLON_SPLIT_STRING.ToCharArray());
			
			if (string.Compare(departements[0], "BETDATA") == 0)
            {
                for (int i = 1; i < departements.Length; i++)
                {

                    // Each BETDATA record needs at least four comma fields. A shorter record, such
                    // as an empty one from a trailing semicolon, is skipped.
                    string[] betfields = departements[i].Split(ConsSoccerData.COMMA_SPLIT_STRING.ToCharArray());
                    if (betfields.Length < 4) continue;

                    // Example: the record "T,D,C,2.5" gives code T, description D, choice C and
                    // odds 2.5f. Fields past the fourth are ignored, and odds that fail to parse
                    // stay 0.
                    string betTypeCode = betfields[0];
                    string description = betfields[1];
                    string choiceName = betfields[2];

                    float odds = 0.00f;
                    float.TryParse(betfields[3], NumberStyles.Float, CultureInfo.InvariantCulture, out odds);

                    Betting betting = new Betting(betTypeCode, description, choiceName, odds);

                    mList.Add(betting);
                }
            }
            else if (string.Compare(departements[0], "MYBET") == 0)
            {

                print("MYBET DATA");

                for (int i = 1; i < departements.Length; i++)
                {
                    // Each MYBET record must hold at least eight comma fields, or it is skipped.
                    // Numeric fields that fail to parse become 0.
                    string[] mybetfields = departements[i].Split(ConsSoccerData.COMMA_SPLIT_STRING.ToCharArray());
                    if (mybetfields.Length < 8) continue;

                    // Field order is bet id, home team, away team, kickoff in Unix seconds, home
                    // goals, away goals, bet type and fixture id. Fields past the eighth are
                    // ignored, and a bet id that fails to parse stays 0.
                    int betid = 0;
                    int.TryParse(mybetfields[0], out betid);

                    string homeTeamName = mybetfields[1];

                    string awayTeamName = mybetfields[2];

                    DateTime kickoffdate = DateTime.Now;
                    double pUnixTimeStamp = 0.00;

                    // This parse uses the current culture, unlike the odds parse above; a plain
                    // integer timestamp reads the same either way. A failed parse leaves 0, which
                    // converts to the epoch in local time.
                    double.TryParse(mybetfields[3], out pUnixTimeStamp);

                    kickoffdate = UnixTimeStampToDateTime(pUnixTimeStamp);

                    int homeGoals = 0;
                    int.TryParse(mybetfields[4], out homeGoals);

                    int awayGoals = 0;
                    int.TryParse(mybetfields[5], out awayGoals);

                    string betType = mybetfields[6];

                    int fixid = 0;
                    int.TryParse(mybetfields[7], out fixid);

                    Mybet mybet = new Mybet(betid, homeTeamName, awayTeamName, kickoffdate, homeGoals, awayGoals, betType, fixid);

                    mList.Add(mybet);
                }

            }
            else if (string.Compare(departements[0], "NOBETDATA") == 0)
            {
                print("DATA RETURN NO BET DATA");
            }
            else if (string.Compare(departements[0], "NOTENOUGHMONEY") == 0)
            {
                print("USER NOT HAVE ENOUGH MONEY");
                GameObject.Find("Anchor").GetComponent<Main>().PopUp("NOT ENOUGH MONEY", null, null);


            }
            else if (string.Compare(departements[0], "BETOK") == 0)
            {
                print("BETTING OK");
                GameObject.Find("Anchor").GetComponent<Main>().PopUp("BET REGISTERED", null, null);
                // BETOK also expects an object named Table_BetStat with a MainSchedule_BetStat
                // component, whose mOkFoWUpdate flag it raises, and then asks Main to refresh the
                // coin count.
                GameObject.Find("Table_BetStat").GetComponent<MainSchedule_BetStat>().mOkFoWUpdate = true;
                GameObject.Find("Anchor").GetComponent<Main>().doUpdateCoins();
            }
            else if (string.Compare(departements[0], "FAIL:USER INPUT ZERO COIN") == 0)
            {
                print("ZERO COIN");
                GameObject.Find("Anchor").GetComponent<Main>().PopUp("BETTING FAIL, WATCH YOUR COIN DUD !!!", null, null);
            }
            else if (string.IsNullOrEmpty(departements[0]))
            {
                print("DATA RETURN EMPTY");
            }
        }

        /// <summary>
        /// Converts seconds since the Unix epoch to local time. The base DateTime has unspecified
        /// kind, which ToLocalTime treats as UTC. Example: 86400 becomes midnight UTC one day after
        /// the epoch, shown in the device's zone. Fractional seconds are kept.
        /// </summary>
        public static DateTime UnixTimeStampToDateTime(double unixTimeStamp)
        {
            // Unix timestamp is seconds past epoch
            DateTime dtDateTime = new DateTime(1970, 1, 1, 0, 0, 0, 0);
            dtDateTime = dtDateTime.AddSeconds(unixTimeStamp).ToLocalTime();
            return dtDateTime;
        }
	}
	
	
	//==========================================================================================
	// 																						 CoinHistories
	
	public class CoinHistories : MonoBehaviour {
		
		/// <summary>
		/// Follows the same lifecycle as in Bettings: it is set by init and cleared by isDone after
		/// parsing.
		/// </summary>
		private HttpConnection httpConnection;
		
		private ArrayList mList = new ArrayList();
		
		/// <summary>
		/// Taken from the first part of the last parsed response. It is 0 until a response arrives,
		/// and it becomes 0 again if that part is not an integer.
		/// </summary>
		private int mnMaxCoins = 0;
		
		public CoinHistories() {

		}
			
		/// <summary>
		/// Returns null for any index at or past the end, and copies the list through ToArray on
		/// each call.
		/// </summary>
		public CoinHistory getElementof(int i)
		{
			if( i < mList.Count )
				return (CoinHistory)mList.ToArray()[i];
			else
				return null;
		}
		
		public int getMaxCoins() {
			return mnMaxCoins;
		}
		
		public int getSize()
		{
			return mList.Count;
		}
		
		/// <summary>
		/// Requests a user's coin history under the coinhistories request name. An empty user id
		/// sets errMessage and returns before any connection is made.
		/// </summary>
		public void init(string userid, ref string errMessage)
		{
			print("Start Init");
			if( string.IsNullOrEmpty(userid) )
			{
				errMessage = ConsSoccerData.VARIABLE_ERROR_INVALID_USERID_PARAMETER;
				return;
			}
			
			httpConnection = gameObject.AddComponent("HttpConnection") as HttpConnection;
			
			ArrayList parameter = new ArrayList();
			parameter.Add(userid);
			
			string paramValue = string.Empty;
			httpConnection.getRequest("coinhistories", parameter, ref errMessage, paramValue);

			print("End Init");
		}
		
		/// <summary>
		/// Uses the same polling contract as Bettings.isDone: true once per finished, non-empty
		/// response, then false until the next init.
		/// </summary>
		public bool isDone()
		{
			if( (httpConnection != null) && httpConnection.isFinish() &&
			   !string.IsNullOrEmpty(httpConnection.getHttpContent()) )
			{
				Deserialize(httpConnection.getHttpContent());
				httpConnection = null;
				return true;
			}
						
			return false;
		}
		
		/// <summary>
		/// The response is a max-coin header followed by records. Example: "120;a,20,b,c;d,5" gives
		/// mnMaxCoins 120 and one CoinHistory with type a, 20 coins, status b and player c. The
		/// second record has only two fields and is skipped.
		/// </summary>
		public void Deserialize(string coinhistories)
		{
			this.mList.Clear();
			
			string[] departements = coinhistories.Split(ConsSoccerData.SEMI_COLON_SPLIT_STRING.ToCharArray());
			
			if( departements.Length < 1 )
				return;
			
			int maxcoin = 0;
			int.TryParse(departements[0], out maxcoin);
			mnMaxCoins = maxcoin;
			
			for(int i = 1; i < departements.Length; i ++)
			{
				
				string[] arrangements = departements[i].Split(ConsSoccerData.COMMA_SPLIT_STRING.ToCharArray());
				
				// A record needs at least four comma fields. Extra fields are ignored, and a coin
				// field that fails to parse gives 0.
				if( arrangements.Length > 3)
				{
					string betType = arrangements[0];
					int coins = 0;
					int.TryParse(arrangements[1], out coins);
					string status = arrangements[2];
					string playerName = arrangements[3];
					CoinHistory coinHistory = new CoinHistory(betType, coins, status, playerName);
					mList.Add(coinHistory);
				}
			}
				
		}
	}
	
	
	//==========================================================================================
	// 																						 CoinHistory
	public class CoinHistory : SoccerData {
		
		/// <summary>
		/// One coin-history row. The two-argument constructor leaves status and player name null,
		/// and the base part is built from empty strings and the current time.
		/// </summary>
		private string msBetType;
		private int mnCoins;
		private string msStatus;
		private string msPlayerName;
		
		public CoinHistory(string betType, int coins) :
			base(string.Empty, string.Empty, string.Empty, DateTime.Now, string.Empty, string.Empty) {
			
			msBetType = betType;
			mnCoins = coins;
		}
		
		public CoinHistory(string betType, int coins, string status, string playerName) :
			base(string.Empty, string.Empty, string.Empty, DateTime.Now, string.Empty, string.Empty) {
			
			msBetType = betType;
			mnCoins = coins;
			msStatus = status;
			msPlayerName = playerName;
		}
		
		private void setStatus(string status) {
			msStatus = status;
		}
		
		private void setPlayerName(string playerName) {
			msPlayerName = playerName;
		}
		
		private void setBetType(string betType) {
			msBetType = betType;
		}

		private void setCoins(int coins) {
			mnCoins = coins;
		}

		public string getBetType() {
			return msBetType;
		}

		public int getCoins() {
			return mnCoins;
		}

		public string getStatus() {
			return msStatus;
		}
		
		public string getPlayerName() {
			return msPlayerName;
		}
	}
	
	
	//==========================================================================================
	// 																						 	Competition
	public class Competition : SoccerData {
		
		/// <summary>
		/// A country and league pair, one per COMPETITION record. Its base part carries only empty
		/// strings and the time of construction.
		/// </summary>
		private string msCountry;
		private string msLeague;
		
		public Competition(string country, string league) :
			base(string.Empty, string.Empty, string.Empty, DateTime.Now, string.Empty, string.Empty) {
			
			msCountry = country;
			msLeague = league;
		}
		
		private void setCountry(string country) {
			msCountry = country;
		}

		private void setLeague(string league) {
			msLeague = league;
		}

		public string getCountry() {
			return msCountry;
		}

		public string getLeague() {
			return msLeague;
		}
	}
	
	//==========================================================================================
	// 																						 Competitions
	
	public class Competitions : MonoBehaviour {
		
		private HttpConnection httpConnection;

		/// <summary>
		/// Number of runs of consecutive records that share a country, as set by Deserialize.
		/// </summary>
		int mnCountry = 0;
		/// <summary>
		/// Record count of each run, in list order, so the entries add up to mList.Count. It is
		/// reallocated only when at least one record was parsed, so after an empty response it
		/// keeps the previous array, which is null before any response.
		/// </summary>
		int [] mnCountContentCountry;
		private ArrayList mList = new ArrayList();
		
		private string curCountry;
		/// <summary>
		/// The list returned by getCountryList; the method hands out this same instance each time.
		/// </summary>
		private ArrayList CountryList = new ArrayList();
		
		public Competitions() {

		}

		/// <summary>
		/// Because it clears and refills the same ArrayList, a list kept from an earlier call
		/// changes on the next call. curCountry starts empty, so a first country that is itself an
		/// empty string is not added.
		/// </summary>
		public ArrayList getCountryList(){
			// The same run rule as Deserialize applies: consecutive duplicates collapse,
			// non-adjacent ones do not.
			CountryList.Clear();
			curCountry = string.Empty ;
			for(int i=0; i < mList.Count; i ++){
				Competition competition     = (Competition)mList[i];
				if(string.Compare(curCountry, competition.getCountry()) != 0)
					{
						curCountry = competition.getCountry();
						CountryList.Add(competition.getCountry());
					}
			}
			return CountryList;
		}

		// Competitions.getElementOf Mapping one element of mList into Competition.

		public Competition getElementOf(int i)
		{
			if( i < mList.Count )
				return (Competition)mList.ToArray()[i];
			else
				return null;
		}
		
		// Competitions.getSize Mapping the array size of mList.

		public int getSize()
		{
			return mList.Count;
		}
		
		/// <summary>
		/// When there are records, this equals the length of getCountContentCountry.
		/// </summary>
		public int getCountryCount(){
			return mnCountry;
		}
		
		public int[] getCountContentCountry(){
			return mnCountContentCountry;
		}
		
		// Competitions.init Sending the request and initialize the httpConnection.

		public void init(ref string errMessage)
		{
			print("Start Init");
			// No parameters are sent and nothing is checked, so every call adds a new connection
			// component and replaces the previous reference.
			httpConnection = gameObject.AddComponent("HttpConnection") as HttpConnection;
			
			ArrayList parameter = new ArrayList();
			
			string paramValue = string.Empty;
			httpConnection.getRequest("COMPETITION", parameter, ref errMessage, paramValue);

			print("End Init");
		}
		
		// Competitions.isDone Testing whether the request is done or not

		public bool isDone()
		{
			// Check whether the HttpConnection is done, or not
			if( (httpConnection != null) && httpConnection.isFinish() &&
			   !string.IsNullOrEmpty(httpConnection.getHttpContent()) )
			{
				
				// If the request is done, it will call the Deserialize to parse the result of
				// the request.
				Deserialize(httpConnection.getHttpContent());
				httpConnection = null;
				return true;
			}
						
			return false;
		}
		
		// Competitions.Deserialize Parse the response of the request.

		public void Deserialize(string competitions)
		{
			// Records are read from index 0 with no header part. Each needs at least two comma
			// fields and extras are ignored, so empty segments, such as one after a trailing
			// semicolon, are skipped.
			this.mList.Clear();
			
			string[] departements = competitions.Split(ConsSoccerData.SEMI_COLON_SPLIT_STRING.ToCharArray());
			
			for(int i = 0; i < departements.Length; i ++)
			{
				
				string[] arrangements = departements[i].Split(ConsSoccerData.COMMA_SPLIT_STRING.ToCharArray());
				
				if( arrangements.Length > 1)
				{

					string country = arrangements[0];
					string league = arrangements[1];
					
					Competition competition = new Competition(country, league);

					mList.Add(competition);
				}
			}
			
			// Counts runs rather than distinct countries: records A, A, B, A give three runs. For
			// "A,L1;A,L2;B,L3" the count is 2.
			mnCountry = 0;
			string countryName = string.Empty;
			
			for(int i = 0; i < mList.Count; i ++)
			{
				if( i == 0 )
				{
					countryName = ((Competition)mList.ToArray()[i]).getCountry();
					mnCountry ++;
				}
				else
				{
					if( string.Compare(countryName, ((Competition)mList.ToArray()[i]).getCountry()) != 0 )
					{
						countryName = ((Competition)mList.ToArray()[i]).getCountry();
						mnCountry ++;
					}
				}
			}
			
			if( mnCountry > 0 )
			{
				mnCountContentCountry = new int[mnCountry];
			}
			
			//only one country
			if( mnCountry == 1 )
			{
				// With one run the single count is the whole list, and the loop below is skipped
				// by its mnCountry > 1 condition.
				mnCountContentCountry[0] = mList.Count;
			}
			
			int cntContent = 0;
			int cntCountry = 0;
			
			// Walks the runs again, storing a run's length when the country changes and the last
			// run's length at the final record. For "A,L1;A,L2;B,L3": i=1 raises cntContent to 2,
			// i=2 stores 2 at index 0 and restarts at 1, and the last-record check stores 1 at
			// index 1, giving [2, 1].
			for( int i = 0; i < mList.Count && mnCountry > 1; i ++ )
			{
				if(i == 0)
				{
					countryName = ((Competition)mList.ToArray()[i]).getCountry();
					cntContent ++;
				}else
				{
					if(string.Compare(countryName, ((Competition)mList.ToArray()[i]).getCountry()) != 0)
					{
						countryName = ((Competition)mList.ToArray()[i]).getCountry();
						mnCountContentCountry[cntCountry] = cntContent;
						cntCountry ++;
						cntContent = 1;
					}
					else
					{
						cntContent ++;
					}
				}
				
				if( i == mList.Count - 1 )
				{
					mnCountContentCountry[cntCountry] = cntContent;
				}
			}
			
		}
		public sealed class X{
			public string msCountryName;
               }
	}
		
	//==========================================================================================
	// 																						 ConsSoccerData
	
	public class ConsSoccerData {
		/// <summary>
		/// Constants shared by the parsers and request methods. The split strings are turned into
		/// character arrays, so each of their characters acts as a separator. The error texts are
		/// what the request methods write into errMessage when an argument is empty.
		/// </summary>
		public const string EMPTY_STRING = "";
		public const string COMMA_SPLIT_STRING = ",";
		public const string SEMI_COLON_SPLIT_STRING = ";";
		
		public const string BOOLEAN_YES = "Y";
		public const string BOOLEAN_NO = "N";
		
		public const string VARIABLE_ERROR_INVALID_TYPE_PARAMETER = "Invalid type parameter";
		public const string VARIABLE_ERROR_INVALID_LEAGUE_PARAMETER = "Invalid league parameter";
		public const string VARIABLE_ERROR_INVALID_MATCHID_PARAMETER = "Invalid match id parameter";
		public const string VARIABLE_ERROR_INVALID_USERID_PARAMETER = "Invalid userid parameter";
		public const string VARIABLE_ERROR_INVALID_ITEMID_PARAMETER = "Invalid userid parameter";
		public const string SHARP_SPLIT_STRING = "#";
		public const string VARIABLE_ERROR_INVALID_TOTAL_QUIZ_PARAMETER = "Invalid total quiz parameter";
		public const string PERCENT_STRING = "%";
		public const string VARIABLE_GOAL_EVENTS = "Goal ";
		public const string VARIABLE_YELLOW_CARD_EVENTS = "Yellow Card ";
		public const string VARIABLE_RED_CARD_EVENTS = "Red Card ";
		public const string VARIABLE_ERROR_INVALID_TO_USERID_PARAMETER = "Invalid to userid parameter";
		public const string VARIABLE_ERROR_INVALID_VOOR_PARAMETER = "Invalid voor parameter";
		public const string VARIABLE_ERROR_INVALID_CHOICE_PARAMETER = "Invalid choice parameter";
		public const string VARIABLE_ERROR_INVALID_COIN_PARAMETER = "Invalid coin parameter";
		public const string VARIABLE_ERROR_INVALID_COMMISSION_PARAMETER = "Invalid commission parameter";
		public const string VARIABLE_ERROR_INVALID_REQUEST_ID_PARAMETER = "Invalid request id parameter";
		
		// BETTING    
		public const string VARIABLE_MATCH_RESULT_BET_TYPE = "Ftb_Mr3";
		public const string VARIABLE_MATCH_RESULT_BET_DESC = "Match Result";
		public const string VARIABLE_CORRECT_SCORE_BET_TYPE = "Ftb_Csc";
		public const string VARIABLE_CORRECT_SCORE_BET_DESC = "Correct Score";
		
		public const string VARIABLE_ASIAN_HANDICAP_TYPE = "As_Hcp";
		public const string VARIABLE_ASIAN_HANDICAP_DESC = "Asian Handicap";
		public const string VARIABLE_ERROR_INVALID_TEAMID_PARAMETER = "Invalid Teamid parameter";
		
		public const string VARIABLE_ERROR_INVALID_FACEBOOK_IDS_PARAMETER = "Invalid Facebook IDs parameter";
	}
	
	//==========================================================================================
	// 																						 ESPNHeadline
	
	public class ESPNHeadline : SoccerData {
		
		/// <summary>
		/// Passes all six values straight to the SoccerData base and adds nothing of its own.
		/// </summary>
		public ESPNHeadline(string headline, string url, string author,
		                    DateTime date, string body, string photo)
			: base (headline, url, author, date, body, photo) {
		}
			
	}
	
	//==========================================================================================
	// 																						 ESPNHeadlines
	
	public class ESPNHeadlines : SoccerDatas {
		
		public ESPNHeadlines() {
		}
	}

	//==========================================================================================
	// 																						 ESPNNews
	
	public class ESPNNews : SoccerData {
		
		/// <summary>
		/// Passes all six values straight to the SoccerData base and adds nothing of its own.
		/// </summary>
		public ESPNNews(string headline, string url, string author,
		                DateTime date, string body, string photo)
			: base (headline, url, author, date, body, photo) {
		}
		
	}
	
	//==========================================================================================
	// 																						 ESPNNewss
	
	public class ESPNNewss : MonoBehaviour {
		
		/// <summary>
		/// Created with new when the field is initialised, not added through AddComponent as in the
		/// other loaders, and kept for the object's whole lifetime.
		/// </summary>
		private HttpConnection httpConnection = new HttpConnection();
		private SoccerDatas soccerDatas = new SoccerDatas();
		
		public ESPNNewss() {
		}
		
		/// <summary>
		/// Sends the NEWS request with no parameters. errMessage is a local here, so any error text
		/// that getRequest sets is discarded.
		/// </summary>
		public void init() {
			
			string errmessage = string.Empty;
			string paramValue = string.Empty;
			ArrayList parameter = new ArrayList();
			httpConnection.getRequest("NEWS", parameter, ref errmessage, paramValue);
		}

		/// <summary>
		/// Unlike the other isDone methods, it keeps the connection. Once the content has arrived,
		/// every later call parses it again into soccerDatas and returns true.
		/// </summary>
		public bool isDone() {
			if( (httpConnection != null) && httpConnection.isFinish()
			   && !string.IsNullOrEmpty(httpConnection.getHttpContent())) {
				
				soccerDatas.Deserialize(httpConnection.getHttpContent());
				return true;
			}
			
			return false;
		}
		
		/// <summary>
		/// Returns the same SoccerDatas instance every time. Its content is whatever the last
		/// successful isDone call parsed.
		/// </summary>
		public SoccerDatas getSoccerDatas() {
			return soccerDatas;
		}
		
	}
		
	//==========================================================================================
	// 																						 Fixtures
	
	public class Fixtures : MonoBehaviour {
		
		private HttpConnection httpConnection;

		/// <summary>
		/// Number of runs of consecutive matches that share a kickoff date, as set by Deserialize;
		/// the league field plays no part in it.
		/// </summary>
		int mnLeague = 0;
		/// <summary>
		/// Match count of each date run, in list order, summing to mList.Count. As in Competitions,
		/// it is reallocated only when at least one match was parsed.
		/// </summary>
		int [] mnCountContentLeague;
		
		private ArrayList mList = new ArrayList();
		
		public Fixtures() {

		}

		// Fixtures.getElementOf Mapping one element of mList into Match.

		public Match getElementOf(int i)
		{
			if( i < mList.Count )
				return (Match)mList.ToArray()[i];
			else
				return null;
		}
		
		// Fixtures.getSize Mapping the array size of mList.

		public int getSize()
		{
			return mList.Count;
		}
		
		public int getLeagueCount(){
			return mnLeague;
		}
		
		public int[] getCountContentLeague(){
			return mnCountContentLeague;
		}

		/// <summary>
		/// Requests fixtures for a team under FIXTURESBYTEAMID without checking teamID. The reply
		/// goes through the same Deserialize, so it is read with the same eleven-field layout.
		/// </summary>
		public void getFixturebyTeamID(string teamID, ref string errMessage){
			print("Start Init");

			httpConnection = gameObject.AddComponent("HttpConnection") as HttpConnection;

			ArrayList parameter = new ArrayList();
			parameter.Add(teamID);
			string paramValue = string.Empty;
			httpConnection.getRequest("FIXTURESBYTEAMID", parameter, ref errMessage, paramValue);

			print("End Init");		
		}
		
		/// <summary>
		/// An empty league sets errMessage and returns before any connection is created, leaving
		/// httpConnection as it was.
		/// </summary>
		public void init(string league, ref string errMessage)
		{
			print("Start Init");
			if( string.IsNullOrEmpty(league) )
			{
				errMessage = ConsSoccerData.VARIABLE_ERROR_INVALID_LEAGUE_PARAMETER;
				return;
			}
			
			httpConnection = gameObject.AddComponent("HttpConnection") as HttpConnection;
			
			ArrayList parameter = new ArrayList();
			parameter.Add(league);
			
			string paramValue = string.Empty;
			httpConnection.getRequest("FIXTURES", parameter, ref errMessage, paramValue);

			print("End Init");
		}
		
		public bool isDone()
		{
			// Check whether the HttpConnection is done, or not
			if( (httpConnection != null) && httpConnection.isFinish() &&
			   !string.IsNullOrEmpty(httpConnection.getHttpContent()) )
			{
				
				// If the request is done, it will call the Deserialize to parse the result of
				// the request.
				Deserialize(httpConnection.getHttpContent());
				httpConnection = null;
				return true;
			}
						
			return false;
		}
		
		public void Deserialize(string fixtures){
			
			this.mList.Clear();
			
			// Devide the string from request into an array, based on its SEMI_COLON
			string[] departements = fixtures.Split(ConsSoccerData.SEMI_COLON_SPLIT_STRING.ToCharArray());
			
			for(int i = 0; i < departements.Length; i ++)
			{
				
				// Devide the array of into each array, based on its COMMA
				string[] arrangements = departements[i].Split(ConsSoccerData.COMMA_SPLIT_STRING.ToCharArray());
				
				// Each record needs at least eleven fields: match id, league, home, away, kickoff
				// in Unix seconds, round, home and away scores, home and away red cards, and a
				// time text. Extras are ignored. The Match constructor takes the match id eighth,
				// not first.
				if( arrangements.Length > 10)
				{
					
					string matchid = arrangements[0];
					string league = arrangements[1];
					string hometeam = arrangements[2];
					string awayteam = arrangements[3];
					
					// This value is always replaced by the conversion two lines below. A failed
					// timestamp parse produces the same epoch through UnixTimeStampToDateTime.
					DateTime kickoffdate = new DateTime(1970,1,1,0,0,0,0).ToLocalTime();
					double pUnixTimeStamp = 0.00;
					double.TryParse(arrangements[4], out pUnixTimeStamp);
					kickoffdate = UnixTimeStampToDateTime(pUnixTimeStamp);
					
					// A field that fails to parse sets its round or score to 0.
					int round, homeScore, awayScore;
					int.TryParse(arrangements[5], out round);
					int.TryParse(arrangements[6], out homeScore);
					int.TryParse(arrangements[7], out awayScore);
					
					int homeRedCards = 0;
					int.TryParse(arrangements[8], out homeRedCards); 
					
					int awayRedCards = 0;
					int.TryParse(arrangements[9], out awayRedCards);
					
					string timeFixture = arrangements[10];
					
					Match match = new Match(league, hometeam, awayteam, kickoffdate,
					                        round, homeScore, awayScore, matchid, homeRedCards, awayRedCards, timeFixture);
					
					mList.Add(match);
				}				
			}
			
			// Runs are keyed by the local kickoff date formatted with ToShortDateString, so the
			// current culture and the device's time zone decide which matches share a day, and
			// times of day are ignored. Matches are grouped only when they arrive next to each
			// other.
			mnLeague = 0;
			string day = string.Empty;
			
			for(int i = 0; i < mList.Count; i ++)
			{
				if( i == 0 )
				{
					day = ((Match)mList.ToArray()[i]).getDate().ToShortDateString();
					mnLeague ++;
				}
				else
				{
					if( string.Compare(day, ((Match)mList.ToArray()[i]).getDate().ToShortDateString()) != 0 )
					{
						day = ((Match)mList.ToArray()[i]).getDate().ToShortDateString();
						mnLeague ++;
					}
				}
			}
			
			if( mnLeague > 0 )
			{
				mnCountContentLeague = new int[mnLeague];
			}
			
			//only one date
			if( mnLeague == 1 )
			{
				mnCountContentLeague[0] = mList.Count;
			}
			
			int cntContent = 0;
			int cntLeague = 0;
			
			// Example: kickoffs on day 1, day 1 and day 2 give mnLeague 2 and counts [2, 1],
			// traced step by step as in Competitions.Deserialize.
			for( int i = 0; i < mList.Count && mnLeague > 1; i ++ )
			{
				if(i == 0)
				{
					day = ((Match)mList.ToArray()[i]).getDate().ToShortDateString();
					cntContent ++;
				}else
				{
					if(string.Compare(day, ((Match)mList.ToArray()[i]).getDate().ToShortDateString()) != 0)
					{
						day = ((Match)mList.ToArray()[i]).getDate().ToShortDateString();
						mnCountContentLeague[cntLeague] = cntContent;
						cntLeague ++;
						cntContent = 1;
					}
					else
					{
						cntContent ++;
					}
				}
				
				if( i == mList.Count - 1 )
				{
					mnCountContentLeague[cntLeague] = cntContent;
				}
			}			
		}
		
		/// <summary>
		/// Performs the same conversion as Bettings.UnixTimeStampToDateTime: the seconds are added
		/// to the epoch, which is read as UTC, and the result is returned in local time.
		/// </summary>
		public static DateTime UnixTimeStampToDateTime(double unixTimeStamp)
		{
			// Unix timestamp is seconds past epoch
			DateTime dtDateTime = new DateTime(1970,1,1,0,0,0,0);
			dtDateTime = dtDateTime.AddSeconds(unixTimeStamp).ToLocalTime();
			return dtDateTime;
		}	
		
	}
	
	//==========================================================================================
	// 																						 FriendDetail
	public class FriendDetail : SoccerData {
		
		/// <summary>
		/// Player summary keyed by a 64-bit id. The two-argument constructor sets only the name and
		/// id, leaving every statistic and kit value at 0 and the achievement text null.
		/// </summary>
		string msName;
		long mnFbID;

		int mnWinPercentage;
		int mnMaxJuggling;
		int mnCoin;
		int mnDrawPercentage;
		int mnLosePercentage;
		int mnMatchResultPercentage;
		int mnCorrectScorePercentage;
		int mnMaxCoin;
		int mnCorrectQuiz;

		string msAchivementCollection;
		
		int mnShirt;
		int mnShort;
		int mnSock;
		int mnShoe;
		
		public FriendDetail(string name, long fbID, int winPercetage, int maxJuggling, int coin,
		                    int drawPercentage, int losePercentage, int matchResultPercentage,
		                    int correctScorePercetage, int maxCoin, int correctQuiz, string achivementCollection,
		                    int jerseyShirt, int jerseyShort, int jerseySock, int jerseyShoe) :
			base (string.Empty, string.Empty, string.Empty, DateTime.Now, string.Empty, string.Empty) {
			
			msName = name;
			mnFbID = fbID;
			mnWinPercentage = winPercetage;
			mnMaxJuggling = maxJuggling;
			mnCoin = coin;
			mnDrawPercentage = drawPercentage;
			mnLosePercentage = losePercentage;
			mnMatchResultPercentage = matchResultPercentage;
			mnCorrectScorePercentage = correctScorePercetage;
			mnMaxCoin = maxCoin ;
			mnCorrectQuiz = correctQuiz;
			msAchivementCollection = achivementCollection;
			
			mnShirt = jerseyShirt;
			mnShort = jerseyShort;
			mnSock = jerseySock;
			mnShoe = jerseyShoe;
		}
		
		public FriendDetail(string name, long fbID) :
			base (string.Empty, string.Empty, string.Empty, DateTime.Now, string.Empty, string.Empty) {
			
			msName = name;
			mnFbID = fbID;
		}
		
			
		public string getName()
		{
			return msName;
		}
	
		/// <summary>
		/// Returns the 64-bit id stored in mnFbID.
		/// </summary>
		public long getid()
		{
			return mnFbID;
		}
	
		public int getWinPercentage()
		{
			return mnWinPercentage;
		}

		public int getMaxJuggling()
		{
			return mnMaxJuggling;
		}

		public int getCoin()
		{
			return mnCoin;
		}
		
		public int getDrawPercentage() {
			return mnDrawPercentage;
		}
		
		public int getLosePercentage() {
			return mnLosePercentage;
		}
		
		public int getMatchResultPercentage() {
			return mnMatchResultPercentage;
		}
		
		public int getCorrectScorePercentage() {
			return mnCorrectScorePercentage;
		}
		
		public int getMaxCoin() {
			return mnMaxCoin;
		}
		
		public int getCorrectQuiz() {
			return mnCorrectQuiz;
		}
		
		public string getAchivementCollection() {
			return msAchivementCollection;
		}
		
		public int getShirt() {
			return mnShirt;
		}
		
		public int getShort() {
			return mnShort;
		}
		
		public int getSock() {
			return mnSock;
		}
		
		public int getShoe() {
			return mnShoe;
		}
	}
	
	//==========================================================================================
	// 																						 GameQuiz
	public class GameQuiz : SoccerData {

		/// <summary>
		/// Quiz state record. The two-argument constructor leaves mnReduce and mnZoom at 0.
		/// </summary>
		int mnQuizid;
		int mnTries;
		int mnReduce;
		int mnZoom;
		
		public GameQuiz(int quizid, int tries) :
			base(string.Empty, string.Empty, string.Empty, DateTime.Now, string.Empty, string.Empty) {
			
			mnQuizid = quizid;
			mnTries = tries; 
		}

		public GameQuiz(int quizid, int tries, int reduce, int zoom) :
			base(string.Empty, string.Empty, string.Empty, DateTime.Now, string.Empty, string.Empty) {
			
			mnQuizid = quizid;
			mnTries = tries; 
			mnReduce = reduce;
			mnZoom = zoom;
		}
		
		public int getZoom() {
			return mnZoom;
		}
		
		public int getReduce() {
			return mnReduce;	
		}
			
		public int getId() {
			return mnQuizid;
		}
		
		public int getTries() {
			return mnTries;
		}
	}
}
