/*
 * Drives one meat factory obstacle. Start records where the factory and its carcass begin and
 * looks up the player and game controller scripts; it must run before any trigger, because the
 * trigger handlers use playerScript. A player touch pauses the factory's MoveIt and passes a
 * target point to GameController.cowHitMeatFactory, which runs as a coroutine. Other scripts
 * change the factory's state through isAvailable, setIsMovable, setMeatFactoryMaterial,
 * rollOutCarcass and resetCarcassPosition. Two MoveIt components move the factory and its carcass.
 */
using System;
using UnityEngine;

[Serializable]
public class MeatFactoryScript : UnityEngine.MonoBehaviour
{
    private float BounceVelocity = 18;
    public float ScoreAmt = 500;
    public UnityEngine.Transform myTransform;
    /// <summary>
    /// Set on a hit and cleared on exit or on a new player entry, so a player who stays inside the
    /// trigger counts as one hit, not one per physics step.
    /// </summary>
    private bool hasTriggered;
    public bool MeatFactoryIsAvailable = true;
    /// <summary>
    /// Position the factory returns to when it becomes available again; taken in Start and replaced
    /// by setStartPos.
    /// </summary>
    public UnityEngine.Vector3 holdMeatFactoryStartPos;
    public float MeatFactoryYPosition;
    public UnityEngine.Transform thePlayer;

    public PlayerScript playerScript;

    public UnityEngine.Material MeatFactoryNormal;
    public UnityEngine.Material MeatFactorySteak;
    public UnityEngine.Material CarcassLeft;
    public UnityEngine.Material CarcassRight;
    public UnityEngine.Transform MeatFactoryImage;
    public UnityEngine.Transform CarcassImage;
    public UnityEngine.Transform CarcassTransform;
    public UnityEngine.Transform GC;
    public UnityEngine.Transform partEffectTrans;
    private GameController GameControllerScript;
    public MoveIt MoveItScriptCarcass;
    public MoveIt MoveItScriptFactory;
    /// <summary>
    /// Point that resetCarcassPosition restores; rollOutCarcass overwrites it with the carcass
    /// position from just before each roll.
    /// </summary>
    private UnityEngine.Vector3 holdCarcassStartPos;

    public virtual void Start()
    {
        holdMeatFactoryStartPos = myTransform.position;
        holdCarcassStartPos = CarcassTransform.position;
        // Components are found by type name; thePlayer and GC must carry them, since later calls
        // use these fields without checks.
        playerScript = (PlayerScript)thePlayer.GetComponent("PlayerScript");
        this.GameControllerScript = (GameController)this.GC.GetComponent("GameController");
    }

    public virtual void OnTriggerEnter(UnityEngine.Collider other)
    {
        // Contact is ignored while the player cannot collide or is protected. Clearing
        // hasTriggered lets every new entry of the player count as a fresh hit.
        if (!playerScript.canCollide || playerScript.isProtected)
            return;
        if (other.transform.name == "Player")
            this.hasTriggered = false;
        this.checkForCollision(other);
    }

    public virtual void OnTriggerStay(UnityEngine.Collider other)
    {
        if (!playerScript.canCollide || playerScript.isProtected)
            return;
        // OnTriggerStay raises a hit only when none has happened since the last entry or exit.
        if (hasTriggered)
            return;
        this.checkForCollision(other);
    }

    public virtual void OnTriggerExit(UnityEngine.Collider other)
    {
        this.hasTriggered = false;
    }

    public virtual void checkForCollision(UnityEngine.Collider other)
    {
        // Only a collider whose object is named exactly "Player" counts.
        if (other.transform.name == "Player")
            this.playerHitMeatFactory(other);
    }

    /// <summary>
    /// Axis 1 moves the factory along x between minPos and maxPos, and any other value moves it
    /// along y; the other coordinates keep their current values. Example: factory at (2,3,0), axis
    /// 1, min -1, max 4 gives start (-1,3,0) and dest (4,3,0).
    /// </summary>
    public virtual void setIsMovable(float objectMoveAxis, float minPos, float maxPos, float startDir, float objSpeed)
    {
        if (objectMoveAxis == 1)
        {
            MoveItScriptFactory.startPosition = new UnityEngine.Vector3(minPos, myTransform.position.y, this.myTransform.position.z);
            this.MoveItScriptFactory.destPosition = new UnityEngine.Vector3(maxPos, myTransform.position.y, this.myTransform.position.z);
        }
        else
        {
            MoveItScriptFactory.startPosition = new UnityEngine.Vector3(myTransform.position.x, minPos, this.myTransform.position.z);
            this.MoveItScriptFactory.destPosition = new UnityEngine.Vector3(myTransform.position.x, maxPos, this.myTransform.position.z);
        }
        this.MoveItScriptFactory.startMovingObject(objSpeed, startDir, objectMoveAxis);
    }

    private void playerHitMeatFactory(UnityEngine.Collider other)
    {
        this.hasTriggered = true;
        // The factory's motion is paused so it stays put while the hit sequence runs.
        this.MoveItScriptFactory.pauseMove();
        float direction;
        // A factory right of x=0 aims one unit left and any other factory aims one unit right, so
        // x=0 goes right. Example: x=2.5 gives a target x of 1.5.
        if (!(myTransform.position.x <= 0))
            direction = -1;
        else
            direction = 1;
        float targetX = myTransform.position.x + direction;
        float targetY = myTransform.position.y;
        UnityEngine.Vector3 factoryPos = myTransform.position;
        UnityEngine.Vector3 targetPos = new UnityEngine.Vector3(targetX, targetY, factoryPos.z);
        // The coroutine is started on this behaviour, so Unity stops it if this object is disabled
        // or destroyed.
        StartCoroutine(GameControllerScript.cowHitMeatFactory(this, targetPos));
    }

    public virtual void MeatFactoryOnFire(bool onFire)
    {
        partEffectTrans.GetComponent<ParticleEmitter>().emit = onFire;
    }

    public virtual void setStartPos(UnityEngine.Vector3 startPos)
    {
        this.holdMeatFactoryStartPos = startPos;
    }

    public virtual void setMeatFactoryMaterial(string matName)
    {
        // Any other name leaves the current material unchanged.
        if (matName == "Normal")
            MeatFactoryImage.GetComponent<Renderer>().material = MeatFactoryNormal;
        else if (matName == "Steak")
            MeatFactoryImage.GetComponent<Renderer>().material = MeatFactorySteak;
    }

    /// <summary>
    /// rowNo and colNo are not read. When true, newPos is ignored and the factory goes back to its
    /// stored start, clean and idle. When false, it moves to newPos, shows the carcass and starts
    /// the fire effect.
    /// </summary>
    public virtual void isAvailable(float rowNo, float colNo, bool isObjectAvailable, UnityEngine.Vector3 newPos)
    {
        if (isObjectAvailable)
        {
            myTransform.position = this.holdMeatFactoryStartPos;
            this.MeatFactoryYPosition = holdMeatFactoryStartPos.y;
            this.MeatFactoryImage.GetComponent<Renderer>().material = MeatFactoryNormal;
            this.MeatFactoryIsAvailable = true;
            CarcassImage.GetComponent<Renderer>().enabled = false;
            MeatFactoryOnFire(false);
            this.MoveItScriptFactory.pauseMove();
            this.MoveItScriptFactory.amMoving = false;
        }
        else
        {
            myTransform.position = newPos;
            this.MeatFactoryYPosition = newPos.y;
            this.MeatFactoryIsAvailable = false;
            CarcassImage.GetComponent<Renderer>().enabled = true;
            this.MeatFactoryOnFire(true);
        }
    }

    public virtual void setPosition(UnityEngine.Vector3 thePos)
    {
        this.myTransform.position = thePos;
    }

    public virtual void rollOutCarcass()
    {
        // The earlier position is saved first, so resetCarcassPosition can undo this roll.
        this.holdCarcassStartPos = CarcassTransform.position;
        UnityEngine.Vector3 carcassPos = CarcassTransform.position;
        // Vector3 is a value type, so each change is made on a copy and then written back to the
        // transform.
        carcassPos.x = myTransform.position.x;
        CarcassTransform.position = carcassPos;

        carcassPos = CarcassTransform.position;
        carcassPos.y = myTransform.position.y + 0.25f;
        CarcassTransform.position = carcassPos;

        carcassPos = CarcassTransform.position;
        carcassPos.z = 1;
        CarcassTransform.position = carcassPos;

        CarcassImage.GetComponent<Renderer>().enabled = true;
        // The carcass rolls 1.5 units toward the centre. Example: a factory at (2,1,0) places it
        // at (2,1.25,1) and sends it to (0.5,1.25,1) with the left-facing material.
        if (!(myTransform.position.x <= 0))
        {
            MoveItScriptCarcass.startPosition = (this.CarcassTransform.position);
            CarcassImage.GetComponent<Renderer>().material = this.CarcassLeft;
            MoveItScriptCarcass.destPosition = new UnityEngine.Vector3(this.CarcassTransform.position.x - 1.5f, this.CarcassTransform.position.y, this.CarcassTransform.position.z);
            MoveItScriptCarcass.startMove(true);
        }
        else
        {
            MoveItScriptCarcass.startPosition = (this.CarcassTransform.position);
            CarcassImage.GetComponent<Renderer>().material = this.CarcassRight;
            MoveItScriptCarcass.destPosition = new UnityEngine.Vector3(this.CarcassTransform.position.x + 1.5f, this.CarcassTransform.position.y, this.CarcassTransform.position.z);
            MoveItScriptCarcass.startMove(false);
        }
    }

    public virtual void resetCarcassPosition()
    {
        // The carcass is hidden again, along with its move back to the saved point.
        CarcassTransform.position = holdCarcassStartPos;
        CarcassImage.GetComponent<Renderer>().enabled = false;
    }

    public virtual void Main() { }
}
