/*
 * Runs web requests as coroutines and reports each result through one of two single-handler
 * events. LoadConData and LoadTimeData pass the response text with a state code, while
 * LoadGameBalanceData, LoadUserData and SaveUserData pass only a state code. Data goes both ways
 * as one-line XML handled by XmlSerializer, and loaded structs are handed to
 * Managers.GameBalanceData and Managers.UserData. ServerAddress must be set before the server
 * requests run, while the balance file URL comes from UrlBalanceData plus BalanceFileName. Pause
 * data is stored in PlayerPrefs and merged into loaded user data when UserData.IsGameCorrectDone
 * is false.
 */
using UnityEngine;
using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

public class DataStreamManager : MonoBehaviour
{

	#region Define

	[HideInInspector]
	public delegate void DataStreamManagerDelegate(string sendMode, int state);
	[HideInInspector]
	public delegate void DataStreamMessageManagerDelegate(string sendMode, string jsonString, int state);

	#endregion

	#region Event

	protected DataStreamManagerDelegate _dataStreamManagerDelegate;
	/// <summary>
	/// Adding a handler clears the stored delegate first, so each event below keeps only its latest
	/// handler.
	/// </summary>
	public event DataStreamManagerDelegate DataStreamManagerEvent {
		add { _dataStreamManagerDelegate = null; if(_dataStreamManagerDelegate == null) this._dataStreamManagerDelegate += value; }
		remove { this._dataStreamManagerDelegate -= value; }
	}

	protected DataStreamMessageManagerDelegate _dataStreamMessageManagerDelegate;
	public event DataStreamMessageManagerDelegate DataStreamMessageManagerEvent {
		add { _dataStreamMessageManagerDelegate = null; if(_dataStreamMessageManagerDelegate == null) this._dataStreamMessageManagerDelegate += value; }
		remove { this._dataStreamMessageManagerDelegate -= value; }
	}

	#endregion

	#region Member Variables

	/// <summary>
	/// Endpoint names are appended with no separator, so the address must end with one.
	/// </summary>
	private string _serverAddress;

	// balance file location of the day, given by the con data
	private string _urlBalanceData;
	private string _balanceFileName;

	public string ServerAddress {
		get { return _serverAddress; }
		set { _serverAddress = value; }
	}

	public string UrlBalanceData {
		set { _urlBalanceData = value; }
	}

	public string BalanceFileName {
		set { _balanceFileName = value; }
	}

	#endregion

	#region Data Stream

	// a new title session: forget the balance file location of the previous con data
	public void SetInitDataStream(string initData)
	{
		_urlBalanceData = initData;
		_balanceFileName = initData;
	}

	// build version data (crc, version, download url, balance file location) : 1001 done
	public IEnumerator LoadConData()
	{
		// These methods are coroutines and do nothing until run with StartCoroutine; the yield
		// waits for the request to finish.
		WWW www = new WWW(_serverAddress + "LoadConData");
		yield return www;

		if (www.error == null) {
			SendDataStreamMessage("LoadConData", www.text, 1001);
		}
		else {
			Debug.Log("LoadConData Fail : " + www.error);
			SendDataStreamMessage("LoadConData", string.Empty, 1002);
		}
	}

	// server time (unix seconds) : 2001 done
	public IEnumerator LoadTimeData()
	{
		WWW www = new WWW(_serverAddress + "LoadTimeData");
		yield return www;

		int serverTime;
		// A response that is not an int after trimming, such as a number past int.MaxValue, fails
		// like a network error with 2002; "123\n" is sent as "123".
		if (www.error == null && int.TryParse(www.text.Trim(), out serverTime)) {
			SendDataStreamMessage("LoadTimeData", serverTime.ToString(), 2001);
		}
		else {
			Debug.Log("LoadTimeData Fail : " + www.error);
			SendDataStreamMessage("LoadTimeData", string.Empty, 2002);
		}
	}

	// balance file of the day : 201 done
	public IEnumerator LoadGameBalanceData()
	{
		// No separator is added between the base URL and the file name, so one of them must supply
		// it.
		WWW www = new WWW(_urlBalanceData + _balanceFileName);
		yield return www;

		// The state stays 202 unless both the download and the parse succeed.
		int state = 202;
		if (www.error == null) {
			try {
				GameBalanceDataManager.GameBalanceDataStruct gameBalanceDataStruct = DeserializeData<GameBalanceDataManager.GameBalanceDataStruct>(www.text);
				Managers.GameBalanceData.SetGameBalanceDataStruct(gameBalanceDataStruct);
				state = 201;
			}
			catch (InvalidOperationException e) {
				Debug.Log("LoadGameBalanceData Fail : " + e.Message);
			}
		}
		else {
			Debug.Log("LoadGameBalanceData Fail : " + www.error);
		}

		SendDataStreamManager("LoadGameBalanceData", state);
	}

	// user data of this device : 401 known user, 403 new user
	public IEnumerator LoadUserData()
	{
		WWWForm form = new WWWForm();
		// User data is requested and saved under this device identifier; SaveUserData sends the
		// same field.
		form.AddField("DeviceUniqueIdentifier", SystemInfo.deviceUniqueIdentifier);

		WWW www = new WWW(_serverAddress + "LoadUserData", form);
		yield return www;

		int state = 402;
		if (www.error == null) {
			try {
				UserDataManager.UserDataStruct userDataStruct = DeserializeData<UserDataManager.UserDataStruct>(www.text);
				Managers.UserData.SetUserDataStruct(userDataStruct);

				// game left abnormally (paused in a stage and never came back) : its pause data goes over the server data
				string serializePauseUserData = PlayerPrefs.GetString("data3");
				// IsGameCorrectDone is read after the server data is applied, so it reflects the
				// server copy. A missing key reads as an empty string and is skipped. If the pause
				// data fails to parse, the server data has already been applied but the state
				// stays 402.
				if (Managers.UserData.IsGameCorrectDone == false && serializePauseUserData != null && !serializePauseUserData.Trim().Equals(string.Empty)) {
					UserDataManager.PauseUserDataStruct pauseUserDataStruct = DeserializeData<UserDataManager.PauseUserDataStruct>(serializePauseUserData);
					Managers.UserData.SetPauseUserDataStruct(pauseUserDataStruct);
				}
				state = 401;
			}
			catch (InvalidOperationException e) {
				Debug.Log("LoadUserData Fail : " + e.Message);
			}
		}
		else if (www.error.StartsWith("403")) {
			state = 403;
		}
		else {
			Debug.Log("LoadUserData Fail : " + www.error);
		}

		SendDataStreamManager("LoadUserData", state);
	}

	// user data of this device to the server : 301 done
	public IEnumerator SaveUserData(UserDataManager.UserDataStruct userDataStruct)
	{
		WWWForm form = new WWWForm();
		form.AddField("DeviceUniqueIdentifier", SystemInfo.deviceUniqueIdentifier);
		form.AddField("UserData", SerializeData<UserDataManager.UserDataStruct>(userDataStruct));

		WWW www = new WWW(_serverAddress + "SaveUserData", form);
		yield return www;

		if (www.error == null) {
			SendDataStreamManager("SaveUserData", 301);
		}
		else {
			Debug.Log("SaveUserData Fail : " + www.error);
			SendDataStreamManager("SaveUserData", 302);
		}
	}

	// game play data at the pause, kept on the device until the next title (TitleManager reads and deletes "data3")
	public void SavePauseUserData(UserDataManager.PauseUserDataStruct pauseUserDataStruct)
	{
		// Each call overwrites the single stored copy.
		PlayerPrefs.SetString("data3", SerializeData<UserDataManager.PauseUserDataStruct>(pauseUserDataStruct));
	}

	#endregion

	#region Private

	private void SendDataStreamManager(string sendMode, int state)
	{
		if (_dataStreamManagerDelegate != null) {
			_dataStreamManagerDelegate(sendMode, state);
		}
	}

	private void SendDataStreamMessage(string sendMode, string jsonString, int state)
	{
		if (_dataStreamMessageManagerDelegate != null) {
			_dataStreamMessageManagerDelegate(sendMode, jsonString, state);
		}
	}

	// one line xml (the server stand-in writes its balance file with it too)
	public static string SerializeData<T>(T data)
	{
		// No indentation and no XML declaration give one line of XML with no header.
		XmlSerializer serializer = new XmlSerializer(typeof(T));
		XmlWriterSettings settings = new XmlWriterSettings();
		settings.Indent = false;
		settings.OmitXmlDeclaration = true;

		StringWriter stringWriter = new StringWriter();
		// The writer is disposed before ToString, so all output is flushed into the StringWriter.
		using (XmlWriter xmlWriter = XmlWriter.Create(stringWriter, settings)) {
			serializer.Serialize(xmlWriter, data);
		}
		return stringWriter.ToString();
	}

	private T DeserializeData<T>(string xmlString)
	{
		XmlSerializer serializer = new XmlSerializer(typeof(T));
		return (T)serializer.Deserialize(new StringReader(xmlString));
	}

	#endregion
}
