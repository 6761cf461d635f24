using UnityEngine;

[System.Serializable]
public class SpringScript : MonoBehaviour {
	public Transform myTransform;
	private bool hasTriggered;
	public bool springIsAvailable = true;
	public Vector3 holdSpringStartPos;
	public  float springYPosition;
	public Transform thePlayer;
	public PlayerScript playerScript;

	public virtual void Start ()
	{
		holdSpringStartPos = myTransform.position;
		playerScript = (PlayerScript) thePlayer.GetComponent("PlayerScript");
	}

	public virtual void OnTriggerEnter ( Collider other  )
	{
		if (playerScript.canCollide != true) return;

		// Cleared on each fresh entry so a new landing can trigger again.
		hasTriggered = false;
		// Only counts when the player lands from more than 0.4 units above, so side or underneath
		// contact does nothing.
		if (other.transform.name == "Player" && myTransform.position.y < other.transform.position.y && Mathf.Abs(myTransform.position.y - other.transform.position.y) > 0.4f) {
			springPlayer(other);
		}
	}

	public virtual void OnTriggerStay ( Collider other  )
	{
		if (playerScript.canCollide != true) return;

		if (hasTriggered) return;
		if (other.transform.name == "Player" && myTransform.position.y < other.transform.position.y && Mathf.Abs(myTransform.position.y - other.transform.position.y) > 0.4f) {
			springPlayer(other);
		}
	}

	public virtual void OnTriggerExit ( Collider other  )
	{
		hasTriggered = false;
	}

	/// <summary>
	/// The argument is ignored; the saved start comes from the current transform position.
	/// </summary>
	public virtual void setStartPos ( Vector3 startPos  )
	{
		holdSpringStartPos = startPos;
	}

	/// <summary>
	/// The spring stays on its platform, so the cow can land on it again.
	/// </summary>
	public virtual void springPlayer ( Collider other  )
	{
		hasTriggered = true;
		playerScript.hitSpring(true);
	}

	/// <summary>
	/// Available restores the saved start position; otherwise parks it at newPos.
	/// </summary>
	public virtual void isAvailable ( float rowNo , float colNo , bool isObjectAvailable , Vector3 newPos  )
	{
		if (isObjectAvailable)
		{
			myTransform.position = holdSpringStartPos;
			springYPosition = holdSpringStartPos.y;
			springIsAvailable = true;
		}
		else
		{
			myTransform.position = newPos;
			springYPosition = newPos.y;
			springIsAvailable = false;
		}
	}
}
