/*
 * Holds the fixed text for talking to the score backend: a root address, server script names,
 * query fragments, request keys and error messages. Script names ending in '?' expect a query to
 * follow. Fragments that start with '&' are meant to come after an earlier parameter, while those
 * without it open the query, so a request can be built by plain concatenation in that order.
 * Values such as "MATCH" or "teams" hold no '=' and no script name, so they are not URL parts by
 * themselves. The type keeps no state; callers read each value through the class name.
 */
namespace Communication
{
    /// <summary>
    /// Every member is a public const string, so there is nothing to construct. C# copies const
    /// values into the code that references them, so a changed value reaches another assembly only
    /// after that assembly is rebuilt.
    /// </summary>
    public class ConstCommunication
    {
        /// <summary>
        /// Ends in '/', and the script names below have no leading slash, so joining this with any
        /// of them gives one path with a single separator.
        /// </summary>
        public const string VARIABLE_BASE_URL = "http://www.scores-backend.example/speedscore/";

        // NEWS
        public const string VARIABLE_NEWS_URL = "news.php";
        public const string VARIABLE_NEWS = "NEWS";
        public const string VARIABLE_HEADLINE = "HEADLINE";
        /// <summary>
        /// Like the news script name above it, this ends without '?'. It is therefore a complete
        /// path, and a query would need VARIABLE_QUESTION_MARK placed before it.
        /// </summary>
        public const string VARIABLE_HEADLINE_URL = "headlines.php";

        public const string VARIABLE_ERROR_CONNECT_TO_SERVER = "Cannot Connect to Server";

        public const string VARIABLE_EMPTY_STRING = "";

        // Matches COMMUNICATION
        public const string VARIABLE_MATCHES = "MATCHES";
        public const string VARIABLE_MATCHES_URL = "matches.php";

        // MatchesTime
        public const string VARIABLE_MATCHESTIME = "MATCHESTIME";
        /// <summary>
        /// Names the same script as VARIABLE_MATCHES_URL but ends in '?', so VARIABLE_TIME_PARAM
        /// can follow directly; with the value 1200 the two give "matches.php?time=1200".
        /// </summary>
        public const string VARIABLE_MATCHESTIME_URL = "matches.php?";
        public const string VARIABLE_TIME_PARAM = "time=";

        // MATCH COMMUNICATION
        public const string VARIABLE_MATCH = "MATCH";
        public const string VARIABLE_MATCH_URL = "match.php?";
        public const string VARIABLE_MATCH_HEAD2HEAD = "HEAD2HEAD";
        public const string VARIABLE_MATCH_EVENT = "EVENT";
        public const string VARIABLE_MATCH_LINEUP = "LINEUP";
        /// <summary>
        /// Starts with '&amp;' because it must follow the match id; the same text appears again as
        /// VARIABLE_TYPE_PARAM.
        /// </summary>
        public const string VARIABLE_MATCH_TYPE_PARAM = "&type=";
        public const string VARIABLE_ERROR_INVALID_PARAMS_LIST = "Invalid params List";
        /// <summary>
        /// Has no '&amp;', so it opens the query right after VARIABLE_MATCH_URL. For example,
        /// VARIABLE_MATCH_URL + this + "42" + VARIABLE_MATCH_TYPE_PARAM + VARIABLE_MATCH_LINEUP
        /// gives "match.php?matchid=42&amp;type=LINEUP".
        /// </summary>
        public const string VARIABLE_MATCH_ID_PARAM = "matchid=";




        public const string VARIABLE_STATISTICS = "STATISTICS";
        public const string VARIABLE_STATISTICS_URL = "statistics.php?";

        // TableRank COMMUNICATION
        public const string VARIABLE_LIVETABLE = "LIVETABLE";
        public const string VARIABLE_LIVETABLE_BY_TEAM_ID = "LIVETABLEBYTEAMID";
        /// <summary>
        /// These event fragments have no leading '&amp;', so each must come first after
        /// VARIABLE_LIVETABLE_URL. A further parameter needs VARIABLE_AMPERSEN_STRING or a
        /// '&amp;'-prefixed fragment; for example, "livetable.php?" + this + "&amp;" + "teamid=" +
        /// "7" gives "livetable.php?event=teamid&amp;teamid=7".
        /// </summary>
        public const string VARIABLE_LIVETABLE_BY_TEAM_ID_PARAM = "event=teamid";
        public const string VARIABLE_LIVETABLE_BY_MATCH_ID_PARAM = "event=matchid";
        public const string VARIABLE_LIVETABLE_BY_LEAGUE = "LIVETABLEBYLEAGUE";
        public const string VARIABLE_LIVETABLE_BY_LEAGUE_PARAM = "event=league";
        public const string VARIABLE_LEAGUECHART = "LEAGUECHART";
        public const string VARIABLE_LIVETABLE_URL = "livetable.php?";

        // Betting Communication
        public const string VARIABLE_BETTING = "BETTING";
        public const string VARIABLE_BETTING_SAVE = "BETTINGSAVE";
        /// <summary>
        /// The same script text is also held by VARIABLE_BET_FRIEND_URL, VARIABLE_REDEEM_COIN_URL
        /// and VARIABLE_BETTING_URL. Requests through any of these four names reach one script and
        /// differ only in the event and other parameters appended.
        /// </summary>
        public const string VARIABLE_BETTING_SAVE_URL = "betdata.php?";
        /// <summary>
        /// The leading '&amp;' places this after another parameter; VARIABLE_USERID_PROFILE_PARAM
        /// and VARIABLE_USER_ID carry the same name without '&amp;' for the first position.
        /// </summary>
        public const string VARIABLE_USERID_PARAM = "&userid=";
        public const string VARIABLE_BET_TYPE_PARAM = "&bettype=";
        public const string VARIABLE_TYPE_PARAM = "&type=";
        public const string VARIABLE_BET_CHOICE_PARAM = "&choice=";
        public const string VARIABLE_BET_COINS_PARAM = "&coins=";

        public const string VARIABLE_PROFILE_GET = "PROFILE";
        public const string VARIABLE_PROFILE_GET_OTHER = "PROFILE";

        public const string VARIABLE_REGISTER_USER = "registeruser";
        public const string VARIABLE_REGISTER_PARAM = "event=reguser";
        public const string VARIABLE_REGISTER_GET_OTHER_PARAM = "event=getuser";

        public const string VARIABLE_PROFILE_GET_URL = "personal_data.php?";
        /// <summary>
        /// Has no '&amp;', so it opens the query after VARIABLE_PROFILE_GET_URL;
        /// "personal_data.php?" + this + "9" gives "personal_data.php?userid=9".
        /// </summary>
        public const string VARIABLE_USERID_PROFILE_PARAM = "userid=";

        public const string VARIABLE_PROFILE_SAVE = "PROFILESAVE";
        public const string VARIABLE_USERNAME_PROFILE_PARAM = "&username=";
        /// <summary>
        /// These four fragments, like the avatar event below them, carry no '&amp;'. When one of
        /// them is not first in a query, a separator has to be added before it.
        /// </summary>
        public const string VARIABLE_PROFILE_TOP_PARAM = "top=";
        public const string VARIABLE_PROFILE_BOT_PARAM = "bot=";
        public const string VARIABLE_PROFILE_SOK_PARAM = "sok=";
        public const string VARIABLE_PROFILE_SHO_PARAM = "sho=";
        public const string VARIABLE_PROFILE_SAVE_AVATAR_EVENT = "event=setavatar";

        public const string VARIABLE_PROFILE_ACHIVEMENT = "ACHIVEMENT";
        public const string VARIABLE_PROFILE_ACHIVEMENT_URL = "achiev.php?";
        /// <summary>
        /// The text "event=show" is also held by the bet-history and coin-history show events, so
        /// the three differ only in the script they are appended to.
        /// </summary>
        public const string VARIABLE_PROFILE_ACHIVEMENT_SHOW_PARAM = "event=show";

        public const string VARIABLE_COMPETITION = "COMPETITION";
        public const string VARIABLE_COMPETITION_URL = "competition.php?";

        public const string VARIABLE_FIXTURES = "FIXTURES";
        public const string VARIABLE_FIXTURESBYTEAMID = "FIXTURESBYTEAMID";
        public const string VARIABLE_FIXTURES2_URL = "fixtures2.php";
        /// <summary>
        /// Needed to join a query to scripts that end without '?', such as VARIABLE_FIXTURES2_URL.
        /// </summary>
        public const string VARIABLE_QUESTION_MARK = "?";
        public const string VARIABLE_TEAM_ID_PARAM = "teamid=";
        public const string VARIABLE_TEAM_FIXTURE_LIST = "event=list";
        public const string VARIABLE_FIXTURES_URL = "fixtures.php?";
        public const string VARIABLE_LEAGUE_PARAM = "league=";

        /// <summary>
        /// Two forms of one parameter: this one follows an earlier parameter, and
        /// VARIABLE_TOKEN_PARAM2 opens a query, for example directly after VARIABLE_TOKEN_URL.
        /// </summary>
        public const string VARIABLE_TOKEN_PARAM = "&tokenkey=";
        public const string VARIABLE_TOKEN_PARAM2 = "tokenkey=";

        public const string VARIABLE_TOKEN_URL = "token.php?";

        public const string EMPTY_STRING = "";
        /// <summary>
        /// Message text, not a URL part.
        /// </summary>
        public const string VARIABLE_ERROR_INVALID_USERID_PARAM = "Invalid parameter userid";
        public const string VARIABLE_ERROR_INVALID_TOKEN_KEY_PARAM = "Invalid parameter token key";
        public const string VARIABLE_ERROR_INVALID_REQUEST_TYPE_PARAM = "Invalid parameter request type";

        public const string VARIABLE_ITEMS = "ITEMS";
        public const string VARIABLE_ITEMS_URL = "items.php?";

        public const string VARIABLE_ITEMS_PURCHASE = "ITEM_PURCHASE";
        public const string VARIABLE_ITEMS_GIFT = "ITEM_GIFT";

        public const string VARIABLE_SAVE_AVATAR = "AVATARSAVE";

        /// <summary>
        /// Both item events carry no '&amp;', so either one has to be the first fragment after
        /// VARIABLE_ITEMS_URL.
        /// </summary>
        public const string VARIABLE_ITEMS_UNLOCK_EVENT_PARAM = "event=getinv";
        public const string VARIABLE_ITEMS_BUY_EVENT_PARAM = "event=buyinv";

        public const string VARIABLE_GAME_QUIZ = "GAMEQUIZ";
        public const string VARIABLE_GAME_QUIZ_URL = "quiz.php?";
        /// <summary>
        /// "id=" and "ids=" are distinct parameter names; the plural one is a separate field, not a
        /// repeat of the first.
        /// </summary>
        public const string VARIABLE_ID_QUIZ = "id=";
        public const string VARIABLE_IDS_QUIZ = "ids=";
        public const string VARIABLE_ANS_QUIZ = "ans=";

        public const string VARIABLE_EVENT_GET_STAT = "event=getstat";
        public const string VARIABLE_EVENT_SET_STAT = "event=setstat";
        public const string VARIABLE_SET_GAME_QUIZ = "SETANSWERGAMEQUIZ";

        public const string VARIABLE_GET_ANSW_NUM = "GETANSWNUM";
        public const string VARIABLE_GET_ANSW_NUM_EVENT = "event=getallstat";

        // Betting Communication
        public const string VARIABLE_APP_REQUEST = "apprequest";
        public const string VARIABLE_BET_FRIEND_REQUEST = "betfriendrequest";
        public const string VARIABLE_BET_FRIEND_URL = "betdata.php?";
        public const string VARIABLE_BET_FRIEND_EVENT_REQ = "event=betfrreq";
        public const string VARIABLE_BET_FRIEND_FRID = "frid=";
        public const string VARIABLE_BET_FRIEND_VOOR = "vo=";
        public const string VARIABLE_APP_REQUEST_URL = "user_request.php?";
        public const string VARIABLE_FROM_PARAM = "from=";
        public const string VARIABLE_TO_USER_PARAM = "&to_user=";
        /// <summary>
        /// The value "Y" is already part of this fragment, so nothing is appended after it;
        /// VARIABLE_COUNTER_BET_PARAM and VARIABLE_BETHISTORIES_ACHV_PARAM follow the same pattern.
        /// </summary>
        public const string VARIABLE_BET_REQUEST_PARAM = "&betrequest=Y";
        public const string VARIABLE_REQUEST_ID_PARAM = "&request_id=";
        /// <summary>
        /// Two forms of the request id: the '&amp;' form follows another parameter, and this one
        /// opens the query.
        /// </summary>
        public const string VARIABLE_REQUEST_ID_PARAM2 = "request_id=";
        public const string VARIABLE_DATA_PARAM = "&data=";
        /// <summary>
        /// A plain separator that is not part of any fixed URL; joining the values 3 and 5 with it
        /// gives "3,5".
        /// </summary>
        public const string COMMA_STRING = ",";

        // App request
        public const string VARIABLE_APP_REQUESTS = "apprequests";
        /// <summary>
        /// Same text as VARIABLE_USERID_PROFILE_PARAM under another name.
        /// </summary>
        public const string VARIABLE_USER_ID = "userid=";
        public const string VARIABLE_VIEW_WAITING_REQUEST = "viewwaiting";
        public const string VARIABLE_VIEW_REQUEST_PARAM = "event=onrequest";
        public const string VARIABLE_VIEW_WAITING_REQUEST_PARAM = "event=onwaiting";

        // Accept betting
        public const string VARIABLE_ACCEPT_BET = "acceptbet";
        public const string VARIABLE_ACCEPT_BET_EVENT = "event=acceptbet";

        // View On Going
        public const string VARIABLE_VIEW_ON_GOING = "viewongoing";
        public const string VARIABLE_VIEW_ON_GOING_PARAM = "event=ongoing";

        public const string VARIABLE_REJECT_BET = "rejectbet";
        public const string VARIABLE_REJECT_BET_EVENT = "event=rejectbet";

        public const string VARIABLE_COUNTER_BET = "counterbet";
        public const string VARIABLE_COUNTER_BET_PARAM = "&counterbet=Y";

        public const string VARIABLE_FACEBOOK_NAME_PARAM = "&fbname=";
        public const string VARIABLE_EMAIL_PARAM = "&email=";
        public const string VARIABLE_PICTURE_PARAM = "&picture=";

        public const string VARIABLE_REDEEM_COIN = "redeemcoin";
        public const string VARIABLE_REDEEM_COIN_URL = "betdata.php?";
        public const string VARIABLE_REDEEM_SHOW_EVENT = "event=showredeem";
        public const string VARIABLE_REDEEM_DO_EVENT = "event=doredeem";

        public const string VARIABLE_ESPN_BODY_NEWS = "espnbodynews";
        public const string VARIABLE_ESPN_BODY_NEWS_URL = "getbodyespn.php?";
        public const string VARIABLE_ESPN_BODY_NEWS_PARAM = "url=";

        /// <summary>
        /// Separator for joining fragments that carry no leading '&amp;', such as "event=..."
        /// followed by "teamid=".
        /// </summary>
        public const string VARIABLE_AMPERSEN_STRING = "&";

        public const string VARIABLE_TEAMS = "teams";
        /// <summary>
        /// Holds only the parameter name, unlike the full sentence in
        /// VARIABLE_ERROR_INVALID_USERID_PARAM.
        /// </summary>
        public const string VARIABLE_ERROR_INVALID_USERID_PARAMETER = "userid";

        public const string VARIABLE_BETHISTORIES = "bethistories";
        public const string VARIABLE_BETHISTORIES_ACHV = "bethistoriesachv";
        public const string VARIABLE_BETHISTORIES_ACHV_PARAM = "&isother=Y";

        public const string VARIABLE_COINHISTORIES = "coinhistories";
        public const string VARIABLE_AVATAR = "avatar";
        public const string VARIABLE_REDEEM_USER_COIN = "redeemusercoin";
        /// <summary>
        /// Has no '&amp;', so it must open the query or be preceded by VARIABLE_AMPERSEN_STRING.
        /// </summary>
        public const string VARIABLE_REDEEM_ID_PARAM = "betid=";

        public const string VARIABLE_TOP_SCORER = "topscorer";
        public const string VARIABLE_TOP_SCORER_URL = "topscorer.php?";
        public const string VARIABLE_TOP_SCORER_EVENT_BY_LEAGUE = "event=league";

        public const string VARIABLE_AVATAR_URL = "avatar.php?";

        public const string VARIABLE_BETHISTORIES_URL = "betting_history.php?";
        public const string VARIABLE_BETHISTORIES_SHOW_EVENT = "event=show";

        public const string VARIABLE_COINHISTORIES_URL = "coin_history.php?";
        public const string VARIABLE_COINHISTORIES_SHOW_EVENT = "event=show";

        // Facebook Stuff

        public const string VARIABLE_FACEBOOK_FRIENDS = "facebookfriends";
        public const string VARIABLE_FACEBOOK_FRIENDS_URL = "facebookfriend.php?";
        /// <summary>
        /// The same script as the line above, without '?', so VARIABLE_QUESTION_MARK must be added
        /// before any query.
        /// </summary>
        public const string VARIABLE_FACEBOOK_FRIENDS_URL2 = "facebookfriend.php";
        public const string VARIABLE_FACEBOOK_FRIEND_PARAM = "fr=";
        public const string VARIABLE_FACEBOOK_FRIEND_EVENT = "event=list";
        public const string VARIABLE_SENDER_COIN_FRIENDS = "SENDERCOINFRIENDS";
        public const string VARIABLE_SENDER_COIN_FRIENDS_EVENT_PARAM = "event=getfriend";

        /// <summary>
        /// Name and value held apart; joined with '=' they give the same text as the "event=list"
        /// fragment above.
        /// </summary>
        public const string VARIABLE_EVENT = "event";
        public const string VARIABLE_FACEBOOK_FRIEND_EVENT_LIST = "list";

        // Team
        public const string VARIABLE_TEAMS_URL = "teams.php?";
        public const string VARIABLE_TEAMS_PARAM = "country=";

        // Achivement
        public const string VARIABLE_ACHIVEMENT_SETFLAG = "achivementsetflag";

        /// <summary>
        /// Two forms of the item id, with and without '&amp;'; the purchase, lock and price
        /// fragments that follow have no '&amp;', so a separator must be added before any of them
        /// that is not first.
        /// </summary>
        public const string VARIABLE_ITEM_ID_PARAM = "&itemid=";
        public const string VARIABLE_ITEM_ID = "itemid=";
        public const string VARIABLE_IS_PURCHASE = "ispurchase=";
        public const string VARIABLE_LOCK = "lock=";
        public const string VARIABLE_PRICE = "price=";

        public const string VARIABLE_PROFILE_SET_JUGGLE = "SETJUGGLE";
        public const string VARIABLE_JUGGLE_PARAM = "jug=";
        public const string VARIABLE_EVENT_SET_JUGGLE = "event=setjug";

        public const string VARIABLE_PROFILE_ADD_EXP = "ADDEXP";
        public const string VARIABLE_ADDEXP_PARAM = "exp=";
        public const string VARIABLE_EVENT_ADDEXP = "event=addexp";

        public const string VARIABLE_BETTING_URL = "betdata.php?";
        public const string VARIABLE_PERMATCHGETBET = "VARIABLEPERMATCHGETBET";
        public const string VARIABLE_EVENT_PERMATCHGETBET = "event=getbet";
        public const string VARIABLE_ODD_PARAM = "odd=";

        /// <summary>
        /// Has no matching request key of its own here, unlike the neighbouring events that each
        /// sit beside one.
        /// </summary>
        public const string VARIABLE_EVENT_MRSETBET = "event=setmrbet";


        public const string VARIABLE_GETMYBETSTATUS = "GETMYBETSTATUS";
        public const string VARIABLE_EVENT_GETMYBETSTATUS = "event=mybet";

        public const string VARIABLE_GET_COIN = "GETUSERCOIN";
        public const string VARIABLE_EVENT_GET_COIN = "event=getcoin";

        /// <summary>
        /// A complete name-and-value fragment without '&amp;', unlike VARIABLE_TYPE_PARAM. It can
        /// only open a query unless a separator is added before it.
        /// </summary>
        public const string VARIABLE_BET_FRIEND_TYPE_MR = "type=Frd_MrReq";

        public const string VARIABLE_CANCEL_ON_WAITING = "CANCELWAITINGBET";
        public const string VARIABLE_CANCEL_ON_WAITING_EVENT = "event=cncwaitbet";

        public const string VARIABLE_GAME_QUIZ_ADD_REDUCE = "ADDREDUCEPOINT";
        public const string VARIABLE_GAME_QUIZ_ADD_REDUCE_EVENT = "event=addReduce";

        public const string VARIABLE_GAME_QUIZ_ADD_ZOOM = "ADDZOOMPOINT";
        public const string VARIABLE_GAME_QUIZ_ADD_ZOOM_EVENT = "event=addZoom";

        public const string VARIABLE_REG_DEVICE = "REGDEVICE";
        public const string VARIABLE_REG_DEVICE_EVENT = "event=regdev";
        /// <summary>
        /// Has no '&amp;', so it must open the query or follow VARIABLE_AMPERSEN_STRING; the same
        /// holds for VARIABLE_JUGGLE_PARAM and VARIABLE_ADDEXP_PARAM.
        /// </summary>
        public const string VARIABLE_DEVICE_PARAM = "dev=";

        public const string VARIABLE_PROFILE_SEND_COIN = "SENDCOIN";
        public const string VARIABLE_PROFILE_SEND_COIN_EVENT_PARAM = "event=sendcoin";

        public const string VARIABLE_PROFILE_STORE_INVITATION_NUMBER = "STOREINVITE";
        public const string VARIABLE_PROFILE_STORE_INVITATION_NUMBER_EVENT = "event=invitenum";

        /// <summary>
        /// Has no '&amp;', so after VARIABLE_PROFILE_STORE_INVITATION_NUMBER_EVENT it needs a
        /// separator; for example, that event + "&amp;" + this + "3" gives
        /// "event=invitenum&amp;invnum=3".
        /// </summary>
        public const string VARIABLE_PROFILE_NUM_OF_INVITATION = "invnum=";

    }
}
