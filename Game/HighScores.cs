/// <summary>
/// Keeps a ten-slot local high-score table per game mode in PlayerPrefs, with slot 1 the highest.
/// Keys are built as HS + mode + _Name, _Score or _Date + a slot number from 1 to 10. Global and
/// friend score requests are forwarded to PHPHandler coroutines run on this component. Local
/// results go back to HighScoresMenu.ShowResults as one semicolon-separated string.
/// checkForLocalHighScore records in isALocalHighScore whether a score would enter the table, and
/// SaveLocalScore inserts it.
/// </summary>
[System.Serializable]
public class HighScores : UnityEngine.MonoBehaviour
{
	public PHPHandler PHPScript;
	private string returnVal;
	public bool isALocalHighScore;
	public HighScoresMenu ReturnScript;
	public GameController GameControllerScript;
	public virtual void Start()
	{
	}
	public virtual void RetrieveLocalHighScores(string gameMode, string retArg, float noOfFields)
	{
		returnVal = string.Empty;
		// Builds 30 fields, name;score;date; for each slot, each followed by a semicolon. A slot
		// without a Score key gets placeholder fields instead.
		for (int i = 0; i < 10; i++)
		{
			if (UnityEngine.PlayerPrefs.HasKey("HS" + gameMode + "_" + "Score" + (i + 1)))
			{
				returnVal = returnVal + UnityEngine.PlayerPrefs.GetString("HS" + gameMode + "_" + "Name" + (i + 1)) + ";";
				returnVal = returnVal + UnityEngine.PlayerPrefs.GetString("HS" + gameMode + "_" + "Score" + (i + 1)) + ";";
				returnVal = returnVal + UnityEngine.PlayerPrefs.GetString("HS" + gameMode + "_" + "Date" + (i + 1)) + ";";
			}
			else
			{
				returnVal = returnVal + "Player1;";
				returnVal = returnVal + "0;";
				returnVal = returnVal + "01/01/2010;";
			}
		}
		ReturnScript.ShowResults(returnVal, retArg, noOfFields);
	}
	public virtual void RetrieveGlobalHighScoresAllTime(string gameMode, string retArg, float noOfFields)
	{
		// The coroutine runs on this component, so disabling or destroying this object stops the
		// request.
		StartCoroutine(PHPScript.retrieveGlobalHighScoresAllTime(retArg, noOfFields));
	}
	public virtual void RetrieveGlobalHighScoresLast24Hours(string gameMode, string retArg, float noOfFields)
	{
		StartCoroutine(PHPScript.retrieveGlobalHighScoresLast24Hours(retArg, noOfFields));
	}
	public virtual void RetrieveGlobalHighScoresLastWeek(string gameMode, string retArg, float noOfFields)
	{
		StartCoroutine(PHPScript.retrieveGlobalHighScoresLastWeek(retArg, noOfFields));
	}
	public virtual void RetrieveFBFriendsScores(string gameMode, string retArg, float noOfFields, string SQL1, string SQL2)
	{
		StartCoroutine(PHPScript.retrieveFBFriendsScores(retArg, noOfFields, SQL1, SQL2));
	}
	public virtual void RetrieveFBFriendPicture(string retArg, string wwwUrl, float recNo)
	{
		StartCoroutine(PHPScript.retrieveTexture(retArg, wwwUrl, recNo, "HSM"));
	}
	public virtual void SaveGlobalHighScore(string userFBID, string userFBName, string score, string FBImageURL)
	{
		StartCoroutine(PHPScript.saveGlobalHighScore(userFBID, userFBName, score, FBImageURL));
	}
	public virtual void ClearLocalScores(string gameMode)
	{
		for (int i = 0; i < 10; i++)
		{
			UnityEngine.PlayerPrefs.DeleteKey("HS" + gameMode + "_" + "Score" + (i + 1));
			UnityEngine.PlayerPrefs.DeleteKey("HS" + gameMode + "_" + "Name" + (i + 1));
			UnityEngine.PlayerPrefs.DeleteKey("HS" + gameMode + "_" + "Date" + (i + 1));
		}
	}
	public virtual void checkForLocalHighScore(string gameMode, float TotalScore)
	{
		isALocalHighScore = false;
		// The float score is truncated to int, so 99.9 counts as 99.
		if (IsLocalHighScore((int)TotalScore, gameMode))
		{
			isALocalHighScore = true;
		}
	}
	public virtual bool IsLocalHighScore(int theScore, string gameMode)
	{
		// Returns true if the score beats any slot. Missing slots read as 0, so any positive score
		// qualifies while the table has a gap. A stored score that isn't an integer string makes
		// Convert.ToInt32 throw.
		for (int i = 9; i >= 0; i--)
		{
			if (theScore > System.Convert.ToInt32((UnityEngine.PlayerPrefs.GetString("HS" + gameMode + "_" + "Score" + (i + 1), "0"))))
			{
				return true;
			}
		}
		return false;
	}
	public virtual string GetLowestLocalHighScore(string gameMode)
	{
		float lowestScore = 999999;
		for (int i = 9; i >= 0; i--)
		{
			// Keeps the minimum. Since missing slots read as 0, the result is 0 until all ten
			// slots are filled.
			if (!(lowestScore <= System.Convert.ToInt32((UnityEngine.PlayerPrefs.GetString("HS" + gameMode + "_" + "Score" + (i + 1), "0")))))
			{
				lowestScore = System.Convert.ToInt32((UnityEngine.PlayerPrefs.GetString("HS" + gameMode + "_" + "Score" + (i + 1), "0")));
			}
		}
		// The start value doubles as a marker: if every slot holds 999999 or more, 0 is returned.
		if (lowestScore == 999999)
		{
			lowestScore = 0;
		}
		return lowestScore.ToString();
	}
	public virtual void SaveLocalScore(string playerNameEntered, int theScore, string gameMode, string dateString)
	{
		// dateString must have at least ten characters; only the first ten are stored.
		string theDateTimeString = dateString.Substring(0, 10);
		if (playerNameEntered == string.Empty)
		{
			return;
		}
		// Walks from slot 10 upward, writing the score into each slot it beats and, if it also
		// beats the slot above, copying that slot down over it. Lower entries shift down one place
		// and slot 10 drops off. Example: with slots 100, 80, 60 and the rest empty, a score of 90
		// makes slot 4 take 60 and slot 3 take 80. Slot 2 keeps 90 because 100 isn't beaten,
		// giving 100, 90, 80, 60.
		for (int i = 9; i >= 0; i--)
		{
			if (theScore > System.Convert.ToInt32((UnityEngine.PlayerPrefs.GetString("HS" + gameMode + "_" + "Score" + (i + 1), "0"))))
			{
				UnityEngine.PlayerPrefs.SetString("HS" + gameMode + "_" + "Name" + (i + 1), playerNameEntered);
				UnityEngine.PlayerPrefs.SetString("HS" + gameMode + "_" + "Score" + (i + 1), theScore.ToString());
				UnityEngine.PlayerPrefs.SetString("HS" + gameMode + "_" + "Date" + (i + 1), theDateTimeString);
				if (i > 0 && theScore > System.Convert.ToInt32((UnityEngine.PlayerPrefs.GetString("HS" + gameMode + "_" + "Score" + i, "0"))))
				{
					// Missing source keys are copied as Empty, 0 and the placeholder date, so
					// empty lower slots become stored entries.
					UnityEngine.PlayerPrefs.SetString("HS" + gameMode + "_" + "Name" + (i + 1), UnityEngine.PlayerPrefs.GetString("HS" + gameMode + "_" + "Name" + i, "Empty"));
					UnityEngine.PlayerPrefs.SetString("HS" + gameMode + "_" + "Score" + (i + 1), UnityEngine.PlayerPrefs.GetString("HS" + gameMode + "_" + "Score" + i, "0"));
					UnityEngine.PlayerPrefs.SetString("HS" + gameMode + "_" + "Date" + (i + 1), UnityEngine.PlayerPrefs.GetString("HS" + gameMode + "_" + "Date" + i, "01/01/2010"));
				}
			}
		}
	}
}
