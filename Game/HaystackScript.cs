/*
 * Runs a haystack pickup that bounces an unprotected player landing on it from above, awards a
 * score bonus and moves the haystack aside. Enter and Stay apply the same height test, and the
 * hasTriggered latch stops Stay from repeating a hit that has already been handled.
 */
using UnityEngine;

[System.Serializable]
public class HaystackScript : MonoBehaviour {
	private float BounceVelocity = 30;
	private float HaystackBonusAmt = 25;
	public Transform myTransform;
	private float HaystackTime = 10;
	public Transform HaystackImage;
	private bool hasTriggered; 
	public bool HaystackIsAvailable = true;
	public Vector3 holdHaystackStartPos;
	public float HaystackYPosition;
	public Material HaystackNormal;
	public Transform thePlayer;
	public PlayerScript playerScript;
	public Transform GC;
	private GameController GameControllerScript;
	
	public virtual void  Start (){
		holdHaystackStartPos = myTransform.position;
		playerScript = (PlayerScript)(thePlayer.GetComponent("PlayerScript"));
		GameControllerScript = (GameController)(GC.GetComponent("GameController"));
	}
	
	public virtual void  OnTriggerEnter ( Collider other  ){
		// This is gated on isProtected rather than canCollide, and Enter clears the latch for any
		// collider, not only the player.
		if(playerScript.isProtected)
			return;
		hasTriggered = false;
		if((other.transform).name == "Player"){
			if((myTransform.position.y < (other.transform).position.y)){
				// The player triggers it only when more than 0.4 units above the haystack. With
				// the haystack at y 2, a player at y 2.3 is ignored, while a player at y 2.5
				// triggers it.
				if(!(Mathf.Abs(myTransform.position.y - (other.transform).position.y) <= 0.4f)){
					HaystackPlayer(other);
				}
			}
		}
	}
	
	public virtual void  OnTriggerStay ( Collider other  ){
		if(playerScript.isProtected)
			return;
		if(hasTriggered)
			return;
		if((other.transform).name == "Player"){
			if((myTransform.position.y < (other.transform).position.y)){
				if(!(Mathf.Abs(myTransform.position.y - (other.transform).position.y) <= 0.4f)){
					HaystackPlayer(other);
				}
			}
		}
	}
	
	public virtual void  OnTriggerExit ( Collider other  ){
		hasTriggered = false;
	}
	
	public virtual void  setStartPos ( Vector3 startPos  ){
		holdHaystackStartPos = myTransform.position;
	}
	
	public virtual void  HaystackPlayer ( Collider other  ){
		hasTriggered = true;
		// hitHaystack receives the haystack's transform and the 10 second HaystackTime. The
		// haystack is then moved to x -22 and 25 points are added.
		playerScript.hitHaystack(myTransform, HaystackTime);
		myTransform.position = new Vector3(-22, myTransform.position.y, myTransform.position.z);
		GameControllerScript.addScore(HaystackBonusAmt);
	}
	
	public virtual void  isAvailable ( float rowNo , float colNo , bool isObjectAvailable , Vector3 newPos  ){
		if(isObjectAvailable){
			// When made available, the haystack returns to the position recorded in Start or
			// setStartPos; otherwise it is placed at newPos.
			myTransform.position = holdHaystackStartPos;
			HaystackYPosition = holdHaystackStartPos.y;
			HaystackIsAvailable = true;
		}
		else{
			myTransform.position = newPos;
			HaystackYPosition = newPos.y;
			HaystackIsAvailable = false;
		}
	}
	
	public virtual void  setPosition ( Vector3 thePos  ){
		myTransform.position = thePos;
	}
	
	public virtual void  Main (){
	}
	
}
