/*
 * Starts the boss level through the GameController when the object named "Player" enters this
 * trigger and the boss level has not already started, then moves the trigger to x = 50.
 */
using UnityEngine;
[System.Serializable]
public class BossLevelScript : MonoBehaviour{
    public Transform GC;
    GameController GameControllerScript;
    public float bonusAmt = 150;
    public bool SaveCounted;
   
    public virtual void Start(){
        GameControllerScript = (GameController) GC.GetComponent("GameController");
	}
   
    public virtual void OnTriggerEnter(Collider other){
        if (other.transform.name  == "Player" && GameControllerScript.BossLevelStarted == false){
            StartCoroutine(GameControllerScript.startBossLevel() );

            Vector3 pos = transform.position;
            pos.x = 50;
            transform.position = pos;
        }
        
        }

    public virtual void Main(){}
}
