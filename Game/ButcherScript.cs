/*
 * Runs a butcher hazard that reacts to the player and to cow pie missiles, is placed or parked
 * through isAvailable, and animates by swapping materials. isAvailable(false) puts it at a
 * position and starts setButcherOn, while isAvailable(true) returns it to holdButcherStartPos,
 * clears its flags and pauses MoveIt. On a hit, a protected player gets hitHazardWithProtectionOn
 * plus a reset, and an unprotected one is passed to GameController.cowHitButcher. A cow pie hit
 * runs cowPieHitMe. hasTriggered keeps OnTriggerStay from handling the same contact again, and
 * Start caches the components these paths use.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class ButcherScript : MonoBehaviour{
    
    float BounceVelocity = 18;
    public float ScoreAmt = 250;
	public Transform myTransform;
	bool hasTriggered;
	public bool ButcherIsAvailable = true;
	public Vector3 holdButcherStartPos;
	public float ButcherYPosition;
	public Transform thePlayer;
	public PlayerScript playerScript;
	public Material Butcher1;
	public Material Butcher2;
	public Material Butcher3;
    public Material Butcher4;
    public Material Butcher5;
    public Material Butcher6;
    public Material Butcher7;
    public Material Butcher8;
	public Transform ButcherImage;
    public Transform GC;
    GameController GameControllerScript;
    public Transform partEffect;
    MoveIt MoveItScript;
    public bool isChopping;
    public Renderer meatRenderer;
    public bool isOn;
    public virtual void Start(){
        // This is the parked position that isAvailable(true) returns to.
        holdButcherStartPos = myTransform.position;
        playerScript = (PlayerScript) thePlayer.GetComponent("PlayerScript");
        GameControllerScript = (GameController) GC.GetComponent("GameController");
        MoveItScript = (MoveIt) myTransform.GetComponent("MoveIt");
	
	}
	
	
	
	public virtual void OnTriggerEnter(Collider other){
        // When the player cannot collide, every trigger event is ignored, cow pie hits included.
        if (!playerScript.canCollide){
            return;
        }

	    if (other.transform.name == "Player")
	        hasTriggered = false;
		checkForCollision(other);
		
	}
	public virtual void OnTriggerStay(Collider other){
        if (!playerScript.canCollide){
            return;
        }
        // Once a hit is handled, staying in contact does nothing until OnTriggerExit clears the
        // flag.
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
            if(playerScript.isProtected == true){
                hasTriggered = true;
                MoveItScript.pauseMove();
                StartCoroutine( playerScript.hitHazardWithProtectionOn( myTransform.position, false, ScoreAmt ));
                isAvailable( -1, -1, true, holdButcherStartPos );
            }else{
                playerHitButcher( other );
            }
        
        }
		if(other.transform.name == "CowPieMissile(Clone)"){
            StartCoroutine( cowPieHitMe( other ) );
        }
	}
    IEnumerator cowPieHitMe( Collider other ){
        ShotScript shotScript = (ShotScript) other.transform.GetComponent("ShotScript" );
        other.transform.position = myTransform.position;
        // targetHit stops one shot from scoring twice.
        if(shotScript.targetHit == true){
            yield break;
        }
        if(GameControllerScript.BossLevelStarted==true){
            GameControllerScript.BossLevelObjectCount = GameControllerScript.BossLevelObjectCount +1;
            }
        shotScript.firingShot = false;
        shotScript.targetHit= true;
        hasTriggered = true;
    	shotScript.cowPieDrips( true );
      
        MoveItScript.pauseMove();

        playerScript.cowPieHitHazard( myTransform.position, false , ScoreAmt);
        yield return new WaitForSeconds (0.2F);
        isAvailable(-1, -1, true, holdButcherStartPos);
        // The collider is tested again because it may have been destroyed during the 0.2-second
        // wait. The shot is moved off to (99,99,99) and destroyed after 3 seconds.
        if(other ){
        other.transform.position = new Vector3( 99, 99, 99);
            GameObject curGameObject = other.gameObject;
            Destroy( curGameObject, 3 );
        }
        shotScript.cowPieDrips( false );
    }
    public virtual void setIsMovable( float objectMoveAxis, float minPos, float maxPos, float startDir, float objSpeed ){
        // Axis 1 moves along x; any other value moves along y. For example, axis 1 with min -2 and
        // max 2 at (0,5,0) gives start (-2,5,0) and destination (2,5,0).
        if(objectMoveAxis == 1){
            MoveItScript.startPosition = new Vector3( minPos, myTransform.position.y , myTransform.position.z);
            MoveItScript.destPosition = new Vector3( maxPos, myTransform.position.y , myTransform.position.z);
        }else{
            MoveItScript.startPosition = new Vector3( myTransform.position.x, minPos, myTransform.position.z);
            MoveItScript.destPosition = new Vector3( myTransform.position.x, maxPos, myTransform.position.z);
        }
        MoveItScript.startMovingObject( objSpeed, startDir, objectMoveAxis );
    }
		
    void playerHitButcher(Collider other){
        
         hasTriggered = true;
        MoveItScript.pauseMove();
       // The GameController handles the hit and gets this butcher and its position.
       StartCoroutine(GameControllerScript.cowHitButcher(this, myTransform.position));

    }
    public virtual void setStartPos(Vector3 startPos){
        holdButcherStartPos = startPos;

    }
	public virtual void isAvailable(float rowNo, float colNo, bool isObjectAvailable, Vector3 newPos) {
		if(isObjectAvailable == true){
		    myTransform.position = holdButcherStartPos; 	
			ButcherYPosition= holdButcherStartPos.y;
			ButcherIsAvailable = true;
            isChopping = false;
            meatRenderer.enabled = false;
            isOn = false;
            // MoveIt is looked up again if it is not cached yet, for example when this runs before
            // Start.
            if( !MoveItScript ){
                MoveItScript = (MoveIt) myTransform.GetComponent("MoveIt");
            }
            MoveItScript.pauseMove();
        }else{
			myTransform.position = newPos;
			ButcherYPosition = newPos.y;
			ButcherIsAvailable = false;
            isOn = true;
            StartCoroutine(setButcherOn());
		}
	}
    /// <summary>
    /// The counter starts at 1 and is increased before use, so the frames go 2, 3, 4, 1, 2 and so
    /// on, every 0.05 seconds while isChopping is set.
    /// </summary>
    public virtual IEnumerator chopCow(){
      float ButcherCtr = 1;
      while(isChopping == true){
          ButcherCtr = ButcherCtr +1;
		  if(ButcherCtr>4){
				ButcherCtr =1;
			}
            setButcherMaterial(ButcherCtr);
            
            yield return new WaitForSeconds(0.05F);

            }
    }
    public virtual void setPosition(Vector3 thePos)
    {

		myTransform.position = thePos;
	}
    /// <summary>
    /// Any number outside 1 to 8 leaves the material unchanged.
    /// </summary>
    public virtual void setButcherMaterial(float matNo){

		if(matNo == 1){
			ButcherImage.GetComponent<Renderer>().material = Butcher1;
		}else if(matNo == 2){
			ButcherImage.GetComponent<Renderer>().material = Butcher2;
		}else if(matNo == 3){
			ButcherImage.GetComponent<Renderer>().material = Butcher3;
        }else if (matNo == 4)
        {
            ButcherImage.GetComponent<Renderer>().material = Butcher4;
        }
        else if (matNo == 5)
        {
            ButcherImage.GetComponent<Renderer>().material = Butcher5;
        }
        else if (matNo == 6)
        {
            ButcherImage.GetComponent<Renderer>().material = Butcher6;
        }
        else if (matNo == 7)
        {
            ButcherImage.GetComponent<Renderer>().material = Butcher7;
        }
        else if (matNo == 8)
        {
            ButcherImage.GetComponent<Renderer>().material = Butcher8;
        }

    }
    public virtual IEnumerator setButcherOn(){
      float ButcherCtr = 0;
      while(isOn == true){
          ButcherCtr = ButcherCtr +1;
            // With a positive moveStep, frames 1 to 4 cycle as 1, 2, 3, 4, 1. Otherwise the
            // counter is pulled into 5 to 8; for example, 3 becomes 5, then 6, 7, 8, and 9 wraps
            // back to 5. A frame changes every 0.2 seconds.
            if(MoveItScript.moveStep>0){
          if(ButcherCtr >4){
				ButcherCtr =1;
			}
         }else{
              if(ButcherCtr <5){
				ButcherCtr =5;
			}
             if(ButcherCtr >8){
				ButcherCtr =5;
			}
        }
            setButcherMaterial(ButcherCtr);
            
            yield return new WaitForSeconds(0.2F);

            }
    }
    public virtual void cowChopEffect( bool fried ){
       
        // Particles are emitted while fried is true and stop when it is false.
        partEffect.GetComponent<ParticleEmitter>().emit = fried;

    }
    //-----------------------Main------------//
    public virtual void Main(){}
}
