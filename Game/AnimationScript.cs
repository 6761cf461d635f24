/*
 * Plays a sprite-sheet animation by moving the renderer material's texture offset across a grid of
 * frames. setupAnimation reads the comma-separated frame list and builds a table of cell offsets
 * from the material's texture scale. runAnimation then steps through the listed frames, one every
 * animationSpeed seconds, until stopAnimation clears runningAnimation or a non-looping pass ends.
 * Start has to run setupAnimation first, because setMaterialFrame and runAnimation both index that
 * offset table. The remaining helpers resize, move and rotate myTransform.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class AnimationScript : MonoBehaviour{
    public Transform myTransform;
    public Transform myImage;
    public Material myMaterial;
    public Renderer myRenderer;
    public GameController GC;
    public float animationSpeed = 0.5F;
    public string framesToDisplay = "1,2,3,4,5,6,7,8,9,10";
    float totalFrames = 11;
    public bool loopAnimation;
    int i;
    int j;
    int k;
    Vector2 textureScale;
    float totalFramesInTexture;
    string textureFrameLocations;
    Vector2[] textureLocArray;
    string[] animArray;
    float xFrames;
    float yFrames;
    public bool isActive;
    public bool runningAnimation;
    public Vector2 showingFrame;
    public bool doesAnimate = true;
    public int randStartFrame;
    public bool startOnLoad;
    public int Ctr;
	
    public virtual void Start(){
        myRenderer.material = myMaterial;
        setupAnimation();
        if( startOnLoad == true){
            StartCoroutine(runAnimation());
        }
	}
    public virtual void setupAnimation(){
        // The entries stay strings so that runAnimation can find a frame's place in the list with
        // Array.IndexOf.
        animArray = framesToDisplay.Split(","[0]);
        totalFrames = animArray.Length;
        // The first listed frame becomes the frame runAnimation starts from.
        randStartFrame = int.Parse(animArray[0]);
		
        textureFrameLocations = "";
        textureScale = myRenderer.material.mainTextureScale;
        xFrames = 1/textureScale.x;
        yFrames = 1/textureScale.y;
        // Here i briefly holds the cell count used to size the table, before it is reused as the
        // row counter.
        i = (int)(xFrames*yFrames);
        
        k = 0;
        textureLocArray = new Vector2[ i ];
		
        // Rows are filled from the top row down and left to right. For a scale of (0.25, 0.5)
        // there are 4x2 cells: entries 0-3 are (0,0.5) to (0.75,0.5) and entries 4-7 are (0,0) to
        // (0.75,0).
        for (i=(int)(yFrames-1); i>=0; i--) {
			for (j=0; j<xFrames; j++, k++) {
                textureLocArray[k] = new Vector2( j*textureScale.x, i*textureScale.y );
			}
		}		
	}
    public virtual void setMaterialFrame(int frameNumber){
		// Frame numbers start at 1, so frame 1 uses entry 0.
		myRenderer.material.mainTextureOffset = textureLocArray[frameNumber-1];
	}
    
    public virtual IEnumerator showRandomAnimation() {
		isActive = true;
		while ( isActive == true){
		// The integer Random.Range excludes its maximum, so the waits last 5 to 14 seconds.
		yield return new WaitForSeconds (Random.Range(5,15));
		StartCoroutine(runAnimation());
		}
	}
    public virtual IEnumerator runAnimation() {
        // If a run is already going, a second call returns at once, so two coroutines never drive
        // the same material.
        if (runningAnimation == true || doesAnimate == false){
            yield break;
        }
        runningAnimation = true;
        while (runningAnimation == true){
            // randStartFrame is a frame number; the loop restarts from its place in the list each
            // pass, so looping resumes there rather than at entry 0.
            for(i=System.Array.IndexOf(animArray, randStartFrame.ToString()); i < totalFrames; i++){
                    showingFrame = textureLocArray[int.Parse(animArray[i])-1];
                    myRenderer.material.mainTextureOffset = textureLocArray[int.Parse(animArray[i])-1];

                    yield return new WaitForSeconds (animationSpeed);
                    if(loopAnimation == true && i >= totalFrames){
                        i=0;
                    }
                    // After stopAnimation, the loop exits once the current frame's wait is over.
                    if(runningAnimation != true){
                        break;
                    }
            }
            // Without looping, play ends after one pass through the list.
            if(loopAnimation != true){
                runningAnimation = false;
            }
        }
	}
    public virtual void stopAnimation(){

        runningAnimation = false;
	}
    
    public virtual void setWidthAndHeight( float newWidth, float newHeight ){
        Vector3 scale = myTransform.localScale;
        // Only x and y are changed; the z scale is kept.
        scale.x = newWidth;
        myTransform.localScale = scale;
        scale = myTransform.localScale;
        scale.y = newHeight;
        myTransform.localScale = scale;
	}
    public virtual void setPosition(Vector3 thePos)
    {

		myTransform.position = thePos;
	}
    public virtual void setRotation(Quaternion theRot)
    {

		myTransform.rotation = theRot;
	}
	
	
	//-----------------------main------------//
	
    public virtual void Main(){}
}
