using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Shows one frame of the localisation texture map on this object's GUITexture. The map is a
/// grid of mapRows rows of mapColumns frames each, numbered across then down from the top left,
/// as HighScoresMenu numbers them (4 to a row for the wide images, 8 for the language button, 16
/// for the small buttons).
/// </summary>
[System.Serializable]
public class TextureMapScript : MonoBehaviour {
	public Texture2D textureMap;
	public int mapColumns = 4;
	public int mapRows = 32;
	private Dictionary<int, Texture2D> frames = new Dictionary<int, Texture2D>();

	public virtual void loadTextureMapImage(int frameNo)
	{
		Texture2D frame;
		if (!frames.TryGetValue(frameNo, out frame)) {
			int frameWidth = textureMap.width / mapColumns;
			int frameHeight = textureMap.height / mapRows;
			int column = frameNo % mapColumns;
			// The map repeats, so a frame past the last row wraps round to the top.
			int row = (frameNo / mapColumns) % mapRows;
			// Texture rows are counted from the bottom, the map's from the top.
			frame = new Texture2D(frameWidth, frameHeight);
			frame.SetPixels(textureMap.GetPixels(column * frameWidth, textureMap.height - (row + 1) * frameHeight, frameWidth, frameHeight));
			frame.Apply();
			frame.name = textureMap.name + " frame " + frameNo;
			frames[frameNo] = frame;
		}
		GetComponent<GUITexture>().texture = frame;
	}
}
