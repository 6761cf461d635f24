/*
 * Runs a grill hazard that reacts when the player or a cow-pie missile enters its trigger. Start
 * caches the player, game controller and MoveIt references and the reset position. Enter and Stay
 * both funnel into checkForCollision, gated by the player's canCollide flag and the hasTriggered
 * latch so that one contact is handled once. A protected player or a missile sends the grill back
 * to its start through isAvailable(true), and an unprotected player is handed to
 * GameController.cowHitGrill.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GrillScript : MonoBehaviour {
	private float BounceVelocity = 18;
	public float ScoreAmt = 200;
	public Transform myTransform;
	private bool hasTriggered;
	public bool GrillIsAvailable = true;
	public Vector3 holdGrillStartPos;
	public float GrillYPosition;
	public Transform thePlayer;
	public PlayerScript playerScript;
	public Material GrillNormal;
	public Material GrillSteak;
	public Transform GrillImage;
	public Transform GC;
	private GameController GameControllerScript;
	private MoveIt MoveItScript;
	public Transform flamesEffect;
	public Transform smokingEffect;
	public virtual void  Start (){
		holdGrillStartPos = myTransform.position;
		// The trigger handlers dereference playerScript, GameControllerScript and MoveItScript, so
		// they depend on Start having filled these in.
		playerScript = (PlayerScript)(thePlayer.GetComponent("PlayerScript"));
		GameControllerScript = (GameController)(GC.GetComponent("GameController"));
		MoveItScript = (MoveIt)(myTransform.GetComponent("MoveIt"));
	}
	
	public virtual void  OnTriggerEnter ( Collider other  ){
		if(!playerScript.canCollide)
			return;
		// The player's entry clears the latch so a new contact is always checked; Stay only
		// retries until a hit has been handled.
		if (other.transform.name == "Player")
			hasTriggered = false;
		checkForCollision(other);
	}
	
	public virtual void  OnTriggerStay ( Collider other  ){
		if(!playerScript.canCollide)
			return;
		// Once a hit has set the latch, later Stay frames do nothing until Exit or a new player
		// entry clears it.
		if(hasTriggered)
			return;
		checkForCollision(other);
	}
	
	public virtual void  OnTriggerExit ( Collider other  ){
		// Any collider leaving clears the latch, so the next overlap can be handled again.
		hasTriggered = false;
	}
	
	public virtual void  checkForCollision ( Collider other  ){
		if((other.transform).name == "Player"){
			if(playerScript.isProtected){
				hasTriggered = true;
				MoveItScript.pauseMove();
				StartCoroutine(playerScript.hitHazardWithProtectionOn(myTransform.position, false, ScoreAmt));
				// isAvailable reads neither the row nor the column; with true it moves the grill
				// back to holdGrillStartPos and ignores the last argument.
				isAvailable(-1, -1, true, holdGrillStartPos);
				return;
			}
			playerHitGrill(other);
		}
		if((other.transform).name == "CowPieMissile(Clone)")
			StartCoroutine(cowPieHitGrill(other));
	}
	
	private IEnumerator  cowPieHitGrill ( Collider other  ){
		ShotScript shotScript = (ShotScript)(other.transform.GetComponent("ShotScript"));
		other.transform.position = myTransform.position;
		// targetHit is set on the shot itself, so a missile is scored only once even if it reaches
		// more than one hazard.
		if(shotScript.targetHit)
			yield break;
		if(GameControllerScript.BossLevelStarted)
			GameControllerScript.BossLevelObjectCount = (GameControllerScript.BossLevelObjectCount + 1);
		shotScript.firingShot = false;
		shotScript.targetHit = true;
		hasTriggered = true;
		grillOnFire(true);
		MoveItScript.pauseMove();
		playerScript.cowPieHitHazard(myTransform.position, false, ScoreAmt);
		yield return new WaitForSeconds(0.2f);
		isAvailable(-1, -1, true, holdGrillStartPos);
		// The missile may have been destroyed during the wait; Unity's object test then yields
		// false and this cleanup is skipped.
		if(other){
			// The missile is moved to (99,99,99), away from this trigger, and Destroy removes it 3
			// seconds later.
			other.transform.position = new Vector3(99, 99, 99);
			Object curGameObject = other.gameObject;
			Destroy(curGameObject, 3);
		}
		grillOnFire(false);
	}
	
	private void  playerHitGrill ( Collider other  ){
		hasTriggered = true;
		MoveItScript.pauseMove();
		// The controller's cowHitGrill coroutine decides what the hit does; here the contact is
		// only latched and the grill's motion stopped.
		StartCoroutine(GameControllerScript.cowHitGrill(this, myTransform.position));
	}
	
	public virtual void  grillOnFire ( bool onFire  ){
		flamesEffect.GetComponent<ParticleEmitter>().emit = onFire;
	}
	
	public virtual void  setIsMovable ( float objectMoveAxis , float minPos , float maxPos , float startDir , float objSpeed  ){
		// An axis of 1 moves along x and any other value along y, keeping the other coordinates.
		// For example, axis 1 with min -3 and max 3 at (0,5,0) gives start (-3,5,0) and dest
		// (3,5,0).
		if(objectMoveAxis == 1){
			MoveItScript.startPosition = new Vector3(minPos, myTransform.position.y, myTransform.position.z);
			MoveItScript.destPosition = new Vector3(maxPos, myTransform.position.y, myTransform.position.z);
		}
		else{
			MoveItScript.startPosition = new Vector3(myTransform.position.x, minPos, myTransform.position.z);
			MoveItScript.destPosition = new Vector3(myTransform.position.x, maxPos, myTransform.position.z);
		}
		MoveItScript.startMovingObject(objSpeed, startDir, objectMoveAxis);
	}
	
	public virtual IEnumerator  setIsHomingDevice ( Transform theHomingObject , float objSpeed  ){
		// Polls every 0.1 seconds while the grill is in play. Once it is within 10.4 units above
		// CurBottomYPos in a boss level, homing starts and polling ends. For example, y 15 with a
		// bottom of 5 gives 10, which qualifies.
		while(!GrillIsAvailable){
			yield return new WaitForSeconds(0.1f);
			if(myTransform.position.y - GameControllerScript.CurBottomYPos <= 10.4f && 
			GameControllerScript.AmInBossLevel){
				MoveItScript.startHomingObject(theHomingObject, objSpeed);
				break;
			}
		}
	}
	
	public virtual void  setStartPos ( Vector3 startPos  ){
		holdGrillStartPos = myTransform.position;
	}
	
	public virtual void  setGrillMaterial ( string matName  ){
		switch (matName){
			case "Normal":
				GrillImage.GetComponent<Renderer>().material = GrillNormal;
				break;
			case "Steak":
				GrillImage.GetComponent<Renderer>().material = GrillSteak;
				break;
		}
	}
	
	public virtual void  isAvailable ( float rowNo , float colNo , bool isObjectAvailable , Vector3 newPos  ){
		if(isObjectAvailable){
			myTransform.position = holdGrillStartPos;
			GrillYPosition = holdGrillStartPos.y;
			GrillImage.GetComponent<Renderer>().material = GrillNormal;
			GrillIsAvailable = true;
			if(!MoveItScript)
				MoveItScript = (MoveIt)(myTransform.GetComponent("MoveIt"));
			MoveItScript.pauseMove();
			smokingEffect.GetComponent<ParticleEmitter>().emit = false;
		}
		else{
			// Placing the grill at newPos marks it as in play and turns on smoke, which the
			// available branch turns off again.
			myTransform.position = newPos;
			GrillYPosition = newPos.y;
			GrillIsAvailable = false;
			smokingEffect.GetComponent<ParticleEmitter>().emit = true;
		}
	}
	
	public virtual void  setPosition ( Vector3 thePos  ){
		myTransform.position = thePos;
	}
	
	public virtual void  Main (){
	}
	
}
