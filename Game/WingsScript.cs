/*
 * Gives the player wings when the player comes down onto the pickup from above. wingsPlayer calls
 * PlayerScript.hasWings, adds a bonus through GameController and moves the pickup sideways, and
 * isAvailable later puts it back at its saved start.
 */
using UnityEngine;

[System.Serializable]
public class WingsScript : MonoBehaviour {
	/// <summary>
	/// Added to the score each time wingsPlayer runs.
	/// </summary>
	private float WingsBonusAmt = 25;
	public Transform myTransform;
	private bool hasTriggered;
	public bool WingsIsAvailable = true;
	public Vector3 holdWingsStartPos;
	public  float WingsYPosition;
	public Transform thePlayer;
	public PlayerScript playerScript;
	public Transform GC;

	private GameController GameControllerScript;

	public virtual void Start ()
	{
		holdWingsStartPos = myTransform.position;
		playerScript = (PlayerScript) thePlayer.GetComponent("PlayerScript");
		GameControllerScript = (GameController) GC.GetComponent("GameController");
	}

	public virtual void OnTriggerEnter ( Collider other  )
	{
		if (playerScript.canCollide != true) return;

		// Any collider entering re-arms the pickup, not only the player.
		hasTriggered = false;
		// Only counts when the player is above the wings by more than 0.4 units, so side or
		// underneath contact does nothing.
		if (other.transform.name == "Player" && myTransform.position.y < other.transform.position.y && Mathf.Abs(myTransform.position.y - other.transform.position.y) > 0.4f) {
			wingsPlayer(other);
		}
	}

	public virtual void OnTriggerStay ( Collider other  )
	{
		if (playerScript.canCollide != true) return;

		if (hasTriggered) return;
		if (other.transform.name == "Player" && myTransform.position.y < other.transform.position.y && Mathf.Abs(myTransform.position.y - other.transform.position.y) > 0.4f) {
			wingsPlayer(other);
		}
	}

	public virtual void OnTriggerExit ( Collider other  )
	{
		hasTriggered = false;
	}

	public virtual void setStartPos ( Vector3 startPos  )
	{
		holdWingsStartPos = startPos;
	}

	public virtual void wingsPlayer ( Collider other  )
	{
		// Set first so OnTriggerStay cannot grant the wings again while the player stays inside.
		hasTriggered = true;
		playerScript.hasWings();
		Vector3 hiddenPos = myTransform.position;
		// Only x changes, so y and z stay and WingsYPosition is not updated.
		hiddenPos.x = -5.34f;
		myTransform.position = hiddenPos;
		GameControllerScript.addScore(WingsBonusAmt);
	}

	/// <summary>
	/// Available restores the saved start position; otherwise parks it at newPos.
	/// </summary>
	public virtual void isAvailable ( float rowNo , float colNo , bool isObjectAvailable , Vector3 newPos  )
	{
		if (isObjectAvailable)
		{
			// Restoring the saved start undoes the sideways move made in wingsPlayer.
			myTransform.position = holdWingsStartPos;
			WingsYPosition = holdWingsStartPos.y;
			WingsIsAvailable = true;
		}
		else
		{
			myTransform.position = newPos;
			WingsYPosition = newPos.y;
			WingsIsAvailable = false;
		}
	}
}
