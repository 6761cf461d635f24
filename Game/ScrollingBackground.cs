/*
 * Scrolls a transform left along x and wraps it from below -10 back to 10. startMove and setSpeed
 * turn the speed into a per-move step, and pauseMove stops the movement. Update moves the
 * transform on every third frame, and monitorMove does the same stepping as a coroutine every 0.2
 * seconds while amMoving holds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ScrollingBackground : MonoBehaviour {
	public Vector3 destPosition;
	private float moveSpeed = 2;
	public float delayStart;
	private float finishPositionX = -10;
	private float startPositionX = 10;
	public Transform myTransform;
	private bool movingToDestPos = false;
	public bool amMoving = false;
	private bool firstMoveStarted = false;
	private Vector3 originalStartPos;
	public float moveStep;
	private float movingDir;
	private object holdMoveSpeed;
	private Vector3 moveStepVector;
	private float transPosX;
	private float newPosX;
	private int updCtr = 0;
	
	public virtual void Start ()
	{
		// The speed is boxed into an object here, and resetMove unboxes it, so it must stay a
		// float.
		holdMoveSpeed = moveSpeed;
	}
	
	public virtual void Update ()
	{
		updCtr++;
		// Frames one and two return early, and the third moves the transform and resets the
		// counter.
		if (updCtr < 3) return;
		updCtr = 0;
		
		if (amMoving) {
			transPosX = myTransform.position.x;
			newPosX = transPosX + moveStep;
			Vector3 movedPos = myTransform.position;
			movedPos.x = newPosX;
			myTransform.position = movedPos;
			// Wrapping applies only to leftward movement, so a positive step never resets the
			// position.
			if (moveStep < 0) {
				if (newPosX < finishPositionX) {
					Vector3 resetPos = myTransform.position;
					resetPos.x = startPositionX;
					myTransform.position = resetPos;
				}
			}
		}
	}
	
	public virtual IEnumerator monitorMove()
	{
		while(amMoving)
		{
			transPosX = myTransform.position.x;
			newPosX = transPosX + moveStep;
			Vector3 movedPos = myTransform.position;
			movedPos.x = newPosX;
			myTransform.position = movedPos;
			if (moveStep < 0) {
				if (newPosX < finishPositionX) {
					Vector3 resetPos = myTransform.position;
					resetPos.x = startPositionX;
					myTransform.position = resetPos;
				}
			}
			yield return new WaitForSeconds (0.2f);
		}
	}
	
	public virtual void startMove ()
	{
		// With the default speed of 2, the step is -0.01 units per move.
		moveStep = -( 0.005f * moveSpeed);
		amMoving = true;
	}
	
	public virtual void pauseMove ()
	{
		amMoving = false;
	}
	
	public virtual void resetMove ()
	{
		// Only the speed is restored, and the step keeps its old value until startMove or setSpeed
		// recomputes it.
		moveSpeed = (float) holdMoveSpeed;
	}
	
	public virtual void setSpeed ( float theSpeed  )
	{
		moveSpeed = theSpeed;
		moveStep = -( 0.005f * moveSpeed);
	}
}
