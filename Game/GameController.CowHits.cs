/*
 * Turns a space-separated level script into a packed float buffer of placed items, and runs the
 * timed sequences that play when the cow meets a hazard or the moon event. Each hazard coroutine
 * first checks CowDoesNotStop and, if it is set, only bounces the cow through BounceCow. Otherwise
 * it freezes the player, records the cause and a death count, zooms the camera, and drives the
 * hazard's own effect calls with waits between them. It then starts fadeToGameOver and calls
 * gameIsOver(false). The create methods build fixed-size pools of cloned objects stacked one unit
 * apart above their templates and store their scripts in arrays. The coroutine bodies only run
 * when started through StartCoroutine, since they advance one wait at a time.
 */
using UnityEngine;
using UnityScript.Lang;

public partial class GameController : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Reads the script as rows of six space-separated cells, walking rows from the last one in the
	/// text to the first, so the final text row becomes rowIndex 0. Every cell that is not "_____"
	/// is split on ';' into an item code and five numbers and written as one 8-float record. Slot 0
	/// holds the numeric id for the code, slots 1 to 5 the parsed numbers, slot 6 the row index and
	/// slot 7 the column.
	/// </summary>
	public virtual float[] convertLevelFromStringToArray(string levelScript)
	{
		float column = 0;
		float cell = 0;
		float row = 0;
		float rowIndex = 0;
		myTempArray2 = levelScript.Split(new char[] { ' ' });
		// Integer division, so tokens past the last full group of six are ignored: 13 tokens give
		// 2 rows and token 12 is never read.
		totalRows = myTempArray2.Length / 6;
		// Write offset into the buffer; it only grows, by 8 per filled cell, so empty cells leave
		// no gap between records.
		myTempSub = 0;
		initializeArray(myTempArray);
		// Start at the last row of text; rowIndex counts up while row counts down.
		row = totalRows - 1;
		while (row >= 0)
		{
			column = 0;
			cell = 0;
			while (cell < 6)
			{
				// Token index is cell + row * 6: with 2 rows, the first pass (row 1) reads tokens
				// 6 to 11 and the second (row 0) reads tokens 0 to 5.
				myTempArray3 = myTempArray2[(int)(cell + row * 6)].Split(new char[] { ';' });
				// A filled cell needs at least six ';'-separated parts, since parts 1 to 5 are
				// read by index below.
				if (myTempArray3[0] != "_____")
				{
					// Example: in a one-row script whose cell 0 is _____ and cell 1 is
					// PLATN;1;2;3;4;5, the record written at offset 0 is 1, 1, 2, 3, 4, 5, 0, 1.
					myTempArray[(int)(myTempSub + 6)] = rowIndex;
					myTempArray[(int)(myTempSub + 7)] = column;
					myTempArray[(int)(myTempSub + 1)] = UnityScript.Lang.UnityBuiltins.parseFloat(myTempArray3[1]);
					myTempArray[(int)(myTempSub + 2)] = UnityScript.Lang.UnityBuiltins.parseFloat(myTempArray3[2]);
					myTempArray[(int)(myTempSub + 3)] = UnityScript.Lang.UnityBuiltins.parseFloat(myTempArray3[3]);
					myTempArray[(int)(myTempSub + 4)] = UnityScript.Lang.UnityBuiltins.parseFloat(myTempArray3[4]);
					myTempArray[(int)(myTempSub + 5)] = UnityScript.Lang.UnityBuiltins.parseFloat(myTempArray3[5]);
					// Codes are compared exactly, underscores included, and each listed code sets
					// its own id in slot 0.
					string itemCode = myTempArray3[0];
					if (itemCode == "PROTD") myTempArray[(int)(myTempSub + 0)] = UnityScript.Lang.UnityBuiltins.parseFloat(22);
					else if (itemCode == "WND__") myTempArray[(int)(myTempSub + 0)] = UnityScript.Lang.UnityBuiltins.parseFloat(14);
					else if (itemCode == "WNM__") myTempArray[(int)(myTempSub + 0)] = UnityScript.Lang.UnityBuiltins.parseFloat(15);
					else if (itemCode == "WDM__") myTempArray[(int)(myTempSub + 0)] = UnityScript.Lang.UnityBuiltins.parseFloat(16);
					else if (itemCode == "WDB__") myTempArray[(int)(myTempSub + 0)] = UnityScript.Lang.UnityBuiltins.parseFloat(17);
					else if (itemCode == "WMB__") myTempArray[(int)(myTempSub + 0)] = UnityScript.Lang.UnityBuiltins.parseFloat(18);
					else if (itemCode == "WDMBB") myTempArray[(int)(myTempSub + 0)] = UnityScript.Lang.UnityBuiltins.parseFloat(19);
					else if (itemCode == "PLATN") myTempArray[(int)(myTempSub + 0)] = UnityScript.Lang.UnityBuiltins.parseFloat(1);
					else if (itemCode == "PLATD") myTempArray[(int)(myTempSub + 0)] = UnityScript.Lang.UnityBuiltins.parseFloat(2);
					else if (itemCode == "PLATM") myTempArray[(int)(myTempSub + 0)] = UnityScript.Lang.UnityBuiltins.parseFloat(20);
					else if (itemCode == "PLTMD") myTempArray[(int)(myTempSub + 0)] = UnityScript.Lang.UnityBuiltins.parseFloat(21);
					else if (itemCode == "MEATF") myTempArray[(int)(myTempSub + 0)] = UnityScript.Lang.UnityBuiltins.parseFloat(6);
					else if (itemCode == "HAZRD") myTempArray[(int)(myTempSub + 0)] = UnityScript.Lang.UnityBuiltins.parseFloat(3);
					else if (itemCode == "GRILL") myTempArray[(int)(myTempSub + 0)] = UnityScript.Lang.UnityBuiltins.parseFloat(8);
					else if (itemCode == "BTCHR") myTempArray[(int)(myTempSub + 0)] = UnityScript.Lang.UnityBuiltins.parseFloat(23);
					else if (itemCode == "TREX") myTempArray[(int)(myTempSub + 0)] = UnityScript.Lang.UnityBuiltins.parseFloat(25);
					else if (itemCode == "TORNA") myTempArray[(int)(myTempSub + 0)] = UnityScript.Lang.UnityBuiltins.parseFloat(4);
					else if (itemCode == "GRNDR") myTempArray[(int)(myTempSub + 0)] = UnityScript.Lang.UnityBuiltins.parseFloat(7);
					else if (itemCode == "ELECT") myTempArray[(int)(myTempSub + 0)] = UnityScript.Lang.UnityBuiltins.parseFloat(5);
					else if (itemCode == "HORSE") myTempArray[(int)(myTempSub + 0)] = UnityScript.Lang.UnityBuiltins.parseFloat(10);
					else if (itemCode == "WINGS") myTempArray[(int)(myTempSub + 0)] = UnityScript.Lang.UnityBuiltins.parseFloat(12);
					else if (itemCode == "SPRNG") myTempArray[(int)(myTempSub + 0)] = UnityScript.Lang.UnityBuiltins.parseFloat(9);
					else if (itemCode == "HELIC") myTempArray[(int)(myTempSub + 0)] = UnityScript.Lang.UnityBuiltins.parseFloat(13);
					else if (itemCode == "HYSTK") myTempArray[(int)(myTempSub + 0)] = UnityScript.Lang.UnityBuiltins.parseFloat(11);
					myTempSub += 8;
				}
				// Column advances in step with cell, so it is the cell's position 0 to 5 in its
				// row, with empty cells still counted.
				column += 1;
				cell += 1;
			}
			rowIndex += 1;
			row -= 1;
		}
		// This is the shared myTempArray field itself, so a later call refills the same buffer
		// that an earlier caller received.
		return myTempArray;
	}

	/// <summary>
	/// Freezes the player, launches a separate jumper object, then hides and resets it and flashes
	/// a message. After about 4.3 seconds the player resumes with its earlier velocity. Nothing
	/// happens when the player is inactive.
	/// </summary>
	public virtual System.Collections.IEnumerator cowJumpOverMoon()
	{
		UnityEngine.Vector3 holdVel = default(UnityEngine.Vector3);
		if (ThePlayerScript.isActive)
		{
			// Saved before the player turns kinematic so the cow can carry on with the same motion
			// at the end.
			holdVel = ThePlayer.GetComponent<UnityEngine.Rigidbody>().velocity;
			ThePlayer.GetComponent<UnityEngine.Rigidbody>().isKinematic = true;
			TheMoonJumperImage.GetComponent<UnityEngine.Renderer>().enabled = true;
			UnityEngine.Vector3 jumperPos = TheMoonJumper.position;
			// The jumper starts 2.7 units above the camera's current height, whatever its previous
			// y.
			jumperPos.y = MainCameraScript.currentHeight + 2.7f;
			TheMoonJumper.position = jumperPos;
			TheMoonJumper.GetComponent<UnityEngine.Rigidbody>().isKinematic = false;
			UnityEngine.Vector3 jumperVel = TheMoonJumper.GetComponent<UnityEngine.Rigidbody>().velocity;
			// x and y are set in two read-modify-write steps; the launch velocity ends as -3
			// across and 5.2 up, with z unchanged.
			jumperVel.x = -3;
			TheMoonJumper.GetComponent<UnityEngine.Rigidbody>().velocity = jumperVel;
			jumperVel = TheMoonJumper.GetComponent<UnityEngine.Rigidbody>().velocity;
			jumperVel.y = 5.2f;
			TheMoonJumper.GetComponent<UnityEngine.Rigidbody>().velocity = jumperVel;
			playAudioClip(CowOverMoon, UnityEngine.Vector3.zero, SoundFXVolume, false);
			// The jumper flies under physics for one second before it is removed.
			yield return new UnityEngine.WaitForSeconds(1);
			playWingFlap();
			StartCoroutine_Auto(playDisintegrateEffect(TheMoonJumper.position));
			// Back to its start position and kinematic, so the next run starts from the same
			// state.
			TheMoonJumper.position = MoonJumperStartPos;
			TheMoonJumper.GetComponent<UnityEngine.Rigidbody>().isKinematic = true;
			TheMoonJumperImage.GetComponent<UnityEngine.Renderer>().enabled = false;
			// Cleared before flashMessage is started 0.3 s later.
			FlashingMessage = false;
			yield return new UnityEngine.WaitForSeconds(0.3f);
			StartCoroutine_Auto(flashMessage(Language.Get("WHAT_WAS_THAT"), string.Empty, false, true));
			yield return new UnityEngine.WaitForSeconds(3);
			System.GC.Collect();
			ThePlayer.GetComponent<UnityEngine.Rigidbody>().isKinematic = false;
			// Guarantees upward motion on release: a saved y of -4 or 0.5 becomes 1.5, while 2 is
			// kept.
			if (!(holdVel.y >= 1)) holdVel.y = 1.5f;
			ThePlayer.GetComponent<UnityEngine.Rigidbody>().velocity = holdVel;
		}
	}

	/// <summary>
	/// Sets only the vertical speed, to 18.4, and keeps horizontal motion. Every hazard coroutine
	/// here calls it in place of its death sequence when CowDoesNotStop is set.
	/// </summary>
	public virtual void BounceCow()
	{
		UnityEngine.Vector3 bounceVel = ThePlayer.GetComponent<UnityEngine.Rigidbody>().velocity;
		bounceVel.y = 18.4f;
		ThePlayer.GetComponent<UnityEngine.Rigidbody>().velocity = bounceVel;
	}

	/// <summary>
	/// The cow is placed beside the butcher and hidden after 1.5 s, when the butcher's chop effect
	/// and meat take over. The game-over fade starts about 3.5 s after the hit.
	/// </summary>
	public virtual System.Collections.IEnumerator cowHitButcher(ButcherScript butcherScript, UnityEngine.Vector3 zoomPos)
	{
		// Same guard in every hazard coroutine: with CowDoesNotStop the cow bounces off and no
		// death state is touched.
		if (CowDoesNotStop)
		{
			BounceCow();
			yield break;
		}
		// The pause and how-to-play buttons stay disabled; none of the methods here enables them
		// again.
		GamePauseButton.enabled = false;
		HowToPlayButton.enabled = false;
		SBTotalDeathsByButcher += 1;
		StartCoroutine_Auto(stopLoopingAudio(true));
		CauseOfDeath = WaysToDie.Butcher;
		// Clearing isActive also makes cowJumpOverMoon do nothing while a death sequence runs.
		ThePlayerScript.canCollide = false;
		ThePlayerScript.isActive = false;
		MainCameraScript.doNotFollowPlayer = true;
		// Zoom depth is a base plus camSizeModifier: 3 for butcher, T-rex and fence, 3.25 for
		// grill and grinder, 4 for meat factory, road and tornado.
		zoomPos.z = 3 + camSizeModifier;
		MainCameraScript.zoomCamera(zoomPos);
		// Kinematic keeps physics from moving the cow while it is positioned by hand.
		ThePlayerRigidbody.isKinematic = true;
		// The cow ends 0.7 right of and 0.8 below the butcher's transform.
		ThePlayer.position = butcherScript.myTransform.position;
		UnityEngine.Vector3 playerPos = ThePlayer.position;
		playerPos.x += 0.7f;
		ThePlayer.position = playerPos;
		playerPos = ThePlayer.position;
		playerPos.y -= 0.8f;
		ThePlayer.position = playerPos;
		playAudioClip(MooScreechAudio, new UnityEngine.Vector3(0, 0, 0), SoundFXVolume, false);
		butcherScript.isChopping = true;
		StartCoroutine_Auto(butcherScript.chopCow());
		StartCoroutine_Auto(playButcherChops());
		// These two waits add up to 1.5 s before the cow is moved away and the meat appears.
		yield return new UnityEngine.WaitForSeconds(0.5f);
		yield return new UnityEngine.WaitForSeconds(1);
		// Parks the player at (50, 0, 0); from here the butcher's own effects carry the scene.
		ThePlayerScript.thePlayer.position = new UnityEngine.Vector3(50, 0, 0);
		butcherScript.cowChopEffect(true);
		butcherScript.meatRenderer.enabled = true;
		yield return new UnityEngine.WaitForSeconds(1);
		playAudioClip(ButcherSighted, new UnityEngine.Vector3(0, 0, 0), SoundFXVolume, false);
		butcherScript.cowChopEffect(false);
		butcherScript.isChopping = false;
		yield return new UnityEngine.WaitForSeconds(1);
		StartCoroutine_Auto(fadeToGameOver());
		// In every hazard sequence fadeToGameOver is started before gameIsOver(false) is called.
		gameIsOver(false);
		ThePlayerScript.activatePlayer(false, false);
		butcherScript.cowChopEffect(false);
		butcherScript.isChopping = false;
		isLoopingAudio = false;
	}

	/// <summary>
	/// The cow is removed at once and only the T-rex's chew animation and effect show. Game over
	/// starts about 4 s after the hit.
	/// </summary>
	public virtual System.Collections.IEnumerator cowHitTRex(TRexScript trexScript, UnityEngine.Vector3 zoomPos)
	{
		if (CowDoesNotStop)
		{
			BounceCow();
			yield break;
		}
		GamePauseButton.enabled = false;
		HowToPlayButton.enabled = false;
		SBTotalDeathsByTRex += 1;
		StartCoroutine_Auto(stopLoopingAudio(true));
		CauseOfDeath = WaysToDie.TRex;
		ThePlayerScript.canCollide = false;
		ThePlayerScript.isActive = false;
		MainCameraScript.doNotFollowPlayer = true;
		zoomPos.z = 3 + camSizeModifier;
		MainCameraScript.zoomCamera(zoomPos);
		ThePlayerRigidbody.isKinematic = true;
		// Unlike the butcher, the cow is parked straight away rather than placed at the hazard.
		ThePlayer.position = new UnityEngine.Vector3(50, 0, 0);
		trexScript.isChewing = true;
		StartCoroutine_Auto(trexScript.chewCow());
		StartCoroutine_Auto(playTRexScreech());
		yield return new UnityEngine.WaitForSeconds(1);
		trexScript.cowChewEffect(true);
		StartCoroutine_Auto(playTRexChews());
		yield return new UnityEngine.WaitForSeconds(1);
		trexScript.cowChewEffect(false);
		yield return new UnityEngine.WaitForSeconds(2);
		playAudioClip(TRexSighted, new UnityEngine.Vector3(0, 0, 0), SoundFXVolume, false);
		trexScript.isChewing = false;
		StartCoroutine_Auto(fadeToGameOver());
		gameIsOver(false);
		ThePlayerScript.activatePlayer(false, false);
		trexScript.isChewing = false;
		isLoopingAudio = false;
	}

	/// <summary>
	/// The cow is parked and the fence's fried effect runs for 4.5 s before game over. The
	/// electricity sound is stopped 2.5 s after that.
	/// </summary>
	public virtual System.Collections.IEnumerator cowHitElectricFence(ElectricFenceScript electricFenceScript, UnityEngine.Vector3 zoomPos)
	{
		if (CowDoesNotStop)
		{
			BounceCow();
			yield break;
		}
		GamePauseButton.enabled = false;
		HowToPlayButton.enabled = false;
		SBTotalDeathsByElectricFence += 1;
		StartCoroutine_Auto(stopLoopingAudio(true));
		CauseOfDeath = WaysToDie.ElectricFence;
		ThePlayerScript.canCollide = false;
		ThePlayerScript.isActive = false;
		MainCameraScript.doNotFollowPlayer = true;
		zoomPos.z = 3 + camSizeModifier;
		MainCameraScript.zoomCamera(zoomPos);
		ThePlayerRigidbody.isKinematic = true;
		ThePlayerScript.thePlayer.position = new UnityEngine.Vector3(50, 0, 0);
		playAudioClip(MooScreechAudio, new UnityEngine.Vector3(0, 0, 0), SoundFXVolume, false);
		playElectricity();
		electricFenceScript.isElectrocuting = true;
		electricFenceScript.cowFriedEffect(true);
		StartCoroutine_Auto(electricFenceScript.electrocuteCow());
		yield return new UnityEngine.WaitForSeconds(4.5f);
		StartCoroutine_Auto(fadeToGameOver());
		gameIsOver(false);
		ThePlayerScript.activatePlayer(false, false);
		electricFenceScript.cowFriedEffect(false);
		electricFenceScript.isElectrocuting = false;
		yield return new UnityEngine.WaitForSeconds(2.5f);
		// Stops the sound started by playElectricity, 7 s after the hit.
		StartCoroutine_Auto(stopElectricity(true));
	}

	/// <summary>
	/// The cow is placed on the grill, which burns for 1.2 s, then the cow goes up in smoke and the
	/// grill shows a steak. Game over begins 6.2 s after the hit (1.2 + 1.5 + 3.5), and the sizzle
	/// stops 3.5 s later.
	/// </summary>
	public virtual System.Collections.IEnumerator cowHitGrill(GrillScript grillScript, UnityEngine.Vector3 zoomPos)
	{
		if (CowDoesNotStop)
		{
			BounceCow();
			yield break;
		}
		GamePauseButton.enabled = false;
		HowToPlayButton.enabled = false;
		SBTotalDeathsByGrill += 1;
		StartCoroutine_Auto(stopLoopingAudio(true));
		CauseOfDeath = WaysToDie.Grill;
		ThePlayerScript.canCollide = false;
		ThePlayerScript.isActive = false;
		MainCameraScript.doNotFollowPlayer = true;
		zoomPos.z = 3.25f + camSizeModifier;
		MainCameraScript.zoomCamera(zoomPos);
		ThePlayerRigidbody.isKinematic = true;
		// The cow sits on the grill's transform so the smoke placed next lines up with the grill.
		ThePlayer.position = grillScript.myTransform.position;
		playAudioClip(MooScreechAudio, new UnityEngine.Vector3(0, 0, 0), SoundFXVolume, false);
		grillScript.grillOnFire(true);
		ThePlayerScript.smokePartEffect.position = ThePlayer.position;
		// Smoke sits 0.5 above the cow's position on the grill.
		UnityEngine.Vector3 smokePos = ThePlayerScript.smokePartEffect.position;
		smokePos.y += 0.5f;
		ThePlayerScript.smokePartEffect.position = smokePos;
		yield return new UnityEngine.WaitForSeconds(1.2f);
		grillScript.grillOnFire(false);
		ThePlayerScript.playerUpInSmoke(true);
		playAudioClip(GrillPuff, new UnityEngine.Vector3(0, 0, 0), SoundFXVolume, false);
		// The grill switches to its "Steak" material at the moment the cow is parked away.
		grillScript.setGrillMaterial("Steak");
		playSizzle();
		ThePlayerScript.isMovingToHazard = false;
		ThePlayerScript.thePlayer.position = new UnityEngine.Vector3(50, 0, 0);
		yield return new UnityEngine.WaitForSeconds(1.5f);
		ThePlayerScript.playerUpInSmoke(false);
		yield return new UnityEngine.WaitForSeconds(3.5f);
		ThePlayerScript.activatePlayer(false, false);
		StartCoroutine_Auto(fadeToGameOver());
		gameIsOver(false);
		yield return new UnityEngine.WaitForSeconds(3.5f);
		StartCoroutine_Auto(stopSizzle(true));
	}

	/// <summary>
	/// Unlike the other sequences, the moo plays before the buttons are disabled.
	/// </summary>
	public virtual System.Collections.IEnumerator cowHitGrinder(GrinderScript grinderScript, UnityEngine.Vector3 zoomPos)
	{
		if (CowDoesNotStop)
		{
			BounceCow();
			yield break;
		}
		playAudioClip(MooScreechAudio, new UnityEngine.Vector3(0, 0, 0), SoundFXVolume, false);
		GamePauseButton.enabled = false;
		HowToPlayButton.enabled = false;
		SBTotalDeathsByGrinder += 1;
		StartCoroutine_Auto(stopLoopingAudio(true));
		CauseOfDeath = WaysToDie.Grinder;
		// The overlay and cow material are set before the camera moves, so the grinder shows the
		// cow from the first zoomed frame.
		grinderScript.GrinderImageOverlay.GetComponent<UnityEngine.Renderer>().enabled = true;
		grinderScript.setCowGrinderMaterial(1f);
		ThePlayerScript.canCollide = false;
		ThePlayerScript.isActive = false;
		MainCameraScript.doNotFollowPlayer = true;
		zoomPos.z = 3.25f + camSizeModifier;
		MainCameraScript.zoomCamera(zoomPos);
		ThePlayerRigidbody.isKinematic = true;
		ThePlayerScript.thePlayer.position = new UnityEngine.Vector3(50, 0, 0);
		// Timeline: the handle turns at 1 s and the grinder sound at 1.5 s. The hamburger appears
		// at 3.5 s and game over at 5.5 s. The grinder is reset to holdGrinderStartPos at 6.5 s.
		yield return new UnityEngine.WaitForSeconds(1);
		grinderScript.isGrinding = true;
		StartCoroutine_Auto(grinderScript.turnHandle());
		yield return new UnityEngine.WaitForSeconds(0.5f);
		playGrinder();
		yield return new UnityEngine.WaitForSeconds(2);
		grinderScript.grindHamburger(true);
		ThePlayerScript.activatePlayer(false, false);
		yield return new UnityEngine.WaitForSeconds(2);
		StartCoroutine_Auto(fadeToGameOver());
		gameIsOver(false);
		yield return new UnityEngine.WaitForSeconds(1);
		grinderScript.grindHamburger(false);
		grinderScript.setPosition(grinderScript.holdGrinderStartPos);
		StartCoroutine_Auto(stopGrinder(true));
		yield return new UnityEngine.WaitForSeconds(2);
	}

	/// <summary>
	/// The meat factory shakes while the carcass rolls out, and game over starts about 2.5 s after
	/// the shaking ends. The carcass is reset 2 s after that.
	/// </summary>
	public virtual System.Collections.IEnumerator cowHitMeatFactory(MeatFactoryScript meatFactoryScript, UnityEngine.Vector3 zoomPos)
	{
		if (CowDoesNotStop)
		{
			BounceCow();
			yield break;
		}
		GamePauseButton.enabled = false;
		HowToPlayButton.enabled = false;
		SBTotalDeathsByMeatFactory += 1;
		StartCoroutine_Auto(stopLoopingAudio(true));
		CauseOfDeath = WaysToDie.MeatFactory;
		ThePlayerScript.canCollide = false;
		ThePlayerScript.isActive = false;
		MainCameraScript.doNotFollowPlayer = true;
		zoomPos.z = 4 + camSizeModifier;
		MainCameraScript.zoomCamera(zoomPos);
		ThePlayerRigidbody.isKinematic = true;
		playAudioClip(GrillPuff, new UnityEngine.Vector3(0, 0, 0), SoundFXVolume, false);
		playMeatFactory();
		ThePlayerScript.thePlayer.position = new UnityEngine.Vector3(50, 0, 0);
		// Each group of six ±1.5° turns about z sums to zero, so the building returns to its start
		// angle. Offsets run 1.5, 0, -1.5, 0, 1.5, 0. There are three groups, with rollOutCarcass
		// between the first and the second.
		meatFactoryScript.myTransform.Rotate(0, 0, 1.5f);
		yield return new UnityEngine.WaitForSeconds(0.15f);
		meatFactoryScript.myTransform.Rotate(0, 0, -1.5f);
		yield return new UnityEngine.WaitForSeconds(0.15f);
		meatFactoryScript.myTransform.Rotate(0, 0, -1.5f);
		yield return new UnityEngine.WaitForSeconds(0.15f);
		meatFactoryScript.myTransform.Rotate(0, 0, 1.5f);
		yield return new UnityEngine.WaitForSeconds(0.15f);
		meatFactoryScript.myTransform.Rotate(0, 0, 1.5f);
		yield return new UnityEngine.WaitForSeconds(0.15f);
		meatFactoryScript.myTransform.Rotate(0, 0, -1.5f);
		yield return new UnityEngine.WaitForSeconds(0.4f);
		meatFactoryScript.rollOutCarcass();
		meatFactoryScript.myTransform.Rotate(0, 0, 1.5f);
		yield return new UnityEngine.WaitForSeconds(0.15f);
		meatFactoryScript.myTransform.Rotate(0, 0, -1.5f);
		yield return new UnityEngine.WaitForSeconds(0.15f);
		meatFactoryScript.myTransform.Rotate(0, 0, -1.5f);
		yield return new UnityEngine.WaitForSeconds(0.15f);
		meatFactoryScript.myTransform.Rotate(0, 0, 1.5f);
		yield return new UnityEngine.WaitForSeconds(0.15f);
		meatFactoryScript.myTransform.Rotate(0, 0, 1.5f);
		yield return new UnityEngine.WaitForSeconds(0.15f);
		meatFactoryScript.myTransform.Rotate(0, 0, -1.5f);
		yield return new UnityEngine.WaitForSeconds(0.4f);
		meatFactoryScript.myTransform.Rotate(0, 0, 1.5f);
		yield return new UnityEngine.WaitForSeconds(0.15f);
		meatFactoryScript.myTransform.Rotate(0, 0, -1.5f);
		yield return new UnityEngine.WaitForSeconds(0.15f);
		meatFactoryScript.myTransform.Rotate(0, 0, -1.5f);
		yield return new UnityEngine.WaitForSeconds(0.15f);
		meatFactoryScript.myTransform.Rotate(0, 0, 1.5f);
		yield return new UnityEngine.WaitForSeconds(0.15f);
		meatFactoryScript.myTransform.Rotate(0, 0, 1.5f);
		yield return new UnityEngine.WaitForSeconds(0.15f);
		meatFactoryScript.myTransform.Rotate(0, 0, -1.5f);
		yield return new UnityEngine.WaitForSeconds(0.15f);
		ThePlayerScript.activatePlayer(false, false);
		yield return new UnityEngine.WaitForSeconds(2.5f);
		StartCoroutine_Auto(stopMeatFactory(true));
		StartCoroutine_Auto(fadeToGameOver());
		gameIsOver(false);
		yield return new UnityEngine.WaitForSeconds(2);
		meatFactoryScript.resetCarcassPosition();
	}

	/// <summary>
	/// Road kill skips the button and collision steps the other sequences use. The cow stays where
	/// it was hit and switches to a flattened material.
	/// </summary>
	public virtual System.Collections.IEnumerator cowHitRoad(UnityEngine.Vector3 zoomPos)
	{
		if (CowDoesNotStop)
		{
			BounceCow();
			yield break;
		}
		float iPadResolutionOffset = 0;
		// When the width-to-height ratio is above 0.7, the zoom target is lowered by 1.3, landing
		// 2.95 instead of 4.25 above the hit point.
		if (!(screenWidth / screenHeight <= 0.7f)) iPadResolutionOffset = -1.3f;
		SBTotalDeathsByRoadKill += 1;
		StartCoroutine_Auto(stopLoopingAudio(true));
		CauseOfDeath = WaysToDie.RoadKill;
		MainCameraScript.doNotFollowPlayer = true;
		MainCameraScript.moveCameraYPosForRoadKill();
		// The blood effect is placed at the cow before it is frozen.
		ThePlayerScript.bloodPartEffect.position = ThePlayer.position;
		ThePlayerRigidbody.isKinematic = true;
		ThePlayerScript.playerBloodSplat(true);
		zoomPos.y = zoomPos.y + 4.25f + iPadResolutionOffset;
		zoomPos.z = 4 + camSizeModifier;
		MainCameraScript.zoomCamera(zoomPos);
		// Unity gives a material read through Renderer.material an " (Instance)" suffix, so this
		// matches a cow using the CowRight material. Any other material gets the left-facing
		// road-kill image.
		if (ThePlayerScript.playerImage.GetComponent<UnityEngine.Renderer>().material.name == "CowRight (Instance)") ThePlayerScript.playerImage.GetComponent<UnityEngine.Renderer>().material = ThePlayerScript.playerRoadKillRight;
		else ThePlayerScript.playerImage.GetComponent<UnityEngine.Renderer>().material = ThePlayerScript.playerRoadKillLeft;
		ThePlayerScript.activatePlayer(false, false);
		yield return new UnityEngine.WaitForSeconds(0.5f);
		ThePlayerScript.playerBloodSplat(false);
		yield return new UnityEngine.WaitForSeconds(2);
		StartCoroutine_Auto(fadeToGameOver());
		gameIsOver(false);
	}

	public virtual System.Collections.IEnumerator cowHitTornado(TornadoScript tornadoScript, UnityEngine.Vector3 zoomPos)
	{
		if (CowDoesNotStop)
		{
			BounceCow();
			yield break;
		}
		GamePauseButton.enabled = false;
		HowToPlayButton.enabled = false;
		SBTotalDeathsByTornado += 1;
		StartCoroutine_Auto(stopLoopingAudio(true));
		CauseOfDeath = WaysToDie.Tornado;
		ThePlayerScript.canCollide = false;
		ThePlayerScript.isActive = false;
		MainCameraScript.doNotFollowPlayer = true;
		zoomPos.z = 4 + camSizeModifier;
		MainCameraScript.zoomCamera(zoomPos);
		ThePlayerRigidbody.isKinematic = true;
		// The cow is set 0.4 above the tornado's centre at z 0, and that same position is handed
		// to playerCaughtInTornado.
		ThePlayer.position = new UnityEngine.Vector3(tornadoScript.myTransform.position.x, tornadoScript.myTransform.position.y + 0.4f, 0);
		ThePlayerScript.playerCaughtInTornado(ThePlayerScript.thePlayer.position);
		// The shortest sequence: game over starts 0.8 s after the hit.
		yield return new UnityEngine.WaitForSeconds(0.8f);
		StartCoroutine_Auto(fadeToGameOver());
		ThePlayerScript.activatePlayer(false, false);
		gameIsOver(false);
	}

	/// <summary>
	/// Builds a pool of MaxPlatforms clones stacked one unit apart, starting one unit above the
	/// template. A template at y 10 with MaxPlatforms 3 gives clones at y 11, 12 and 13. Each
	/// clone's script comes from its child "PlatformCollider" and gets its spawn position as start
	/// position, its pool index and an available state.
	/// </summary>
	public virtual void createPlatforms()
	{
		UnityEngine.Vector3 spawnPos = PlatformTransformClone.position;
		spawnPos.y = spawnPos.y + 1;
		// A typed array of length MaxPlatforms, filled slot by slot by the loop; zero gives an
		// empty pool and no clones.
		PlatformScriptArray = (PlatformScript[])new UnityScript.Lang.Array(MaxPlatforms).ToBuiltin(typeof(PlatformScript));
		for (int index = 0; index < MaxPlatforms; index++)
		{
			UnityEngine.Transform platform = (UnityEngine.Transform)UnityEngine.Object.Instantiate(PlatformTransformClone, spawnPos, PlatformTransformClone.rotation);
			// Transform.Find returns null for a missing child, and GetComponent then throws, so
			// the clone must have this child.
			PlatformScript platformScript = (PlatformScript)platform.Find("PlatformCollider").GetComponent("PlatformScript");
			platformScript.setStartPos(spawnPos);
			// The pool index lets a platform script match its slot in PlatformScriptArray.
			platformScript.platformSubscript = index;
			platformScript.isAvailable(-1f, -1f, true, spawnPos);
			PlatformScriptArray[index] = platformScript;
			spawnPos.y = spawnPos.y + 1;
		}
	}

	/// <summary>
	/// Same pooling as createPlatforms for MaxSprings springs, found through "SpringCollider";
	/// spring scripts are not given an index.
	/// </summary>
	public virtual void createSprings()
	{
		UnityEngine.Vector3 spawnPos = SpringTransformClone.position;
		spawnPos.y = spawnPos.y + 1;
		SpringScriptArray = (SpringScript[])new UnityScript.Lang.Array(MaxSprings).ToBuiltin(typeof(SpringScript));
		for (int index = 0; index < MaxSprings; index++)
		{
			UnityEngine.Transform spring = (UnityEngine.Transform)UnityEngine.Object.Instantiate(SpringTransformClone, spawnPos, SpringTransformClone.rotation);
			SpringScript springScript = (SpringScript)spring.Find("SpringCollider").GetComponent("SpringScript");
			springScript.setStartPos(spawnPos);
			springScript.isAvailable(-1f, -1f, true, spawnPos);
			SpringScriptArray[index] = springScript;
			spawnPos.y = spawnPos.y + 1;
		}
	}

	/// <summary>
	/// Same pooling for MaxPogoSticks pogo sticks, found through "PogoStickCollider", one unit
	/// apart above the template.
	/// </summary>
	public virtual void createPogoSticks()
	{
		UnityEngine.Vector3 spawnPos = PogoStickTransformClone.position;
		spawnPos.y = spawnPos.y + 1;
		PogoStickScriptArray = (PogoStickScript[])new UnityScript.Lang.Array(MaxPogoSticks).ToBuiltin(typeof(PogoStickScript));
		for (int index = 0; index < MaxPogoSticks; index++)
		{
			UnityEngine.Transform pogoStick = (UnityEngine.Transform)UnityEngine.Object.Instantiate(PogoStickTransformClone, spawnPos, PogoStickTransformClone.rotation);
			PogoStickScript pogoStickScript = (PogoStickScript)pogoStick.Find("PogoStickCollider").GetComponent("PogoStickScript");
			pogoStickScript.setStartPos(spawnPos);
			pogoStickScript.isAvailable(-1f, -1f, true, spawnPos);
			PogoStickScriptArray[index] = pogoStickScript;
			spawnPos.y = spawnPos.y + 1;
		}
	}

	/// <summary>
	/// Same pooling for MaxWings wings, found through "WingsCollider", one unit apart above the
	/// template.
	/// </summary>
	public virtual void createWings()
	{
		UnityEngine.Vector3 spawnPos = WingsTransformClone.position;
		spawnPos.y = spawnPos.y + 1;
		WingsScriptArray = (WingsScript[])new UnityScript.Lang.Array(MaxWings).ToBuiltin(typeof(WingsScript));
		for (int index = 0; index < MaxWings; index++)
		{
			UnityEngine.Transform wings = (UnityEngine.Transform)UnityEngine.Object.Instantiate(WingsTransformClone, spawnPos, WingsTransformClone.rotation);
			WingsScript wingsScript = (WingsScript)wings.Find("WingsCollider").GetComponent("WingsScript");
			wingsScript.setStartPos(spawnPos);
			wingsScript.isAvailable(-1f, -1f, true, spawnPos);
			WingsScriptArray[index] = wingsScript;
			spawnPos.y = spawnPos.y + 1;
		}
	}

	/// <summary>
	/// Same pooling for MaxHelicopter helicopters, found through "HelicopterCollider", one unit
	/// apart above the template.
	/// </summary>
	public virtual void createHelicopters()
	{
		UnityEngine.Vector3 spawnPos = HelicopterTransformClone.position;
		spawnPos.y = spawnPos.y + 1;
		HelicopterScriptArray = (HelicopterScript[])new UnityScript.Lang.Array(MaxHelicopter).ToBuiltin(typeof(HelicopterScript));
		for (int index = 0; index < MaxHelicopter; index++)
		{
			UnityEngine.Transform helicopter = (UnityEngine.Transform)UnityEngine.Object.Instantiate(HelicopterTransformClone, spawnPos, HelicopterTransformClone.rotation);
			HelicopterScript helicopterScript = (HelicopterScript)helicopter.Find("HelicopterCollider").GetComponent("HelicopterScript");
			helicopterScript.setStartPos(spawnPos);
			helicopterScript.isAvailable(-1f, -1f, true, spawnPos);
			HelicopterScriptArray[index] = helicopterScript;
			spawnPos.y = spawnPos.y + 1;
		}
	}
}
