/*
 * Runs an electric fence hazard that reacts when the player or a cow-pie missile enters its
 * trigger. The trigger callbacks pass contacts to checkForCollision, and hasTriggered stops
 * OnTriggerStay from handling the same contact again until an exit or a fresh player entry.
 * isAvailable switches the fence between two states. In the idle state it sits at its stored start
 * position with the mover paused. In the placed state it stands at a given position and
 * setElectricFenceOn cycles materials 1–6. Start must run first so the player, controller and
 * mover references are cached.
 */
using UnityEngine;
using System.Collections;

public class ElectricFenceScript : MonoBehaviour {

	public float ScoreAmt = 250;
	
	public Transform myTransform;
	
	private float BounceVelocity = 18;
	/// <summary>
	/// Set once a hit has been handled; OnTriggerStay returns early while it is true.
	/// </summary>
	private bool hasTriggered;	
	public bool ElectricFenceIsAvailable = true;
	
	public Vector3 holdElectricFenceStartPos;
	public float ElectricFenceYPosition;
	public Transform thePlayer;
	public PlayerScript playerScript;
	
	/* Start on 9/12 for Electric Fence Textures */
	public Material Electricity1;
	public Material Electricity2;
	public Material Electricity3;
	public Material Electricity4;
	public Material Electricity5;
	public Material Electricity6;
	public Material Electricity7;
	public Material Electricity8;
	public Material Electricity9;
	public Material Electricity10;
	public Transform ElectricityImage;
	public Transform ElectricFenceImage;
	/* End on 9/12 for Electric Fence Textures */
	
	
	public Transform GC;
	private GameController GameControllerScript;
	public Transform partEffect;
	private MoveIt MoveItScript;
	
	public void Start () {
		// This is the position the fence returns to on reset; setStartPos replaces it for movable
		// fences.
		holdElectricFenceStartPos = myTransform.position;	
		playerScript = (PlayerScript)thePlayer.GetComponent("PlayerScript");	
		GameControllerScript = (GameController)GC.GetComponent("GameController");
		MoveItScript = (MoveIt)myTransform.GetComponent("MoveIt");
	}
	
	public void OnTriggerEnter (Collider other) {
		// This gate also blocks cow-pie missiles, not only the player.
		if(!playerScript.canCollide){
			return;
		}
		// A fresh entry of the player clears the guard so that every new contact is checked once,
		// even if an earlier exit was missed.
		if (other.transform.name == "Player")
			hasTriggered = false;
		checkForCollision(other);
	}
	
	public void OnTriggerStay (Collider other) {		
		if(!playerScript.canCollide){
			return;
		}
		if(hasTriggered){ // this is to keep AddForce from being called more that once
			return;
		}
		checkForCollision(other);
	}
	
	public void OnTriggerExit(Collider other){
		hasTriggered = false;
	}
	
	public void checkForCollision(Collider other) {
		if(other.transform.name == "Player"){
			// A protected player sends the fence straight back to its start. An unprotected player
			// is handed to the game controller.
			if(playerScript.isProtected){
				hasTriggered = true;
				MoveItScript.pauseMove();
				StartCoroutine(playerScript.hitHazardWithProtectionOn(myTransform.position, false, ScoreAmt));
				// Row and column are not read by isAvailable; passing true resets the fence to
				// holdElectricFenceStartPos and ignores newPos.
				isAvailable(-1, -1, true, holdElectricFenceStartPos );
			}else{
				playerHitElectricFence(other);
			}
		}
		if(other.transform.name == "CowPieMissile(Clone)"){
			StartCoroutine(cowPieHitMe(other));			
		}
	}
		
	IEnumerator cowPieHitMe(Collider other){		
		ShotScript shotScript = (ShotScript)other.transform.GetComponent("ShotScript");
		// The missile snaps to the fence before targetHit is checked, so even a spent shot is
		// moved here.
		other.transform.position = myTransform.position;
		// targetHit makes each missile count against a hazard only once.
		if(shotScript.targetHit){
			yield break;
		}else{
			if(GameControllerScript.BossLevelStarted){
				GameControllerScript.BossLevelObjectCount++;
			}
			shotScript.firingShot = false;	
			shotScript.targetHit = true;		
			hasTriggered = true;
			shotScript.cowPieDrips(true);
			MoveItScript.pauseMove();
			playerScript.cowPieHitHazard(myTransform.position, false, ScoreAmt);
			// The fence stays in place for 0.2 s before it resets to its start position.
			yield return new WaitForSeconds(0.2f);
			isAvailable(-1, -1, true, holdElectricFenceStartPos );
			// Unity's bool test on a destroyed object is false, so this is skipped if the missile
			// was destroyed during the wait.
			if(other){ // 2/11 for when player moves thru, executes cowPieDrips and electricfence destroys game object of cow pie
				other.transform.position = new Vector3(99.0f, 99.0f, 99.0f);				
				GameObject curGameObject = other.gameObject;
				Destroy(curGameObject, 3);	
				shotScript.cowPieDrips(false);
			}
		}
	}

	public void setIsMovable(float objectMoveAxis, float minPos, float maxPos, float startDir, float objSpeed){			
		// Axis 1 moves along x and any other value moves along y, with the other coordinates kept.
		// For example, axis 1 with min -2 and max 4 at (0,5,1) gives start (-2,5,1) and
		// destination (4,5,1).
		if(objectMoveAxis == 1){ // move hazard along the x axis
			MoveItScript.startPosition = new Vector3(minPos, myTransform.position.y, myTransform.position.z);
			MoveItScript.destPosition = new Vector3(maxPos, myTransform.position.y, myTransform.position.z); 
		}else{ // move hazard along the y axis		
			MoveItScript.startPosition = new Vector3(myTransform.position.x, minPos, myTransform.position.z);
			MoveItScript.destPosition = new Vector3(myTransform.position.x, maxPos, myTransform.position.z); 
		}
		MoveItScript.startMovingObject(objSpeed, startDir, objectMoveAxis);		
	}
	
	private void playerHitElectricFence(Collider other){					
		hasTriggered = true;
		MoveItScript.pauseMove();
		StartCoroutine(GameControllerScript.cowHitElectricFence(this, myTransform.position));
	}
	
	public void setStartPos(Vector3 startPos){
		holdElectricFenceStartPos = startPos; // this is for when ElectricFence is movable
	}
	
	public void isAvailable(float rowNo, float colNo, bool isObjectAvailable, Vector3 newPos){		

		if(isObjectAvailable){
			myTransform.position = holdElectricFenceStartPos;
			ElectricFenceYPosition = holdElectricFenceStartPos.y;
			ElectricFenceIsAvailable = true;
			isElectrocuting = false;
			isOn = false;
			// Looked up again in case this runs before Start has cached it.
			if(!MoveItScript){
				MoveItScript = (MoveIt)myTransform.GetComponent("MoveIt");			
			}
			MoveItScript.pauseMove();
		}else{
			myTransform.position = newPos;
			ElectricFenceYPosition = newPos.y;
			ElectricFenceIsAvailable = false;
			isOn = true;
			// Every inactive call starts a new coroutine; clearing isOn ends each loop at its next
			// pass.
			StartCoroutine(setElectricFenceOn());
		}		
	}
	
	public bool isElectrocuting = false; 
	
	public IEnumerator electrocuteCow(){
		// Starting at 6 makes the first frame 7, so the sequence runs 7, 8, 9, 10, 7 and so on,
		// every 0.1 s.
		float electricCtr = 6;
		while(isElectrocuting){			
			electricCtr++;
			if(electricCtr > 10){
				electricCtr = 7;
			}
			setElectricityMaterial(electricCtr);
			yield return new WaitForSeconds(0.1f);		
		}
	}
	
	public void setPosition(Vector3 thePos){
		myTransform.position = thePos;
	}
	
	/// <summary>
	/// Matching is exact, so a value outside 1–10 or a fractional value leaves the material
	/// unchanged.
	/// </summary>
	public void setElectricityMaterial(float matNo){
		if(matNo == 1){
			ElectricityImage.GetComponent<Renderer>().material = Electricity1;		
		}else if(matNo == 2){
			ElectricityImage.GetComponent<Renderer>().material = Electricity2;
		}else if(matNo == 3){
			ElectricityImage.GetComponent<Renderer>().material = Electricity3;
		}else if(matNo == 4){
			ElectricityImage.GetComponent<Renderer>().material = Electricity4;
		}else if(matNo == 5){
			ElectricityImage.GetComponent<Renderer>().material = Electricity5;
		}else if(matNo == 6){
			ElectricityImage.GetComponent<Renderer>().material = Electricity6;
		}else if(matNo == 7){ // 7
			ElectricityImage.GetComponent<Renderer>().material = Electricity7;
		}else if(matNo == 8){ 
			ElectricityImage.GetComponent<Renderer>().material = Electricity8;
		}else if(matNo == 9){ 
			ElectricityImage.GetComponent<Renderer>().material = Electricity9;
		}else if(matNo == 10){
			ElectricityImage.GetComponent<Renderer>().material = Electricity10;
		}
	}
	
	public bool isOn = false; 
	public IEnumerator setElectricFenceOn(){
		// Cycles 1 through 6 every 0.2 s; stepping past 6 wraps back to 1.
		float electricCtr = 0; 	
		while(isOn){
			electricCtr++;
			if(electricCtr > 6){
				electricCtr = 1;
			}
			setElectricityMaterial(electricCtr);
			yield return new WaitForSeconds(0.2f);		
		}
	}
	
	public void cowFriedEffect(bool fried){ // 2/11 for end of level when final cowpie is fired and intercepted along with the fate of the cow overall
		// Turns particle emission on or off on the effect object.
		partEffect.GetComponent<ParticleEmitter>().emit = fried;
	}
}
