/*
 * Persistent startup object that schedules an AdMob interstitial request after 1 second and a
 * MainMenu load after 2 seconds, then downloads a remote XML config. The mpad node picks a
 * portrait or landscape menu-ad image and a click link. The g node for gameXML_ID supplies an
 * underscore-split value list. showOurAd needs that parsed data and does nothing until it exists.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Xml;
using System.Collections.Generic;
using MiniJSON;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using Prime31;

public class GameConfigs : MonoBehaviour {
	public static GameConfigs mee ;
	public XmlDocument xmlDoc;
	
	private string menuAdImgPath=string.Empty;
	public string xmlPaths3= "http://menuads.example/games/MenuAdForAll_Android.xml";
	public int gameXML_ID=9;
	public static string menuAdClickLink=string.Empty;
	
	void Awake()   {     
		mee=this;
		// Keeps this object alive through the MainMenu load so later ad calls still reach it.
		DontDestroyOnLoad (this.gameObject);
	}
	public static bool LoadedNextScene;
	IEnumerator Start (){		
		Invoke("RequestAdmob",1f);
		Invoke("LoadMenu" , 2f);	
		if(!PlayerPrefs.HasKey("isFirstTime"))
		{			
			PlayerPrefs.SetInt("isFirstTime",1);
		}		
		WWW www = new WWW(xmlPaths3);
		yield return www;
		
		if (www.error == null)
		{
			xmlparseNSetData(www.text);
		} else
		{
			Debug.Log("Unity XMl S3 ERROR111: " + www.error);
		}
	}	
	
	bool needMenuAd;
	string[] MenuAdValue; 
	void xmlparseNSetData(string wwwtext)
	{
		Debug.Log("need menu addddd"+needMenuAd);
		Debug.Log("link.. "+wwwtext);
		xmlDoc = new XmlDocument();
		// A null resolver stops LoadXml from fetching external entities referenced by the
		// downloaded text.
		xmlDoc.XmlResolver = null;
		xmlDoc.LoadXml(wwwtext);
		XmlNode node;		
		
		XmlNode mpadNode = xmlDoc.SelectNodes("gameconfigs/mpad")[0];
		if(mpadNode.Attributes.GetNamedItem("need").Value=="true")
		{
			if(ImageLoader.mee.isPortraitGame)
			{
				menuAdImgPath= mpadNode.Attributes.GetNamedItem("portrait").Value;
			}
			else
			{
				menuAdImgPath= mpadNode.Attributes.GetNamedItem("landscape").Value;
			}			
			needMenuAd=true;
			menuAdClickLink=mpadNode.Attributes.GetNamedItem("linkto").Value;
			print("menu link to "+menuAdClickLink);
		}
		print("menu link to a ");
		// With gameXML_ID 9 this reads gameconfigs/g9, and an st value "a_b" becomes {"a","b"}.
		node = xmlDoc.SelectNodes("gameconfigs/g"+gameXML_ID)[0];
		MenuAdValue = node.Attributes.GetNamedItem("st").Value.Split('_');
		
		
		if(!needMenuAd)
		{
			Debug.Log("Loading here");
			Invoke("LoadMenu",2f);	
		}
		else
		{
		}		
	}
	
	int ourad;
	public void showOurAd()
	{
		if(Application.internetReachability != NetworkReachability.NotReachable)
		{		
			if(PlayerPrefs.GetInt("NoAdsBuy")!=1 && MenuAdValue!=null)
			{
				// The first call loads the ad and sets ourad to 2, and the next two calls only
				// decrement it, so the ad loads on every third online call.
				if(ourad==0)
				{
					ourad=2;
					ImageLoader.mee.loadImageForMenuAd(MenuAdValue[0],menuAdImgPath);
				}			
				else			
					ourad--;
			}	
		}
	}
	public void ShowMoreGames()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Game+Studio");
	}
	void LoadMenu()
	{		
		Application.LoadLevel("MainMenu");
	}	
	
	void RequestAdmob()
	{
		if(PlayerPrefs.GetInt("NoAdsBuy")!=1)
		{		
			AdMobAndroid.requestInterstital("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
		}
	}
	
	public void ShowAd()
	{
		if(PlayerPrefs.GetInt("NoAdsBuy")!=1)
		{
			if(AdMobAndroid.isInterstitalReady())
			{
				AdMobAndroid.displayInterstital();
				// Requests the next interstitial two minutes after one is shown.
				Invoke("RequestAdmob",120f);
			}
			else
			{			
				// Falls back to Unity Ads when no AdMob interstitial is ready.
				Advertisement.Show();			
			}
		}
	}	
}
