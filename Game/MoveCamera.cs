/*
 * Animates a camera toward a target, or back from it, using coroutines. moveForward or moveBack
 * first waits out any delayStart, then splits the gap into 50 equal steps. monitorCameraMove
 * applies one step every 0.02 seconds to x, y and the orthographic size until the size reaches
 * finishPosition.z. The z component of these positions is used as the orthographic size.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MoveCamera : MonoBehaviour {
	public Vector3 startPosition;
	public Vector3 destPosition;
	public float moveSpeed;
	public float delayStart;
	/// <summary>
	/// While this is true, monitorCameraMove's loop exits on its next tick, so setting it during
	/// the delay ends any move already running.
	/// </summary>
	public bool moveCompleted = true;

	private Vector3 finishPosition;
	private float moveStepZ;
	private float moveStepY;
	private float moveStepX;
	
	public Transform myTransform;
	
	public virtual void Start ()
	{
		startPosition = myTransform.position;
		moveCompleted = true;
	}

	public virtual IEnumerator moveBack ()
	{
		if (delayStart > 0) {
			moveCompleted = true;
			yield return StartCoroutine(waitForSeconds(delayStart));
		}

		finishPosition = startPosition;

		// Dividing by 50 fixes the step count: with startPosition.z 5 and destPosition.z 10,
		// moveStepZ is -0.1, so the size shrinks from 10 to 5 in 50 ticks of 0.02 seconds.
		moveStepX = (startPosition.x - destPosition.x)/50;
		moveStepY = (startPosition.y - destPosition.y)/50;
		moveStepZ = (startPosition.z - destPosition.z)/50;

		moveCompleted = false;
		StartCoroutine(monitorCameraMove());
	}

	public virtual IEnumerator moveForward (Vector3 destPos)
	{
		if (delayStart > 0) {
			moveCompleted = true;
			yield return StartCoroutine(waitForSeconds(delayStart));
		}

		destPosition = destPos;
		finishPosition = destPos;

		// Negated so that each step moves toward destPos. moveBack steps by the gap from
		// startPosition to destPosition to head back from it.
		moveStepX = -((myTransform.position.x - destPosition.x)/50);
		moveStepY = -((myTransform.position.y - destPosition.y)/50);
		moveStepZ = -((startPosition.z - destPosition.z)/50);
		moveCompleted = false;
		StartCoroutine(monitorCameraMove());
	}

	public virtual IEnumerator monitorCameraMove ()
	{
		while (!moveCompleted) {
			if (myTransform.GetComponent<Camera>().orthographicSize != finishPosition.z) {
				myTransform.GetComponent<Camera>().orthographicSize += moveStepZ;
				Vector3 pos = myTransform.position;
				pos.y += moveStepY;
				myTransform.position = pos;
				pos = myTransform.position;
				pos.x += moveStepX;
				myTransform.position = pos;
				
				// Float steps rarely land exactly on the target, so within 0.005 the size and x
				// are snapped to finishPosition; the outer check then fails and ends the loop on
				// the next tick.
				if (Mathf.Abs(transform.GetComponent<Camera>().orthographicSize - finishPosition.z) < 0.005f) {
					myTransform.GetComponent<Camera>().orthographicSize = finishPosition.z;
					pos = myTransform.position;
					pos.x = finishPosition.x;
					myTransform.position = pos;
				}
			} else {
				moveCompleted = true;
			}
			yield return new WaitForSeconds(0.02f);
		}
	}

	public virtual IEnumerator waitForSeconds (float countDown)
	{
		yield return new WaitForSeconds(countDown);
	}

	public virtual void startMove ()
	{
		moveCompleted = false;
	}

}
