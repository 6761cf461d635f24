/*
 * Moves the transform along one axis, either out to destPosition or back to the position captured
 * in Start. slideForward and slideBack can first wait delayStart seconds. They then set
 * finishPosition, clear slideCompleted and call setupSlideStep, which picks the axis and direction
 * and snaps z. Update then steps by 0.04 × slideSpeed each frame and clamps to the finish once it
 * passes. startSlide only clears the flag, so it reuses the finishPosition and step from the last
 * setup.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class SlideIt : MonoBehaviour {
	/// <summary>
	/// This Script Slides the Transform to a newPosition at a default speed
	/// </summary>
	public Vector3 startPosition;
	public Vector3 destPosition;
	public float slideSpeed = 1;
	public float delayStart;
	public bool slideCompleted = true;
	private Vector3 finishPosition;
	private Transform myTransform;
	private float moveStep;
	private float moveDir;
	private bool moveAxisX;

	public virtual void Start ()
	{
		slideCompleted = true;
		// This overwrites any startPosition set in the inspector, so slideBack always returns to
		// where the object began.
		startPosition = transform.position;
		myTransform = transform;
	}
	
	public virtual System.Collections.IEnumerator slideBack ()
	{
		if (delayStart > 0) {
			// Keeping the flag true during the delay leaves Update idle until the wait ends.
			slideCompleted = true;
			yield return StartCoroutine(waitForSeconds(delayStart));
		}
		
		finishPosition = startPosition;
		slideCompleted = false;
		setupSlideStep();
	}
	
	public virtual System.Collections.IEnumerator slideForward ()
	{
		if (delayStart > 0) {
			slideCompleted = true;
			yield return StartCoroutine(waitForSeconds(delayStart));
		}
		finishPosition = destPosition;
		slideCompleted = false;
		setupSlideStep();
	}
	
	public virtual void Update ()
	{
		float newPosX;
		float newPosY;
		if (slideCompleted == true) return;
		// If the object already sits at finishPosition, this frame only marks the slide as
		// complete.
		if (slideCompleted == false && myTransform.position != finishPosition)
		{
			if (moveAxisX)
			{
				newPosX = myTransform.position.x + moveStep;
				Vector3 newPos = myTransform.position;
				newPos.x = newPosX;
				myTransform.position = newPos;
				// A step can overshoot the finish, so the position is clamped to the finish and
				// the slide ends.
				if ((moveDir == -1 && myTransform.position.x <= finishPosition.x) || (moveDir == 1  && myTransform.position.x >= finishPosition.x))
				{
					Vector3 endPos = myTransform.position;
					endPos.x = finishPosition.x;
					myTransform.position = endPos;
					slideCompleted = true;
				}
			}
			else
			{
				newPosY = myTransform.position.y + moveStep;
				Vector3 newPos = myTransform.position;
				newPos.y = newPosY;
				myTransform.position = newPos;
				if ((moveDir == -1 && myTransform.position.y <= finishPosition.y) || (moveDir == 1  && myTransform.position.y >= finishPosition.y))
				{
					Vector3 endPos = myTransform.position;
					endPos.y = finishPosition.y;
					myTransform.position = endPos;
					slideCompleted = true;
				}
			}
		}
		else
		{
			slideCompleted = true;
		}
	}
	
	public virtual void setupSlideStep ()
	{
		moveAxisX = true;
		// Any difference in y makes the slide vertical, and the x difference is then never
		// covered.
		if (myTransform.position.y != finishPosition.y) moveAxisX = false;
		
		moveDir = -1;
		if (moveAxisX){
			if(myTransform.position.x - finishPosition.x < 0) {
				moveDir = 1;
			}
		} else {
			if(myTransform.position.y - finishPosition.y < 0) {
				moveDir = 1;
			}
		}
		
		// At slideSpeed 1, a slide down of 2 units moves -0.04 per frame and takes 50 frames.
		moveStep = 0.04f * slideSpeed * moveDir;
		Vector3 depthPos = myTransform.position;
		// Depth jumps to the finish at once, because Update never moves z.
		depthPos.z = finishPosition.z;
		myTransform.position = depthPos;
	}
	
	public virtual System.Collections.IEnumerator waitForSeconds ( float countDown  )
	{
		yield return new WaitForSeconds (countDown);
	}
	
	public virtual void startSlide ()
	{
		slideCompleted = false;
	}
}
