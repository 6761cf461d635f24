using UnityEngine;

[System.Serializable]

public class HorseCostumeScript : MonoBehaviour {

	private float BounceVelocity = 30f;
	private float HorseCostumeBonusAmt = 25.0f;

	public Transform myTransform;
	private float HorseCostumeTime = 10.0f;

	public Transform HorseCostumeImage;
	private bool hasTriggered;
	
	//add for moving the horse costume and to set flag isAvailable
	public bool HorseCostumeIsAvailable = true;
	public Vector3 holdHorseCostumeStartPos;
	public float HorseCostumeYPosition;
	public Material HorseCostumeNormal;
	public Transform thePlayer;
	public PlayerScript playerScript;
	public Transform GC;
	GameController GameControllerScript;

	//start
	public virtual void Start () {
		// The scene position becomes the holding position used when the item is made available.
		holdHorseCostumeStartPos = myTransform.position;
		//get the script components
		playerScript = (PlayerScript)thePlayer.GetComponent("PlayerScript");
		GameControllerScript = (GameController)GC.GetComponent("GameController");
	}

	//move the horse costume when it is picked up
	public virtual void OnTriggerEnter (Collider other){
		// A protected player cannot collect the item.
		if (playerScript.isProtected)
			return;
		// A fresh entry clears the flag, so a new overlap can collect even if an earlier one
		// already had.
		hasTriggered = false;
		// Matches the player by object name.
		if (other.transform.name == "Player") {
			// Collects only when the player is above the item by more than 0.4 units, e.g. item at
			// y 2 and player at y 2.5 collects, but player at y 2.3 does not.
			if (!(myTransform.position.y >= other.transform.position.y)) {
				if (!(Mathf.Abs(myTransform.position.y - other.transform.position.y) <= 0.4)) {
					HorseCostumePlayer (other);
				}	
			}
		}
	}
	//trigger - multiple times until Player moves away
	public virtual void OnTriggerStay (Collider other){
		if (playerScript.isProtected)
			return;
		// After one pickup, further Stay calls do nothing until OnTriggerExit clears the flag.
		if (hasTriggered)
			return;
		if (other.transform.name == "Player") {
			if (!(myTransform.position.y >= other.transform.position.y)) {
				if (!(Mathf.Abs(myTransform.position.y - other.transform.position.y) <= 0.4)) {
					HorseCostumePlayer (other);
				}	
			}
		}
	}
	//trigger exit flag 
	public virtual void OnTriggerExit (Collider other){
		hasTriggered = false;
	}

	//get initial pos of the horse costume
	//used in level manager
	public virtual void setStartPos (Vector3 startPos){
		holdHorseCostumeStartPos = startPos;
	}

	//Horse Costume pick up method
	public virtual void HorseCostumePlayer (Collider other){
		
		// Returns before setting hasTriggered, so OnTriggerStay keeps retrying each frame while
		// the player overlaps the item in a tornado.
		if (playerScript.isInTornado)
			return;
		//stop a second trigger from occurring
		hasTriggered = true;

		playerScript.hitHorseCostume (myTransform, HorseCostumeTime);
		// Moves the item to x -22, off screen, keeping y and z.
		myTransform.position = new Vector3 (-22, myTransform.position.y, myTransform.position.z);
		GameControllerScript.addScore (HorseCostumeBonusAmt);
		GameControllerScript.playHorseAudio ();
	}

	//set isAvailable flag (ie not in play, 
	//use this method to set above moving things to different position
	public virtual void isAvailable(float rowNo, float colNo, bool isObjectAvailable, Vector3 newPos){
		if (isObjectAvailable) {
			// if true, then move to start pos (holding pos)
			myTransform.position = holdHorseCostumeStartPos;
			HorseCostumeYPosition = holdHorseCostumeStartPos.y;
			HorseCostumeIsAvailable = true;
		} else {
			myTransform.position = newPos;
			HorseCostumeYPosition = newPos.y;
			HorseCostumeIsAvailable = false;
		}
	}
	//used in levelManager to set position
	public virtual void setPosition (Vector3 thePos){
		myTransform.position = thePos;
	}
}
