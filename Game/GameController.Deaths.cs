/*
 * Runs the player cow's death sequences as coroutines, one per hazard, plus two helpers that fade
 * and slide the dark background. Every death coroutine first checks CowDoesNotStop; when it is
 * set, BounceCow runs and the coroutine ends with no death. Otherwise it adds to that hazard's
 * death counter, sets CauseOfDeath, stops looping audio, makes the player body kinematic and
 * points the camera at zoomPos. It then plays timed effects on the hazard's own script, whose
 * flags it raises and later clears, and ends with fadeToGameOver and gameIsOver(false). Most
 * sequences also disable the pause and how-to-play buttons and turn off player collision and
 * activity.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using Random = UnityEngine.Random;
using UnityEngine.UI;

public partial class GameController : MonoBehaviour
{
	/// <summary>
	/// The timeline from the start is: screech at 0 s, chew effect on at 1 s and off at 2 s, roar
	/// and game over at 4 s. The player body is parked at the fixed point (50,0,0), so only the
	/// T-Rex's chewing is seen.
	/// </summary>
	IEnumerator chewedByTRex(TRexScript trexScript, Vector3 zoomPos) {
		if (CowDoesNotStop) {
			BounceCow();
			yield break;
		}
		else {
			GamePauseButton.enabled = false;
			HowToPlayButton.enabled = false;
			SBTotalDeathsByTRex += 1;
			
			StartCoroutine(stopLoopingAudio(true));
			CauseOfDeath = WaysToDie.TRex;
			ThePlayerScript.canCollide = false;
			ThePlayerScript.isActive = false;
			MainCameraScript.doNotFollowPlayer = true;
			// The camera distance is the base 3 plus camSizeModifier; for example, a modifier of
			// 0.5 gives a z of 3.5.
			zoomPos.z = 3 + camSizeModifier;
			MainCameraScript.zoomCamera(zoomPos);
			ThePlayerRigidbody.isKinematic = true;
			ThePlayer.position = new Vector3(50, 0, 0);
			trexScript.isChewing = true;
			
			StartCoroutine(trexScript.chewCow());
			StartCoroutine(playTRexScreech());
			
			yield return new WaitForSeconds(1);
			trexScript.cowChewEffect(true);
			StartCoroutine(playTRexChews());
			yield return new WaitForSeconds(1);
			trexScript.cowChewEffect(false);
			
			yield return new WaitForSeconds(2);
			
			playAudioClip(TRexSighted, new Vector3(0,0,0), SoundFXVolume, false);
			
			trexScript.isChewing = false;
			StartCoroutine(fadeToGameOver());
			gameIsOver(false);
			ThePlayerScript.activatePlayer(false,false);
			trexScript.isChewing = false;
		}
		// A yield break skips this line, so it runs only after a full chewing sequence.
		isLoopingAudio = false;
	}
	
	/// <summary>
	/// The moo, the electricity sound and the fried effect all start at once. Game over follows
	/// after 4.5 s, and the electricity sound stops 2.5 s after that, at 7 s.
	/// </summary>
	IEnumerator electrocute(ElectricFenceScript electricFenceScript, Vector3 zoomPos) {
		if (CowDoesNotStop) {
			BounceCow();
			yield break;
		}
		else {
			GamePauseButton.enabled = false;
			HowToPlayButton.enabled = false;
			SBTotalDeathsByElectricFence += 1;
			
			StartCoroutine(stopLoopingAudio(true));
			CauseOfDeath = WaysToDie.ElectricFence;
			ThePlayerScript.canCollide = false;
			ThePlayerScript.isActive = false;
			MainCameraScript.doNotFollowPlayer = true;
			zoomPos.z = 3 + camSizeModifier;
			MainCameraScript.zoomCamera(zoomPos);
			ThePlayerRigidbody.isKinematic = true;
			ThePlayerScript.thePlayer.position = new Vector3(50, 0, 0);

			playAudioClip(MooScreechAudio, new Vector3(0,0,0), SoundFXVolume, false);
			
			playElectricity();
			
			electricFenceScript.isElectrocuting = true;
			
			electricFenceScript.cowFriedEffect(true);
			
			StartCoroutine(electricFenceScript.electrocuteCow());
			
			yield return new WaitForSeconds(4.5f);
			StartCoroutine(fadeToGameOver());
			gameIsOver(false);
			ThePlayerScript.activatePlayer(false,false);
			// The fried effect and isElectrocuting are cleared only after the fade has started, so
			// the hazard keeps its electrocuting state for the whole 4.5 s.
			electricFenceScript.cowFriedEffect(false);
			electricFenceScript.isElectrocuting = false;
			
			yield return new WaitForSeconds(2.5f);
			StartCoroutine(stopElectricity(true));
			
		}
	}
	
	/// <summary>
	/// Unlike most hazards, the player is placed on the grill itself so the smoke can start there.
	/// The timeline is: fire for 1.2 s, then puff and steak, smoke off at 2.7 s, game over at 6.2
	/// s, sizzle stopped at 9.7 s.
	/// </summary>
	IEnumerator roastCow(GrillScript grillScript, Vector3 zoomPos) {
		if (CowDoesNotStop) {
			BounceCow();
			yield break;
		}
		else {
			GamePauseButton.enabled = false;
			HowToPlayButton.enabled = false;
			SBTotalDeathsByGrill += 1;
			
			StartCoroutine(stopLoopingAudio(true));
			CauseOfDeath = WaysToDie.Grill;
			ThePlayerScript.canCollide = false;
			ThePlayerScript.isActive = false;
			MainCameraScript.doNotFollowPlayer = true;
			zoomPos.z = 3.25f + camSizeModifier;
			MainCameraScript.zoomCamera(zoomPos);
			ThePlayerRigidbody.isKinematic = true;			
			
			ThePlayer.position = grillScript.myTransform.position;
			
			playAudioClip(MooScreechAudio, new Vector3(0,0,0), SoundFXVolume, false);
			
			grillScript.grillOnFire(true);
			
			// The smoke effect is moved to the cow before the cow is parked away from the grill at
			// the next step.
			ThePlayerScript.smokePartEffect.position = ThePlayer.position;
			// move upward 0.5
			float yPos = ThePlayerScript.smokePartEffect.position.y + 0.5f;
			
			Vector3 position = ThePlayerScript.smokePartEffect.position;
			position.y = yPos;
			ThePlayerScript.smokePartEffect.position = position;
			
			// Create player Cow Kebob
			yield return new WaitForSeconds(1.2f);
			grillScript.grillOnFire(false);
			ThePlayerScript.playerUpInSmoke(true);

			playAudioClip(GrillPuff, new Vector3(0,0,0), SoundFXVolume, false);

			grillScript.setGrillMaterial("Steak");
			playSizzle();
			// Clearing isMovingToHazard before the player is moved keeps any movement toward the
			// grill from acting on the parked body.
			ThePlayerScript.isMovingToHazard = false;
			ThePlayerScript.thePlayer.position = new Vector3(50, 0, 0);
			yield return new WaitForSeconds(1.5f);
			ThePlayerScript.playerUpInSmoke(false);
			yield return new WaitForSeconds(3.5f);
			
			ThePlayerScript.activatePlayer(false,false);
			StartCoroutine(fadeToGameOver());
			gameIsOver(false);
			
			yield return new WaitForSeconds(3.5f);
			StartCoroutine(stopSizzle(true));
			
		}
	}
	
	/// <summary>
	/// The moo plays before the buttons are disabled, and the grinder overlay and cow material
	/// appear before the first wait. The timeline is: handle turns at 1 s, grinder sound at 1.5 s,
	/// hamburger at 3.5 s, game over at 5.5 s, grinder reset at 6.5 s.
	/// </summary>
	IEnumerator mince(GrinderScript grinderScript, Vector3 zoomPos) {
		if (CowDoesNotStop) {
			BounceCow();
			yield break;
		}
		else {
			playAudioClip(MooScreechAudio, new Vector3(0,0,0), SoundFXVolume, false);

			GamePauseButton.enabled = false;
			HowToPlayButton.enabled = false;
			SBTotalDeathsByGrinder += 1;
			
			StartCoroutine(stopLoopingAudio(true));
			CauseOfDeath = WaysToDie.Grinder;
			grinderScript.GrinderImageOverlay.GetComponent<Renderer>().enabled = true;
			grinderScript.setCowGrinderMaterial(1);
			ThePlayerScript.canCollide = false;
			ThePlayerScript.isActive = false;
			MainCameraScript.doNotFollowPlayer = true;
			zoomPos.z = 3.25f + camSizeModifier;
			MainCameraScript.zoomCamera(zoomPos);
			ThePlayerRigidbody.isKinematic = true;
			ThePlayerScript.thePlayer.position = new Vector3(50, 0, 0);			
			yield return new WaitForSeconds(1);

			grinderScript.isGrinding = true;
			StartCoroutine(grinderScript.turnHandle());
			yield return new WaitForSeconds(0.5f);
			playGrinder();
			yield return new WaitForSeconds(2);
			grinderScript.grindHamburger(true);

			ThePlayerScript.activatePlayer(false,false);
			
			yield return new WaitForSeconds(2);
			StartCoroutine(fadeToGameOver());
			gameIsOver(false);
			
			yield return new WaitForSeconds(1);
			grinderScript.grindHamburger(false);
			// The grinder's stored start position is restored so a later mince begins from the
			// same place.
			grinderScript.setPosition(grinderScript.holdGrinderStartPos);
			StartCoroutine(stopGrinder(true));			
			
			// Nothing follows this wait, so it only delays the end of the coroutine.
			yield return new WaitForSeconds(2);	
		}
	}
	
	/// <summary>
	/// The factory is rocked by three bursts of ±1.5 degree turns about z. Each burst's turns sum
	/// to zero (+1.5, −1.5, −1.5, +1.5, +1.5, −1.5), so the factory always ends at its starting
	/// angle.
	/// </summary>
	IEnumerator produceMeat(MeatFactoryScript meatFactoryScript, Vector3 zoomPos) {
		if (CowDoesNotStop) {
			BounceCow();
			yield break;
		}
		else {
			GamePauseButton.enabled = false;
			HowToPlayButton.enabled = false;
			SBTotalDeathsByMeatFactory += 1;
			
			StartCoroutine(stopLoopingAudio(true));
			CauseOfDeath = WaysToDie.MeatFactory;
			ThePlayerScript.canCollide = false;
			ThePlayerScript.isActive = false;
			MainCameraScript.doNotFollowPlayer = true;
			zoomPos.z = 4 + camSizeModifier;
			MainCameraScript.zoomCamera(zoomPos);
			ThePlayerRigidbody.isKinematic = true;	
			
			playAudioClip(GrillPuff, new Vector3(0,0,0), SoundFXVolume, false);
			
			playMeatFactory();	
			
			ThePlayerScript.thePlayer.position = new Vector3(50, 0, 0);			
			
			// The first and second bursts each take 5 × 0.15 s + 0.4 s = 1.15 s, and the third
			// takes 6 × 0.15 s = 0.9 s, so the shaking lasts 3.2 s.
			meatFactoryScript.myTransform.Rotate(0,0,1.5f);
			yield return new WaitForSeconds(0.15f);
			meatFactoryScript.myTransform.Rotate(0,0,-1.5f);
			yield return new WaitForSeconds(0.15f);
			meatFactoryScript.myTransform.Rotate(0,0,-1.5f);
			yield return new WaitForSeconds(0.15f);
			meatFactoryScript.myTransform.Rotate(0,0,1.5f);
			yield return new WaitForSeconds(0.15f);
			meatFactoryScript.myTransform.Rotate(0,0,1.5f);
			yield return new WaitForSeconds(0.15f);
			meatFactoryScript.myTransform.Rotate(0,0,-1.5f);
			yield return new WaitForSeconds(0.4f);
			
			// The carcass rolls out after the first burst, at about 1.15 s, while the shaking goes
			// on.
			meatFactoryScript.rollOutCarcass();
			
			
			meatFactoryScript.myTransform.Rotate(0,0,1.5f);
			yield return new WaitForSeconds(0.15f);
			meatFactoryScript.myTransform.Rotate(0,0,-1.5f);
			yield return new WaitForSeconds(0.15f);
			meatFactoryScript.myTransform.Rotate(0,0,-1.5f);
			yield return new WaitForSeconds(0.15f);
			meatFactoryScript.myTransform.Rotate(0,0,1.5f);
			yield return new WaitForSeconds(0.15f);
			meatFactoryScript.myTransform.Rotate(0,0,1.5f);
			yield return new WaitForSeconds(0.15f);
			meatFactoryScript.myTransform.Rotate(0,0,-1.5f);
			yield return new WaitForSeconds(0.4f);			
			
			meatFactoryScript.myTransform.Rotate(0,0,1.5f);
			yield return new WaitForSeconds(0.15f);
			meatFactoryScript.myTransform.Rotate(0,0,-1.5f);
			yield return new WaitForSeconds(0.15f);
			meatFactoryScript.myTransform.Rotate(0,0,-1.5f);
			yield return new WaitForSeconds(0.15f);
			meatFactoryScript.myTransform.Rotate(0,0,1.5f);
			yield return new WaitForSeconds(0.15f);
			meatFactoryScript.myTransform.Rotate(0,0,1.5f);
			yield return new WaitForSeconds(0.15f);
			meatFactoryScript.myTransform.Rotate(0,0,-1.5f);
			yield return new WaitForSeconds(0.15f);
			
			ThePlayerScript.activatePlayer(false,false);
			
			yield return new WaitForSeconds(2.5f);
			StartCoroutine(stopMeatFactory(true));	
			
			// The fade to game over starts, as on every other death path, 2.5 s after the shaking
			// ends.
			StartCoroutine(fadeToGameOver());
			gameIsOver(false);
			yield return new WaitForSeconds(2);
			
			
			// The carcass is reset 2 s after game over, at about 7.7 s from the start.
			meatFactoryScript.resetCarcassPosition();
		}
	}
	
	/// <summary>
	/// This path, unlike the others, leaves the pause and how-to-play buttons enabled. It also
	/// deactivates the player through activatePlayer only, not through canCollide or isActive.
	/// </summary>
	IEnumerator drivenOver(Vector3 zoomPos) {
		if (CowDoesNotStop) {
			BounceCow();
			yield break;
		}
		else {
			float additiveCurveOffsetY = 0;
			// The camera is lowered by 1.3 only when width divided by height is above 0.7. For
			// example, 1080/1920 ≈ 0.56 keeps an offset of 0, so y rises by 4.25, while 1920/1080
			// ≈ 1.78 gives a rise of 2.95.
			if (!(screenWidth/screenHeight <= 0.7f)) {		
				additiveCurveOffsetY = -1.3f;
			}
			SBTotalDeathsByRoadKill += 1;
			StartCoroutine(stopLoopingAudio(true));
			CauseOfDeath = WaysToDie.RoadKill;
			MainCameraScript.doNotFollowPlayer = true;
			MainCameraScript.moveCameraYPosForRoadKill();
			
			
			ThePlayerScript.bloodPartEffect.position = ThePlayer.position;
			
			ThePlayerRigidbody.isKinematic = true;
			ThePlayerScript.playerBloodSplat(true);
			zoomPos.y += 4.25f + additiveCurveOffsetY;
			zoomPos.z = 4 + camSizeModifier;
			MainCameraScript.zoomCamera(zoomPos);
			
			// Unity names an instanced material after its source with " (Instance)" added. A cow
			// facing right therefore gets the right-hand road-kill material, and any other
			// material name falls back to the left one.
			if (ThePlayerScript.playerImage.GetComponent<Renderer>().material.name == "CowRight (Instance)")
				ThePlayerScript.playerImage.GetComponent<Renderer>().material = ThePlayerScript.playerRoadKillRight;
			else
				ThePlayerScript.playerImage.GetComponent<Renderer>().material = ThePlayerScript.playerRoadKillLeft;
			
			ThePlayerScript.activatePlayer(false,false);
			yield return new WaitForSeconds(0.5f);
			// The blood splat shows for 0.5 s, and game over comes 2 s later, at 2.5 s.
			ThePlayerScript.playerBloodSplat(false);
			yield return new WaitForSeconds(2);
			StartCoroutine(fadeToGameOver());
			gameIsOver(false);
		}
	}	
	
	/// <summary>
	/// This is the shortest sequence: the cow is put 0.4 above the tornado's centre, and game over
	/// follows 0.8 s later.
	/// </summary>
	IEnumerator caughtInTornado(TornadoScript tornadoScript, Vector3 zoomPos) {
		if (CowDoesNotStop) {
			BounceCow();
			yield break;
		}
		else {
			GamePauseButton.enabled = false;
			HowToPlayButton.enabled = false;
			SBTotalDeathsByTornado += 1;
			StartCoroutine(stopLoopingAudio(true));
			CauseOfDeath = WaysToDie.Tornado;
			ThePlayerScript.canCollide = false;
			ThePlayerScript.isActive = false;
			MainCameraScript.doNotFollowPlayer = true;
			zoomPos.z = 4 + camSizeModifier;
			MainCameraScript.zoomCamera(zoomPos);
			ThePlayerRigidbody.isKinematic = true;
			ThePlayer.position = new Vector3(tornadoScript.myTransform.position.x, tornadoScript.myTransform.position.y + 0.4f , 0);
			ThePlayerScript.playerCaughtInTornado(ThePlayerScript.thePlayer.position);
			yield return new WaitForSeconds(0.8f);
			StartCoroutine(fadeToGameOver());
			ThePlayerScript.activatePlayer(false,false);
			gameIsOver(false);
		}
	}
		
	/// <summary>
	/// Calls both fade helpers on the dark background, first as a material and then as a texture,
	/// with false. After 1.8 s it calls them again with true. This coroutine and the three-argument
	/// fadeBackground are separate overloads.
	/// </summary>
	IEnumerator fadeBackground() {
		fadeBackgroundMaterial(DarkBackgroundTransform, false, 0);
		fadeBackground(DarkBackgroundTexture, false, "GUITexture");
		
		yield return new WaitForSeconds(1.8f);
		
		fadeBackgroundMaterial(DarkBackgroundTransform, true, 0);
		fadeBackground(DarkBackgroundTexture, true, "GUITexture");
	}	
	
	IEnumerator moveCursorToButton() {
		float step = 300;
		float transition = DarkBackgroundTransform.localPosition.x;
		// The x slides right at 300 units per second until it passes 0, so a start of -150 takes
		// about half a second.
		while(transition <= 0)
		{
			// Scaling by Time.deltaTime keeps the speed the same at any frame rate. The last step
			// can overshoot 0 by one frame's worth, about 5 units at 60 fps. A start x already
			// above 0 skips the loop entirely.
			transition += step * Time.deltaTime;
			// Y and z are set to 0 on every frame, so any other offset on those axes is lost.
			DarkBackgroundTransform.localPosition = new Vector3(transition,0,0);
			yield return null;
		}
		
		yield return null;
	}
			
}
