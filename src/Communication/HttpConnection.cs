/*
 * Builds a GET address for one of many named score-feed requests from a request-type string, a
 * positional parameter list and a token key, then starts a Unity WWW download and lets the caller
 * poll until it ends. getRequest resets flag and picks the endpoint and query by testing
 * requestType against each known name in turn. It then logs the address with the token masked and
 * starts the WaitForCallBack coroutine, which sets flag once the download finishes. Callers poll
 * isFinish and read getHttpContent only after it returns true. The www and flag fields are shared
 * by all calls, so each new request replaces the previous download handle and resets completion.
 */
using UnityEngine;
using System.Collections;
namespace Communication
{
    /// <summary>
    /// Must sit on an active GameObject, because StartCoroutine drives the wait that eventually
    /// sets flag.
    /// </summary>
    public class HttpConnection : MonoBehaviour
    {
        /// <summary>
        /// Handle of the most recent download. It is null until the first request that builds a
        /// non-empty address, and each later request replaces it.
        /// </summary>
        public WWW www;
        /// <summary>
        /// Completion marker. It is set false at the start of every getRequest and true only by
        /// WaitForCallBack after the download has been yielded on.
        /// </summary>
        public bool flag;

        /// <summary>
        /// Form body that is handed to WWW only on the POST path of getRequest.
        /// </summary>
        private WWWForm postdata;
        /// <summary>
        /// Method for the current call. getRequest sets it to GET before choosing an endpoint, so
        /// the method check after the branches builds a plain WWW from the address.
        /// </summary>
        private string reqType;

        /// <summary>
        /// Reads aList by position, as strings except SETJUGGLE and ADDEXP, which read an int at
        /// index 1. Each branch decides which indices it needs. errMsg is written only on failure
        /// and never cleared here, so a caller must empty it first to tell success from a stale
        /// message. When the download starts, the caller's aList is emptied.
        /// </summary>
        public void getRequest(string requestType, ArrayList aList, ref string errMsg, string tokenKey)
        {
            // Reset before any validation, so isFinish reports false from here on, even if this
            // call returns early or never starts a download.
            flag = false;

            // A null or empty type aborts before any address is built, and aList is left as
            // passed.
            if (string.IsNullOrEmpty(requestType))
            {
                errMsg = "Invalid parameter request type";
                return;
            }

            // A failure inside the branches is caught below and reported through errMsg instead of
            // being thrown. Examples are an index past the end of aList or a value of the wrong
            // type for its cast.
            try
            {
                // Stays empty when requestType matches none of the names below. In that case no
                // download starts, flag stays false and errMsg is not touched.
                string url_content = string.Empty;
                reqType = "GET";
                // string.Compare without options is case-sensitive, and 0 means equal. NEWS and
                // news are therefore different types, and callers must match the mixed upper and
                // lower case names exactly.
                if (string.Compare(requestType, "NEWS") == 0)
                {
                    // NEWS, HEADLINE and MATCHES read nothing from aList and send no token.
                    url_content = "http://api.scorefeed.example/speedscore/news.php";
                }
                else if (string.Compare(requestType, "HEADLINE") == 0)
                {
                    url_content = "http://api.scorefeed.example/speedscore/headlines.php";
                }
                else if (string.Compare(requestType, "MATCHES") == 0)
                {
                    url_content = "http://api.scorefeed.example/speedscore/matches.php";
                }
                else if (string.Compare(requestType, "MATCH") == 0)
                {
                    if (aList.Count < 1)
                    {
                        errMsg = "Invalid params List";
                        return;
                    }

                    // MATCH takes the match id from aList[0] and the detail kind from aList[1].
                    url_content = "http://api.scorefeed.example/speedscore/match.php?matchid=";
                    url_content += (string)aList[0];
                    url_content += "&type=";
                    // Only HEAD2HEAD, EVENT and LINEUP are copied. Any other value leaves type
                    // empty, so match 7 with kind FOO gives matchid=7&type=&tokenkey= followed by
                    // the token.
                    if (string.Compare((string)aList[1], "HEAD2HEAD") == 0)
                    {
                        url_content += "HEAD2HEAD";
                    }
                    else if (string.Compare((string)aList[1], "EVENT") == 0)
                    {
                        url_content += "EVENT";
                    }
                    else if (string.Compare((string)aList[1], "LINEUP") == 0)
                    {
                        url_content += "LINEUP";
                    }
                    // The token is appended as given, with no escaping.
                    url_content += "&tokenkey=";
                    url_content += tokenKey;
                }
                else if (string.Compare(requestType, "STATISTICS") == 0)
                {
                    if (aList.Count < 1)
                    {
                        errMsg = "Invalid params List";
                        return;
                    }

                    // STATISTICS needs at least one entry, the match id, and sends the token.
                    url_content = "http://api.scorefeed.example/speedscore/statistics.php?matchid=";
                    url_content += (string)aList[0];
                    url_content += "&tokenkey=";
                    url_content += tokenKey;
                }
                else if (string.Compare(requestType, "LIVETABLE") == 0)
                {
                    if (aList.Count < 1)
                    {
                        errMsg = "Invalid params List";
                        return;
                    }

                    // LIVETABLE keys the table by match id from aList[0], with the fixed event
                    // matchid.
                    url_content = "http://api.scorefeed.example/speedscore/livetable.php?matchid=";
                    url_content += (string)aList[0];
                    url_content += "&";
                    url_content += "event=matchid";
                }
                else if (string.Compare(requestType, "VARIABLEPERMATCHGETBET") == 0)
                {
                    // Reads aList[0] as the match id. On an empty list the indexer throws, and the
                    // catch sets errMsg.
                    url_content = "http://api.scorefeed.example/speedscore/betdata.php?matchid=";
                    url_content += (string)aList[0];
                    url_content += "&";
                    url_content += "event=getbet";
                }
                else if (string.Compare(requestType, "BETTINGSAVE") == 0)
                {
                    // BETTINGSAVE reads six entries in this order: match id, user id, bet type,
                    // choice, coins, odd. Only the choice has spaces escaped, so Home Win is sent
                    // as Home%20Win.
                    url_content = "http://api.scorefeed.example/speedscore/betdata.php?matchid=";
                    url_content += (string)aList[0];
                    url_content += "&userid=";
                    url_content += (string)aList[1];
                    url_content += "&bettype=";
                    url_content += (string)aList[2];
                    url_content += "&choice=";
                    // Replace escapes spaces only; other reserved characters such as & or # in the
                    // choice pass through unchanged.
                    url_content += ((string)aList[3]).Replace(" ", "%20");
                    url_content += "&coins=";
                    url_content += (string)aList[4];
                    url_content += "&";
                    url_content += "odd=";
                    url_content += (string)aList[5];
                    url_content += "&";
                    url_content += "event=setmrbet";
                }
                else if (string.Compare(requestType, "registeruser") == 0)
                {
                    url_content = "http://api.scorefeed.example/speedscore/personal_data.php?event=reguser&userid=";
                    url_content += (string)aList[0];
                    url_content += "&fbname=";
                    url_content += ((string)aList[1]).Replace(" ", "%20");
                    url_content += "&email=";
                    url_content += ((string)aList[2]).Replace("@", "%40");
                }
                else if (string.Compare(requestType, "PROFILE") == 0)
                {
                    // PROFILE needs one entry, the user id.
                    if (aList.Count < 1)
                    {
                        errMsg = "Invalid params List";
                        return;
                    }
                    url_content = "http://api.scorefeed.example/speedscore/personal_data.php?userid=";
                    url_content += (string)aList[0];
                    url_content += "&";
                    url_content += "event=getuser";
                }
                else if (string.Compare(requestType, "PROFILESAVE") == 0)
                {
                    // PROFILESAVE needs two entries, user id and user name. The name has spaces
                    // escaped, and the token is appended.
                    if (aList.Count < 2)
                    {
                        errMsg = "Invalid params List";
                        return;
                    }
                    url_content = "http://api.scorefeed.example/speedscore/personal_data.php?userid=";
                    url_content += (string)aList[0];
                    url_content += "&username=";
                    url_content += ((string)aList[1]).Replace(" ", "%20");
                    url_content += "&tokenkey=";
                    url_content += tokenKey;
                }
                else if (string.Compare(requestType, "ACHIVEMENT") == 0)
                {
                    // ACHIVEMENT reads the user id from aList[0] with the fixed event show.
                    url_content = "http://api.scorefeed.example/speedscore/achiev.php?userid=";
                    url_content += (string)aList[0];
                    url_content += "&";
                    url_content += "event=show";
                }
                else if (string.Compare(requestType, "COMPETITION") == 0)
                {
                    // COMPETITION ignores aList and sends only the token.
                    url_content = "http://api.scorefeed.example/speedscore/competition.php?";
                    url_content += "tokenkey=";
                    url_content += tokenKey;
                }
                else if (string.Compare(requestType, "FIXTURES") == 0)
                {
                    if (aList.Count < 1)
                    {
                        errMsg = "Invalid params List";
                        return;
                    }

                    // FIXTURES sends the league name from aList[0] with spaces escaped, plus the
                    // token.
                    url_content = "http://api.scorefeed.example/speedscore/fixtures.php?league=";
                    url_content += ((string)aList[0]).Replace(" ", "%20");
                    url_content += "&tokenkey=";
                    url_content += tokenKey;
                }
                else if (string.Compare(requestType, "GAMEQUIZ") == 0)
                {
                    // GAMEQUIZ reads the user id from aList[0] and the quiz id from aList[1].
                    url_content = "http://api.scorefeed.example/speedscore/quiz.php?userid=";
                    url_content += (string)aList[0];
                    url_content += "&";
                    url_content += "id=";
                    url_content += (string)aList[1];
                    url_content += "&";
                    url_content += "event=getstat";

                }
                else if (string.Compare(requestType, "ITEMS") == 0)
                {
                    // ITEMS reads the user id from aList[0] to fetch the inventory list.
                    url_content = "http://api.scorefeed.example/speedscore/items.php?userid=";
                    url_content += (string)aList[0];
                    url_content += "&";
                    url_content += "event=getinv";

                }
                else if (string.Compare(requestType, "apprequest") == 0)
                {
                    // apprequest needs seven entries. aList[0] and aList[1] are the sender and
                    // receiver, and aList[2] through aList[6] make up the data value.
                    if (aList.Count < 7)
                    {
                        errMsg = "Invalid params List";
                        return;
                    }
                    // Entries 2 to 6 are joined with commas into one value, and only entry 4 has
                    // spaces escaped. For example 12, 1, Home Win, 50, 2.5 becomes
                    // 12,1,Home%20Win,50,2.5.
                    string bet_data = (string)aList[2];
                    bet_data += ",";
                    bet_data += (string)aList[3];
                    bet_data += ",";
                    bet_data += ((string)aList[4]).Replace(" ", "%20");
                    bet_data += ",";
                    bet_data += (string)aList[5];
                    bet_data += ",";
                    bet_data += (string)aList[6];

                    // request_id is always sent with no value, and the joined bet data goes last.
                    url_content = "http://api.scorefeed.example/speedscore/user_request.php?from=";
                    url_content += (string)aList[0];
                    url_content += "&to_user=";
                    url_content += (string)aList[1];
                    url_content += "&betrequest=Y";
                    url_content += "&request_id=";
                    url_content += "&data=";
                    url_content += bet_data;

                }
                else if (string.Compare(requestType, "apprequests") == 0)
                {
                    // apprequests, viewwaiting and viewongoing share this shape, user id from
                    // aList[0] and match id from aList[1], and differ only in the event name.
                    url_content = "http://api.scorefeed.example/speedscore/user_request.php?userid=";
                    url_content += (string)aList[0];
                    url_content += "&";
                    url_content += "event=onrequest";
                    url_content += "&";
                    url_content += "matchid=";
                    url_content += (string)aList[1];
                }
                else if (string.Compare(requestType, "viewwaiting") == 0)
                {
                    url_content = "http://api.scorefeed.example/speedscore/user_request.php?userid=";
                    url_content += (string)aList[0];
                    url_content += "&";
                    url_content += "event=onwaiting";
                    url_content += "&";
                    url_content += "matchid=";
                    url_content += (string)aList[1];
                }
                else if (string.Compare(requestType, "acceptbet") == 0)
                {
                    // acceptbet and rejectbet address a bet by the id in aList[0] and differ only
                    // in the event name.
                    url_content = "http://api.scorefeed.example/speedscore/user_request.php?betid=";
                    url_content += (string)aList[0];
                    url_content += "&";
                    url_content += "event=acceptbet";
                }
                else if (string.Compare(requestType, "counterbet") == 0)
                {
                    if (aList.Count < 1)
                    {
                        errMsg = "Invalid params List";
                        return;
                    }
                    // counterbet needs one entry, the request id, and marks the request with
                    // counterbet=Y.
                    url_content = "http://api.scorefeed.example/speedscore/user_request.php?request_id=";
                    url_content += (string)aList[0];
                    url_content += "&counterbet=Y";
                }
                else if (string.Compare(requestType, "rejectbet") == 0)
                {
                    url_content = "http://api.scorefeed.example/speedscore/user_request.php?betid=";
                    url_content += (string)aList[0];
                    url_content += "&";
                    url_content += "event=rejectbet";
                }
                else if (string.Compare(requestType, "viewongoing") == 0)
                {
                    url_content = "http://api.scorefeed.example/speedscore/user_request.php?userid=";
                    url_content += (string)aList[0];
                    url_content += "&";
                    url_content += "event=ongoing";
                    url_content += "&";
                    url_content += "matchid=";
                    url_content += (string)aList[1];
                }
                else if (string.Compare(requestType, "espnbodynews") == 0)
                {
                    if (aList.Count < 1)
                    {
                        errMsg = "Invalid params List";
                        return;
                    }
                    // espnbodynews passes a whole target address as the value of a single url
                    // parameter.
                    url_content = "http://api.scorefeed.example/speedscore/getbodyespn.php?url=";
                    // Turning & into %26 keeps the target's own query inside that one value. Then
                    // %26 is put before every espnapi_public. For example, x?a=1&b=2 becomes
                    // x?a=1%26b=2, and x?espnapi_public becomes x?%26espnapi_public.
                    url_content += ((string)aList[0]).Replace("&", "%26").Replace("espnapi_public", "%26espnapi_public");
                }
                else if (string.Compare(requestType, "redeemcoin") == 0)
                {
                    if (aList.Count < 1)
                    {
                        errMsg = "Invalid params List";
                        return;
                    }
                    // redeemcoin needs one entry, the user id, and asks for the redeem list.
                    url_content = "http://api.scorefeed.example/speedscore/betdata.php?userid=";
                    url_content += (string)aList[0];
                    url_content += "&";
                    url_content += "event=showredeem";
                }
                else if (string.Compare(requestType, "redeemusercoin") == 0)
                {
                    // The order is swapped compared with most branches: the user id comes from
                    // aList[1] and the bet id from aList[0].
                    url_content = "http://api.scorefeed.example/speedscore/betdata.php?userid=";
                    url_content += (string)aList[1];
                    url_content += "&";
                    url_content += "betid=";
                    url_content += (string)aList[0];
                    url_content += "&";
                    url_content += "event=doredeem";
                }
                else if (string.Compare(requestType, "topscorer") == 0)
                {
                    // topscorer sends the league name from aList[0] with spaces escaped.
                    url_content = "http://api.scorefeed.example/speedscore/topscorer.php?league=";
                    url_content += ((string)aList[0]).Replace(" ", "%20");
                    url_content += "&";
                    url_content += "event=league";
                }
                else if (string.Compare(requestType, "avatar") == 0)
                {
                    if (aList.Count < 1)
                    {
                        errMsg = "Invalid params List";
                        return;
                    }
                    // avatar needs one entry, the user id.
                    url_content = "http://api.scorefeed.example/speedscore/avatar.php?userid=";
                    url_content += (string)aList[0];

                }
                else if (string.Compare(requestType, "bethistories") == 0)
                {
                    // bethistories and coinhistories both read the user id from aList[0] with
                    // event show, each against its own endpoint.
                    url_content = "http://api.scorefeed.example/speedscore/betting_history.php?userid=";
                    url_content += (string)aList[0];
                    url_content += "&";
                    url_content += "event=show";
                }
                else if (string.Compare(requestType, "coinhistories") == 0)
                {
                    url_content = "http://api.scorefeed.example/speedscore/coin_history.php?userid=";
                    url_content += (string)aList[0];
                    url_content += "&";
                    url_content += "event=show";
                }
                else if (string.Compare(requestType, "facebookfriends") == 0)
                {
                    // facebookfriends sends aList[0] as fr, unchanged.
                    url_content = "http://api.scorefeed.example/speedscore/facebookfriend.php?fr=";
                    url_content += (string)aList[0];
                    url_content += "&";
                    url_content += "event=list";
                }
                else if (string.Compare(requestType, "bethistoriesachv") == 0)
                {
                    if (aList.Count < 1)
                    {
                        errMsg = "Invalid params List";
                        return;
                    }
                    if (aList.Count < 1)
                    {
                        errMsg = "Invalid params List";
                        return;
                    }
                    // bethistoriesachv reads the same history as bethistories for the user in
                    // aList[0], but with isother=Y instead of event show.
                    url_content = "http://api.scorefeed.example/speedscore/betting_history.php?userid=";
                    url_content += (string)aList[0];
                    url_content += "&isother=Y";
                }
                else if (string.Compare(requestType, "teams") == 0)
                {
                    if (aList.Count < 1)
                    {
                        errMsg = "Invalid params List";
                        return;
                    }
                    // teams sends the country from aList[0] with spaces escaped.
                    url_content = "http://api.scorefeed.example/speedscore/teams.php?country=";
                    url_content += ((string)aList[0]).Replace(" ", "%20");
                }
                else if (string.Compare(requestType, "achivementsetflag") == 0)
                {
                    if (aList.Count < 2)
                    {
                        errMsg = "Invalid params List";
                        return;
                    }
                    // achivementsetflag needs two entries, user id and item id, and sends no
                    // event.
                    url_content = "http://api.scorefeed.example/speedscore/achiev.php?userid=";
                    url_content += (string)aList[0];
                    url_content += "&itemid=";
                    url_content += (string)aList[1];
                }
                else if (string.Compare(requestType, "ITEM_GIFT") == 0)
                {
                    if (aList.Count < 2)
                    {
                        errMsg = "Invalid params List";
                        return;
                    }
                    // ITEM_GIFT escapes spaces in both the user id and the item id. It always
                    // sends lock=1 and takes the price from aList[2].
                    url_content = "http://api.scorefeed.example/speedscore/items.php?userid=";
                    url_content += ((string)aList[0]).Replace(" ", "%20");
                    url_content += "&";
                    url_content += "itemid=";
                    url_content += ((string)aList[1]).Replace(" ", "%20");
                    url_content += "&";
                    url_content += "lock=";
                    url_content += "1";
                    url_content += "&";
                    url_content += "price=";
                    url_content += (string)aList[2];
                }
                else if (string.Compare(requestType, "ITEM_PURCHASE") == 0)
                {
                    // ITEM_PURCHASE reads user id, item id and price from the first three entries.
                    url_content = "http://api.scorefeed.example/speedscore/items.php?userid=";
                    url_content += (string)aList[0];
                    url_content += "&";
                    url_content += "itemid=";
                    url_content += (string)aList[1];
                    url_content += "&";
                    url_content += "price=";
                    url_content += (string)aList[2];
                    url_content += "&";
                    url_content += "event=buyinv";
                }
                else if (string.Compare(requestType, "MATCHESTIME") == 0)
                {
                    if (aList.Count < 2)
                    {
                        errMsg = "Invalid params List";
                        return;
                    }
                    // MATCHESTIME reads time from aList[1] and type from aList[2]. aList[0] is not
                    // used.
                    url_content = "http://api.scorefeed.example/speedscore/matches.php?time=";
                    url_content += (string)aList[1];
                    url_content += "&type=";
                    url_content += (string)aList[2];
                }
                else if (string.Compare(requestType, "SETJUGGLE") == 0)
                {
                    if (aList.Count < 2)
                    {
                        errMsg = "Invalid params List";
                        return;
                    }
                    // SETJUGGLE needs the user id in aList[0] and a number in aList[1].
                    url_content = "http://api.scorefeed.example/speedscore/personal_data.php?";
                    url_content += "&userid=";
                    url_content += (string)aList[0];
                    url_content += "&";
                    url_content += "jug=";
                    // The (int) cast unboxes, so aList[1] must hold a boxed int. A string such as
                    // "5" throws InvalidCastException, which the catch reports. The int is turned
                    // into text by the concatenation.
                    url_content += (int)aList[1];
                    url_content += "&";
                    url_content += "event=setjug";
                }
                else if (string.Compare(requestType, "ADDEXP") == 0)
                {
                    if (aList.Count < 2)
                    {
                        errMsg = "Invalid params List";
                        return;
                    }
                    // ADDEXP works like SETJUGGLE. aList[1] must be a boxed int and is sent as
                    // exp.
                    url_content = "http://api.scorefeed.example/speedscore/personal_data.php?";
                    url_content += "&userid=";
                    url_content += (string)aList[0];
                    url_content += "&";
                    url_content += "exp=";
                    url_content += (int)aList[1];
                    url_content += "&";
                    url_content += "event=addexp";
                }
                else if (string.Compare(requestType, "GETMYBETSTATUS") == 0)
                {

                    // GETMYBETSTATUS reads only the user id from aList[0].
                    url_content = "http://api.scorefeed.example/speedscore/betdata.php?";
                    url_content += "&userid=";
                    url_content += (string)aList[0];
                    url_content += "&";
                    url_content += "event=mybet";

                }
                else if (string.Compare(requestType, "SETANSWERGAMEQUIZ") == 0)
                {
                    // SETANSWERGAMEQUIZ reads four entries in order: user id, question id, answer,
                    // coins.
                    url_content = "http://api.scorefeed.example/speedscore/quiz.php?";
                    url_content += "&userid=";
                    url_content += (string)aList[0];
                    url_content += "&";
                    url_content += "id=";
                    url_content += (string)aList[1];
                    url_content += "&";
                    url_content += "ans=";
                    url_content += (string)aList[2];

                    url_content += "&coins=";
                    url_content += (string)aList[3];
                    url_content += "&";
                    url_content += "event=setstat";
                }
                else if (string.Compare(requestType, "GETUSERCOIN") == 0)
                {
                    // GETUSERCOIN reads only the user id from aList[0].
                    url_content = "http://api.scorefeed.example/speedscore/personal_data.php?";
                    url_content += "&userid=";
                    url_content += (string)aList[0];
                    url_content += "&";
                    url_content += "event=getcoin";
                }
                else if (string.Compare(requestType, "betfriendrequest") == 0)
                {
                    // betfriendrequest reads seven entries in order: user id, friend id, match id,
                    // vo, odd, coins, choice. Only the choice has spaces escaped, and the type is
                    // fixed to Frd_MrReq.
                    url_content = "http://api.scorefeed.example/speedscore/betdata.php?";
                    url_content += "event=betfrreq";
                    url_content += "&userid=";
                    url_content += (string)aList[0];
                    url_content += "&";
                    url_content += "frid=";
                    url_content += (string)aList[1];
                    url_content += "&";
                    url_content += "matchid=";
                    url_content += (string)aList[2];
                    url_content += "&";
                    url_content += "vo=";
                    url_content += (string)aList[3];
                    url_content += "&";
                    url_content += "odd=";
                    url_content += (string)aList[4];

                    url_content += "&coins=";
                    url_content += (string)aList[5];
                    url_content += "&choice=";
                    url_content += ((string)aList[6]).Replace(" ", "%20");
                    url_content += "&";
                    url_content += "type=Frd_MrReq";

                }
                else if (string.Compare(requestType, "CANCELWAITINGBET") == 0)
                {
                    // CANCELWAITINGBET cancels the waiting bet whose id is in aList[0].
                    url_content = "http://api.scorefeed.example/speedscore/user_request.php?";
                    url_content += "&";
                    url_content += "betid=";
                    url_content += (string)aList[0];
                    url_content += "&";
                    url_content += "event=cncwaitbet";
                }
                else if (string.Compare(requestType, "GETANSWNUM") == 0)
                {
                    // GETANSWNUM sends aList[1] as ids exactly as given, so any list separator
                    // must already be inside that string.
                    url_content = "http://api.scorefeed.example/speedscore/quiz.php?";
                    url_content += "userid=";
                    url_content += (string)aList[0];
                    url_content += "&";
                    url_content += "ids=";
                    url_content += (string)aList[1];
                    url_content += "&";
                    url_content += "event=getallstat";

                }
                else if (string.Compare(requestType, "ADDREDUCEPOINT") == 0)
                {
                    // ADDREDUCEPOINT and ADDZOOMPOINT read the same three entries, user id, quiz
                    // id and coins, and differ only in the event.
                    url_content = "http://api.scorefeed.example/speedscore/quiz.php?";
                    url_content += "userid=";
                    url_content += (string)aList[0];
                    url_content += "&";
                    url_content += "id=";
                    url_content += (string)aList[1];
                    url_content += "&coins=";
                    url_content += (string)aList[2];
                    url_content += "&";
                    url_content += "event=addReduce";

                }
                else if (string.Compare(requestType, "ADDZOOMPOINT") == 0)
                {
                    url_content = "http://api.scorefeed.example/speedscore/quiz.php?";
                    url_content += "userid=";
                    url_content += (string)aList[0];
                    url_content += "&";
                    url_content += "id=";
                    url_content += (string)aList[1];
                    url_content += "&coins=";
                    url_content += (string)aList[2];
                    url_content += "&";
                    url_content += "event=addZoom";
                }
                else if (string.Compare(requestType, "FIXTURESBYTEAMID") == 0)
                {
                    // FIXTURESBYTEAMID reads the team id from aList[0] with event list.
                    url_content = "http://api.scorefeed.example/speedscore/fixtures2.php";
                    url_content += "?";
                    url_content += "teamid=";
                    url_content += (string)aList[0];
                    url_content += "&";
                    url_content += "event=list";
                }
                else if (string.Compare(requestType, "LIVETABLEBYTEAMID") == 0)
                {
                    // LIVETABLEBYTEAMID keys the table by the team id in aList[0] instead of a
                    // match id.
                    url_content = "http://api.scorefeed.example/speedscore/livetable.php?teamid=";
                    url_content += (string)aList[0];
                    url_content += "&";
                    url_content += "event=teamid";
                }
                else if (string.Compare(requestType, "LIVETABLEBYLEAGUE") == 0)
                {
                    // LIVETABLEBYLEAGUE keys the table by league name, with spaces escaped.
                    url_content = "http://api.scorefeed.example/speedscore/livetable.php?league=";
                    url_content += ((string)aList[0]).Replace(" ","%20");
                    url_content += "&";
                    url_content += "event=league";
                }
                else if (string.Compare(requestType, "REGDEVICE") == 0)
                {
                    // REGDEVICE reads the device value from aList[1], the user id from aList[0]
                    // and the type from aList[2].
                    url_content = "http://api.scorefeed.example/speedscore/personal_data.php?event=regdev";
                    url_content += "&";
                    url_content += "dev=";
                    url_content += (string)aList[1];
                    url_content += "&";
                    url_content += "userid=";
                    url_content += (string)aList[0];
                    url_content += "&type=";
                    url_content += (string)aList[2];
                }
                else if (string.Compare(requestType, "AVATARSAVE") == 0)
                {
                    // AVATARSAVE reads five entries: user id, then top, bot, sok and sho in that
                    // order.
                    url_content = "http://api.scorefeed.example/speedscore/personal_data.php?userid=";
                    url_content += (string)aList[0];
                    url_content += "&";
                    url_content += "top=";
                    url_content += (string)aList[1];
                    url_content += "&";
                    url_content += "bot=";
                    url_content += (string)aList[2];
                    url_content += "&";
                    url_content += "sok=";
                    url_content += (string)aList[3];
                    url_content += "&";
                    url_content += "sho=";
                    url_content += (string)aList[4];
                    url_content += "&";
                    url_content += "event=setavatar";
                }
                else if (string.Compare(requestType, "SENDCOIN") == 0)
                {
                    // SENDCOIN moves the coins in aList[2] from user aList[0] to friend aList[1].
                    url_content = "http://api.scorefeed.example/speedscore/personal_data.php?event=sendcoin";
                    url_content += "&";
                    url_content += "userid=";
                    url_content += (string)aList[0];
                    url_content += "&";
                    url_content += "frid=";
                    url_content += (string)aList[1];
                    url_content += "&coins=";
                    url_content += (string)aList[2];
                }
                else if (string.Compare(requestType, "SENDERCOINFRIENDS") == 0)
                {
                    // SENDERCOINFRIENDS reads only the user id from aList[0].
                    url_content = "http://api.scorefeed.example/speedscore/facebookfriend.php?event=getfriend";
                    url_content += "&";
                    url_content += "userid=";
                    url_content += (string)aList[0];
                }
                else if (string.Compare(requestType, "STOREINVITE") == 0)
                {
                    // STOREINVITE sends the user id and the invite count from aList[1].
                    url_content = "http://api.scorefeed.example/speedscore/personal_data.php?event=invitenum";
                    url_content += "&";
                    url_content += "userid=";
                    url_content += (string)aList[0];
                    url_content += "&";
                    url_content += "invnum=";
                    url_content += (string)aList[1];

                }

                // Every occurrence of the token in the logged address becomes ***. The empty check
                // is needed because String.Replace throws on an empty search string, and with no
                // token the address is logged as built.
                print("url request : " + (string.IsNullOrEmpty(tokenKey) ? url_content : url_content.Replace(tokenKey, "***")));

                // An unmatched type leaves the address empty, so no download starts and isFinish
                // never turns true for this call.
                if (!string.IsNullOrEmpty(url_content))
                {
                    if (string.Compare(reqType, "POST") == 0)
                    {
                        www = new WWW(url_content, postdata);

                    }
                    else if(string.Compare(reqType, "GET") == 0)
                    {

                        www = new WWW(url_content);
                    }
                    // The coroutine resumes after the download ends and only then sets flag, so
                    // this method returns while the request is still running.
                    StartCoroutine(WaitForCallBack());
                }
                // Empties the caller's list, so the same list can be refilled for the next call.
                // Paths that return early or throw skip this and leave the list as it was.
                aList.Clear();
            }
            catch (System.Exception ee)
            {
                // The message is both logged and returned. flag stays false, and www may still
                // hold the previous download.
                print("Exception : " + ee.Message);
                errMsg = ee.Message;
            }
        }

        /// <summary>
        /// Polled by callers each frame. It is true only after WaitForCallBack has resumed for the
        /// latest started download.
        /// </summary>
        public bool isFinish()
        {
            return flag;
        }

        /// <summary>
        /// Needs a started request: www is null before the first successful getRequest, and reading
        /// it then throws.
        /// </summary>
        public string getHttpContent()
        {
            // An error is checked first, so a failed download returns the ERROR text even when it
            // has finished.
            if (string.IsNullOrEmpty(www.error))
            {
                if (www.isDone)
                {

                    return www.text;
                }
                // Returned while the download is still running. A finished download with an empty
                // body also gives empty text, so callers should wait for isFinish first.
                return string.Empty;
            }
            else
            {
                // The ERROR: prefix lets callers tell a transport failure from response text, as
                // long as a real response never starts with that prefix.
                return "ERROR:" + www.error;
            }

        }

        /// <summary>
        /// Started by getRequest after www is assigned.
        /// </summary>
        public IEnumerator WaitForCallBack()
        {
            // Yielding a WWW makes Unity resume this coroutine only when the download is done,
            // whether it succeeded or failed.
            yield return www;

            flag = true;
        }
    }
}
