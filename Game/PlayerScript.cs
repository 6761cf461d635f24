using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class PlayerScript : MonoBehaviour
{
	private float BounceVelocity;
	/// <summary>
	/// Upward speeds written straight into the rigidbody's y velocity, keeping its x velocity, by
	/// launchWings, launchHelicopter, hitSpring, hitPogoStick and hitHazardWithProtectionOn.
	/// </summary>
	private float wingsVelocity;
	private float helicopterVelocity;
	private float springVelocity;
	private float pogoStickVelocity;
	private Vector3 moveSpeed;
	public Transform thePlayer;
	public Transform GC;
	public GameController GameControllerScript;
	/// <summary>
	/// Update's movement and item logic runs only while this is true and playerIsFalling is false;
	/// activatePlayer sets it.
	/// </summary>
	public bool isActive;
	/// <summary>
	/// Wrap bounds for x: a player found past one bound is moved to the other, so x = -4.6 becomes
	/// 4.5.
	/// </summary>
	public float playerMinX;
	public float playerMaxX;
	/// <summary>
	/// Cleared by wings, helicopter, springs, protected bounces and the fall. Update sets it true
	/// again once no flight item is held and the y velocity is negative.
	/// </summary>
	public bool canCollide;
	public Transform smokePartEffect;
	public Transform bloodPartEffect;
	public bool hasCowWings;
	public bool hasAHelicopter;
	/// <summary>
	/// playerImage is the base sprite. Overlay 1 shows the haystack or horse costume, 2 the wings,
	/// 3 the helicopter, and 4 the pogo stick, which hides playerImage while it is held.
	/// </summary>
	public Transform playerImage;
	public Transform playerImageOverlay;
	public Transform playerImageOverlay2;
	public Transform playerImageOverlay3;
	public Transform playerImageOverlay4;
	public Material playerRight;
	public Material playerLeft;
	public Material playerRightKneesBent;
	public Material playerLeftKneesBent;
	public Material playerWingsNormalRight;
	public Material playerWingsFlapRight;
	public Material playerWingsNormalLeft;
	public Material playerWingsFlapLeft;
	public Material playerNormal;
	public Material playerRoadKillRight;
	public Material playerRoadKillLeft;
	public Material playerHaystackRight;
	public Material playerHaystackLeft;
	public Material playerHorseCostumeRight;
	public Material playerHorseCostumeLeft;
	public Material playerPogoStickRight;
	public Material playerPogoStickLeftDown;
	public Material playerPogoStickRightDown;
	public Material playerPogoStickLeft;
	public Material playerShooting;
	public Material playerHelicopterRight;
	public Material playerHelicopterLeft;
	public Material wingsMaterial;
	public Material haystackMaterial;
	public Material HorseCostumeMaterial;
	public Material HorseCostumeDroppingMaterial;
	public Material PogoStickMaterial;
	public Material PogoStickDroppingMaterial;
	public Material HelicopterMaterial;
	/// <summary>
	/// Durations in seconds, measured against Time.realtimeSinceStartup, so the slowed time scale
	/// used during flight does not stretch them.
	/// </summary>
	private float haystackTime;
	private float haystackStartTime;
	public bool hasHaystack;
	private float HorseCostumeTime;
	private float HorseCostumeStartTime;
	public bool hasHorseCostume;
	public bool isProtected;
	private float PogoStickTime;
	private float PogoStickStartTime;
	public bool hasPogoStick;
	/// <summary>
	/// The one prop shown falling for any dropped item; holdDroppedPosition is its parked position,
	/// read in Start.
	/// </summary>
	public Transform droppedItem;
	private bool haveDroppedItem;
	private Vector3 holdDroppedPosition;
	public bool playerIsFalling;
	/// <summary>
	/// Height at which monitorFallingPlayer ends the fall: 4 units below the camera's current
	/// background bottom.
	/// </summary>
	private Vector3 YSplatPos;
	/// <summary>
	/// Per-step displacement shared by the flight lift in Update and by monitorHazardMove; each of
	/// hasWings, hasHelicopter and moveToHazard overwrites it.
	/// </summary>
	private Vector3 moveStep;
	public bool isMovingToHazard;
	private Vector3 hazardPosition;
	private Transform theHelicopter;
	/// <summary>
	/// Vertical gap above the player where the helicopter is placed when it is dropped.
	/// </summary>
	private float helicopterOffset;
	/// <summary>
	/// Target of the kinematic climb, set 6 units above the point where wings or the helicopter
	/// were picked up.
	/// </summary>
	private Vector3 launchFinishPosition;
	public bool isInTornado;
	/// <summary>
	/// Tornado swing ends: startPosition and finishPosition lie 0.5 left and right of the capture
	/// point, and destPosition is the right end.
	/// </summary>
	public Vector3 startPosition;
	public Vector3 destPosition;
	private Vector3 finishPosition;
	private bool movingToDestPos;
	/// <summary>
	/// Signed x distance per tornado tick; its magnitude grows by 0.005 per tick until it reaches
	/// 0.4.
	/// </summary>
	private float moveStepX;
	/// <summary>
	/// Counts how many times the player has passed a swing end; the throw is only allowed once it
	/// exceeds 10.
	/// </summary>
	private float tornadoRotCtr;
	/// <summary>
	/// Throw target x, 50 units to the side opposite the capture point.
	/// </summary>
	private float throwDest;
	/// <summary>
	/// Once set, the swing stops reversing and the player keeps moving toward throwDest.
	/// </summary>
	private bool throwingCow;
	/// <summary>
	/// Seconds before an item expires at which its overlay starts to flicker.
	/// </summary>
	private float flickerTime;
	/// <summary>
	/// Guard so that Update starts only one flickerProtection coroutine; each drop method clears
	/// it.
	/// </summary>
	private bool flickeringProtection;
	public bool playerLookingRight;
	/// <summary>
	/// Tilt in degrees applied on each wing flap; its sign follows the facing.
	/// </summary>
	public float rotateAmt;
	private AudioSource myAudioSrc;
	public SmoothFollow mainCameraScript;
	private bool helicopterHasLaunched;
	private bool wingsHasLaunched;
	/// <summary>
	/// Time.timeScale saved at launch and put back by dropCowWings and dropHelicopter.
	/// </summary>
	public float holdTimeScale;
	private float timeScaleForFlying;
	private float realtime;
	public HelicopterScript heliScript;
	public float playerVelocityY;
	public float playerVelocityX;
	/// <summary>
	/// Set to 1.5 in Start; moving down below this height starts the fall.
	/// </summary>
	public float playerMinFallY;
	public Vector3 newHeliPos;
	public bool mooPlayed;
	public float playerPosY;
	public float playerPosX;
	public int updCtr;
	/// <summary>
	/// Armed by checkForCowPieDrop and cleared by Update once the next hazard comes close enough.
	/// </summary>
	public bool checkingForDrop;
	public bool checkingForHazardMusic;
	public bool checkingForShootingMessage;
	/// <summary>
	/// Passed through to monitorForHazardSoundPlaying when the hazard music check fires.
	/// </summary>
	public float objectType;
	public float objectYPos;
	/// <summary>
	/// Set to 1 on pogo pickup and to 0 when the pogo stick is dropped with a visible prop.
	/// </summary>
	public int pogoStickBounceCount;
	public int pogoStickMaxBounces;
	
	/// <summary>
	/// Defaults are set at construction. Unity applies serialized inspector values after this, so
	/// public fields such as playerMinX may be replaced.
	/// </summary>
	public PlayerScript()
	{
		BounceVelocity = 12;
		wingsVelocity = 26;
		helicopterVelocity = 37;
		springVelocity = 17;
		pogoStickVelocity = 17;
		playerMinX = -4.5f;
		playerMaxX = 4.5f;
		canCollide = true;
		helicopterOffset = 1;
		flickerTime = 3;
		timeScaleForFlying = 0.8f;
		pogoStickMaxBounces = 3;
	}
	
	/// <summary>
	/// Start runs before the first Update, so GameControllerScript is available there. droppedItem
	/// must already sit at its parked position here, because that position is stored for
	/// monitorDroppedItem.
	/// </summary>
	public virtual void Start()
	{
GameControllerScript = (GameController)GC.GetComponent("GameController");
holdDroppedPosition = droppedItem.position;
moveSpeed = new Vector3(3, 3, 0);
playerMinFallY = 1.5f;
}
	
	public virtual void Update()
	{
// During a fall, monitorFallingPlayer drives the player instead of this block.
if (isActive && !playerIsFalling)
{
// Uses real time so item durations ignore the 0.8 time scale set during flight.
realtime = Time.realtimeSinceStartup;
playerPosY = thePlayer.position.y;
playerPosX = thePlayer.position.x;
// Expiry rule, for example with haystackTime 10 started at 100: the flicker starts at 107 (100 +
// 10 - 3 is no longer greater than 107), and the item drops once realtime passes 110.
if (isProtected && hasHaystack)
{
if ((haystackStartTime + haystackTime < realtime))
{
dropHaystack(true);
}
else
{
// flickeringProtection stops a new coroutine from starting on every frame of the final flickerTime
// seconds.
if (!flickeringProtection && !(haystackStartTime + haystackTime - flickerTime > realtime))
{
StartCoroutine_Auto(flickerProtection(flickerTime));
}
}
}
if (isProtected && hasHorseCostume)
{
if ((HorseCostumeStartTime + HorseCostumeTime < realtime))
{
dropHorseCostume(true);
}
else
{
if (!flickeringProtection && !(HorseCostumeStartTime + HorseCostumeTime - flickerTime > realtime))
{
StartCoroutine_Auto(flickerProtection(flickerTime));
}
}
}
if (isProtected && hasPogoStick)
{
if ((PogoStickStartTime + PogoStickTime < realtime))
{
dropPogoStick(true);
}
else
{
if (!flickeringProtection && !(PogoStickStartTime + PogoStickTime - flickerTime > realtime))
{
StartCoroutine_Auto(flickerProtection(flickerTime));
}
}
}
// Read once per frame and used by the flight-drop, collision-restore and fall checks below.
playerVelocityY = thePlayer.GetComponent<Rigidbody>().velocity.y;
if (hasAHelicopter)
{
// Climb phase: the body is kinematic and moves by moveStep, whose y grows by 0.02 each frame. From
// hasHelicopter's first step of 0.06, the 6-unit climb takes 23 frames (0.06n + 0.01n(n - 1) >=
// 6).
if (!helicopterHasLaunched)
{
thePlayer.position = thePlayer.position + moveStep;
moveStep.y = moveStep.y + 0.02f;
}
// On reaching the climb target, physics takes over. After launch, canCollide stays false, so the
// drop fires when the y velocity is strictly between 0 and 1, near the top of the arc.
if (!(launchFinishPosition.y > playerPosY) && !helicopterHasLaunched)
{
launchHelicopter();
}
else
{
if (helicopterHasLaunched && !canCollide && !(playerVelocityY <= 0) && !(playerVelocityY >= 1))
{
dropHelicopter();
}
}
}
// Same climb, launch and drop sequence for wings, using launchWings and dropCowWings.
if (hasCowWings)
{
if (!wingsHasLaunched)
{
thePlayer.position = thePlayer.position + moveStep;
moveStep.y = moveStep.y + 0.02f;
}
if (!(launchFinishPosition.y > playerPosY) && !wingsHasLaunched)
{
launchWings();
}
else
{
if (wingsHasLaunched && !canCollide && !(playerVelocityY <= 0) && !(playerVelocityY >= 1))
{
dropCowWings();
}
}
}
// Requires a negative y velocity, so collisions return only after a spring or protected bounce has
// peaked.
if (!hasAHelicopter && !hasCowWings && !canCollide && !(playerVelocityY >= 0))
{
canCollide = true;
}
// Both wrap tests use the x read at the start of the frame, so at most one of them moves the
// player per frame.
if (!(playerPosX >= playerMinX))
{
Vector3 wrappedPosition = thePlayer.position;
wrappedPosition.x = playerMaxX;
thePlayer.position = wrappedPosition;
}
if (!(playerPosX <= playerMaxX))
{
Vector3 wrappedPosition = thePlayer.position;
wrappedPosition.x = playerMinX;
thePlayer.position = wrappedPosition;
}
// The fall starts only while moving down, so an upward bounce from under either limit does not
// trigger it.
if ((playerPosY < GameControllerScript.CurBottomYPos) || !(playerPosY >= playerMinFallY))
{
if (playerVelocityY < 0)
{
playerIsFallingToGround();
}
}
}
if (checkingForDrop || checkingForHazardMusic || checkingForShootingMessage)
{
// The proximity checks are skipped while nextHazardPositionY is -1.
if (isActive && !playerIsFalling && !(GameControllerScript.nextHazardPositionY == -1))
{
if (checkingForDrop)
{
// Fires once per arming when the hazard is less than 3.9 above the player: a hazard at 20 and a
// player at 16.2 give 3.8, so a cow pie is released.
if (!(GameControllerScript.nextHazardPositionY - thePlayer.position.y >= 3.9f))
{
GameControllerScript.releaseCowPie(false, Vector3.zero);
checkingForDrop = false;
}
}
if (checkingForHazardMusic)
{
// Uses a wider 8-unit gap, so the hazard sound check comes before the cow pie release.
if (!(GameControllerScript.nextHazardPositionY - thePlayer.position.y >= 8))
{
StartCoroutine_Auto(GameControllerScript.monitorForHazardSoundPlaying(this.objectType, objectYPos));
checkingForHazardMusic = false;
}
}
}
}
}
	
	/// <summary>
	/// Deactivating makes the body kinematic so physics stops moving it. All item, flight, tornado
	/// and check flags are cleared and the overlays hidden, while the base sprite stays visible.
	/// resetImage chooses whether the base sprite also returns to playerNormal.
	/// </summary>
	public virtual void activatePlayer(bool activateMe, bool resetImage)
	{
thePlayer.GetComponent<Rigidbody>().isKinematic = !activateMe;
hasCowWings = false;
flickeringProtection = false;
hasAHelicopter = false;
playerIsFalling = false;
isProtected = false;
hasHaystack = false;
hasHorseCostume = false;
hasPogoStick = false;
isInTornado = false;
wingsHasLaunched = false;
helicopterHasLaunched = false;
haveDroppedItem = false;
throwingCow = false;
checkingForDrop = false;
checkingForShootingMessage = false;
checkingForHazardMusic = false;
playerImageOverlay3.GetComponent<Renderer>().enabled = false;
playerImageOverlay4.GetComponent<Renderer>().enabled = false;
playerImage.GetComponent<Renderer>().enabled = true;
if (resetImage)
{
playerImage.GetComponent<Renderer>().material = playerNormal;
}
playerImageOverlay.GetComponent<Renderer>().enabled = false;
isActive = activateMe;
if (isActive)
{
// Re-arms the hazard drop and music checks with -1 type and position. A checkForMessage of 0
// leaves the shooting message off.
checkForCowPieDrop(-1, -1, 0);
}
}
	
	/// <summary>
	/// Chooses the effect pair: with a puff, a wing-flap sound plus smoke; otherwise a crack plus
	/// disintegration. Then adds the score, with no bounce or protection change.
	/// </summary>
	public virtual void cowPieHitHazard(Vector3 hazardPos, bool playPuff, float ScoreAmt)
	{
if (playPuff)
{
GameControllerScript.playWingFlap();
StartCoroutine_Auto(GameControllerScript.playSmokeEffect(hazardPos));
}
else
{
GameControllerScript.playCrack();
StartCoroutine_Auto(GameControllerScript.playDisintegrateEffect(hazardPos));
}
GameControllerScript.addScore(ScoreAmt);
}
	
	/// <summary>
	/// Only sets state; Update acts on it on later frames.
	/// </summary>
	public virtual void checkForCowPieDrop(float objType, float objYPos, float checkForMessage)
	{
checkingForDrop = true;
this.objectType = objType;
objectYPos = objYPos;
checkingForHazardMusic = true;
// Only exactly 1 arms the shooting message check.
if ((checkForMessage == 1))
{
checkingForShootingMessage = true;
}
}
	
	/// <summary>
	/// Returns when myAudioSrc is unset or already destroyed; otherwise destroys the whole
	/// GameObject holding it.
	/// </summary>
	public virtual void destroyAudioSource()
	{
if (!myAudioSrc)
{
return;
}
UnityEngine.Object.Destroy(myAudioSrc.gameObject);
}
	
	/// <summary>
	/// Drops every held item. Protection items are shown falling, and wings and helicopter drops
	/// restore the saved time scale.
	/// </summary>
	public virtual void clearExtras()
	{
if (hasCowWings)
{
dropCowWings();
}
if (hasHaystack)
{
dropHaystack(true);
}
if (hasHorseCostume)
{
dropHorseCostume(true);
}
if (hasPogoStick)
{
dropPogoStick(true);
}
if (hasAHelicopter)
{
dropHelicopter();
}
}
	
	/// <summary>
	/// Levels the z component of the rotation, then sends the wings prop down with a downward force
	/// of 100 and hands it to monitorDroppedItem. Collisions and the saved time scale come back at
	/// once.
	/// </summary>
	public virtual void dropCowWings()
	{
Quaternion playerRotation = thePlayer.rotation;
playerRotation.z = 0;
thePlayer.rotation = playerRotation;
droppedItem.GetComponent<Renderer>().enabled = true;
droppedItem.GetComponent<Renderer>().material = wingsMaterial;
droppedItem.position = thePlayer.position;
droppedItem.GetComponent<Rigidbody>().isKinematic = false;
Vector3 vector = new Vector3();
vector.y = -100;
droppedItem.GetComponent<Rigidbody>().AddForce(vector);
haveDroppedItem = true;
StartCoroutine_Auto(monitorDroppedItem());
hasCowWings = false;
canCollide = true;
Time.timeScale = holdTimeScale;
}
	
	/// <summary>
	/// Puts the parked helicopter 1 unit above the player and lets HelicopterScript fly it away.
	/// The helicopter overlay is hidden in the same step, so the two do not show together.
	/// </summary>
	public virtual void dropHelicopter()
	{
newHeliPos = thePlayer.position;
newHeliPos.y = newHeliPos.y + helicopterOffset;
playerImageOverlay3.GetComponent<Renderer>().enabled = false;
theHelicopter.position = newHeliPos;
Time.timeScale = holdTimeScale;
heliScript.flyOffScreen();
hasAHelicopter = false;
canCollide = true;
}
	
	/// <summary>
	/// With showDrop false, as in dropProtection after an absorbed hit, the item just disappears
	/// with no falling prop.
	/// </summary>
	public virtual void dropHaystack(bool showDrop)
	{
flickeringProtection = false;
if (showDrop)
{
droppedItem.GetComponent<Renderer>().enabled = true;
droppedItem.GetComponent<Renderer>().material = haystackMaterial;
droppedItem.position = thePlayer.position;
droppedItem.GetComponent<Rigidbody>().isKinematic = false;
Vector3 vector = new Vector3();
vector.y = -100;
droppedItem.GetComponent<Rigidbody>().AddForce(vector);
haveDroppedItem = true;
StartCoroutine_Auto(monitorDroppedItem());
}
hasHaystack = false;
isProtected = false;
playerImageOverlay.GetComponent<Renderer>().enabled = false;
isProtected = false;
}
	
	/// <summary>
	/// Removes protection without falling props; hitHazardWithProtectionOn calls it when protection
	/// absorbs a hit.
	/// </summary>
	public virtual void dropProtection()
	{
if (hasHorseCostume)
{
dropHorseCostume(false);
}
if (hasPogoStick)
{
dropPogoStick(false);
}
if (hasHaystack)
{
dropHaystack(false);
}
}
	
	/// <summary>
	/// The sideways push of 80 points toward x = 0: a player at x = -2 sends the costume right, and
	/// one at x = 1 sends it left.
	/// </summary>
	public virtual void dropHorseCostume(bool showDrop)
	{
flickeringProtection = false;
if (showDrop)
{
droppedItem.GetComponent<Renderer>().enabled = true;
droppedItem.GetComponent<Renderer>().material = HorseCostumeDroppingMaterial;
droppedItem.position = thePlayer.position;
droppedItem.GetComponent<Rigidbody>().isKinematic = false;
Vector3 vector = new Vector3();
vector.y = -100;
if ((thePlayer.position.x <= 0))
{
vector.x = 80;
}
else
{
vector.x = -80;
}
droppedItem.GetComponent<Rigidbody>().AddForce(vector);
haveDroppedItem = true;
StartCoroutine_Auto(monitorDroppedItem());
}
hasHorseCostume = false;
isProtected = false;
playerImageOverlay.GetComponent<Renderer>().enabled = false;
isProtected = false;
}
	
	/// <summary>
	/// Shows playerImage again, because the pogo overlay hid it while the stick was held.
	/// </summary>
	public virtual void dropPogoStick(bool showDrop)
	{
flickeringProtection = false;
if (showDrop)
{
droppedItem.GetComponent<Renderer>().enabled = true;
droppedItem.GetComponent<Renderer>().material = PogoStickDroppingMaterial;
droppedItem.position = thePlayer.position;
droppedItem.GetComponent<Rigidbody>().isKinematic = false;
Vector3 vector = new Vector3();
vector.y = -100;
if ((thePlayer.position.x <= 0))
{
vector.x = 80;
}
else
{
vector.x = -80;
}
droppedItem.GetComponent<Rigidbody>().AddForce(vector);
haveDroppedItem = true;
pogoStickBounceCount = 0;
StartCoroutine_Auto(monitorDroppedItem());
}
hasPogoStick = false;
playerImageOverlay4.GetComponent<Renderer>().enabled = false;
playerImage.GetComponent<Renderer>().enabled = true;
isProtected = false;
playerImageOverlay.GetComponent<Renderer>().enabled = false;
isProtected = false;
}
	
	/// <summary>
	/// Alternates the flap and normal wing frames every 0.25 s of scaled time. The flap frame adds
	/// the tilt, and the normal frame clears the rotation's z component. hasCowWings is checked
	/// after each wait, so the overlay hides within one frame of a drop.
	/// </summary>
	public virtual IEnumerator flapWings()
	{
float flapSpeed = 0.25f;
playerImageOverlay2.GetComponent<Renderer>().enabled = true;
if (playerLookingRight)
{
playerImageOverlay2.GetComponent<Renderer>().material = playerWingsFlapRight;
rotateAmt = 15;
rotateImages(rotateAmt);
}
else
{
playerImageOverlay2.GetComponent<Renderer>().material = playerWingsFlapLeft;
rotateAmt = -15;
rotateImages(rotateAmt);
}
GameControllerScript.playWingFlap();
yield return new WaitForSeconds(flapSpeed);
while (hasCowWings)
{
if (playerLookingRight)
{
playerImageOverlay2.GetComponent<Renderer>().material = playerWingsNormalRight;
Quaternion playerRotation = thePlayer.rotation;
playerRotation.z = 0;
thePlayer.rotation = playerRotation;
}
else
{
playerImageOverlay2.GetComponent<Renderer>().material = playerWingsNormalLeft;
Quaternion playerRotation = thePlayer.rotation;
playerRotation.z = 0;
thePlayer.rotation = playerRotation;
}
GameControllerScript.playWingFlap();
yield return new WaitForSeconds(flapSpeed);
if (!hasCowWings)
{
playerImageOverlay2.GetComponent<Renderer>().enabled = false;
break;
}
if (playerLookingRight)
{
playerImageOverlay2.GetComponent<Renderer>().material = playerWingsFlapRight;
rotateImages(rotateAmt);
}
else
{
playerImageOverlay2.GetComponent<Renderer>().material = playerWingsFlapLeft;
rotateImages(rotateAmt);
}
yield return new WaitForSeconds(flapSpeed);
if (!hasCowWings)
{
playerImageOverlay2.GetComponent<Renderer>().enabled = false;
break;
}
}
}
	
	/// <summary>
	/// Toggles overlay alpha between 1 and 0.5; toggleOn starts false, so the first pass sets 1.
	/// Random.Range(1, 4) on ints gives 1 to 3, so each wait is 0.1, 0.2 or 0.3 s. A loop ends when
	/// its item flag clears, and the local flickerTime is separate from the field.
	/// </summary>
	public virtual IEnumerator flickerProtection(float timeLeft)
	{
flickeringProtection = true;
bool toggleOn = new bool();
float flickerTime = new float();
if (hasHaystack)
{
while (hasHaystack)
{
if (toggleOn)
{
Color overlayColor = playerImageOverlay.GetComponent<Renderer>().material.color;
overlayColor.a = 0.5f;
playerImageOverlay.GetComponent<Renderer>().material.color = overlayColor;
toggleOn = false;
}
else
{
Color overlayColor = playerImageOverlay.GetComponent<Renderer>().material.color;
overlayColor.a = 1;
playerImageOverlay.GetComponent<Renderer>().material.color = overlayColor;
toggleOn = true;
}
flickerTime = UnityEngine.Random.Range(1, 4);
flickerTime = flickerTime / 10;
yield return new WaitForSeconds(flickerTime);
}
}
if (hasHorseCostume)
{
while (hasHorseCostume)
{
if (toggleOn)
{
Color overlayColor = playerImageOverlay.GetComponent<Renderer>().material.color;
overlayColor.a = 0.5f;
playerImageOverlay.GetComponent<Renderer>().material.color = overlayColor;
toggleOn = false;
}
else
{
Color overlayColor = playerImageOverlay.GetComponent<Renderer>().material.color;
overlayColor.a = 1;
playerImageOverlay.GetComponent<Renderer>().material.color = overlayColor;
toggleOn = true;
}
flickerTime = UnityEngine.Random.Range(1, 4);
flickerTime = flickerTime / 10;
yield return new WaitForSeconds(flickerTime);
}
}
if (hasPogoStick)
{
while (hasPogoStick)
{
if (toggleOn)
{
Color overlayColor = playerImageOverlay.GetComponent<Renderer>().material.color;
overlayColor.a = 0.5f;
playerImageOverlay.GetComponent<Renderer>().material.color = overlayColor;
toggleOn = false;
}
else
{
Color overlayColor = playerImageOverlay.GetComponent<Renderer>().material.color;
overlayColor.a = 1;
playerImageOverlay.GetComponent<Renderer>().material.color = overlayColor;
toggleOn = true;
}
flickerTime = UnityEngine.Random.Range(1, 4);
flickerTime = flickerTime / 10;
yield return new WaitForSeconds(flickerTime);
}
}
}
	
	/// <summary>
	/// Ignored while a pogo stick is held. The body turns kinematic for the climb in Update. The
	/// first step is 1/100 of the 6-unit rise, and flapWings starts animating at once.
	/// </summary>
	public virtual void hasWings()
	{
if (hasPogoStick)
{
return;
}
GameControllerScript.SBTotalWings = GameControllerScript.SBTotalWings + 1;
canCollide = false;
wingsHasLaunched = false;
thePlayer.GetComponent<Rigidbody>().isKinematic = true;
hasCowWings = true;
StartCoroutine_Auto(flapWings());
launchFinishPosition = thePlayer.position;
launchFinishPosition.y = launchFinishPosition.y + 6;
moveStep = (launchFinishPosition - thePlayer.position) / 100;
}
	
	/// <summary>
	/// Ignored while a pogo stick is held. The real helicopter is parked at x = 50 while overlay 3
	/// draws it on the player, and dropHelicopter brings it back. Its script comes from the child
	/// named HelicopterCollider.
	/// </summary>
	public virtual void hasHelicopter(Transform theHelicopterTrans)
	{
if (hasPogoStick)
{
return;
}
GameControllerScript.SBTotalHelicopters = GameControllerScript.SBTotalHelicopters + 1;
heliScript = (HelicopterScript)theHelicopterTrans.Find("HelicopterCollider").GetComponent("HelicopterScript");
helicopterHasLaunched = false;
thePlayer.GetComponent<Rigidbody>().isKinematic = true;
theHelicopter = theHelicopterTrans;
Vector3 helicopterPosition = theHelicopter.position;
helicopterPosition.x = 50;
theHelicopter.position = helicopterPosition;
playerImageOverlay3.GetComponent<Renderer>().enabled = true;
if (playerLookingRight)
{
playerImageOverlay3.GetComponent<Renderer>().material = playerHelicopterRight;
}
else
{
playerImageOverlay3.GetComponent<Renderer>().material = playerHelicopterLeft;
}
canCollide = false;
hasAHelicopter = true;
launchFinishPosition = thePlayer.position;
launchFinishPosition.y = launchFinishPosition.y + 6;
moveStep = (launchFinishPosition - thePlayer.position) / 100;
}
	
	/// <summary>
	/// Stores the duration and real start time that Update checks for expiry and flicker. The
	/// overlay follows the current facing.
	/// </summary>
	public virtual void hitHaystack(Transform haystackTrans, float timeForhaystack)
	{
GameControllerScript.SBTotalHaystacks = GameControllerScript.SBTotalHaystacks + 1;
GameControllerScript.playHaystackAudio();
hasHaystack = true;
haystackTime = timeForhaystack;
haystackStartTime = Time.realtimeSinceStartup;
isProtected = true;
playerImageOverlay.GetComponent<Renderer>().enabled = true;
if (playerLookingRight)
{
playerImageOverlay.GetComponent<Renderer>().material = playerHaystackRight;
}
else
{
playerImageOverlay.GetComponent<Renderer>().material = playerHaystackLeft;
}
}
	
	/// <summary>
	/// Same timing and overlay handling as the haystack, without a pickup sound.
	/// </summary>
	public virtual void hitHorseCostume(Transform HorseCostumeTrans, float timeForHorseCostume)
	{
GameControllerScript.SBTotalHorseCostumes = GameControllerScript.SBTotalHorseCostumes + 1;
hasHorseCostume = true;
HorseCostumeTime = timeForHorseCostume;
HorseCostumeStartTime = Time.realtimeSinceStartup;
isProtected = true;
playerImageOverlay.GetComponent<Renderer>().enabled = true;
if (playerLookingRight)
{
playerImageOverlay.GetComponent<Renderer>().material = playerHorseCostumeRight;
}
else
{
playerImageOverlay.GetComponent<Renderer>().material = playerHorseCostumeLeft;
}
}
	
	/// <summary>
	/// Gives an immediate upward speed of 17. Overlay 4 replaces the base sprite until
	/// dropPogoStick shows it again.
	/// </summary>
	public virtual void hitPogoStick(Transform PogoStickTrans, float timeForPogoStick)
	{
GameControllerScript.SBTotalPogoSticks = GameControllerScript.SBTotalPogoSticks + 1;
hasPogoStick = true;
pogoStickBounceCount = 1;
Vector3 playerVelocity = thePlayer.GetComponent<Rigidbody>().velocity;
playerVelocity.y = pogoStickVelocity;
thePlayer.GetComponent<Rigidbody>().velocity = playerVelocity;
PogoStickTime = timeForPogoStick;
PogoStickStartTime = Time.realtimeSinceStartup;
isProtected = true;
playerImageOverlay4.GetComponent<Renderer>().enabled = true;
playerImage.GetComponent<Renderer>().enabled = false;
if (playerLookingRight)
{
playerImageOverlay4.GetComponent<Renderer>().material = playerPogoStickRight;
}
else
{
playerImageOverlay4.GetComponent<Renderer>().material = playerPogoStickLeft;
}
}
	
	/// <summary>
	/// Ignored during pogo; otherwise the y velocity becomes 17, and collisions stay off until
	/// Update sees the player descending.
	/// </summary>
	public virtual void hitSpring(bool playSound)
	{
if (hasPogoStick)
{
return;
}
GameControllerScript.SBTotalSprings = GameControllerScript.SBTotalSprings + 1;
canCollide = false;
Vector3 playerVelocity = thePlayer.GetComponent<Rigidbody>().velocity;
playerVelocity.y = springVelocity;
thePlayer.GetComponent<Rigidbody>().velocity = playerVelocity;
if (playSound)
{
GameControllerScript.playSpring();
}
}
	
	/// <summary>
	/// Plays the same effect pair as cowPieHitHazard, then freezes the body for 0.2 s of scaled
	/// time before scoring and bouncing. With a pogo stick, protection is kept and the pogo speed
	/// is used; otherwise protection is used up and the player bounces at spring speed with
	/// collisions off.
	/// </summary>
	public virtual IEnumerator hitHazardWithProtectionOn(Vector3 hazardPos, bool playPuff, float ScoreAmt)
	{
if (playPuff)
{
GameControllerScript.playWingFlap();
StartCoroutine_Auto(GameControllerScript.playSmokeEffect(hazardPos));
}
else
{
GameControllerScript.playCrack();
StartCoroutine_Auto(GameControllerScript.playDisintegrateEffect(hazardPos));
}
if (!hasPogoStick)
{
dropProtection();
}
thePlayer.GetComponent<Rigidbody>().isKinematic = true;
yield return new WaitForSeconds(0.2f);
thePlayer.GetComponent<Rigidbody>().isKinematic = false;
GameControllerScript.addScore(ScoreAmt);
if (!hasPogoStick)
{
GameControllerScript.playBoing();
canCollide = false;
Vector3 springVel = thePlayer.GetComponent<Rigidbody>().velocity;
springVel.y = springVelocity;
thePlayer.GetComponent<Rigidbody>().velocity = springVel;
}
else
{
GameControllerScript.playPogoStick();
Vector3 pogoVel = thePlayer.GetComponent<Rigidbody>().velocity;
pogoVel.y = pogoStickVelocity;
thePlayer.GetComponent<Rigidbody>().velocity = pogoVel;
}
}
	
	/// <summary>
	/// Saves the current time scale for dropHelicopter and slows time to 0.8. Physics is switched
	/// on before the velocity is set, and launch speed is 37.
	/// </summary>
	public virtual void launchHelicopter()
	{
holdTimeScale = Time.timeScale;
Time.timeScale = timeScaleForFlying;
thePlayer.GetComponent<Rigidbody>().isKinematic = false;
Vector3 playerVelocity = thePlayer.GetComponent<Rigidbody>().velocity;
playerVelocity.y = helicopterVelocity;
thePlayer.GetComponent<Rigidbody>().velocity = playerVelocity;
helicopterHasLaunched = true;
}
	
	/// <summary>
	/// Same as launchHelicopter with a launch speed of 26; dropCowWings restores the saved time
	/// scale.
	/// </summary>
	public virtual void launchWings()
	{
holdTimeScale = Time.timeScale;
Time.timeScale = timeScaleForFlying;
thePlayer.GetComponent<Rigidbody>().isKinematic = false;
Vector3 playerVelocity = thePlayer.GetComponent<Rigidbody>().velocity;
playerVelocity.y = wingsVelocity;
thePlayer.GetComponent<Rigidbody>().velocity = playerVelocity;
wingsHasLaunched = true;
}
	
	/// <summary>
	/// Every 0.01 s, clamps x to between -2.6 and 2.6. Once y reaches YSplatPos.y, the body freezes
	/// and playerHitTheRoad runs. The loop lasts while playerIsFalling is true, and activatePlayer
	/// clears it.
	/// </summary>
	public virtual IEnumerator monitorFallingPlayer()
	{
while (playerIsFalling)
{
if ((thePlayer.position.x > 2.6f))
{
Vector3 clampedPosition = thePlayer.position;
clampedPosition.x = 2.6f;
thePlayer.position = clampedPosition;
}
if ((thePlayer.position.x < -2.6f))
{
Vector3 clampedPosition = thePlayer.position;
clampedPosition.x = -2.6f;
thePlayer.position = clampedPosition;
}
if ((thePlayer.position.y <= YSplatPos.y))
{
thePlayer.GetComponent<Rigidbody>().isKinematic = true;
playerHitTheRoad();
}
yield return new WaitForSeconds(0.01f);
}
}
	
	/// <summary>
	/// Polls every 0.02 s; once the prop is more than 6 units below the player, it is frozen and
	/// moved back to its parked position.
	/// </summary>
	public virtual IEnumerator monitorDroppedItem()
	{
while (haveDroppedItem)
{
if ((droppedItem.position.y < thePlayer.position.y - 6))
{
droppedItem.GetComponent<Rigidbody>().isKinematic = true;
droppedItem.position = holdDroppedPosition;
haveDroppedItem = false;
}
yield return new WaitForSeconds(0.02f);
}
}
	
	/// <summary>
	/// moveStep is one fifth of the starting gap, so a gap of 1 closes in about 5 steps of 0.2. The
	/// loop stops when the player is within 0.1.
	/// </summary>
	public virtual IEnumerator monitorHazardMove()
	{
while (isMovingToHazard)
{
thePlayer.position = thePlayer.position + moveStep;
if ((hazardPosition - thePlayer.position).magnitude < 0.1f)
{
isMovingToHazard = false;
}
yield return new WaitForSeconds(0.02f);
}
}
	
	/// <summary>
	/// Swings the player between startPosition and finishPosition with growing speed. It sits at z
	/// = 0.9 while moving right and -0.2 while moving left. Passing an end counts a turn. After
	/// more than 10 turns, the first pass whose direction matches throwDest's sign moves the target
	/// to throwDest, so the player flies off, 50 units out, instead of reversing.
	/// </summary>
	public virtual IEnumerator monitorTornadoMove()
	{
while (isInTornado)
{
Vector3 movedPosition = thePlayer.position;
movedPosition.x = thePlayer.position.x + moveStepX;
thePlayer.position = movedPosition;
if ((Mathf.Abs(moveStepX) < 0.4f))
{
if ((moveStepX < 0))
{
moveStepX = moveStepX - 0.005f;
}
if ((moveStepX > 0))
{
moveStepX = moveStepX + 0.005f;
}
}
if ((moveStepX > 0) && (thePlayer.position.x > finishPosition.x))
{
tornadoRotCtr = tornadoRotCtr + 1;
if (throwingCow)
{
}
else
{
if (!(tornadoRotCtr <= 10) && !(throwDest <= 0))
{
throwingCow = true;
GameControllerScript.playWingFlap();
finishPosition = new Vector3(throwDest, finishPosition.y, finishPosition.z);
if (!mooPlayed)
{
mooPlayed = true;
GameControllerScript.playMooFade();
}
}
else
{
GameControllerScript.playWingFlap();
finishPosition = startPosition;
moveStepX = -moveStepX;
Vector3 backPosition = thePlayer.position;
backPosition.z = -0.2f;
thePlayer.position = backPosition;
movingToDestPos = false;
}
}
}
else if ((moveStepX < 0) && (thePlayer.position.x < finishPosition.x))
{
tornadoRotCtr = tornadoRotCtr + 1;
if (throwingCow)
{
}
else
{
if (!(tornadoRotCtr <= 10) && !(throwDest >= 0))
{
throwingCow = true;
finishPosition = new Vector3(throwDest, finishPosition.y, finishPosition.z);
if (!mooPlayed)
{
mooPlayed = true;
GameControllerScript.playMooFade();
}
}
else
{
finishPosition = destPosition;
moveStepX = -moveStepX;
Vector3 frontPosition = thePlayer.position;
frontPosition.z = 0.9f;
thePlayer.position = frontPosition;
movingToDestPos = true;
}
}
}
yield return new WaitForSeconds(0.02f);
}
}
	
	/// <summary>
	/// Starts monitorHazardMove, which adds the shared moveStep each tick until the player reaches
	/// thePosition.
	/// </summary>
	public virtual void moveToHazard(Vector3 thePosition)
	{
hazardPosition = thePosition;
moveStep = (hazardPosition - thePlayer.position) / 5;
isMovingToHazard = true;
StartCoroutine_Auto(monitorHazardMove());
}
	
	/// <summary>
	/// Turns emission of the blood particle effect on or off.
	/// </summary>
	public virtual void playerBloodSplat(bool splatIt)
	{
bloodPartEffect.GetComponent<ParticleEmitter>().emit = splatIt;
}
	
	/// <summary>
	/// Throws toward the opposite side: x &gt;= 0 gives -50. The swing starts moving right at 0.1
	/// per tick, between points 0.5 either side of the current x.
	/// </summary>
	public virtual void playerCaughtInTornado(Vector3 startPos)
	{
mooPlayed = false;
tornadoRotCtr = 0;
throwingCow = false;
if ((thePlayer.position.x >= 0))
{
throwDest = -50;
}
else
{
throwDest = 50;
}
startPosition = new Vector3(thePlayer.position.x - 0.5f, thePlayer.position.y, thePlayer.position.z);
finishPosition = new Vector3(thePlayer.position.x + 0.5f, thePlayer.position.y, thePlayer.position.z);
destPosition = finishPosition;
movingToDestPos = true;
moveStepX = 0.1f;
isInTornado = true;
StartCoroutine_Auto(monitorTornadoMove());
}
	
	/// <summary>
	/// When the controller's CowDoesNotStop is set, it bounces the cow instead. Otherwise the fall
	/// starts, every protection item drops visibly, and the splat height is set 4 below the
	/// camera's background bottom.
	/// </summary>
	public virtual void playerIsFallingToGround()
	{
if (GameControllerScript.CowDoesNotStop)
{
GameControllerScript.BounceCow();
}
else
{
playerIsFalling = true;
GameControllerScript.playMooScreech();
canCollide = false;
if (hasHaystack)
{
dropHaystack(true);
}
if (hasHorseCostume)
{
dropHorseCostume(true);
}
if (hasPogoStick)
{
dropPogoStick(true);
}
YSplatPos = thePlayer.position;
YSplatPos.y = mainCameraScript.curBackgroundBottom.position.y - 4;
StartCoroutine_Auto(monitorFallingPlayer());
}
}
	
	/// <summary>
	/// Hands the landing position to the controller's cowHitRoad coroutine.
	/// </summary>
	public virtual void playerHitTheRoad()
	{
StartCoroutine_Auto(GameControllerScript.cowHitRoad(thePlayer.position));
}
	
	/// <summary>
	/// Rotates relative to the current rotation, which is why callers clear z first; it does
	/// nothing unless wings are held.
	/// </summary>
	private void rotateImages(float rotateAmt)
	{
if (!hasCowWings)
{
return;
}
thePlayer.Rotate(new Vector3(0, 0, rotateAmt));
}
	
	/// <summary>
	/// Turns emission of the smoke particle effect on or off.
	/// </summary>
	public virtual void playerUpInSmoke(bool smokeIt)
	{
smokePartEffect.GetComponent<ParticleEmitter>().emit = smokeIt;
}
	
	/// <summary>
	/// Lowers the player 0.1 and shows the bent-knee sprite for 0.1 s of scaled time. It quits at
	/// either check once the boss level has started.
	/// </summary>
	public virtual IEnumerator showKneeBend()
	{
if (GameControllerScript.BossLevelStarted)
{
yield break;
}
Vector3 bentPosition = thePlayer.position;
bentPosition.y = thePlayer.position.y - 0.1f;
thePlayer.position = bentPosition;
if (playerLookingRight)
{
playerImage.GetComponent<Renderer>().material = playerRightKneesBent;
}
else
{
playerImage.GetComponent<Renderer>().material = playerLeftKneesBent;
}
yield return new WaitForSeconds(0.1f);
if (GameControllerScript.BossLevelStarted)
{
yield break;
}
if (playerLookingRight)
{
playerImage.GetComponent<Renderer>().material = playerRight;
}
else
{
playerImage.GetComponent<Renderer>().material = playerLeft;
}
}
	
	/// <summary>
	/// Same dip and timing as showKneeBend, using the pressed-down pogo sprites on overlay 4.
	/// </summary>
	public virtual IEnumerator showPogoStickBounce()
	{
if (GameControllerScript.BossLevelStarted)
{
yield break;
}
Vector3 bouncePosition = thePlayer.position;
bouncePosition.y = thePlayer.position.y - 0.1f;
thePlayer.position = bouncePosition;
if (playerLookingRight)
{
playerImageOverlay4.GetComponent<Renderer>().material = playerPogoStickRightDown;
}
else
{
playerImageOverlay4.GetComponent<Renderer>().material = playerPogoStickLeftDown;
}
yield return new WaitForSeconds(0.1f);
if (GameControllerScript.BossLevelStarted)
{
yield break;
}
if (playerLookingRight)
{
playerImageOverlay4.GetComponent<Renderer>().material = playerPogoStickRight;
}
else
{
playerImageOverlay4.GetComponent<Renderer>().material = playerPogoStickLeft;
}
}
	
	/// <summary>
	/// The ±0.5 dead zone stops small x velocities from flipping the facing, and materials change
	/// only when the facing changes. Haystack takes precedence over horse costume because both use
	/// overlay 1.
	/// </summary>
	public virtual void updatePlayerImage(float curPlayerVelX)
	{
if ((curPlayerVelX < -0.5f) && playerLookingRight)
{
if (hasHaystack)
{
playerImageOverlay.GetComponent<Renderer>().material = playerHaystackLeft;
}
else
{
if (hasHorseCostume)
{
playerImageOverlay.GetComponent<Renderer>().material = playerHorseCostumeLeft;
}
}
if (hasPogoStick)
{
playerImageOverlay4.GetComponent<Renderer>().material = playerPogoStickLeft;
}
else
{
playerImage.GetComponent<Renderer>().material = playerLeft;
}
if (hasCowWings)
{
// Renderer.material returns an instanced copy whose name ends in " (Instance)", so that suffix is
// needed for the match. On a flap frame, the tilt is levelled and reapplied with the opposite
// sign.
if (playerImageOverlay2.GetComponent<Renderer>().material.name == playerWingsFlapRight.name + " (Instance)")
{
playerImageOverlay2.GetComponent<Renderer>().material = playerWingsFlapLeft;
rotateAmt = -rotateAmt;
Quaternion playerRotation = thePlayer.rotation;
playerRotation.z = 0;
thePlayer.rotation = playerRotation;
rotateImages(rotateAmt);
}
if (playerImageOverlay2.GetComponent<Renderer>().material.name == playerWingsNormalRight.name + " (Instance)")
{
playerImageOverlay2.GetComponent<Renderer>().material = playerWingsNormalLeft;
rotateAmt = -rotateAmt;
}
}
if (hasAHelicopter && playerImageOverlay3.GetComponent<Renderer>().material.name == playerHelicopterRight.name + " (Instance)")
{
playerImageOverlay3.GetComponent<Renderer>().material = playerHelicopterLeft;
}
playerLookingRight = false;
}
else
{
if ((curPlayerVelX > 0.5f) && !playerLookingRight)
{
if (hasHaystack)
{
playerImageOverlay.GetComponent<Renderer>().material = playerHaystackRight;
}
else
{
if (hasHorseCostume)
{
playerImageOverlay.GetComponent<Renderer>().material = playerHorseCostumeRight;
}
}
if (hasPogoStick)
{
playerImageOverlay4.GetComponent<Renderer>().material = playerPogoStickRight;
}
else
{
playerImage.GetComponent<Renderer>().material = playerRight;
}
if (hasCowWings)
{
// Mirror of the left-turn case: a left flap frame is levelled and re-tilted to the right, and a
// normal frame only flips rotateAmt's sign.
if (playerImageOverlay2.GetComponent<Renderer>().material.name == playerWingsFlapLeft.name + " (Instance)")
{
playerImageOverlay2.GetComponent<Renderer>().material = playerWingsFlapRight;
rotateAmt = -rotateAmt;
Quaternion playerRotation = thePlayer.rotation;
playerRotation.z = 0;
thePlayer.rotation = playerRotation;
rotateImages(rotateAmt);
}
if (playerImageOverlay2.GetComponent<Renderer>().material.name == playerWingsNormalLeft.name + " (Instance)")
{
playerImageOverlay2.GetComponent<Renderer>().material = playerWingsNormalRight;
rotateAmt = -rotateAmt;
}
}
if (hasAHelicopter && playerImageOverlay3.GetComponent<Renderer>().material.name == playerHelicopterLeft.name + " (Instance)")
{
playerImageOverlay3.GetComponent<Renderer>().material = playerHelicopterRight;
}
playerLookingRight = true;
}
}
}
}
