/*
 * Talks to a remote PHP endpoint by posting Unity WWWForm requests from coroutines, which callers
 * must start with StartCoroutine. Each request sends an action name, the MD5 hex of dbPassword as
 * "hash" and some identifiers to PHPHandlerURL. It then yields until the reply arrives and stores
 * the raw text, or an error message, in the shared returnVal field. Read requests pass that string
 * on to HighScoresMenu.ShowResults. saveGlobalHighScore parses a lookup reply and then starts
 * insert or update coroutines. returnVal and HSID are shared fields, so overlapping coroutines
 * overwrite each other's values.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class PHPHandler : MonoBehaviour
{
	public string dbPassword;
	public string PHPHandlerURL;
	public string myFacebookID = "100000000000001";
	/// <summary>
	/// Holds the result of whichever coroutine finished last. It is cleared to empty just before
	/// each result is written.
	/// </summary>
	public string returnVal;
	/// <summary>
	/// Sent as "appid" by every write request. setVersion replaces it, so it must be called before
	/// any write for the right ID to be sent.
	/// </summary>
	private string TORRELIOGameID = "YOUR_GAME_ID";
	public HighScoresMenu HighScoresMenuScript;
	public GameController GameControllerScript;
	/// <summary>
	/// Set by saveGlobalHighScore from the first field of the global score record, and left empty
	/// when there is no record. After a successful insert, the global high-score coroutines copy it
	/// into GameController.HighScoreID.
	/// </summary>
	public string HSID;

	public void setVersion()
	{
		// The switch goes one way only: calling this again never restores the default ID.
		if (GameControllerScript.isFreeVersion) TORRELIOGameID = "YOUR_FREE_GAME_ID";
	}

	/// <summary>
	/// retArg and noOfFields are not sent. They are handed unchanged to ShowResults so the menu can
	/// tell which request the text answers.
	/// </summary>
	public IEnumerator retrieveGlobalHighScoresAllTime(string retArg, float noOfFields)
	{
		WWWForm wForm = new WWWForm();

		wForm.AddField("action", string.Empty + "EN_GetGlobalHighScoresAllTime");
		string dbHashPassword = Md5Sum(dbPassword);
		wForm.AddField("hash", dbHashPassword);
		wForm.AddField("id", myFacebookID);

		WWW www = new WWW(PHPHandlerURL, wForm);

		yield return www;
		returnVal = string.Empty;
		// Either way the menu receives a string: on failure it is the error prefixed with a fixed
		// message instead of data.
		if (!string.IsNullOrEmpty(www.error) && www.error != null)
			returnVal = "Error retrieving data - " + www.error;
		else
			returnVal = www.text;
		HighScoresMenuScript.ShowResults(returnVal, retArg, noOfFields);
	}

	public IEnumerator retrieveGlobalHighScoresLast24Hours(string retArg, float noOfFields)
	{
		WWWForm wForm = new WWWForm();

		wForm.AddField("action", string.Empty + "EN_GetGlobalHighScoresLast24Hours");
		string dbHashPassword = Md5Sum(dbPassword);
		wForm.AddField("hash", dbHashPassword);
		wForm.AddField("id", myFacebookID);

		WWW www = new WWW(PHPHandlerURL, wForm);

		yield return www;
		returnVal = string.Empty;
		if (!string.IsNullOrEmpty(www.error))
			returnVal = "Error retrieving data - " + www.error;
		else
			returnVal = www.text;
		HighScoresMenuScript.ShowResults(returnVal, retArg, noOfFields);
	}

	public IEnumerator retrieveGlobalHighScoresLastWeek(string retArg, float noOfFields)
	{
		WWWForm wForm = new WWWForm();

		wForm.AddField("action", string.Empty + "EN_GetGlobalHighScoresLastWeek");
		string dbHashPassword = Md5Sum(dbPassword);
		wForm.AddField("hash", dbHashPassword);
		wForm.AddField("id", myFacebookID);

		WWW www = new WWW(PHPHandlerURL, wForm);

		yield return www;

		returnVal = string.Empty;
		if (!string.IsNullOrEmpty(www.error))
			returnVal = "Error retrieving data - " + www.error;
		else
			returnVal = www.text;
		HighScoresMenuScript.ShowResults(returnVal, retArg, noOfFields);
	}

	public IEnumerator retrieveMinimumHighScoreLast24(string retArg, float noOfFields)
	{
		WWWForm wForm = new WWWForm();

		wForm.AddField("action", string.Empty + "EN_GetMinimumHighScoreLast24Hours");
		string dbHashPassword = Md5Sum(dbPassword);
		wForm.AddField("hash", dbHashPassword);
		wForm.AddField("id", myFacebookID);

		WWW www = new WWW(PHPHandlerURL, wForm);

		yield return www;
		returnVal = string.Empty;
		if (!string.IsNullOrEmpty(www.error))
			returnVal = "Error retrieving data - " + www.error;
		else
			returnVal = www.text;
		HighScoresMenuScript.ShowResults(returnVal, retArg, noOfFields);
	}

	/// <summary>
	/// Follows the same flow as the other reads, adding the two given strings as the "string1" and
	/// "string2" fields.
	/// </summary>
	public IEnumerator retrieveFBFriendsScores(string retArg, float noOfFields, string friendStr1, string friendStr2)
	{
		WWWForm wForm = new WWWForm();

		wForm.AddField("action", string.Empty + "EN_GetFBFriendsScores");
		string dbHashPassword = Md5Sum(dbPassword);
		wForm.AddField("hash", dbHashPassword);
		wForm.AddField("id", myFacebookID);
		wForm.AddField("string1", friendStr1);
		wForm.AddField("string2", friendStr2);

		WWW www = new WWW(PHPHandlerURL, wForm);

		yield return www;
		returnVal = string.Empty;
		if (!string.IsNullOrEmpty(www.error))
			returnVal = "Error retrieving data - " + www.error;
		else
			returnVal = www.text;
		HighScoresMenuScript.ShowResults(returnVal, retArg, noOfFields);
	}

	/// <summary>
	/// Makes a plain GET of wwwUrl with no form or hash. ReturnScriptObjName picks the receiver:
	/// "GC" goes to GameController, "HSM" to HighScoresMenu, and any other value drops the texture.
	/// recNo is passed through so the receiver can place it.
	/// </summary>
	public IEnumerator retrieveTexture(string retArg, string wwwUrl, float recNo, string ReturnScriptObjName)
	{
		WWW www = new WWW(wwwUrl);
		yield return www;
		if (ReturnScriptObjName == "GC")
			GameControllerScript.ShowTexture(www.texture, recNo);
		if (ReturnScriptObjName == "HSM")
			HighScoresMenuScript.ShowTexture(www.texture, recNo);
	}

	/// <summary>
	/// Encodes the text as UTF-8, hashes it to 16 bytes, and writes each byte as two lowercase
	/// base-16 digits. For example, byte 10 becomes "0a" and byte 255 becomes "ff", giving 32
	/// characters in all.
	/// </summary>
	public string Md5Sum(string strToEncrypt)
	{
		// create instance objects
		System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
		byte[] bytes = encoding.GetBytes(strToEncrypt);

		// hash the bytes - this creates the byte array of
		// unreadable characters produced from the string
		System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
		byte[] hash = md5.ComputeHash(bytes);

		// initialize as string
		string hashString = string.Empty;
		char padChar = '0';
		// make string from output
		for (int i = 0; i < hash.Length; i++) {
			// convert each byte to string and concat
			hashString += System.Convert.ToString(hash[i], 16).PadLeft(2, padChar);
		}

		// return string in padded 32 char format
		return hashString.PadLeft(32, padChar);
	}

	/// <summary>
	/// First posts EN_GetHighScoreInfo with the user and device IDs. It then decides from the reply
	/// whether to insert or update both the global score and the user's own score.
	/// </summary>
	public IEnumerator saveGlobalHighScore(string userFBID, string userFBName, string score, string FBImageURL)
	{
		// Cleared first so that a missing global record leaves HSID empty, rather than keeping an
		// earlier run's value.
		HSID = string.Empty;
		WWWForm wForm = new WWWForm();

		wForm.AddField("action", string.Empty + "EN_GetHighScoreInfo");
		string dbHashPassword = Md5Sum(dbPassword);
		wForm.AddField("hash", dbHashPassword);
		wForm.AddField("id", userFBID);
		wForm.AddField("iphoneuniqueid", GameControllerScript.iPhoneUniqueID);

		WWW www = new WWW(PHPHandlerURL, wForm);

		yield return www;

		returnVal = string.Empty;

		if (!string.IsNullOrEmpty(www.error))
		{
			returnVal = "There is an error";
			GameControllerScript.ShowResults(returnVal, "ErrorContactingDB", 0);
		}
		else
		{
			returnVal = www.text;

			// The reply is read as "global|user", with each part split on ';'. For example,
			// "42;1500|900;x" gives globalscore ["42","1500"] and userscore ["900","x"]. The code
			// reads processedval[1] without checking, so it relies on the reply containing a '|'.
			string[] processedval = returnVal.Split('|');
			string[] globalscore = processedval[0].Split(';');
			string[] userscore = processedval[1].Split(';');
			// Two or more fields mean a global record exists: field 0 is its ID and field 1 is the
			// score to beat. int.Parse needs both scores to be integers. With 1500 stored, a score
			// of 2000 starts an update, while 1200 shows the message ending in " 1500".
			if (globalscore.Length > 1)
			{
				HSID = globalscore[0];
				string interim = globalscore[1];
				if (int.Parse(score) > int.Parse(interim))
					StartCoroutine(updateGlobalHighScore(userFBID, userFBName, score, HSID));
				else
					GameControllerScript.showGlobalHighScoreMessage(Language.Get("GO_GLOBAL_LOWEST") + " " + interim);
			}
			else
				StartCoroutine(insertGlobalHighScore(userFBID, userFBName, score));

			// Field 0 is the user's stored best. Only a strictly higher score starts updateUser,
			// and an equal or lower score does nothing. With fewer than two fields, a new user row
			// is inserted.
			if (userscore.Length > 1)
			{
				string interim2 = userscore[0];
				string interim3 = userscore[1];
				if (int.Parse(score) > int.Parse(interim2))
					StartCoroutine(updateUser(userFBID, userFBName, score, FBImageURL));
			}
			else
				StartCoroutine(insertUser(userFBID, userFBName, score, FBImageURL));
		}
	}

	/// <summary>
	/// The reply is only kept in returnVal; no other object is told about it.
	/// </summary>
	public IEnumerator insertUser(string userFBID, string userFBName, string score, string FBImageURL)
	{
		WWWForm wForm = new WWWForm();

		wForm.AddField("action", string.Empty + "EN_InsertUser");
		string dbHashPassword = Md5Sum(dbPassword);
		wForm.AddField("hash", dbHashPassword);
		wForm.AddField("fbid", userFBID);
		wForm.AddField("fbname", userFBName);
		wForm.AddField("score", score);
		wForm.AddField("datetime", myFacebookID);
		wForm.AddField("appid", TORRELIOGameID);
		wForm.AddField("imageurl", FBImageURL);
		wForm.AddField("gameusername", GameControllerScript.PlayerName);
		wForm.AddField("iphoneuniqueid", GameControllerScript.iPhoneUniqueID);

		WWW www = new WWW(PHPHandlerURL, wForm);

		yield return www;
		returnVal = string.Empty;
		if (!string.IsNullOrEmpty(www.error))
			returnVal = "There is an error";
		else
			returnVal = www.text;
	}

	/// <summary>
	/// Sends the same fields as insertUser under a different action, so the server decides which
	/// row changes.
	/// </summary>
	public IEnumerator updateUser(string userFBID, string userFBName, string score, string FBImageURL)
	{
		WWWForm wForm = new WWWForm();

		wForm.AddField("action", string.Empty + "EN_UpdateUser");
		string dbHashPassword = Md5Sum(dbPassword);
		wForm.AddField("hash", dbHashPassword);
		wForm.AddField("fbid", userFBID);
		wForm.AddField("fbname", userFBName);
		wForm.AddField("score", score);
		wForm.AddField("datetime", myFacebookID);
		wForm.AddField("appid", TORRELIOGameID);
		wForm.AddField("imageurl", FBImageURL);
		wForm.AddField("gameusername", GameControllerScript.PlayerName);
		wForm.AddField("iphoneuniqueid", GameControllerScript.iPhoneUniqueID);

		WWW www = new WWW(PHPHandlerURL, wForm);

		yield return www;
		returnVal = string.Empty;
		if (!string.IsNullOrEmpty(www.error))
			returnVal = "There is an error";
		else
			returnVal = www.text;
	}

	/// <summary>
	/// Sends the same fields as updateUser except the score, so it refreshes profile data without
	/// touching scores.
	/// </summary>
	public IEnumerator updateUserInfo(string userFBID, string userFBName, string FBImageURL)
	{
		WWWForm wForm = new WWWForm();

		wForm.AddField("action", string.Empty + "EN_UpdateUserInfo");
		string dbHashPassword = Md5Sum(dbPassword);
		wForm.AddField("hash", dbHashPassword);
		wForm.AddField("fbid", userFBID);
		wForm.AddField("fbname", userFBName);
		wForm.AddField("datetime", myFacebookID);
		wForm.AddField("appid", TORRELIOGameID);
		wForm.AddField("imageurl", FBImageURL);
		wForm.AddField("gameusername", GameControllerScript.PlayerName);
		wForm.AddField("iphoneuniqueid", GameControllerScript.iPhoneUniqueID);

		WWW www = new WWW(PHPHandlerURL, wForm);

		yield return www;
		returnVal = string.Empty;
		if (!string.IsNullOrEmpty(www.error))
			returnVal = "There is an error";
		else
			returnVal = www.text;
	}

	public IEnumerator insertGlobalHighScore(string userFBID, string userFBName, string score)
	{
		WWWForm wForm = new WWWForm();

		wForm.AddField("action", string.Empty + "EN_InsertScore");
		string dbHashPassword = Md5Sum(dbPassword);
		wForm.AddField("hash", dbHashPassword);
		wForm.AddField("fbid", userFBID);
		wForm.AddField("fbname", userFBName);
		wForm.AddField("score", score);
		wForm.AddField("datetime", myFacebookID);
		wForm.AddField("appid", TORRELIOGameID);
		wForm.AddField("gameusername", GameControllerScript.PlayerName);
		wForm.AddField("iphoneuniqueid", GameControllerScript.iPhoneUniqueID);

		WWW www = new WWW(PHPHandlerURL, wForm);

		yield return www;
		returnVal = string.Empty;
		if (!string.IsNullOrEmpty(www.error))
		{
			returnVal = "There is an error";
			GameControllerScript.showGlobalHighScoreMessage("Error Checking for High Score.");
		}
		else
		{
			returnVal = www.text;
			// Success marks the run as a global high score on the GameController and shows the
			// localized message.
			GameControllerScript.showGlobalHighScoreMessage(Language.Get("NEW_GLOBAL"));
			GameControllerScript.IsGlobalHighScore = true;
			GameControllerScript.HighScoreID = HSID;
		}
	}

	public IEnumerator updateGlobalHighScore(string userFBID, string userFBName, string score, string HSID)
	{
		WWWForm wForm = new WWWForm();

		wForm.AddField("action", string.Empty + "EN_UpdateScore");
		string dbHashPassword = Md5Sum(dbPassword);
		wForm.AddField("hash", dbHashPassword);
		wForm.AddField("fbid", userFBID);
		wForm.AddField("fbname", userFBName);
		wForm.AddField("score", score);
		wForm.AddField("datetime", myFacebookID);
		wForm.AddField("appid", TORRELIOGameID);
		wForm.AddField("hsid", HSID);
		wForm.AddField("gameusername", GameControllerScript.PlayerName);
		wForm.AddField("iphoneuniqueid", GameControllerScript.iPhoneUniqueID);

		WWW www = new WWW(PHPHandlerURL, wForm);

		yield return www;
		returnVal = string.Empty;
		if (!string.IsNullOrEmpty(www.error))
		{
			returnVal = "There is an error";
			GameControllerScript.showGlobalHighScoreMessage("Error Updating High Score.");
		}
		else
		{
			returnVal = www.text;
			GameControllerScript.showGlobalHighScoreMessage(Language.Get("NEW_GLOBAL"));
			GameControllerScript.IsGlobalHighScore = true;
			GameControllerScript.HighScoreID = HSID;
		}
	}
}
