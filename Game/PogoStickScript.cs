/*
 * Puts the pogo stick back in play and hands it to the player when the player lands on it from
 * above. When a landing is detected, it tells the player script to start the effect for
 * PogoStickTime seconds, moves itself off to a fixed x, adds the bonus score and asks the game
 * controller to play its effect. Start caches the player and controller components, so the trigger
 * handlers rely on Start having run first. The hasTriggered flag links the three trigger
 * callbacks: a pickup sets it, and exit clears it.
 */
using UnityEngine;

[System.Serializable]
public class PogoStickScript : MonoBehaviour {
	private float pogoStickBonusAmt = 10;
	public Transform myTransform;
	private bool hasTriggered;
	public bool pogoStickIsAvailable = true;
	public Vector3 holdPogoStickStartPos;
	public  float pogoStickYPosition;
	public Transform thePlayer;
	public PlayerScript playerScript;
	public Material PogoStickLoaded;
	public Material PogoStickSprung;
	public Transform pogoStickImage;
	public Transform GC;
	private float PogoStickTime = 10f;
	
	private GameController GameControllerScript;

	public virtual void Start ()
	{
		holdPogoStickStartPos = myTransform.position;
		playerScript = (PlayerScript) thePlayer.GetComponent("PlayerScript");
		GameControllerScript = (GameController) GC.GetComponent("GameController");
	}
	
	public virtual void OnTriggerEnter ( Collider other  )
	{
		// The player script's canCollide flag gates every pickup check.
		if (playerScript.canCollide != true) return;

		// A fresh entry always clears the guard, so the landing test below runs on each new
		// contact.
		hasTriggered = false;
		// The player must be above the pickup by more than 0.4 units: with the pickup at y 1.0, a
		// player at 1.5 qualifies, but one at 1.3 does not.
		if (other.transform.name == "Player" && myTransform.position.y < other.transform.position.y && Mathf.Abs(myTransform.position.y - other.transform.position.y) > 0.4f) {
			pogoStickPlayer(other);
		}
	}
	
	public virtual void OnTriggerStay ( Collider other  )
	{
		if (playerScript.canCollide != true) return;

		// Stay catches a player who entered too low and later rises past the 0.4 margin, and the
		// flag stops it from firing again on every physics step.
		if (hasTriggered) return;
		if (other.transform.name == "Player" && myTransform.position.y < other.transform.position.y && Mathf.Abs(myTransform.position.y - other.transform.position.y) > 0.4f) {
			pogoStickPlayer(other);
		}
	}
	
	public virtual void OnTriggerExit ( Collider other  )
	{
		hasTriggered = false;
	}
	
	public virtual void setStartPos ( Vector3 startPos  )
	{
		holdPogoStickStartPos = startPos;
	}
	
	public virtual void pogoStickPlayer ( Collider other  )
	{
		hasTriggered = true;
		playerScript.hitPogoStick(myTransform, PogoStickTime);
		Vector3 hiddenPos = myTransform.position;
		// Only x changes, so the object stays in the scene at its current height and depth.
		hiddenPos.x = -5.34f;
		myTransform.position = hiddenPos;
		GameControllerScript.addScore(pogoStickBonusAmt);
		GameControllerScript.playPogoStick();
	}
	
	public virtual void isAvailable ( float rowNo , float colNo , bool isObjectAvailable , Vector3 newPos  )
	{
		// True restores the position saved by Start or setStartPos, and false places the object at
		// newPos. Both branches record the new y and set the loaded material.
		if (isObjectAvailable)
		{
			myTransform.position = holdPogoStickStartPos;
			pogoStickYPosition = holdPogoStickStartPos.y;
			pogoStickImage.GetComponent<Renderer>().material = PogoStickLoaded;
			pogoStickIsAvailable = true;
		}
		else
		{
			myTransform.position = newPos;
			pogoStickYPosition = newPos.y;
			pogoStickImage.GetComponent<Renderer>().material = PogoStickLoaded;
			pogoStickIsAvailable = false;
		}
	}
	
	public virtual void setPosition ( Vector3 thePos  )
	{
		myTransform.position = thePos;
	}
}
