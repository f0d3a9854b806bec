/*
 * Asks the server to issue or check a token for a user id with a single GET, then lets the caller
 * poll for the reply. requestTokenKey and verifyTokenKey both check connectivity and input, build
 * the address, replace www and start the coroutine. The caller then polls isFinish and reads the
 * raw reply with getTokenKey.
 */
using UnityEngine;
using System.Collections;

namespace Communication
{
    public class TokenKeyCommunication : MonoBehaviour
    {
        public WWW www;

        /// <summary>
        /// Returns before any request if the connection test reports Error or userid is empty. On
        /// success it sets errMsg to empty, so callers can tell success from failure by that value.
        /// </summary>
        public void requestTokenKey(string userid, ref string errMsg)
        {
            // Only the Error status stops the request; every other ConnectionTesterStatus lets it
            // go ahead.
            ConnectionTesterStatus status = Network.TestConnection();
            if (status == ConnectionTesterStatus.Error)
            {
                errMsg = "Cannot Connect to Server";
                return;
            }

            if (string.IsNullOrEmpty(userid))
            {
                errMsg = "Invalid parameter userid";
                return;
            }

            string url_content = "http://api.scorefeed.example/speedscore/token.php?userid=";
            url_content += userid;
            www = new WWW(url_content);
            StartCoroutine(WaitForCallBack());
            errMsg = string.Empty;
        }

        /// <summary>
        /// Same checks as requestTokenKey plus a non-empty tokenKey, which is appended to the
        /// address as given.
        /// </summary>
        public void verifyTokenKey(string userid, string tokenKey, ref string errMsg)
        {
            ConnectionTesterStatus status = Network.TestConnection();
            if (status == ConnectionTesterStatus.Error)
            {
                errMsg = "Cannot Connect to Server";
                return;
            }

            if (string.IsNullOrEmpty(userid))
            {
                errMsg = "Invalid parameter userid";
                return;
            }

            if (string.IsNullOrEmpty(tokenKey))
            {
                errMsg = "Invalid parameter token key";
                return;
            }

            string url_content = "http://api.scorefeed.example/speedscore/token.php?userid=";
            url_content += userid;
            url_content += "&tokenkey=";
            url_content += tokenKey;
            www = new WWW(url_content);
            StartCoroutine(WaitForCallBack());
            errMsg = string.Empty;
        }

        /// <summary>
        /// Reads isDone straight from www instead of a flag, so it works even though
        /// WaitForCallBack records nothing.
        /// </summary>
        public bool isFinish()
        {
            if (www != null)
                return www.isDone;

            return false;
        }

        /// <summary>
        /// Needs a started request, because www is null before the first call succeeds. It returns
        /// the raw reply text with no error check.
        /// </summary>
        public string getTokenKey()
        {
            return www.text;
        }

        public IEnumerator WaitForCallBack()
        {
            yield return www;
        }
    }
}
