/*
 * Runs a T-Rex hazard. The physics trigger callbacks pass each contact to checkForCollision. A
 * protected player's contact goes to PlayerScript and resets the T-Rex, a plain player hit goes to
 * GameController.cowHitTRex, and a cow pie shot goes to cowPieHitMe for scoring. hasTriggered
 * stops OnTriggerStay from handling one contact twice until the collider leaves or the player
 * enters again. isAvailable puts the T-Rex back at the start saved by Start or setStartPos and
 * pauses its MoveIt motion, while chewCow and setTRexMaterial swap among four materials.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class TRexScript : MonoBehaviour{

    /// <summary>
    /// Passed as the score of both a protected hit and a cow pie hit.
    /// </summary>
    public float ScoreAmt = 250;
	public Transform myTransform;
	bool hasTriggered;
	public bool TRexIsAvailable = true;
	public Vector3 holdTRexStartPos;
	public float TRexYPosition;
	public Transform thePlayer;
	public PlayerScript playerScript;
	public Material TRex1;
	public Material TRex2;
	public Material TRex3;
	public Material TRex4;
	public Transform TRexImage;
    public Transform GC;
    GameController GameControllerScript;
    public Transform partEffect;
    MoveIt MoveItScript;
    /// <summary>
    /// Keeps chewCow looping while true; isAvailable(true) clears it, which ends the loop at its
    /// next step.
    /// </summary>
    public bool isChewing;
    public virtual void Start(){
        holdTRexStartPos = myTransform.position;
        playerScript = (PlayerScript) thePlayer.GetComponent("PlayerScript");
        GameControllerScript = (GameController) GC.GetComponent("GameController");
        MoveItScript = (MoveIt) myTransform.GetComponent("MoveIt");
	}

	public virtual void OnTriggerEnter(Collider other){
        if (!playerScript.canCollide){
            return;
        }
	    // Only the player's arrival re-arms the check; a shot entering leaves hasTriggered as it
	    // was.
	    if (other.transform.name == "Player")
	        hasTriggered = false;
		checkForCollision(other);
	}
	public virtual void OnTriggerStay(Collider other){
        if (!playerScript.canCollide){
            return;
        }
        if (hasTriggered){
			return;
		}
		checkForCollision(other);
	}
	public virtual void OnTriggerExit(Collider other){
		 hasTriggered = false;
		}

	//Collision
    public virtual void checkForCollision(Collider other){
		if(other.transform.name  == "Player"){
            // With protection on, the T-Rex is sent back to its start and paused instead of
            // eating the cow.
            if(playerScript.isProtected == true){
                hasTriggered = true;
                MoveItScript.pauseMove();
                // The position is read before isAvailable moves the T-Rex back, so the player
                // script is given the point of contact.
                StartCoroutine( playerScript.hitHazardWithProtectionOn( myTransform.position, false, ScoreAmt ));
                isAvailable( -1, -1, true, holdTRexStartPos );
            }else{
                playerHitTRex( other );
            }
        }
		if(other.transform.name == "CowPieMissile(Clone)"){
            StartCoroutine( cowPieHitMe( other ) );
        }
	}
    /// <summary>
    /// The shot is moved onto the T-Rex first so its drip effect plays at the hit point; a shot
    /// that has already hit scores nothing more.
    /// </summary>
    IEnumerator cowPieHitMe( Collider other ){
        ShotScript shotScript = (ShotScript) other.transform.GetComponent("ShotScript" );
        other.transform.position = myTransform.position;
        if(shotScript.targetHit == true){
            yield break;
        }
        // The boss count goes up only for a shot's first hit, since a spent shot has already left
        // the routine above.
        if(GameControllerScript.BossLevelStarted==true){
            GameControllerScript.BossLevelObjectCount = GameControllerScript.BossLevelObjectCount +1;
            }
        shotScript.firingShot = false;
        shotScript.targetHit= true;
        // Setting hasTriggered keeps OnTriggerStay from also handling a player contact during the
        // 0.2-second wait below.
        hasTriggered = true;
    	shotScript.cowPieDrips( true );
        MoveItScript.pauseMove();
        playerScript.cowPieHitHazard( myTransform.position, false , ScoreAmt);
        yield return new WaitForSeconds (0.2F);
        isAvailable(-1, -1, true, holdTRexStartPos);
        // After the 0.2-second wait the shot may already be gone, so it is checked before being
        // moved to (99, 99, 99) and destroyed three seconds later.
        if(other ){
        other.transform.position = new Vector3( 99, 99, 99);
            GameObject curGameObject = other.gameObject;
            Destroy( curGameObject, 3 );
        }
        shotScript.cowPieDrips( false );
    }
    public virtual void setIsMovable( float objectMoveAxis, float minPos, float maxPos, float startDir, float objSpeed ){
        // An axis of 1 moves along x; any other value moves along y, keeping the other
        // coordinates. Example: axis 1, minPos -2, maxPos 2, T-Rex at (0, 3, 0) gives (-2, 3, 0)
        // to (2, 3, 0).
        if(objectMoveAxis == 1){
            MoveItScript.startPosition = new Vector3( minPos, myTransform.position.y , myTransform.position.z);
            MoveItScript.destPosition = new Vector3( maxPos, myTransform.position.y , myTransform.position.z);
        }else{
            MoveItScript.startPosition = new Vector3( myTransform.position.x, minPos, myTransform.position.z);
            MoveItScript.destPosition = new Vector3( myTransform.position.x, maxPos, myTransform.position.z);
        }
        MoveItScript.startMovingObject( objSpeed, startDir, objectMoveAxis );
    }

    void playerHitTRex(Collider other){
        hasTriggered = true;
        MoveItScript.pauseMove();
        // The game controller's coroutine runs on this component, given the T-Rex's position at
        // contact.
        StartCoroutine(GameControllerScript.cowHitTRex(this, myTransform.position));
    }
    public virtual void setStartPos(Vector3 startPos){
        holdTRexStartPos = startPos;
    }
	/// <summary>
	/// rowNo and colNo are not used. Passing true parks the T-Rex at its stored start; passing
	/// false places it at newPos.
	/// </summary>
	public virtual void isAvailable(float rowNo, float colNo, bool isObjectAvailable, Vector3 newPos) {
		if(isObjectAvailable == true){
		    myTransform.position = holdTRexStartPos;
			TRexYPosition = holdTRexStartPos.y;
			TRexIsAvailable = true;
            isChewing = false;
            // Fetched again when missing, so a reset works even if it comes before Start has
            // looked MoveIt up.
            if( !MoveItScript ){
                MoveItScript = (MoveIt) myTransform.GetComponent("MoveIt");
            }
            MoveItScript.pauseMove();
        }else{
			myTransform.position = newPos;
			TRexYPosition = newPos.y;
			TRexIsAvailable = false;
		}
	}
    public virtual IEnumerator chewCow(){
      // Chewing cycles through materials 2, 3, 4, 1 and repeats, one step every 0.05 seconds,
      // until isChewing turns false.
      float TRexCtr = 1;
      while(isChewing == true){
          TRexCtr = TRexCtr +1;
		  if(TRexCtr>4){
				TRexCtr =1;
			}
            setTRexMaterial(TRexCtr);
            yield return new WaitForSeconds(0.05F);
            }
    }
    public virtual void setTRexMaterial(float matNo){
		// Only 1 to 4 change the material; any other number leaves it as it is.
		if(matNo == 1){
			TRexImage.GetComponent<Renderer>().material = TRex1;
		}else if(matNo == 2){
			TRexImage.GetComponent<Renderer>().material = TRex2;
		}else if(matNo == 3){
			TRexImage.GetComponent<Renderer>().material = TRex3;
        }else if (matNo == 4){
            TRexImage.GetComponent<Renderer>().material = TRex4;
        }
    }
    public virtual void cowChewEffect( bool chewing ){
        partEffect.GetComponent<ParticleEmitter>().emit = chewing;
    }
}
