/*
 * Receives user details as JSON from the host app, attaches a location fetched through Web, and
 * saves the user once. Web.Instance.GetLocation and SaveUser run as coroutines on this component.
 * The server-returned _id is stored in PlayerPrefs, and its presence stops later saves.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using AssemblyCSharp;
using AssemblyCSharp.ToTheFuture.Scripts.Net;
using System.Runtime.CompilerServices;

public class Users : MonoBehaviour
{

    /// <summary>
    /// user 数据类
    /// </summary>
    [Serializable]
    public class User
    {
        public string userId, userName, email, mobile, market;
        public Location location;
    }

    [Serializable]
    public class Location
    {
        public string status, info, infocode, province, city, adcode, rectangle;
    }

    User user;

    // Use this for initialization
    void Start()
    {
        user = new User();
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// 从客户端（app）获取用户信息 
    /// </summary>
    /// <param name="json">json 字符串信息</param>
    public void GetUserInfoFromClient(string json)
    {
        MyDebug.print("GetUserInfoFromClient json string = " + json);
        // Replaces the User created in Start with a new one parsed from json.
        user = JsonUtility.FromJson<User>(json);
        MyDebug.print("GetUserInfoFromClient current userid = " + user.userId);
        StartCoroutine(Web.Instance.GetLocation((location) =>
        {
            user.location = location;
            // An empty or missing _id means this device has not saved the user yet, so only then
            // is the user sent.
            string _id = PlayerPrefs.GetString("_id", string.Empty);
            MyDebug.print(" GetUserInfoFromClient _id is:" + _id);
            if (_id.Equals(string.Empty))
            {
                string ujson = JsonUtility.ToJson(user);
                MyDebug.print("ujson = " + ujson);
                SaveUser(ujson);
            }
            else
            {
                MyDebug.print("_id exists, dont need to save again");
            }
        }));
    }

    private void SaveUser(string json)
    {
        // The callback persists the returned id, so the next GetUserInfoFromClient call skips
        // saving.
        StartCoroutine(Web.Instance.SaveUser(json, (_idstr) =>
        {
            MyDebug.print("the _id is : " + _idstr);
            PlayerPrefs.SetString("_id", _idstr);
        }));
    }
}
