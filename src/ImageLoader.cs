/*
 * Shows a full-screen menu ad: when loadImageForMenuAd gets "1", a coroutine downloads the image,
 * and OnGUI draws it as a screen-sized button that opens GameConfigs.menuAdClickLink once pressed
 * and then hides it.
 */
using UnityEngine;
using System.Collections;

public class ImageLoader : MonoBehaviour {
	public static ImageLoader mee;
	public bool isPortraitGame;
	Texture2D menuAdTexture;

	void Awake() {
		mee=this;
	}
	public void loadImageForMenuAd(string showMenuAd, string imgPath)
	{
		if(showMenuAd=="1")
			StartCoroutine(loadMenuAd(imgPath));
	}
	IEnumerator loadMenuAd(string imgPath)
	{
		WWW www = new WWW(imgPath);
		yield return www;
		if (www.error == null)
			menuAdTexture=www.texture;
		else
			Debug.Log("Menu Ad ERROR: " + www.error);
	}
	void OnGUI()
	{
		if(menuAdTexture!=null && GUI.Button(new Rect(0,0,Screen.width,Screen.height),menuAdTexture))
		{
			Application.OpenURL(GameConfigs.menuAdClickLink);
			menuAdTexture=null;
		}
	}
}
