// Stand-in for the game's two servers on loopback: the IP location service (GET) and the user server (POST).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using AssemblyCSharp.ToTheFuture.Scripts.Net;
using UnityEngine;

public static class Servers {
	public static List<string> Posted = [];
	static Dictionary<string, Users.Location> places = new() { ["127.0.0.1"] = new() { status = "1", province = "Loopback", city = "Localhost" } };
	public static void Start() {
		var l = new HttpListener();
		l.Prefixes.Add(new Uri(Web.LocationUrl).GetLeftPart(UriPartial.Authority) + "/");
		l.Start();
		Task.Run(() => {
			while (true) {
				var c = l.GetContext();
				var a = c.Request.HttpMethod == "POST" ? Id(new StreamReader(c.Request.InputStream).ReadToEnd())
					: JsonUtility.ToJson(places.GetValueOrDefault(c.Request.RemoteEndPoint.Address.ToString(), new() { status = "0" }));
				c.Response.OutputStream.Write(Encoding.UTF8.GetBytes(a));
				c.Response.Close();
			}
		});
	}
	static string Id(string user) { Posted.Add(user); return Posted.Count.ToString("x24"); }
}
