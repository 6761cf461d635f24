/*
 * Moves an object every frame along x or y between startPosition and destPosition, either once or
 * back and forth, and can also pull it toward another transform. startMove or startMovingObject
 * picks the first target and the step, sets z to that target's z and turns on amMoving. Update
 * then applies moveStep each frame. Once the object passes finishPosition, it either stops
 * (oneWayMove) or swaps the target and negates the step. pauseMove halts both kinds of motion, and
 * resetMove restores the speed saved in Start.
 */
using UnityEngine;

[System.Serializable]
public class MoveIt : MonoBehaviour {
	public Vector3 startPosition;
	public Vector3 destPosition;
	private float moveSpeed = 5;
	public float delayStart;
	private Vector3 finishPosition;
	public Transform myTransform;
	private bool movingToDestPos;
	public bool amMoving = false;
	private bool firstMoveStarted = false;
	private Vector3 originalStartPos;
	/// <summary>
	/// Distance moved per frame, not scaled by frame time, and its sign gives the direction; a
	/// speed of 5 gives 0.02 units per frame.
	/// </summary>
	public float moveStep;
	private float movingDir;
	private object holdMoveSpeed;
	public bool oneWayMove;
	private bool amHomingDevice = false;
	private Transform trackingObjectTransform;
	private Vector3 moveStepVector;
	private float moveStepX;
	private float moveStepY;
	private float updCtr = 0;

	public virtual void Start ()
	{
		// Saves the starting speed so resetMove can undo the changes that startHomingObject and
		// startMovingObject make to moveSpeed.
		holdMoveSpeed = moveSpeed;
	}

	public virtual void Update ()
	{
		if (amMoving) {
			if (amHomingDevice) {
				// Homing runs alongside the axis move, adding a step of 0.004 × moveSpeed toward
				// the tracked object each frame.
				moveStepVector = (trackingObjectTransform.position - myTransform.position).normalized * (0.004f * moveSpeed);
				myTransform.position += moveStepVector;
			}
			if (movingDir == 1) {	// moving left / right along x-axis
				Vector3 pos = myTransform.position;
				pos.x += moveStep;
				myTransform.position = pos;
				// The turn happens only after the object has passed finishPosition, so it can
				// overshoot by up to one step.
				if (moveStep > 0 && myTransform.position.x > finishPosition.x) {
					if (oneWayMove) {
						amMoving = false;
					} else {
						finishPosition = startPosition;
						moveStep = -moveStep;
						movingToDestPos = false;
					}
				} else if (moveStep < 0 && myTransform.position.x < finishPosition.x) {
					if (oneWayMove) {
						amMoving = false;
					} else {
						finishPosition = destPosition;
						moveStep = -moveStep;
						movingToDestPos = true;
					}
				}
			} else {	// moving up / down along y-axis
					Vector3 pos = myTransform.position;
					pos.y += moveStep;
					myTransform.position = pos;
					if (moveStep > 0 && myTransform.position.y > finishPosition.y) {
						if (oneWayMove) {
							amMoving = false;
						} else {
							finishPosition = startPosition;
							moveStep = -moveStep;
							movingToDestPos = false;
						}
						return;
					}
					if (moveStep < 0 && myTransform.position.y < finishPosition.y) {
						if (oneWayMove) {
							amMoving = false;
						} else {
							finishPosition = destPosition;
							moveStep = -moveStep;
							movingToDestPos = true;
						}
					}
			}
		}
	}

	public virtual void startMove (bool movingLeft)
	{
		finishPosition = destPosition;
		movingToDestPos = true;
		moveStep = 0.004f * moveSpeed;
		// Moving left heads for startPosition first, as startMovingObject does for a negative
		// direction.
		if (movingLeft) {
			moveStep = -moveStep;
			finishPosition = startPosition;
			movingToDestPos = false;
		}
		movingDir = 1; // left/right
		Vector3 pos = myTransform.position;
		pos.z = finishPosition.z;
		myTransform.position = pos;
		amMoving = true;		
	}

	public virtual void startHomingObject (Transform objectToTrack, float trackingSpeed)
	{
		amHomingDevice = true;
		trackingObjectTransform = objectToTrack;
		moveSpeed = trackingSpeed;
	}

	public virtual void startMovingObject (float objSpeed, float moveDir, float moveAxis)
	{
		if (moveDir > 0) {
			movingToDestPos = true;
			finishPosition = destPosition;
		} else {
			movingToDestPos = false;
			finishPosition = startPosition;
		}
		moveSpeed = objSpeed;
		// The sign of moveDir picks the target and its size scales the step: objSpeed 5 with
		// moveDir -1 gives -0.02, heading to startPosition. A moveAxis of 1 means x; any other
		// value means y.
		moveStep = 0.004f * moveSpeed * moveDir;
		movingDir = moveAxis;
		Vector3 pos = myTransform.position;
		pos.z = finishPosition.z;
		myTransform.position = pos;
		amMoving = true;		
	}

	public virtual void pauseMove ()
	{
		amMoving = false;
		amHomingDevice = false;
	}

	public virtual void resetMove ()
	{
		moveSpeed = System.Convert.ToSingle(holdMoveSpeed);
	}

}
