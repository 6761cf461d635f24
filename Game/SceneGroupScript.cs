/*
 * Wraps one scene group's root transform so callers can move it, read its x or change only its y,
 * and start or pause its moving children by message.
 */
using UnityEngine;

[System.Serializable]
public class SceneGroupScript : MonoBehaviour {
	public bool iAmDisplayed;
	public float sceneGroupNo;
	public Transform mySceneGroup;
	public bool hasMovingObjects;
	
	public virtual void setPosition ( Vector3 pos  )
	{
		mySceneGroup.position = pos;
	}
	public virtual float getPositionX ()
	{
		return mySceneGroup.position.x;
	}
	
	public virtual void setPositionY ( float pos  )
	{
		Vector3 groupPos = mySceneGroup.position;
		groupPos.y = pos;
		mySceneGroup.position = groupPos;
	}
	
	public virtual void startMovingObjects ()
	{
		// BroadcastMessage reaches this object and all its children, such as the startMove handler
		// in ScrollingBackground.
		if (hasMovingObjects) BroadcastMessage("startMove");
	}
	
	public virtual void pauseMovingObjects ()
	{
		if (hasMovingObjects) BroadcastMessage("pauseMove");
	}
}
