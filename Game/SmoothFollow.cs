using UnityEngine;

    [System.Serializable]

public class SmoothFollow : MonoBehaviour {

	public Transform thePlayer;
	public PlayerScript thePlayerScript;

	// BACKGROUND 1, 2, 3
	public Transform curBackground1Left;
	public Transform curBackground2Left;
	public Transform curBackground3Left;
	public Transform curBackground1Right;
	public Transform curBackground2Right;
	public Transform curBackground3Right;
	public ScrollingBackground curBackground1LeftScript;
	public ScrollingBackground curBackground2LeftScript;
	public ScrollingBackground curBackground3LeftScript;
	public ScrollingBackground curBackground1RightScript;
	public ScrollingBackground curBackground2RightScript;
	public ScrollingBackground curBackground3RightScript;

	// DEFAULT BACKGROUND POSITIONS
	private float curBackground1Start;
	private float curBackground2Start;
	private float curBackground3Start;

	// BACKGROUND TEXTURE WITHIN 2d CAMERA REACH
	public Transform curBackgroundBottom;
	public Renderer curBackgroundBottomRenderer;

	// STAR FIELD BG IMAGE
	public Transform curBackgroundStars;

	// PARALACX SPEED MULTIPLIER
	float BackgroundStep = .8f;

	public bool doNotFollowPlayer;

	// THE WORLD TRANSFORM
	public Transform cameraTransform;

	// HOLD ORIGINAL CAMERA POSITION
	private Vector3 holdStartPos;

	// PLAYER CAN DRAW TO SCREEN TOP, COULD BE OVER TWRICE THE HEIGHT OF CAMERA2D
	public float totalPlayerHeight;

	// CAMERA ZOOM
	MoveCamera moveCamScript;

	// HOLD LAST POSITION
	float holdLastYPos;

	// DIFFENCE OF LAST CAMERA Y POSITION TO CURRENT
	float posYDif;

	// TEMP VAR USED TO SET RANDOM NEW BG CLOUD SPEEEDS	
	float newSpeed;
	
	float ForegroundStep = .4f;
	
	float cameraMinY = 5.6f;

	float backgroundHeight = 10;
	
	float cameraOrthographicSize;
	
	// DEFAULT SET WHEN SCREEN IS 480X320
   	public float screenWidth = 320;
    public float screenHeight = 480;
	
	// VAR TO CONTROL HOW OFTEN WE MOVE CLOUDS
	public float moveCtr;

	public float distance = 10.0f;
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	
	public float currentHeight;
	
	void Awake()
	{

		// SAVE DEFAULT CAM
		holdStartPos = cameraTransform.position;
		
		// PLAYER SCRIPT
		thePlayerScript = thePlayer.GetComponent("PlayerScript") as PlayerScript;
		
		// CAMERA TRANSFORM
		moveCamScript = cameraTransform.GetComponent("MoveCamera") as MoveCamera;
		
		// DEFAULT CAMERA 
		cameraOrthographicSize = transform.GetComponent<Camera>().orthographicSize;
		
		
		
		// GET BACKGROUND POSITIONS FOR RESET
		curBackground1Start = curBackground1Left.position.y;
		curBackground2Start = curBackground2Left.position.y;
		curBackground3Start = curBackground3Left.position.y;
	
		
		// GET BACKGROUND SCRIPTS
		curBackground1LeftScript = curBackground1Left.GetComponent("ScrollingBackground") as ScrollingBackground;
		curBackground2LeftScript = curBackground2Left.GetComponent("ScrollingBackground") as ScrollingBackground;
		curBackground3LeftScript = curBackground3Left.GetComponent("ScrollingBackground") as ScrollingBackground;
		curBackground1RightScript = curBackground1Right.GetComponent("ScrollingBackground") as ScrollingBackground;
		curBackground2RightScript = curBackground2Right.GetComponent("ScrollingBackground") as ScrollingBackground;
		curBackground3RightScript = curBackground3Right.GetComponent("ScrollingBackground") as ScrollingBackground;
		
		
		// BACK POS Y. SEED SO WE KNOW POSITIVE OR NEGATIVE
		holdLastYPos = 99;
		}

	void LateUpdate () {

		if (!thePlayer || doNotFollowPlayer) return;
		
		// CAMERA FOLLOWS PLAYER Y
		currentHeight = thePlayer.position.y;
		
		if (!thePlayerScript.playerIsFalling)
		{
			// IF PLAYER ISNT FLYING NEED TO CHECK TOP AND BOTTOM LIMITS
			if (currentHeight < cameraMinY)
			{
				// While grounded, cameraMinY ratchets up to the highest height reached, so the
				// camera never drops back while climbing.
				currentHeight = cameraMinY;
			}	
			else
			{
				cameraMinY = currentHeight;
			}
			
			// HOLD LAST PLAYER YPOS
			totalPlayerHeight = currentHeight;
		}
		else
		{
			// IF PLAYER IS FLYING, NEED TO CHECK ONLY MIN
			if (currentHeight < totalPlayerHeight - backgroundHeight)
			{
				// While falling, the camera may trail the peak by at most one background height;
				// for example, a peak of 40 gives a floor of 30.
				currentHeight = totalPlayerHeight - backgroundHeight;
			}
		}
		
		// NEVER FOLLOW BELOW GARDEN LEVEL
		if (currentHeight  < curBackgroundBottom.position.y)
		{
			currentHeight = curBackgroundBottom.position.y;
		}
		
		// RETURN TO WHERE FROG STARTS
		if (currentHeight < 5.6f)
		{
			currentHeight = 5.6f;
		}
		
		// ALIGN PERFECT WITH GRASS
		if (currentHeight < curBackgroundBottom.position.y + .6f)
		{
			// Keeps the view at least .6 above the bottom background even after the clamps above.
			currentHeight = curBackgroundBottom.position.y + .6f;
		}
		    
		cameraTransform.position = new Vector3(cameraTransform.position.x, currentHeight, cameraTransform.position.z);
		
		// ONLY DO ON UP MOVEMENTS
		if (cameraTransform.position.y > holdLastYPos)
		{			
			
			// CHECK PLAYER HAS HAD POS Y CHANGES, IF SO FORCE BG TO MATCH CAMERA
			// SPEED TILL WE GET TO 10, when BGs kick in
			posYDif = cameraTransform.position.y - holdLastYPos;
			
			// DONT MOVE BGs IF PLAYER IS FLYING
			if (!thePlayerScript.playerIsFalling)
			{		
																
				// Each layer moves up by 0.8 of the camera's rise; for example, a rise of 1 moves
				// it 0.8, so it drifts down the screen at 0.2 per unit and reads as distant.
				curBackground1Left.position = new Vector3(curBackground1Left.position.x, curBackground1Left.position.y + (posYDif * BackgroundStep), curBackground1Left.position.z);
				curBackground2Left.position = new Vector3(curBackground2Left.position.x, curBackground2Left.position.y + (posYDif * BackgroundStep), curBackground2Left.position.z);
				curBackground3Left.position = new Vector3(curBackground3Left.position.x, curBackground3Left.position.y + (posYDif * BackgroundStep), curBackground3Left.position.z);
	
				curBackground1Right.position = new Vector3(curBackground1Right.position.x, curBackground1Right.position.y + (posYDif * BackgroundStep), curBackground1Right.position.z);
				curBackground2Right.position = new Vector3(curBackground2Right.position.x, curBackground2Right.position.y + (posYDif * BackgroundStep), curBackground2Right.position.z);
				curBackground3Right.position = new Vector3(curBackground3Right.position.x, curBackground3Right.position.y + (posYDif * BackgroundStep), curBackground3Right.position.z);
					
				curBackgroundBottom.position = new Vector3(curBackgroundBottom.position.x, curBackgroundBottom.position.y + (posYDif * BackgroundStep), curBackgroundBottom.position.z);

									
				// CAMERA POS			
				curBackgroundStars.position = new Vector3(curBackgroundStars.position.x, curBackgroundStars.position.y + (posYDif * BackgroundStep), curBackgroundStars.position.z);
			}
		}
		
		// ALIGNMENT BG CLOUDS WITH PLAYER
		// MAKE SURE IT HAPPENS ON THE BOTTOM
		curBackgroundStars.position = new Vector3(curBackgroundStars.position.x, cameraTransform.position.y, curBackgroundStars.position.z);
		
		// MONITOR BG CLOUD MOVEMENT
		moveCtr = moveCtr + 1;
		
		// Clouds are checked every sixth frame, because moveCtr must exceed 5 before the check
		// runs.
		if (moveCtr > 5)
		{
			monitorCloudMovement();
			moveCtr = 0;
		}		
		
		// HOLD LAST POSITION
		holdLastYPos = cameraTransform.position.y;
		
		// SKIP WHEN TRACKING BOTTOM OR PLAYER FLYING
		if (cameraTransform.position.y > backgroundHeight + 20 && !thePlayerScript.playerIsFalling)
		{
			// THIS BASICALLY SNAPS BACK THE BG TO THE CORRECT DIMENTIONS
			// AND COUPLED WITH NEXT TO BG PLACEMENT - CREATES A GENERATED SCENE FEELS
			curBackgroundBottom.position = new Vector3(curBackgroundBottom.position.x, cameraTransform.position.y - backgroundHeight, curBackgroundBottom.position.z); 	
		}
		
	
	}
	
	/// <summary>
	/// Each cloud layer that falls more than one background height below the camera is lifted three
	/// heights. This keeps the three layers cycling above the view.
	/// </summary>
	void monitorCloudMovement()
	{
			
		//  MOVE THE BG BACK UP REALATIVE TO CAMERA TRANSFORM
		// AND RANDOMIZE THE PLACEMENT 
		// CHECK CAMERA YPOS IS ABOVE BACKGROUND YPOS + HEIGHT 3 CLOUDS
		// THIS IS CREATE ILLUSION OF NEVER ENDING HEIGHT
		if (cameraTransform.position.y - curBackground1Left.position.y > backgroundHeight)
		{		
			curBackground1Left.position = new Vector3(curBackground1Left.position.x, curBackground1Left.position.y + (backgroundHeight * 3), curBackground1Left.position.z);
			
			// RANDOMIZE PLACEMENT X
			curBackground1Left.position = new Vector3(Random.Range(1, 11), curBackground1Left.position.y, curBackground1Left.position.z);
			// SWITCH LEFT OR RIGHT
			if (Random.Range(1, 3) == 1)
			{				    
				curBackground1Left.position = new Vector3(-curBackground1Left.position.x, curBackground1Left.position.y, curBackground1Left.position.z);
			}
			
			// ALIGN LEFT AND RIGHT BACKGROUNDS
			curBackground1Right.position = new Vector3(curBackground1Right.position.x, curBackground1Left.position.y, curBackground1Right.position.z);
			
			curBackground1Right.position = new Vector3(curBackground1Left.position.x + backgroundHeight, curBackground1Right.position.y, curBackground1Right.position.z);
			
			// RANDOM BG SPEED - CLOUDS
			newSpeed = Random.Range(2, 5);	
			curBackground1RightScript.setSpeed(newSpeed);
			curBackground1LeftScript.setSpeed(newSpeed);
							
		}
		
		
		// Same recycle as layer 1.
		if (cameraTransform.position.y - curBackground2Left.position.y > backgroundHeight)
		{		
			curBackground2Left.position = new Vector3(curBackground2Left.position.x, curBackground2Left.position.y + (backgroundHeight * 3), curBackground2Left.position.z);
			
			// RANDOMIZE PLACEMENT X
			curBackground2Left.position = new Vector3(Random.Range(1, 11), curBackground2Left.position.y, curBackground2Left.position.z);
			// SWITCH LEFT OR RIGHT
			if (Random.Range(1, 3) == 1)
			{				    
				curBackground2Left.position = new Vector3(-curBackground2Left.position.x, curBackground2Left.position.y, curBackground2Left.position.z);
			}
			
			// ALIGN LEFT AND RIGHT BACKGROUNDS
			curBackground2Right.position = new Vector3(curBackground2Right.position.x, curBackground2Left.position.y, curBackground2Right.position.z);
			
			curBackground2Right.position = new Vector3(curBackground2Left.position.x + backgroundHeight, curBackground2Right.position.y, curBackground2Right.position.z);
	
			// RANDOM BG SPEED - CLOUDS
			newSpeed = Random.Range(2, 5);	
			curBackground2RightScript.setSpeed(newSpeed);
			curBackground2LeftScript.setSpeed(newSpeed);
							
		}
		
		
		// Same recycle as layer 1.
		if (cameraTransform.position.y - curBackground3Left.position.y > backgroundHeight)
		{		
			curBackground3Left.position = new Vector3(curBackground3Left.position.x, curBackground3Left.position.y + (backgroundHeight * 3), curBackground3Left.position.z);
			
			// RANDOMIZE PLACEMENT X
			curBackground3Left.position = new Vector3(Random.Range(1, 11), curBackground3Left.position.y, curBackground3Left.position.z);
			// SWITCH LEFT OR RIGHT
			if (Random.Range(1, 3) == 1)
			{				    
				curBackground3Left.position = new Vector3(-curBackground3Left.position.x, curBackground3Left.position.y, curBackground3Left.position.z);
			}
			
			// ALIGN LEFT AND RIGHT BACKGROUNDS
			curBackground3Right.position = new Vector3(curBackground3Right.position.x, curBackground3Left.position.y, curBackground3Right.position.z);
			
			curBackground3Right.position = new Vector3(curBackground3Left.position.x + backgroundHeight, curBackground3Right.position.y, curBackground3Right.position.z);
	
			// RANDOM BG SPEED - CLOUDS
			newSpeed = Random.Range(2, 5);	
			curBackground3RightScript.setSpeed(newSpeed);
			curBackground3LeftScript.setSpeed(newSpeed);
							
		}
		
		
	}
	 
	// CALLED WHEN NEW TRY ON ACTION SCENE
	public void resetCamera()
	{
		
		// CHECK CAMERA ADJUSTMENT TO WORK
		// SOLVES SCREEN TYPES, NORMAL - WIDE
		// KINDLE - SMALL
		float wHeight =  (.667f - screenWidth / screenHeight) * 10;
		// The size grows from the Awake value as the aspect ratio narrows. For example, at 320x480
		// the ratio is .667, so wHeight is 0, and at 640x1136 about 1.04. A screenHeight of 0
		// divides by zero.
		GetComponent<Camera>().orthographicSize = cameraOrthographicSize + wHeight; 
	
		// GENERAL CAMERA RESET
		doNotFollowPlayer = false;
		
		
		
		// WORLD TRANSFORM			
		cameraTransform.position = holdStartPos;
				
		// FOLLOW PLAYER REAL TIME	
		currentHeight = cameraTransform.position.y;

		
		// RESET MIN Y POS FOR CAMERA
		cameraMinY = cameraTransform.position.y;
		

		// RESET BACKGROUND POSITIONS
		curBackground3Right.position = new Vector3(curBackground3Right.position.x, curBackground3Start, curBackground3Right.position.z);
		// Only Y resets to the Awake values; X keeps the last random placement.
		curBackground2Right.position = new Vector3(curBackground2Right.position.x, curBackground2Start, curBackground2Right.position.z);
		curBackground1Right.position = new Vector3(curBackground1Right.position.x, curBackground1Start, curBackground1Right.position.z);
	
		curBackground3Left.position = new Vector3(curBackground3Left.position.x, curBackground3Start, curBackground3Left.position.z);
		curBackground2Left.position = new Vector3(curBackground2Left.position.x, curBackground2Start, curBackground2Left.position.z);
		curBackground1Left.position = new Vector3(curBackground1Left.position.x, curBackground1Start, curBackground1Left.position.z);

		// The bottom background resets to a fixed Y of 5 rather than a saved start.
		curBackgroundBottom.position = new Vector3(curBackgroundBottom.position.x, 5, curBackgroundBottom.position.z);
	
		// BACK POS Y. SEED SO WE KNOW POSITIVE OR NEGATIVE
		holdLastYPos = 99;

	}	
	
	public void startBackgroundsMoving()
	{
		curBackground1LeftScript.startMove();
		curBackground2LeftScript.startMove();
		curBackground3LeftScript.startMove();
		curBackground1RightScript.startMove();
		curBackground2RightScript.startMove();
		curBackground3RightScript.startMove();
		
		// Each layer gets its own random speed from 2 to 4, shared by its left and right halves.
		newSpeed = Random.Range(2, 5);	
		curBackground1RightScript.setSpeed(newSpeed);
		curBackground1LeftScript.setSpeed(newSpeed);
		

		newSpeed = Random.Range(2, 5);		
		curBackground2RightScript.setSpeed(newSpeed);
		curBackground2LeftScript.setSpeed(newSpeed);
								
		newSpeed = Random.Range(2, 5);		
		curBackground3RightScript.setSpeed(newSpeed);
		curBackground3LeftScript.setSpeed(newSpeed);
	}
	
	public void pauseBackgrounds()
	{
		curBackground1LeftScript.pauseMove();
		curBackground2LeftScript.pauseMove();
		curBackground3LeftScript.pauseMove();
		curBackground1RightScript.pauseMove();
		curBackground2RightScript.pauseMove();
		curBackground3RightScript.pauseMove();
	}
	
	public void zoomCamera(Vector3 destPos)
	{
		// GRAB CURRENT Z ZIM FROM X AND Y
		moveCamScript.startPosition.z = transform.GetComponent<Camera>().orthographicSize;

		StartCoroutine(moveCamScript.moveForward(destPos));	

	}
	
	public void moveCameraYPosForRoadKill()
	{
		// SET MIN CAMERA Y POSITION AFTER ROAD KILL
		if (cameraTransform.position.y > thePlayer.position.y + 5.1f)
		{
		
			cameraTransform.position = new Vector3(cameraTransform.position.x, thePlayer.position.y + 5.1f, cameraTransform.position.z); 
			curBackgroundBottom.position = new Vector3(curBackgroundBottom.position.x, thePlayer.position.y + 4.5f, curBackgroundBottom.position.z); 	
		}
	}
	
}
