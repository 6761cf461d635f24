/*
 * Makes a platform bounce the player when they land on it from above, and lets the platform be set
 * up again for each row as plain, breakable, disintegrating or moving. Start must run first,
 * because it caches the PlayerScript, MoveIt and GameController components that every later step
 * uses. isAvailable resets or parks the platform and resets its bonus, and the optional setters
 * then add behaviour and bonus on top. Trigger callbacks go through checkForCollision into the
 * playerHitPlatform coroutine. That coroutine sets the player's upward velocity, plays sounds,
 * reports the bounce with the current bonus, and starts breaking or disintegration.
 */
using System.Collections;
using UnityEngine;

public class PlatformScript : MonoBehaviour
{
	float BounceVelocity = 8.4f;
	float pogoStickVelocity = 17.0f;
	float BounceBonusAmt;
	float MovablePlatformBonusAmt = 2;
	float DisintegratingPlatformBonusAmt = 2;
	/// <summary>
	/// Bonus reported with each bounce: isAvailable resets it to BounceBonusAmt, and setIsMovable
	/// and setDoesDisintegrate each add 2.
	/// </summary>
	float CurrentBonusAmt;

	public Transform myTransform;
	public Transform myImage;
	/// <summary>
	/// Stops OnTriggerStay from starting a second bounce while the player is still inside the
	/// trigger; it is cleared on enter and on exit.
	/// </summary>
	bool hasTriggered;
	public bool platformIsAvailable = true;
	public Vector3 holdPlatformStartPos;
	public float platformYPosition;

	public Transform thePlayer;
	public PlayerScript playerScript;

	public Material Platform1;
	public Material Platform2;
	public Material Platform3;
	public Material Platform4;
	public Material Platform5;
	public Material Platform6;
	public Material Platform7;
	public Material Platform8;
	public Material Platform9;
	public Material Platform10;
	public Material Platform11;
	public Material Platform12;
	public Material Platform13;
	public Material Platform14;
	public Material Platform15;
	public Material Platform16;

	bool imageSet;
	bool isFalling;
	public bool isBreakable;
	public bool hasBroken;
	Vector3 platformDestPos;
	Vector3 platformStartPos;
	public MoveIt MoveItScript;
	public float platformSubscript;
	public Transform GC;

	GameController GameControllerScript;
	public float rowNumber;

	public bool noBouncePlatform;
	public bool doesDisintegrate;
	public Transform disintegrateEffect;
	public bool doNotCollide;
	bool platformIsMovingVertical;

	public virtual void Start ()
	{
		// This is the position the platform returns to after it falls, disintegrates or drops
		// below the bottom of the view; setStartPos can replace it later.
		holdPlatformStartPos = myTransform.position;
		playerScript = (PlayerScript)thePlayer.GetComponent("PlayerScript");
		MoveItScript = (MoveIt)myTransform.GetComponent("MoveIt");
		GameControllerScript = (GameController)GC.GetComponent("GameController");
	}

	public virtual IEnumerator monitorPlatform ()
	{
		// Checks every 0.02 seconds; once a vertically moving platform goes below the controller's
		// bottom Y, it is put back at its start and stopped, which ends the loop.
		while (platformIsMovingVertical) {
			if (myTransform.position.y < GameControllerScript.CurBottomYPos) {
				myTransform.position = holdPlatformStartPos;
				MoveItScript.pauseMove();
				MoveItScript.amMoving = false;
				platformIsMovingVertical = false;
			}
			yield return new WaitForSeconds(.02f);
		}
	}

	public virtual IEnumerator platformIsFalling ()
	{
		while (isFalling) {
			if (myTransform.position.y < platformDestPos.y) {
				isFalling = false;
				myTransform.position = holdPlatformStartPos;
			}

			// Each step covers deltaTime * 0.5 of the remaining distance, so a deltaTime of 0.02
			// moves it 1% of the way and the fall slows as it nears the destination.
			myTransform.position = Vector3.Lerp(myTransform.position, platformDestPos, Time.deltaTime * .5f);
			yield return new WaitForSeconds(.02f);
		}
	}

	public virtual void OnTriggerEnter ( Collider other  )
	{
		// Triggers are ignored while the player can't collide, after the platform has broken, and
		// while it is disintegrated.
		if (!playerScript.canCollide || hasBroken || doNotCollide)
			return;
		// A new entry clears the guard, so a fresh landing can always bounce.
		hasTriggered = false;
		checkForCollision(other);


	}

	public virtual void OnTriggerStay ( Collider other  )
	{
		if (!playerScript.canCollide || hasBroken || doNotCollide)
			return;
		if (hasTriggered)
			return;
		checkForCollision(other);
	}

	public virtual void OnTriggerExit ( Collider other  )
	{
		hasTriggered = false;
	}

	private IEnumerator playerHitPlatform ( Collider other  )
	{
		// This is set before the first yield so that OnTriggerStay in the following frames can't
		// start a second coroutine.
		hasTriggered = true;
		if (!playerScript.hasPogoStick)
			StartCoroutine(playerScript.showKneeBend());
		if (playerScript.hasHaystack)
			GameControllerScript.playHaystackQuietAudio();
		if (playerScript.hasHorseCostume)
			GameControllerScript.playHorseGallop();
		if (isBreakable) {
			setPlatformMaterial(12);
			platformStartPos = myTransform.position;
			platformDestPos = myTransform.position;			
			
			// It is set at once, so trigger callbacks return early during the 0.1 second pause
			// before the fall.
			hasBroken = true;
			yield return new WaitForSeconds(.1f);
			
			isFalling = true;
			GameControllerScript.playCrack();
			// The target is 15 units below the current bottom; a bottom at 40 gives a target of
			// 25.
			platformDestPos.y = GameControllerScript.CurBottomYPos - 15;
			StartCoroutine(platformIsFalling());
		} else {
			// Cuts the landing speed to -1 during the 0.03 second pause; the upward velocity is
			// set after the pause.
			if (!other.GetComponent<Rigidbody>().isKinematic){
				var velocity = other.GetComponent<Rigidbody>().velocity;
				velocity.y = -1;
				other.GetComponent<Rigidbody>().velocity = velocity;
			}

			
			yield return new WaitForSeconds(.03f);
			
			if (playerScript.hasPogoStick) {
				playerScript.pogoStickBounceCount = playerScript.pogoStickBounceCount + 1;
				// The count goes up before the comparison, so with a maximum of 5, bounces 1 to 5
				// use pogoStickVelocity and the sixth drops the stick and uses BounceVelocity.
				if (playerScript.pogoStickBounceCount > playerScript.pogoStickMaxBounces) {
					playerScript.dropPogoStick(true);
					var velocity = other.GetComponent<Rigidbody>().velocity;
					velocity.y = BounceVelocity;
					other.GetComponent<Rigidbody>().velocity = velocity;
					GameControllerScript.playBounce();
				} else {
					StartCoroutine(playerScript.showPogoStickBounce());
					GameControllerScript.playPogoStick();
					if (!other.GetComponent<Rigidbody>().isKinematic){
						var velocity = other.GetComponent<Rigidbody>().velocity;
						velocity.y = pogoStickVelocity;
						other.GetComponent<Rigidbody>().velocity = velocity;
					}
				}
			} else {
				GameControllerScript.playBounce();
				
				if (!other.GetComponent<Rigidbody>().isKinematic){
					var velocity = other.GetComponent<Rigidbody>().velocity;
					velocity.y = BounceVelocity;
					other.GetComponent<Rigidbody>().velocity = velocity;
				}
			}
			// Each landing reports one bounce together with whatever bonus the setters added.
			GameControllerScript.updateBounces(1, CurrentBonusAmt);
			if (doesDisintegrate){
				GameControllerScript.playCrack();
				playDisintegrateEffect(true);
				// This stays true after the 2 second restore, so the platform keeps ignoring the
				// player until isAvailable clears it.
				doNotCollide = true;
				myImage.GetComponent<Renderer>().enabled = false;
				yield return new WaitForSeconds(2);
				playDisintegrateEffect(false);
				myTransform.position = holdPlatformStartPos;
				myImage.GetComponent<Renderer>().enabled = true;
			}
		}
	}

	public virtual void setStartPos ( Vector3 startPos  )
	{
		holdPlatformStartPos = startPos;
	}

	public virtual void isAvailable ( float rowNo, float colNo, bool isObjectAvailable, Vector3 newPos  )
	{
		// The bonus goes back to its base here, so setters called afterwards build on it; a moving
		// platform that also disintegrates ends up at the base plus 4.
		CurrentBonusAmt = BounceBonusAmt;
		if (isObjectAvailable) {
			isFalling = false;
			myTransform.position = holdPlatformStartPos;
			platformYPosition = holdPlatformStartPos.y;
			isBreakable = false;
			hasBroken = false;
			
			setPlatformMaterial(5);
			
			MoveItScript.pauseMove();
			MoveItScript.amMoving = false;
			
			// Turns trigger mode back on after setDoesNotBounce has turned it off.
			GetComponent<Collider>().isTrigger = true;
			
			noBouncePlatform = false;
			doesDisintegrate = false;
			doNotCollide = false;
			platformIsMovingVertical = false;
			platformIsAvailable = true;
		} else {
			// An unavailable platform is only moved to newPos; its type flags and material stay as
			// they are.
			myTransform.position = newPos;
			platformYPosition = newPos.y;
			platformIsAvailable = false;
		}
		rowNumber = rowNo;
	}

	public virtual void setPosition ( Vector3 thePos  )
	{
		myTransform.position = thePos;
	}

	public virtual void setIsBreakable ()
	{
		setPlatformMaterial(11);
		isBreakable = true;
	}

	public virtual void setDoesDisintegrate ( bool isMoving  )
	{
		setPlatformMaterial(15);
		if (isMoving)
			setPlatformMaterial(16);
		doesDisintegrate = true;
		CurrentBonusAmt += DisintegratingPlatformBonusAmt;
	}

	public virtual void setDoesNotBounce ()
	{
		// A collider that is not a trigger gets no trigger messages, so checkForCollision never
		// runs and no bounce happens.
		GetComponent<Collider>().isTrigger = false;
	}

	public virtual void setIsMovable ( float platformMoveAxis, float minPos, float maxPos, float startDir, float objSpeed  )
	{
		// Axis 1 moves the platform along x between minPos and maxPos; any other value moves it
		// along y and starts monitorPlatform.
		if (platformMoveAxis == 1) {
			setPlatformMaterial(14);
			
			MoveItScript.startPosition = new Vector3(minPos, myTransform.position.y, myTransform.position.z);
			MoveItScript.destPosition = new Vector3(maxPos, myTransform.position.y, myTransform.position.z);
		} else {
			platformIsMovingVertical = true;
			StartCoroutine(monitorPlatform());
			setPlatformMaterial(13);
			
			MoveItScript.startPosition = new Vector3(myTransform.position.x, minPos, myTransform.position.z);
			MoveItScript.destPosition = new Vector3(myTransform.position.x, maxPos, myTransform.position.z);
			
		}
		
		MoveItScript.startMovingObject(objSpeed, startDir, platformMoveAxis);
		CurrentBonusAmt += MovablePlatformBonusAmt;
	}

	public virtual void checkForCollision(Collider other )
	{
		// All three must hold: the object is named Player, it is moving down, and the platform is
		// more than 0.3 below it. A player at 10.5 and a platform at 10.1 pass, since 10.1 < 10.2.
		if (other.transform.name == "Player")
			if (other.GetComponent<Rigidbody>().velocity.y < 0)
				if (myTransform.position.y < other.transform.position.y - .3f)
					StartCoroutine(playerHitPlatform(other));		
	}
	
	public void setPlatformMaterial(float matNo ) {
			// The material number is compared exactly; values outside 1 to 16 leave the current
			// material unchanged.
			if (matNo == 1)
			myImage.GetComponent<Renderer>().material = Platform1;
		else if (matNo == 2)
			myImage.GetComponent<Renderer>().material = Platform2;
		else if (matNo == 3)
			myImage.GetComponent<Renderer>().material = Platform3;
		else if (matNo == 4)
			myImage.GetComponent<Renderer>().material = Platform4;
		else if (matNo == 5)
			myImage.GetComponent<Renderer>().material = Platform5;
		else if (matNo == 6)
			myImage.GetComponent<Renderer>().material = Platform6;
		else if (matNo == 7)
			myImage.GetComponent<Renderer>().material = Platform7;
		else if (matNo == 8)
			myImage.GetComponent<Renderer>().material = Platform8;
		else if (matNo == 9)
			myImage.GetComponent<Renderer>().material = Platform9;
		else if (matNo == 10)
			myImage.GetComponent<Renderer>().material = Platform10;
		else if (matNo == 11)
			myImage.GetComponent<Renderer>().material = Platform11;
		else if (matNo == 12)
			myImage.GetComponent<Renderer>().material = Platform12;
		else if (matNo == 13)
			myImage.GetComponent<Renderer>().material = Platform13;
		else if (matNo == 14)
			myImage.GetComponent<Renderer>().material = Platform14;
		else if (matNo == 15)
			myImage.GetComponent<Renderer>().material = Platform15;
		else if (matNo == 16)
			myImage.GetComponent<Renderer>().material = Platform16;
	}

	public void playDisintegrateEffect (bool playIt){
		// Switches the particle emitter's continuous emission on or off; it is switched on when
		// disintegration starts and off 2 seconds later.
		disintegrateEffect.GetComponent<ParticleEmitter>().emit = playIt;
	}
}
