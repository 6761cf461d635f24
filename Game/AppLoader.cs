/*
 * Hides the loading image and scales every GUITexture's pixel inset from a 320x480 layout to the
 * real screen size. It then shows the image, waits one second and loads the "SaveBetsy" level
 * asynchronously.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class AppLoader : MonoBehaviour{
    public Transform LoadingBackground;
	public GUITexture LoadingTexture;

    
    public virtual IEnumerator Start(){
        LoadingTexture.enabled = false;
        setupGraphicsRes();
        yield return new WaitForSeconds(1);
        AsyncOperation async = Application.LoadLevelAsync("SaveBetsy");
        yield return async;
        Debug.Log("Loading complete");    
	}
    public virtual void setupGraphicsRes(){
		float OrigScreenWidth = 320F;
		float OrigScreenHeight = 480F;
		float Screenwidth = Screen.width;
		float Screenheight = Screen.height;
		// On a 640x960 screen both ratios are 2, so an inset of (10,20,100,50) becomes
		// (20,40,200,100).
		float ScreenWidthRatio = Screenwidth/OrigScreenWidth;
		float ScreenHeightRatio = Screenheight/OrigScreenHeight;
		GUITexture[] pObjects;
		pObjects = ((GUITexture[]) Object.FindObjectsOfType( typeof(GUITexture) ));
		GUITexture GUITexturePixel;
		for(int n = 0; n < pObjects.Length; n++){
			GUITexturePixel = pObjects[n];
			Rect inset = GUITexturePixel.pixelInset;
			inset.width = (inset.width*ScreenWidthRatio);
			inset.height = (inset.height*ScreenHeightRatio);
			inset.x = (inset.x*ScreenWidthRatio);
			inset.y = (inset.y*ScreenHeightRatio);
			GUITexturePixel.pixelInset = inset;
			}
        // The loading image is shown again only after every inset has been scaled.
        LoadingTexture.enabled = true;
		
		}
    public virtual void Main(){}
}
