/*
 * Runs a grinder hazard that reacts to the player or a cow-pie missile entering its trigger and,
 * while grinding, animates its handle and a cow overlay. Enter and Stay route into
 * checkForCollision, gated by canCollide and the hasTriggered latch. A protected player or a
 * missile returns the grinder to its start through isAvailable(true), while an unprotected player
 * goes to GameController.cowHitGrinder. grindHamburger sets isGrinding and the particles, and
 * turnHandle keeps swapping materials every 0.2 seconds until isGrinding goes false.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GrinderScript : MonoBehaviour {
	private float BounceVelocity = 18;
	public float ScoreAmt = 150;
	public Transform myTransform; 
	private bool hasTriggered; 
	public bool GrinderIsAvailable = true;
	public Vector3 holdGrinderStartPos;
	public float GrinderYPosition;
	public Transform thePlayer;
	public PlayerScript playerScript;
	
	public Material Grinder1;
	public Material Grinder2;
	public Material Grinder3;
	public Material Grinder4;
	public Material CowGrinder1;
	public Material CowGrinder2;
	public Material CowGrinder3;
	public Material CowGrinder4;
	public Transform GrinderImage;
	public Transform GrinderImageOverlay;
	public Transform GC;
	private GameController GameControllerScript;
	
	public Transform partEffectTrans;
	private MoveIt MoveItScript;
	public bool isGrinding;
	public virtual void  Start (){
		holdGrinderStartPos = myTransform.position;
		playerScript = (PlayerScript)(thePlayer.GetComponent("PlayerScript"));
		GameControllerScript = (GameController)(GC.GetComponent("GameController"));
		MoveItScript = (MoveIt)(myTransform.GetComponent("MoveIt"));
	}
	
	public virtual void  OnTriggerEnter ( Collider other  ){
		if(!playerScript.canCollide)
			return;
		// A player entering clears the latch, so a fresh contact is checked even if the earlier
		// one never produced an Exit.
		if (other.transform.name == "Player")
			hasTriggered = false;
		checkForCollision(other);
	}
	
	public virtual void  OnTriggerStay ( Collider other  ){
		if(!playerScript.canCollide)
			return;
		// After a hit has latched, Stay stops re-checking until Exit or a new player entry clears
		// the flag.
		if(hasTriggered)
			return;
		checkForCollision(other);
	}
	
	public virtual void  OnTriggerExit ( Collider other  ){
		hasTriggered = false;
	}
	
	public virtual void  checkForCollision ( Collider other  ){
		if((other.transform).name == "Player"){
			if(playerScript.isProtected){
				hasTriggered = true;
				MoveItScript.pauseMove();
				StartCoroutine(playerScript.hitHazardWithProtectionOn(myTransform.position, false, ScoreAmt));
				// Row and column are not read by isAvailable; true restores holdGrinderStartPos
				// and ignores the last argument.
				isAvailable(-1, -1, true, holdGrinderStartPos);
				return;
			}
			playerHitGrinder(other);
		}
		if((other.transform).name == "CowPieMissile(Clone)")
			StartCoroutine(cowPieHitMe(other));
	}
	
	private IEnumerator  cowPieHitMe ( Collider other  ){
		ShotScript shotScript = (ShotScript)(other.transform.GetComponent("ShotScript"));
		other.transform.position = myTransform.position;
		// targetHit lives on the shot, so a missile that has already scored against any hazard is
		// only pinned here and not counted again.
		if(shotScript.targetHit)
			yield break;
		if(GameControllerScript.BossLevelStarted)
			GameControllerScript.BossLevelObjectCount = (GameControllerScript.BossLevelObjectCount + 1);
		shotScript.firingShot = false;
		shotScript.targetHit = true;
		hasTriggered = true;
		// The shot's drips show during the 0.2 second wait and are turned off only after the
		// missile has been moved away.
		shotScript.cowPieDrips(true);
		MoveItScript.pauseMove();
		playerScript.cowPieHitHazard(myTransform.position, false, ScoreAmt);
		yield return new WaitForSeconds(0.2f);
		isAvailable(-1, -1, true, holdGrinderStartPos);
		// If the missile was destroyed during the wait, Unity's object test is false and the
		// cleanup, including the drips reset, is skipped.
		if(other){
			other.transform.position = new Vector3(99, 99, 99);
			Object curGameObject = other.gameObject;
			Destroy(curGameObject, 3);
			shotScript.cowPieDrips(false);
		}
	}
	
	public virtual void  setIsMovable ( float objectMoveAxis , float minPos , float maxPos , float startDir , float objSpeed  ){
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
	
	private void  playerHitGrinder ( Collider other  ){
		hasTriggered = true;
		MoveItScript.pauseMove();
		// The controller's cowHitGrinder coroutine handles the outcome; here the contact is only
		// latched and the motion paused.
		StartCoroutine(GameControllerScript.cowHitGrinder(this, myTransform.position));
	}
	
	public virtual void  setStartPos ( Vector3 startPos  ){
		holdGrinderStartPos = myTransform.position;
	}
	
	public virtual void  isAvailable ( float rowNo , float colNo , bool isObjectAvailable , Vector3 newPos  ){
		// The cow overlay is hidden on every call. With true, isGrinding is also cleared, which
		// ends a running turnHandle at its next tick.
		GrinderImageOverlay.GetComponent<Renderer>().enabled = false;
		if(isObjectAvailable){
			myTransform.position = holdGrinderStartPos;
			GrinderYPosition = holdGrinderStartPos.y;
			GrinderImage.GetComponent<Renderer>().material = Grinder1;
			GrinderIsAvailable = true;
			isGrinding = false;
			if(!MoveItScript)
				MoveItScript = (MoveIt)(myTransform.GetComponent("MoveIt"));
			MoveItScript.pauseMove();
		}
		else{
			myTransform.position = newPos;
			GrinderYPosition = newPos.y;
			GrinderIsAvailable = false;
		}
	}

	/// <summary>
	/// Each 0.2 second tick shows the next of Grinder1 to Grinder4. When i reaches 5 it is reset to
	/// 1, so the loop ends only through the isGrinding check, which means grindHamburger(true) has
	/// to be called before this starts.
	/// </summary>
	public virtual IEnumerator  turnHandle (){
		bool cowMatSet = false;
		float cowCtr = 1;
		GrinderImageOverlay.GetComponent<Renderer>().enabled = true;
		for(int i = 1; i < 6; i++){
			if(i == 5)
				i = 1;
			if(!isGrinding)
				break;
			setGrinderMaterial(i);
			// cowCtr runs from 1 to 13 only once. The overlay changes at 1, 4, 7 and 10 and is
			// hidden at 13, so each cow frame lasts 3 ticks (0.6 s) and the overlay disappears 2.4
			// s after the start.
			if(!cowMatSet){
				setCowGrinderMaterial(cowCtr);
				if(cowCtr == 13)
					cowMatSet = true;
				cowCtr++;
			}
			yield return new WaitForSeconds(0.2f);
		}		
	}
	
	public virtual void  setPosition ( Vector3 thePos  ){
		myTransform.position = thePos;
	}
	
	public virtual void  grindHamburger ( bool grinding  ){
		// The particle emission and the isGrinding flag that drives turnHandle are switched
		// together.
		partEffectTrans.GetComponent<ParticleEmitter>().emit = grinding;
		isGrinding = grinding;
	}
	
	public virtual void  setGrinderMaterial ( float matNo  ){
		// Values outside 1 to 4 leave the material unchanged.
		if(matNo == 1)
			GrinderImage.GetComponent<Renderer>().material = Grinder1;
		else if(matNo == 2)
			GrinderImage.GetComponent<Renderer>().material = Grinder2;
		else if(matNo == 3)
			GrinderImage.GetComponent<Renderer>().material = Grinder3;
		else if(matNo == 4)
			GrinderImage.GetComponent<Renderer>().material = Grinder4;
	}
	
	public virtual void  setCowGrinderMaterial ( float matNo  ){
		if(matNo == 1)
			GrinderImageOverlay.GetComponent<Renderer>().material = CowGrinder1;
		else if(matNo == 4)
			GrinderImageOverlay.GetComponent<Renderer>().material = CowGrinder2;
		else if(matNo == 7)
			GrinderImageOverlay.GetComponent<Renderer>().material = CowGrinder3;
		else if(matNo == 10)
			GrinderImageOverlay.GetComponent<Renderer>().material = CowGrinder4;
		else if(matNo == 13)
			GrinderImageOverlay.GetComponent<Renderer>().enabled = false;
	}
	
	public virtual void  Main (){}
	
}
