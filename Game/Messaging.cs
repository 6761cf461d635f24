using UnityEngine;
using System.Collections;

/// <summary>
/// The message box: two title lines and a message over a background picture. The pictures are
/// children of this object, named as imageName names them.
/// </summary>
[System.Serializable]
public class Messaging : MonoBehaviour {
	public GUIText Title1Text;
	public GUIText Title2Text;
	public GUIText MessageText;
	private int messagesShown;

	/// <summary>
	/// Called as a statement, so it starts its own coroutine: the box shows after delayStart for
	/// showTime seconds.
	/// </summary>
	public virtual void ShowMessage(string title1, string title2, string message, float delayStart, float showTime, string imageName)
	{
		StartCoroutine(showMessageBox(title1, title2, message, delayStart, showTime, imageName));
	}

	IEnumerator showMessageBox(string title1, string title2, string message, float delayStart, float showTime, string imageName)
	{
		// A newer message takes the box over; this one then leaves it alone.
		int thisMessage = ++messagesShown;
		yield return new WaitForSeconds(delayStart);
		if (thisMessage != messagesShown) yield break;
		Transform background = transform.Find(imageName);
		Title1Text.text = title1;
		Title2Text.text = title2;
		MessageText.text = message;
		showBox(background, true);
		yield return new WaitForSeconds(showTime);
		if (thisMessage == messagesShown) showBox(background, false);
	}

	void showBox(Transform background, bool show)
	{
		if (background) background.GetComponent<GUITexture>().enabled = show;
		Title1Text.enabled = show;
		Title2Text.enabled = show;
		MessageText.enabled = show;
	}
}
