/*
 * Checks whether the game controller's total score earns a place in a ten-slot local high-score
 * table for each game mode, and inserts a named score into that table. The table lives in
 * PlayerPrefs as strings keyed by "HS", the mode and a Name or Score slot number from 1 to 10,
 * with slot 1 highest.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class GameOver : UnityEngine.MonoBehaviour {
	
	public bool isAHighScore;
	public Transform gameControl;
	private GameController GameControllerObj;

	public SlideIt slideItScript;
	
	public virtual void Start() {
		GameControllerObj = (GameController)gameControl.GetComponent(typeof(GameController));
		slideItScript = (SlideIt)transform.GetComponent("SlideIt");
	}
	
	public virtual void  checkForLocalHighScore(string gameMode) {
		if (IsLocalHighScore((int)GameControllerObj.TotalScore, gameMode))
			isAHighScore = true;
	}
	
	public virtual bool IsLocalHighScore(int theScore, string gameMode) {
		// Unset slots read as 0, so any positive score qualifies until the table fills, and a tie
		// does not qualify.
		for (int x = 9; x >= 0; x--) {
			if (theScore > UnityBuiltins.parseInt(PlayerPrefs.GetString("HS" + gameMode + "_" + "Score" + (x + 1), "0")))
				return true;
		}
		return false;
	}

	public virtual void SaveLocalScore(string playerNameEntered, int theScore, string gameMode) {
		// An empty name means nothing is saved.
		if (playerNameEntered == string.Empty)
			return;
		int x;
		// Walking up from slot 10 shifts each beaten entry down one slot. For example, 100, 50, 10
		// plus 60 gives 100, 60, 50, 10, and the old slot 10 entry is dropped.
		for (x = 9; x >= 0; x--) {
			if (theScore > UnityBuiltins.parseInt(PlayerPrefs.GetString("HS" + gameMode + "_" + "Score" + (x + 1), "0"))) {
				PlayerPrefs.SetString("HS" + gameMode + "_" + "Name" + (x + 1), playerNameEntered);
				PlayerPrefs.SetString("HS" + gameMode + "_" + "Score" + (x + 1), theScore.ToString());
				if (x > 0) {
					if (theScore > UnityBuiltins.parseInt(PlayerPrefs.GetString("HS" + gameMode + "_" + "Score" + x, "0"))) {
						PlayerPrefs.SetString("HS" + gameMode + "_" + "Name" + (x + 1), PlayerPrefs.GetString("HS" + gameMode + "_" + "Name" + x, "Empty"));
						PlayerPrefs.SetString("HS" + gameMode + "_" + "Score" + (x + 1), PlayerPrefs.GetString("HS" + gameMode + "_" + "Score" + x, "0"));
					}
				}
			}
		}
	}

	public virtual void Main() {
	}
	
}
