// GameServer: a plain stand-in for the game's server (the real one is not rebuilt).
// It answers the requests of the game's own DataStreamManager (src/Assets/Scripts/Managers/DataStreamManager.cs),
// on http://127.0.0.1:<port>/ :
//   GET  /LoadConData                 200 JSON: CRCValue (CRC of the game's assembly), CurrentVersion (GAME_SERVER_VERSION, default "8"),
//                                     DownloadURL, UrlBalance (http://127.0.0.1:<port>/balance/), BalanceFileName
//   GET  /LoadTimeData                200 server time now, Unix seconds
//   GET  /balance/GameBalanceData.xml 200 the balance file: the game's own MakeGameBalanceData() and MakeGameMapData(),
//                                     made at start, GameBalanceDataStruct as XML
//   POST /LoadUserData                form DeviceUniqueIdentifier: 200 the device's user data (XML), 403 when it has none
//   POST /SaveUserData                form DeviceUniqueIdentifier, UserData (XML): 200, kept as <folder>/<device id>.xml
// Anything else: 404; a device id other than letters, digits, '-' and '_': 400.
// Usage: GameServer [port, default 7801] [user-data folder, default $GAME_SERVER_DATA or <temp>/GameServer]
// GAME_ASSEMBLY: the Game.dll whose CRC the server sends (default: the Game.dll this server runs with).
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Web;
using UnityEngine;

public static class GameServer
{
	private const string BalanceFileName = "GameBalanceData.xml";

	public static void Main(string[] args)
	{
		int port = args.Length > 0 ? int.Parse(args[0]) : 7801;
		string userDataFolder = args.Length > 1 ? args[1] : Environment.GetEnvironmentVariable("GAME_SERVER_DATA");
		if (string.IsNullOrEmpty(userDataFolder)) {
			userDataFolder = Path.Combine(Path.GetTempPath(), "GameServer");
		}
		string gameAssembly = Environment.GetEnvironmentVariable("GAME_ASSEMBLY");
		if (string.IsNullOrEmpty(gameAssembly)) {
			gameAssembly = typeof(GameBalanceDataManager).Assembly.Location;
		}
		Directory.CreateDirectory(userDataFolder);

		string address = "http://127.0.0.1:" + port + "/";
		string balanceXml = MakeBalanceFile();

		HttpListener listener = new HttpListener();
		listener.Prefixes.Add(address);
		listener.Start();
		Console.WriteLine("GameServer on " + address + ", user data in " + userDataFolder + ", CRC of " + gameAssembly);

		while (true) {
			HttpListenerContext context = listener.GetContext();
			try {
				HttpListenerRequest request = context.Request;
				string path = request.Url.AbsolutePath;
				int status = 200;
				string answer = string.Empty;
				string contentType = "text/plain";

				if (request.HttpMethod == "GET" && path == "/LoadConData") {
					contentType = "application/json";
					answer = JsonSerializer.Serialize(new {
						CRCValue = AndroidJavaObject.AppCrc(gameAssembly),
						CurrentVersion = Environment.GetEnvironmentVariable("GAME_SERVER_VERSION") ?? "8",
						DownloadURL = "https://play.google.com/store",
						UrlBalance = address + "balance/",
						BalanceFileName = BalanceFileName
					});
				}
				else if (request.HttpMethod == "GET" && path == "/LoadTimeData") {
					answer = DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString();
				}
				else if (request.HttpMethod == "GET" && path == "/balance/" + BalanceFileName) {
					contentType = "text/xml";
					answer = balanceXml;
				}
				else if (request.HttpMethod == "POST" && (path == "/LoadUserData" || path == "/SaveUserData")) {
					NameValueCollection form;
					using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8)) {
						form = HttpUtility.ParseQueryString(reader.ReadToEnd());
					}
					string deviceId = form["DeviceUniqueIdentifier"];
					if (deviceId == null || !Regex.IsMatch(deviceId, "^[A-Za-z0-9_-]{1,128}$")) {
						status = 400;
					}
					else {
						string userDataFile = Path.Combine(userDataFolder, deviceId + ".xml");
						if (path == "/SaveUserData") {
							File.WriteAllText(userDataFile, form["UserData"] ?? string.Empty);
						}
						else if (File.Exists(userDataFile)) {
							contentType = "text/xml";
							answer = File.ReadAllText(userDataFile);
						}
						else {
							status = 403;
						}
					}
				}
				else {
					status = 404;
				}

				Console.WriteLine(request.HttpMethod + " " + path + " " + status);
				byte[] body = Encoding.UTF8.GetBytes(answer);
				context.Response.StatusCode = status;
				context.Response.ContentType = contentType + "; charset=utf-8";
				context.Response.ContentLength64 = body.Length;
				context.Response.OutputStream.Write(body, 0, body.Length);
				context.Response.Close();
			}
			catch (Exception e) {
				Console.WriteLine("request failed: " + e.Message);
			}
		}
	}

	// the balance file from the game's own data makers, written as the game writes its data
	private static string MakeBalanceFile()
	{
		GameObject balanceObject = new GameObject("GameBalanceData");
		GameBalanceDataManager gameBalanceData = balanceObject.AddComponent<GameBalanceDataManager>();
		gameBalanceData.MakeGameBalanceData();
		gameBalanceData.MakeGameMapData();

		return DataStreamManager.SerializeData(gameBalanceData.GetGameBalanceDataStruct());
	}
}
