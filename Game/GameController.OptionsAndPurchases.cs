/*
 * Runs the options screen's input check and the coroutines behind the paid offers and the saves
 * flash, all through GameController's shared fields. checkOptionsScreen hides the bottom-strip
 * offer texts and copies the on-screen keyboard into the name field, saving the name once typing
 * is done. It then tests the option buttons, starting each button's click coroutine and passing
 * the choice to optionsButtonHit or to a coroutine that leaves the screen. purchaseGame and
 * watchAdForMorePlays share one pattern: set a static status field to 0, start the store or ad
 * call, then poll that field every 0.3 s until it turns nonzero or 600 s pass, and lower
 * MenuButtonPressed on every exit. flashSavesText plays one of three banjo clips in turn and
 * blinks the saves texts, and FlashingSave stops two runs from overlapping.
 */
using System.Collections;
using CompleteProject;
using UnityEngine;

public partial class GameController : MonoBehaviour {

	/// <summary>
	/// Only the first branch waits. If the name-entry background was not hit, the whole body runs
	/// in one step; if it was hit, the click, the keyboard and everything below run 0.1 s later.
	/// </summary>
	public virtual IEnumerator checkOptionsScreen() {
		if (hitButton(OptionsNameEntryBackground, false)) {
			MenuButtonPressed = true;
			yield return new WaitForSeconds(0.1f);
			StartCoroutine_Auto(buttonClicked(true, OptionsNameEntryBackground));
			openKeyboardForNameEntry();
		}
		PurchaseNoAdsText.gameObject.SetActive(false);
		MainMenuMoreLivesText.gameObject.SetActive(false);
		VeganMeatsText.gameObject.SetActive(false);
		ScoringBackground.enabled = false;
		// While the keyboard is up its text is copied into the name field on every call, so the
		// field can show more than 15 characters while typing; the limit is applied only once the
		// keyboard reports done.
		if (keyboardIsDisplayed && myKeyboard != null) {
			keyboardText = myKeyboard.text;
			OptionsNameEntry.text = keyboardText;
			if (myKeyboard.done) {
				keyboardIsDisplayed = false;
				// Example: a 17-character entry "ABCDEFGHIJKLMNOPQ" is cut to its first 15
				// characters, "ABCDEFGHIJKLMNO"; shorter entries pass unchanged.
				if (keyboardText.Length > 15) keyboardText = keyboardText.Substring(0, 15);
				OptionsNameEntry.text = keyboardText;
				// Prefs are written only when the name really changed, so closing the keyboard on
				// the same name saves nothing.
				if (PlayerName != OptionsNameEntry.text) {
					PlayerName = OptionsNameEntry.text;
					savePlayerPrefs();
				}
			}
		}
		// Throttles the button tests: the counter counts calls, the buttons are tested only when
		// it reaches buttonCheckMax, and then it restarts at 0. With buttonCheckMax 3 the tests
		// run on calls 3, 6, 9 and so on; with 1 every call tests them.
		buttonCheckCtr = buttonCheckCtr + 1;
		if (buttonCheckCtr >= buttonCheckMax) {
			buttonCheckCtr = 0;
			// The tests are independent ifs, not else-ifs, so more than one button can register in
			// the same pass; each hit passes a fixed key to optionsButtonHit and starts that
			// button's click coroutine.
			if (hitButton(OptionsButtonScoreSubmitAuto, false)) {
				optionsButtonHit("ScoreSubmitAuto");
				StartCoroutine_Auto(buttonClicked(true, OptionsButtonScoreSubmitAuto));
			}
			if (hitButton(OptionsButtonScoresSubmitOff, false)) {
				optionsButtonHit("ScoresSubmitOff");
				StartCoroutine_Auto(buttonClicked(true, OptionsButtonScoresSubmitOff));
			}
			if (hitButton(OptionsButtonSoundsOn, false)) {
				optionsButtonHit("SoundsOn");
				StartCoroutine_Auto(buttonClicked(true, OptionsButtonSoundsOn));
			}
			if (hitButton(OptionsButtonSoundsOff, false)) {
				StartCoroutine_Auto(buttonClicked(true, OptionsButtonSoundsOff));
				optionsButtonHit("SoundsOff");
			}
			if (hitButton(OptionsButtonFactsOn, false)) {
				optionsButtonHit("FactsOn");
				StartCoroutine_Auto(buttonClicked(true, OptionsButtonFactsOn));
			}
			if (hitButton(OptionsButtonFactsOff, false)) {
				optionsButtonHit("FactsOff");
				StartCoroutine_Auto(buttonClicked(true, OptionsButtonFactsOff));
			}
			if (hitButton(OptionsButtonMessagesOn, false)) {
				optionsButtonHit("MessagesOn");
				StartCoroutine_Auto(buttonClicked(true, OptionsButtonMessagesOn));
			}
			if (hitButton(OptionsButtonMessagesOff, false)) {
				optionsButtonHit("MessagesOff");
				StartCoroutine_Auto(buttonClicked(true, OptionsButtonMessagesOff));
			}
			// The buttons that leave the options screen raise MenuButtonPressed and start their
			// own transition coroutine; this method never lowers the flag again.
			if (hitButton(OptionsButtonBack, false)) {
				MenuButtonPressed = true;
				StartCoroutine_Auto(closeOptionsAndDisplayMainMenu());
				StartCoroutine_Auto(buttonClicked(true, OptionsButtonBack));
			}
			if (hitButton(OptionsButtonCalibration, false)) {
				MenuButtonPressed = true;
				StartCoroutine_Auto(closeOptionsAndDisplayCalibration());
				StartCoroutine_Auto(buttonClicked(true, OptionsButtonCalibration));
			}
			if (hitButton(OptionsButtonResetScores, true)) {
				MenuButtonPressed = true;
				StartCoroutine_Auto(showResetHighScores());
				StartCoroutine_Auto(buttonClicked(true, OptionsButtonResetScores));
			}
		}
	}

	/// <summary>
	/// Ends in one of three ways: status 1 unlocks the game, any other nonzero status changes
	/// nothing, and a wait past 600 s returns early. All three lower MenuButtonPressed.
	/// </summary>
	public virtual IEnumerator purchaseGame() {
		// The timeout is measured in real time since startup, unaffected by Time.timeScale; the
		// 0.3 s poll waits themselves use scaled time.
		float startTime = Time.realtimeSinceStartup;
		// The status is cleared before the store call so that a result left from an earlier
		// purchase cannot end this wait at once; Purchaser.status belongs to the class, not to the
		// instance in myPurchaserScript.
		Purchaser.status = 0;
		myPurchaserScript.BuyConsumable();
		while (Purchaser.status == 0) {
			// Gives up once more than 600 s have passed: a purchase started at 100 s is abandoned
			// at the first poll after 700 s.
			if (!(startTime + 600 >= Time.realtimeSinceStartup)) {
				MenuButtonPressed = false;
				yield break;
			}
			yield return new WaitForSeconds(0.3f);
		}
		if (Purchaser.status == 1) {
			// The unlock is stored both in the field and in PlayerPrefs under "GamePurchased", and
			// timesLeft is written as 5 alongside the addTimesLeft call.
			GamePurchased = 1;
			PlayerPrefs.SetInt("GamePurchased", 1);
			StartCoroutine_Auto(addTimesLeft(false, 5));
			PlayerPrefs.SetFloat("timesLeft", 5f);
			MainMenuTimesLeftText.text = " ";
			TimesLeftText.text = " ";
			updatePlaysLeftText();
			disableAds();
			// languageCodeSub follows the current code (EN 0, ZH 1, DE 2, FR 3, IT 4, ES 5, KO 6,
			// JA 7), and the thank-you message shows for 6 s, or 5 s for KO and JA. Any other code
			// leaves languageCodeSub and the language label unchanged and shows no message, but
			// the unlock above still holds.
			if (CurrentLanguageCode == "EN") {
				languageCodeSub = 0;
				MainMenuLanguageText.text = Language.Get("ENGLISH");
				StartCoroutine_Auto(ShowMessage("Game Purchased", string.Empty, "Thanks for your purchase! Ads have been removed and you now have unlimited plays!", 0f, 6f, "MessageBackground"));
			}
			else if (CurrentLanguageCode == "ZH") {
				languageCodeSub = 1;
				MainMenuLanguageText.text = Language.Get("CHINESE");
				StartCoroutine_Auto(ShowMessage("购买游戏", string.Empty, "感谢您购买的游戏 广告已被删除 您现在有无限的戏剧！", 0f, 6f, "MessageBackground"));
			}
			else if (CurrentLanguageCode == "DE") {
				languageCodeSub = 2;
				MainMenuLanguageText.text = Language.Get("GERMAN");
				StartCoroutine_Auto(ShowMessage("Spiel gekauft", string.Empty, "Vielen Dank für den Kauf des Spiels! Anzeigen wurden entfernt, und Sie haben jetzt unbegrenzt!", 0f, 6f, "MessageBackground"));
			}
			else if (CurrentLanguageCode == "FR") {
				languageCodeSub = 3;
				MainMenuLanguageText.text = Language.Get("FRENCH");
				StartCoroutine_Auto(ShowMessage("jeu acheté", string.Empty, "Nous vous remercions d'avoir acheté le jeu! Annonces ont été supprimées et vous avez maintenant des jeux illimités!", 0f, 6f, "MessageBackground"));
			}
			else if (CurrentLanguageCode == "IT") {
				languageCodeSub = 4;
				MainMenuLanguageText.text = Language.Get("ITALIAN");
				StartCoroutine_Auto(ShowMessage("gioco acquistato", string.Empty, "Grazie per aver acquistato il gioco! Annunci sono stati rimossi e ora avete giochi senza limiti!", 0f, 6f, "MessageBackground"));
			}
			else if (CurrentLanguageCode == "ES") {
				languageCodeSub = 5;
				MainMenuLanguageText.text = Language.Get("SPANISH");
				StartCoroutine_Auto(ShowMessage("juego comprado", string.Empty, "Gracias por comprar el juego! Anuncios han sido retirados y ahora tiene jugadas ilimitadas !", 0f, 6f, "MessageBackground"));
			}
			else if (CurrentLanguageCode == "KO") {
				languageCodeSub = 6;
				MainMenuLanguageText.text = Language.Get("KOREAN");
				StartCoroutine_Auto(ShowMessage("게임 구매", string.Empty, "게임을 구입해 주셔서 감사합니다! 광고는 제거 된 당신은 지금 무제한 재생 이!", 0f, 5f, "MessageBackground"));
			}
			else if (CurrentLanguageCode == "JA") {
				languageCodeSub = 7;
				MainMenuLanguageText.text = Language.Get("JAPANESE");
				StartCoroutine_Auto(ShowMessage("ゲーム購入", string.Empty, "ゲームをお買い上げいただき、 誠にありがとうございます 広告が削除されている、 あなたは今、無制限の演劇を持っています！", 0f, 5f, "MessageBackground"));
			}
			disableAds();
		}
		MenuButtonPressed = false;
	}

	/// <summary>
	/// Uses the same wait as purchaseGame, but on the static UnityAds.status. Status 1 starts
	/// addTimesLeft(true, 5), 2 starts addTimesLeft(false, 0), any other nonzero value adds
	/// nothing, and after 600 s the coroutine returns early.
	/// </summary>
	public virtual IEnumerator watchAdForMorePlays() {
		float startTime = Time.realtimeSinceStartup;
		UnityAds.status = 0;
		myAdScript.ShowAd();
		while (UnityAds.status == 0) {
			if (!(startTime + 600 >= Time.realtimeSinceStartup)) {
				MenuButtonPressed = false;
				yield break;
			}
			yield return new WaitForSeconds(0.3f);
		}
		// The status is read once into a local so both tests see the same value.
		int adStatus = UnityAds.status;
		if (adStatus == 1) StartCoroutine_Auto(addTimesLeft(true, 5));
		else if (adStatus == 2) StartCoroutine_Auto(addTimesLeft(false, 0));
		MenuButtonPressed = false;
	}

	public virtual IEnumerator flashSavesText() {
		// A call made while a flash is running returns at once, so flashes never overlap and the
		// skipped call plays no banjo clip.
		if (FlashingSave) yield break;
		FlashingSave = true;
		// BanjoCtr cycles 1, 2, 3, 1: from 3 it becomes 4, which is reset to 1, so saves in a row
		// play Banjo1, Banjo2, Banjo3 and then Banjo1 again.
		BanjoCtr = BanjoCtr + 1;
		if (!(BanjoCtr <= 3)) BanjoCtr = 1;
		if (BanjoCtr == 1) playAudioClip(Banjo1, Vector3.zero, SoundFXVolume, false);
		if (BanjoCtr == 2) playAudioClip(Banjo2, Vector3.zero, SoundFXVolume, false);
		if (BanjoCtr == 3) playAudioClip(Banjo3, Vector3.zero, SoundFXVolume, false);
		// GuiSavesText1 is hidden after 0.35 s, then texts 2 and 3 swap on alternating 0.25 s and
		// 0.35 s waits, so the whole flash lasts 2.4 s.
		yield return new WaitForSeconds(0.35f);
		GuiSavesText1.enabled = false;
		GuiSavesText2.enabled = true;
		yield return new WaitForSeconds(0.25f);
		GuiSavesText2.enabled = false;
		GuiSavesText3.enabled = true;
		yield return new WaitForSeconds(0.35f);
		GuiSavesText2.enabled = true;
		GuiSavesText3.enabled = false;
		yield return new WaitForSeconds(0.25f);
		GuiSavesText2.enabled = false;
		GuiSavesText3.enabled = true;
		yield return new WaitForSeconds(0.35f);
		GuiSavesText2.enabled = true;
		GuiSavesText3.enabled = false;
		yield return new WaitForSeconds(0.25f);
		GuiSavesText2.enabled = false;
		GuiSavesText3.enabled = true;
		yield return new WaitForSeconds(0.35f);
		GuiSavesText2.enabled = true;
		GuiSavesText3.enabled = false;
		yield return new WaitForSeconds(0.25f);
		// Text1 comes back only while a game is running and no message flash is showing; texts 2
		// and 3 always end hidden, and the guard is released last.
		if (GameStarted && !FlashingMessage) GuiSavesText1.enabled = true;
		GuiSavesText2.enabled = false;
		GuiSavesText3.enabled = false;
		FlashingSave = false;
	}

}
