using UnityEngine;
using System.Collections;

/// <summary>
/// Fixed-step Renderer fade that lasts one second at five steps per second. Each step is one frame,
/// so the actual time depends on the frame rate.
/// </summary>
public class FadeMaterial : MonoBehaviour {

	private float fadeDuration = 1; 
	public float initialDelay = 0; // default 0
		
	private float totalStepsPerSecond = 5;
	private float fadeStep;
	
	private bool fadeCompleted = true;
	private bool fadeOut = true;
	
	private float holdInitialDelay;
	private float maxAlpha;
	private float holdMaxAlpha;
	private float minAlpha;
	private float holdMinAlpha;
	private bool fadeDebugLogged = false;
	
	public void Start () {
		holdInitialDelay = initialDelay;
		maxAlpha = 1;
		holdMaxAlpha = maxAlpha;
		minAlpha = 0;
		holdMinAlpha = minAlpha;
		float tempAlphaSetting = maxAlpha;			
		Color tempColor = transform.GetComponent<Renderer>().material.color; // This line and the following seemed to be necessary to return the correct Color structure to set theAlpha value in the base GUITexture Color structure
		tempColor.a = tempAlphaSetting;
		transform.GetComponent<Renderer>().material.color = tempColor;		
	}
	
	public void startFade(bool fadeOutImage, float alphaSetting){
		// A finished fade-out disables the renderer, so it must be turned back on before fading
		// again.
		transform.GetComponent<Renderer>().enabled = true; // need to do this because it may have been disabled in previous fade
		initialDelay = holdInitialDelay;		
		fadeOut = fadeOutImage;
		fadeCompleted = false;		
		
		if(!fadeOut){
			minAlpha = transform.GetComponent<Renderer>().material.color.a;
			// A positive alphaSetting sets the far end of the fade. Zero or a negative value uses
			// the default of 1 for fade-in and 0 for fade-out.
			if(alphaSetting > 0){
				maxAlpha = alphaSetting;
			}else{
				maxAlpha = holdMaxAlpha;
			}
		}else{
			maxAlpha = transform.GetComponent<Renderer>().material.color.a;
			if(alphaSetting > 0){
				minAlpha = alphaSetting;
			}else{
				minAlpha = holdMinAlpha;
			}
		}
		
		// For example, fading out from 1 to 0 gives a step of 1 divided by (1 times 5), which is
		// minus 0.2 each frame, so the fade takes five frames.
		fadeStep = Mathf.Abs(minAlpha - maxAlpha) / (fadeDuration * totalStepsPerSecond);
		if(fadeOut){
			fadeStep = -fadeStep;
		}		
		fadeDebugLogged = false;
	}
	
	public void Update () {
		if(fadeCompleted){
			if(!fadeDebugLogged){
				fadeDebugLogged = true;
			}
		}else{
			if(initialDelay > 0){
				initialDelay -= Time.deltaTime;
			}else{						 	
				fade();			
			}
		}
	}
	
	public void fade(){
		float alphaSetting = 0;
		if(fadeOut){
			// The last step is clamped, so alpha stops at minAlpha.
			if(transform.GetComponent<Renderer>().material.color.a > minAlpha){								
				alphaSetting = Mathf.Clamp(transform.GetComponent<Renderer>().material.color.a + fadeStep, minAlpha, maxAlpha);									
				float tempAlphaSetting = alphaSetting;
				Color tempColor = transform.GetComponent<Renderer>().material.color; // This line and the following seemed to be necessary to return the correct Color structure to set theAlpha value in the base GUITexture Color structure
				tempColor.a = tempAlphaSetting;
				transform.GetComponent<Renderer>().material.color = tempColor;
			}else{
				fadeCompleted = true;
				// Disabled at the end of a fade-out to nothing; a partial target alpha stays shown.
				// startFade re-enables it.
				if(minAlpha <= 0) transform.GetComponent<Renderer>().enabled = false; // this gets rid of the black line the floats over the edges of the ScrewDriverOnSkyBox (won't be necessary for the electrical test stand, where the Door will come down- if it's a problem, just do this when you pick up tools
			}
						
		}else{			
			if(transform.GetComponent<Renderer>().material.color.a < maxAlpha){
								
				alphaSetting = Mathf.Clamp(transform.GetComponent<Renderer>().material.color.a + fadeStep, minAlpha, maxAlpha);
				float tempAlphaSetting = alphaSetting;
				Color tempColor = transform.GetComponent<Renderer>().material.color; // This line and the following seemed to be necessary to return the correct Color structure to set theAlpha value in the base GUITexture Color structure
				tempColor.a = tempAlphaSetting;
				transform.GetComponent<Renderer>().material.color = tempColor;				
			}else{
				fadeCompleted = true;
			}			
		}		
	}
	
	
	
	public void restoreAlpha(){ // 11/26/11 added this to make sure fade-out takes affect, otherwise, leave faded-in. Doing this because of when Bob Sprite faded in to Demo Screen then did a fast fade-out, if even slightly off, leaves it invisible
					
		float alphaSetting = 1;
		float tempAlphaSetting = alphaSetting;
		Color tempColor = transform.GetComponent<Renderer>().material.color; // This line and the following seemed to be necessary to return the correct Color structure to set theAlpha value in the base GUITexture Color structure
		tempColor.a = tempAlphaSetting;
		transform.GetComponent<Renderer>().material.color = tempColor;
		
	}
	
	/// <summary>
	/// Clears alpha to 0 without disabling the renderer.
	/// </summary>
	public void setAlpha(){														
		float alphaSetting = 0;		
		float tempAlphaSetting = alphaSetting;
		Color tempColor = transform.GetComponent<Renderer>().material.color; // This line and the following seemed to be necessary to return the correct Color structure to set theAlpha value in the base GUITexture Color structure
		tempColor.a = tempAlphaSetting;
		transform.GetComponent<Renderer>().material.color = tempColor;
		
	}
	
	
	public IEnumerator waitForSeconds(float secsToWait){
	      yield return new WaitForSeconds(secsToWait);
	}
}
