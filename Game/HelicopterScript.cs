/// <summary>
/// A pickup helicopter that the player grabs by touching its trigger from above. A grab plays a
/// sound through the game controller, hands this transform to the player, adds a score bonus and
/// starts a coroutine that keeps the helicopter facing the same way as the player. flyOffScreen
/// later sends it left until it passes a finish point, and isAvailable then resets it. isAvailable
/// with false places the helicopter and marks it as in use, and that flag is what keeps the
/// coroutine looping.
/// </summary>
[System.Serializable]
public class HelicopterScript : UnityEngine.MonoBehaviour
{
	private float HelicopterBonusAmt = 50;
	public UnityEngine.Transform myTransform;
	public UnityEngine.Transform HelicopterImage;
	public UnityEngine.Material HelicopterLeft;
	public UnityEngine.Material HelicopterRight;
	private bool HelicopterLookingRight = true;
	private bool hasTriggered;
	public bool HelicopterIsAvailable = true;
	public UnityEngine.Vector3 holdHelicopterStartPos;
	public float HelicopterYPosition;
	public UnityEngine.Transform thePlayer;
	public PlayerScript playerScript;
	public UnityEngine.Transform GC;
	private GameController GameControllerScript;
	private bool isFlyingOffScreen;
	public bool isFlying;
	private float moveStep;
	private float moveSpeed = 45;
	private UnityEngine.Vector3 finishPosition;
	private float Ctr;
	private UnityEngine.AudioSource myAudioSrc;
	/// <summary>
	/// Ticks every 0.02 seconds while the helicopter is in use. Once isAvailable sets
	/// HelicopterIsAvailable back to true, the loop and the coroutine end.
	/// </summary>
	public virtual System.Collections.IEnumerator monitorActiveHelicopter()
	{
		while (!HelicopterIsAvailable)
		{
			if (isFlyingOffScreen)
			{
				UnityEngine.Vector3 newPosition = this.myTransform.position;
				newPosition.x = this.myTransform.position.x + moveStep;
				this.myTransform.position = newPosition;
				// The trip is done when the helicopter crosses finishPosition in its direction of
				// travel. With the step of -0.18 set by flyOffScreen, the 5-unit trip takes 28
				// ticks, about 0.56 seconds.
				if (moveStep > 0 && this.myTransform.position.x > finishPosition.x)
				{
					destroyAudioSource();
					isAvailable(-1, -1, true, holdHelicopterStartPos);
					isFlyingOffScreen = false;
				}
				else if (moveStep < 0 && this.myTransform.position.x < finishPosition.x)
				{
					destroyAudioSource();
					isAvailable(-1, -1, true, holdHelicopterStartPos);
					isFlyingOffScreen = false;
				}
			}
			if (isFlying)
			{
				// The material is swapped only when the player's facing differs from the stored
				// one, so the renderer isn't reassigned every tick.
				if (!HelicopterLookingRight && playerScript.playerLookingRight)
				{
					HelicopterImage.GetComponent<UnityEngine.Renderer>().material = HelicopterRight;
					HelicopterLookingRight = true;
				}
				else
				{
					if (HelicopterLookingRight && !playerScript.playerLookingRight)
					{
						HelicopterImage.GetComponent<UnityEngine.Renderer>().material = HelicopterLeft;
						HelicopterLookingRight = false;
					}
				}
			}
			yield return new UnityEngine.WaitForSeconds(0.02f);
		}
	}
	public virtual void Start()
	{
		holdHelicopterStartPos = this.myTransform.position;
		// The trigger handlers dereference playerScript, so Start must run before any collision.
		playerScript = (PlayerScript)thePlayer.GetComponent("PlayerScript");
		GameControllerScript = (GameController)GC.GetComponent("GameController");
	}
	public virtual void OnTriggerEnter(UnityEngine.Collider other)
	{
		if (!playerScript.canCollide || isFlyingOffScreen)
		{
			return;
		}
		// Entering always clears the guard set by an earlier grab, unlike OnTriggerStay, which
		// honours it.
		hasTriggered = false;
		if (other.transform.name == "Player")
		{
			// A grab happens only when the player is more than 0.4 units above the helicopter. For
			// example, with the helicopter at y 1.0, a player at 1.5 qualifies and a player at 1.3
			// doesn't.
			if (!(this.myTransform.position.y >= other.transform.position.y))
			{
				if (!(UnityEngine.Mathf.Abs(this.myTransform.position.y - other.transform.position.y) <= 0.4f))
				{
					HelicopterPlayer(other);
				}
			}
		}
	}
	public virtual void OnTriggerStay(UnityEngine.Collider other)
	{
		if (!playerScript.canCollide || isFlyingOffScreen)
		{
			return;
		}
		// Stops repeated grabs on every physics step while the player stays inside the trigger.
		if (hasTriggered)
		{
			return;
		}
		if (other.transform.name == "Player")
		{
			if (!(this.myTransform.position.y >= other.transform.position.y))
			{
				if (!(UnityEngine.Mathf.Abs(this.myTransform.position.y - other.transform.position.y) <= 0.4f))
				{
					HelicopterPlayer(other);
				}
			}
		}
	}
	public virtual void OnTriggerExit(UnityEngine.Collider other)
	{
		hasTriggered = false;
	}
	public virtual void setStartPos(UnityEngine.Vector3 startPos)
	{
		holdHelicopterStartPos = startPos;
	}
	public virtual void HelicopterPlayer(UnityEngine.Collider other)
	{
		hasTriggered = true;
		isFlying = true;
		myAudioSrc = GameControllerScript.playHelicopter();
		// Turning off player collisions makes both trigger handlers return early until the player
		// script turns it back on.
		playerScript.canCollide = false;
		playerScript.hasHelicopter(this.myTransform);
		StartCoroutine(monitorActiveHelicopter());
		GameControllerScript.addScore(HelicopterBonusAmt);
	}
	public virtual void flyOffScreen()
	{
		HelicopterImage.GetComponent<UnityEngine.Renderer>().material = HelicopterLeft;
		// Moves left by 0.004 * 45 = 0.18 units per coroutine tick, ending 5 units left of the
		// current x. The movement is done by the coroutine started at the grab, so that coroutine
		// must still be looping.
		moveStep = - (0.004f * moveSpeed);
		finishPosition = this.myTransform.position;
		finishPosition.x = finishPosition.x - 5;
		isFlyingOffScreen = true;
		isFlying = false;
		destroyAudioSource();
	}
	public virtual void isAvailable(float rowNo, float colNo, bool isObjectAvailable, UnityEngine.Vector3 newPos)
	{
		if (isObjectAvailable)
		{
			// The position is put back only when an audio source has been stored, that is after at
			// least one grab; the source itself may be destroyed by then.
			if (!object.ReferenceEquals(myAudioSrc, null))
			{
				this.myTransform.position = holdHelicopterStartPos;
			}
			HelicopterYPosition = holdHelicopterStartPos.y;
			HelicopterIsAvailable = true;
			isFlying = false;
			isFlyingOffScreen = false;
		}
		else
		{
			this.myTransform.position = newPos;
			HelicopterYPosition = newPos.y;
			// Placing the helicopter marks it as in use; the grab coroutine needs this flag to be
			// false to keep running.
			HelicopterIsAvailable = false;
		}
	}
	public virtual void setPosition(UnityEngine.Vector3 thePos)
	{
		this.myTransform.position = thePos;
	}
	public virtual void destroyAudioSource()
	{
		// Unity's bool conversion is false both for null and for a destroyed source, so repeated
		// calls return here.
		if (!myAudioSrc)
		{
			return;
		}
		UnityEngine.Object.Destroy(myAudioSrc.gameObject);
	}
}
