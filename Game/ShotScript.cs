/*
 * Moves a shot in one of two modes, and each mode also shows the image, starts the drip particles
 * and destroys the object after 4 seconds. fireShot aims along the direction to a target point,
 * then shrinks each frame's step by a twentieth. DropCowPie moves in equal steps onto a point and
 * then hands the object to physics.
 */
using UnityEngine;

[System.Serializable]
public class ShotScript : MonoBehaviour {
	private Vector3 targetPos;
	private float smooth = 5.0f;
	public bool firingShot = false;
	public GameObject shotObject;
	private Vector3 moveStep;
	private float moveSpeed;
	private Vector3 moveDir;
	public bool targetHit = false;
	public float shotNumber;
	public Transform myPartEffect;
	public Transform myTransform;
	public Transform myImage;
	public bool droppingShot=false;
	private Vector3 targetVel;
	
	public virtual void fireShot ( Vector3 pos , float shotNo  )
	{
		myImage.GetComponent<Renderer>().enabled = true;
		cowPieDrips(true);
		targetPos = pos;
		// A target below zero in y is mirrored above it.
		targetPos.y = Mathf.Abs(targetPos.y);
		moveDir = (targetPos - myTransform.position).normalized;
		// Replaces the aim point with a point 10 units along the direction from the shot's start,
		// which becomes the stop check.
		targetPos = myTransform.position + moveDir * 10;
		// The step starts at 0.5 and shrinks by a factor of 0.95 each frame, so the total travel
		// approaches 0.5 / (1/20) = 10 units. That is why the target lies 10 units out, and the
		// 0.1 tolerance ends the shot near it.
		moveStep = moveDir / 2;
		firingShot = true;
		shotNumber = shotNo;
		// The shot is destroyed after 4 seconds even if it has not reached the stop point.
		UnityEngine.Object.Destroy(transform.gameObject, 4f);
	}
	
	public virtual void Update ()
	{
		if (firingShot == true)
		{
				myTransform.position = myTransform.position + moveStep;
				moveStep = moveStep - (moveStep/20);
				if ( (targetPos - myTransform.position).magnitude < 0.1f)
				{
					firingShot = false;
				}
		}
		
		if (droppingShot == true)
		{
				// The step stays constant at one fifth of the starting offset, so the pie reaches
				// the target in about five frames.
				myTransform.position = myTransform.position + moveStep;
				if ( (targetPos - myTransform.position).magnitude < 0.1f)
				{
					// Turning kinematic off gives control to the rigidbody, which carries on at a
					// speed of 2 toward the target.
					myTransform.GetComponent<Rigidbody>().isKinematic = false;
					myTransform.GetComponent<Rigidbody>().velocity = targetVel;	
					droppingShot=false;
				}
		}
	}
	
	
	public virtual void cowPieDrips ( bool playIt  )
	{
		// The particle transform is optional, and without it no drips are shown.
		if(myPartEffect)
		{
			myPartEffect.GetComponent<ParticleEmitter>().emit = playIt;
		}
	}
	
	public virtual void DropCowPie ( Vector3 pos , float otherVelocity  )
	{
		myImage.GetComponent<Renderer>().enabled = true;
		myTransform.GetComponent<Rigidbody>().useGravity = true;
		cowPieDrips(true);
		moveStep = (pos - myTransform.position)/5;
		droppingShot = true;			// switch to second stage of pie animation....
		targetVel = (pos - myTransform.position).normalized * 2;
		targetPos = pos;				// make it land under the target
		UnityEngine.Object.Destroy(transform.gameObject, 4f);
	}
}
