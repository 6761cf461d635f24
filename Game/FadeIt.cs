using UnityEngine;
using System.Collections;

/// <summary>
/// Fades a GUITexture, GUIText or Renderer alpha over fadeDuration seconds after initialDelay. The
/// kind found in Start is overwritten by the fadeType passed to startFade.
/// </summary>
public class FadeIt : MonoBehaviour {

	public float fadeDuration = 2; 
	public float initialDelay = 0; // default 0
		
	private float timeLeft = .5f;
	/// <summary>
	/// fadeTimeStep is derived from this but is not read by the fade methods. Alpha comes from the
	/// remaining time instead.
	/// </summary>
	private float totalAlphaStepsForFade = 100;
	private float fadeTimeStep;
	
	private bool fadeCompleted = true;
	private bool fadeOut = true;
	
	private float holdInitialDelay;
	
	private float maxAlpha;
	private string theFadeType;
	
	public void Start () {
		// Kept so that every startFade restarts the same delay.
		holdInitialDelay = initialDelay;
		if(GetComponent<GUITexture>()){
			theFadeType = "GUITexture";
			// The starting alpha is the fade-in target, so an object that starts half transparent
			// only fades in to half.
			maxAlpha = GetComponent<GUITexture>().color.a;
		}else if(GetComponent<GUIText>()){
			theFadeType = "GUIText";
			maxAlpha = GetComponent<GUIText>().font.material.color.a;
		}else if(GetComponent<Renderer>()){
			theFadeType = "Renderer";
			maxAlpha = GetComponent<Renderer>().material.color.a;
		}
	}
	
	/// <summary>
	/// fadeType must exactly match "GUITexture", "GUIText" or "Renderer". Any other string leaves
	/// Update doing nothing while the fade never completes.
	/// </summary>
	public void startFade(bool fadeOutImage, string fadeType){
		
		initialDelay = holdInitialDelay;
		timeLeft = fadeDuration;
		fadeOut = fadeOutImage;
		fadeCompleted = false;
		fadeTimeStep = fadeDuration / totalAlphaStepsForFade;
		theFadeType = fadeType;
	}
	
	public void Update () {
		if(fadeCompleted){// wait until flag is reset in startFade - thinking that this would save processor time
			return;
		}
		if(initialDelay > 0){
			initialDelay -= Time.deltaTime;
		}else{
			if(theFadeType == "GUITexture"){
				fadeTexture();
			}else if (theFadeType == "GUIText"){
				fadeText();
			}else if (theFadeType == "Renderer"){
				fadeRenderer();
			}
		}
	}
	
	public void fadeRenderer(){
		float alphaSetting = 0;
		if(fadeOut){
			if(GetComponent<Renderer>().material.color.a > 0){
				timeLeft = timeLeft - Time.deltaTime;
				// Alpha tracks the remaining time. With a duration of 2 and 0.5 s left, alpha is
				// 0.25. Values under 0.01 snap to 0 so the next frame ends the fade.
				alphaSetting = (timeLeft / fadeDuration);
				if(alphaSetting < 0.01f){ // total fade will default to 0.0 the first time around, setting to 0 just saves processor time each loop of Update					
					alphaSetting = 0;
				}
				float tempAlphaSetting = alphaSetting;
				// Color is a struct, so it is copied, changed and assigned back. Changing .a on
				// the returned copy would not affect the material.
				Color tempColor = GetComponent<Renderer>().material.color; // This line and the following seemed to be necessary to return the correct Color structure to set theAlpha value in the base GUITexture Color structure
				tempColor.a = tempAlphaSetting;
				GetComponent<Renderer>().material.color = tempColor;

			}else{
				fadeCompleted = true;				
			}
						
		}else{			
			if(GetComponent<Renderer>().material.color.a < maxAlpha){ 
				
				timeLeft = timeLeft - Time.deltaTime;
				// Fade-in is the mirror of fade-out. Values above 0.99 snap to 1, which can
				// overshoot a maxAlpha below 1 before the loop stops.
				alphaSetting = 1 - (timeLeft / fadeDuration);
				if(alphaSetting > 0.99f){ // total fade will default to 0.0 the first time around, setting to 1 just saves processor time each loop of Update					
					alphaSetting = 1;
				}
				float tempAlphaSetting = alphaSetting;
				Color tempColor = GetComponent<Renderer>().material.color; // This line and the following seemed to be necessary to return the correct Color structure to set theAlpha value in the base GUITexture Color structure
				tempColor.a = tempAlphaSetting;
				GetComponent<Renderer>().material.color = tempColor;

			}else{
				fadeCompleted = true;
				
			}			
		}		
	}
	
	public void fadeTexture(){
		float alphaSetting = 0;
		if(fadeOut){
			if(GetComponent<GUITexture>().color.a > 0){
				timeLeft = timeLeft - Time.deltaTime;
				alphaSetting = (timeLeft / fadeDuration);
				if(alphaSetting < 0.01f){ // total fade will default to 0.0 the first time around, setting to 0 just saves processor time each loop of Update					
					alphaSetting = 0;
				}
				float tempAlphaSetting = alphaSetting;
				Color tempColor = GetComponent<GUITexture>().color; // This line and the following seemed to be necessary to return the correct Color structure to set theAlpha value in the base GUITexture Color structure
				tempColor.a = tempAlphaSetting;
				GetComponent<GUITexture>().color = tempColor;
			}else{
				fadeCompleted = true;
				
			}
						
		}else{			
			if(GetComponent<GUITexture>().color.a < maxAlpha){ 
				
				timeLeft = timeLeft - Time.deltaTime;
				alphaSetting = 1 - (timeLeft / fadeDuration);
				if(alphaSetting > 0.99f){ // total fade will default to 0.0 the first time around, setting to 1 just saves processor time each loop of Update					
					alphaSetting = 1;
				}
				float tempAlphaSetting = alphaSetting;
				Color tempColor = GetComponent<GUITexture>().color; // This line and the following seemed to be necessary to return the correct Color structure to set theAlpha value in the base GUITexture Color structure
				tempColor.a = tempAlphaSetting;
				GetComponent<GUITexture>().color = tempColor;

			}else{
				fadeCompleted = true;
				
			}			
		}		
	}
	
	public void fadeText(){
		float alphaSetting = 0;
		if(fadeOut){
			// This writes to the font's shared material, so every text using that font fades
			// together.
			if(GetComponent<GUIText>().font.material.color.a > 0){				
				timeLeft = timeLeft - Time.deltaTime;
				alphaSetting = (timeLeft / fadeDuration);
				if(alphaSetting < 0.01f){ // total fade will default to 0.0 the first time around, setting to 0 just saves processor time each loop of Update					
					alphaSetting = 0;
				}
				float tempAlphaSetting = alphaSetting;
				Color tempColor = GetComponent<GUIText>().font.material.color; // This line and the following seemed to be necessary to return the correct Color structure to set theAlpha value in the base GUITexture Color structure
				tempColor.a = tempAlphaSetting;
				GetComponent<GUIText>().font.material.color = tempColor;
								
							
			}else{
				fadeCompleted = true;
				
			}
						
		}else{			
			if(GetComponent<GUIText>().font.material.color.a < maxAlpha){ 
				
				timeLeft = timeLeft - Time.deltaTime;
				alphaSetting = 1 - (timeLeft / fadeDuration);
				if(alphaSetting > 0.99f){ // total fade will default to 0.0 the first time around, setting to 1 just saves processor time each loop of Update					
					alphaSetting = 1;
				}
				float tempAlphaSetting = alphaSetting;
				Color tempColor = GetComponent<GUIText>().font.material.color; // This line and the following seemed to be necessary to return the correct Color structure to set theAlpha value in the base GUITexture Color structure
				tempColor.a = tempAlphaSetting;
				GetComponent<GUIText>().font.material.color = tempColor;

			}else{
				fadeCompleted = true;
				
			}			
		}		
	}
	
	/// <summary>
	/// Forces alpha to 1 for the current fade type, no matter what maxAlpha was recorded.
	/// </summary>
	public void restoreAlpha(){ // 11/26/11 added this to make sure fade-out takes affect, otherwise, leave faded-in. Doing this because of when Bob Sprite faded in to Demo Screen then did a fast fade-out, if even slightly off, leaves it invisible
		
		if(theFadeType == "GUITexture"){
			float alphaSetting = 1;
			float tempAlphaSetting = alphaSetting;
			Color tempColor = GetComponent<GUITexture>().color; // This line and the following seemed to be necessary to return the correct Color structure to set theAlpha value in the base GUITexture Color structure
			tempColor.a = tempAlphaSetting;
			GetComponent<GUITexture>().color = tempColor;
		}else if (theFadeType == "GUIText"){
			float alphaSetting = 1;
			float tempAlphaSetting = alphaSetting;
			Color tempColor = GetComponent<GUIText>().font.material.color; // This line and the following seemed to be necessary to return the correct Color structure to set theAlpha value in the base GUITexture Color structure
			tempColor.a = tempAlphaSetting;
			GetComponent<GUIText>().font.material.color = tempColor;
		}else if (theFadeType == "Renderer"){
			float alphaSetting = 1;
			float tempAlphaSetting = alphaSetting;
			Color tempColor = GetComponent<Renderer>().material.color; // This line and the following seemed to be necessary to return the correct Color structure to set theAlpha value in the base GUITexture Color structure
			tempColor.a = tempAlphaSetting;
			GetComponent<Renderer>().material.color = tempColor;
		}
	}
	
	
	/// <summary>
	/// Sets the alpha at once and does not stop a fade already in progress.
	/// </summary>
	public void setAlpha(float alphaSetting){														
		
		if(theFadeType == "GUITexture"){
			float tempAlphaSetting = alphaSetting;			
			Color tempColor = GetComponent<GUITexture>().color; // This line and the following seemed to be necessary to return the correct Color structure to set theAlpha value in the base GUITexture Color structure
			tempColor.a = tempAlphaSetting;
			GetComponent<GUITexture>().color = tempColor;
		}else if (theFadeType == "GUIText"){
			float tempAlphaSetting = alphaSetting;			
			Color tempColor = GetComponent<GUIText>().font.material.color; // This line and the following seemed to be necessary to return the correct Color structure to set theAlpha value in the base GUITexture Color structure
			tempColor.a = tempAlphaSetting;
			GetComponent<GUIText>().font.material.color = tempColor;
		}else if (theFadeType == "Renderer"){
			float tempAlphaSetting = alphaSetting;			
			Color tempColor = GetComponent<Renderer>().material.color; // This line and the following seemed to be necessary to return the correct Color structure to set theAlpha value in the base GUITexture Color structure
			tempColor.a = tempAlphaSetting;
			GetComponent<Renderer>().material.color = tempColor;
		}
	}
	
	
	public IEnumerator waitForSeconds(float secsToWait) {
	      yield return new WaitForSeconds(secsToWait);
	}

}
