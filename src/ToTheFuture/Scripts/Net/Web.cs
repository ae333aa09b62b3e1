/*
 * Reads the player's location from fixed loopback URLs and posts user JSON to them, through a
 * shared Web instance. Each method is a coroutine that yields on its WWW request. It calls back
 * with the response only when error is null or empty; otherwise it just logs, and the callback
 * never runs.
 */
using System;
using System.Collections;
using System.Text;
using UnityEngine;

namespace AssemblyCSharp.ToTheFuture.Scripts.Net
{
    public class Web
    {
        public static string LocationUrl = "http://127.0.0.1:8765/location";
        public static string UserUrl = "http://127.0.0.1:8765/users";
        public static Web Instance = new Web();

        public IEnumerator GetLocation(Action<Users.Location> callback)
        {
            WWW www = new WWW(LocationUrl);
            yield return www;
            if (string.IsNullOrEmpty(www.error))
            {
                callback(JsonUtility.FromJson<Users.Location>(www.text));
            }
            else
            {
                MyDebug.print("GetLocation error = " + www.error);
            }
        }

        public IEnumerator SaveUser(string json, Action<string> callback)
        {
            // The POST body is the JSON as UTF-8 bytes.
            WWW www = new WWW(UserUrl, Encoding.UTF8.GetBytes(json));
            yield return www;
            if (string.IsNullOrEmpty(www.error))
            {
                callback(www.text);
            }
            else
            {
                MyDebug.print("SaveUser error = " + www.error);
            }
        }
    }
}
