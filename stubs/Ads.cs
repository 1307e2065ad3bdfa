// Stand-ins for the ad plug-ins of the phone build (the ad settings reader, AdMob and the popup
// ad) and for the promo server. Nothing is shown: each prints what the phone would show. The
// promo server is not rebuilt: PromoCode is a fresh random value at each start, so every code a
// player enters is refused.
using System;
using System.Collections;
using System.IO;
using System.Net.NetworkInformation;
using System.Xml.Linq;
using UnityEngine;

/// <summary>Base of the ad manager: reads AdSettings.xml and shows the phone's popups.</summary>
public class IntegerReadXML : MonoBehaviour
{
	public string GameObjName;
	public string AdmobXmlData = "", AppodealData = "", CurrentIDPopupInfo = "", CurrentIDLeftPopupInfo = "", CurrentIDRightPopupInfo = "";
	public string MoreGamesPackageName = "";
	public bool IsMenuAdOn, CanShowAd = true;
	public AdDetails MenuPopup, LevelCompletePopup, LevelFailPopup;
	public string PromoCode = Guid.NewGuid().ToString("N");

	/// <summary>Game states are listed by their numbers, comma separated.</summary>
	public IEnumerator LoadXMLData()
	{
		XElement settings = AdIDs.Settings();
		AdmobXmlData = (string)settings.Element("Interstitial");
		AppodealData = (string)settings.Element("Appodeal");
		CurrentIDPopupInfo = (string)settings.Element("Popup");
		CurrentIDLeftPopupInfo = (string)settings.Element("PopupLeft");
		CurrentIDRightPopupInfo = (string)settings.Element("PopupRight");
		MoreGamesPackageName = (string)settings.Element("MoreGames");
		IsMenuAdOn = (bool)settings.Element("MenuAd");
		MenuPopup = AdDetails.Read(settings.Element("MenuPopup"));
		LevelCompletePopup = AdDetails.Read(settings.Element("LevelCompletePopup"));
		LevelFailPopup = AdDetails.Read(settings.Element("LevelFailPopup"));
		yield break;
	}

	public bool IsInternetAvailable() { return NetworkInterface.GetIsNetworkAvailable(); }
	public void ShowToast(string text) { Console.WriteLine("Toast: " + text); }
	public void ShowGplus() { Console.WriteLine("Google+ button shown"); }
	public void HideGplus() { Console.WriteLine("Google+ button hidden"); }
	public void ShowMoreGames() { Console.WriteLine("More games: publisher page " + MoreGamesPackageName); }
	public void ShowRatePopup() { Console.WriteLine("Rate this game popup"); }
	public void Share() { Console.WriteLine("Share sheet"); }

	/// <summary>Shows the promo prompt and hands the code typed on the next input line to PromoCallBack.</summary>
	public void ShowPromoPopup(string text)
	{
		Console.WriteLine("Promo code popup: " + text);
		gameObject.SendMessage("PromoCallBack", Console.ReadLine() ?? "");
	}
}

public static class AdIDs
{
	public static string Admob_ID;
	public static int AdDelayTime;

	public static void GetAllIDs()
	{
		XElement settings = Settings();
		Admob_ID = (string)settings.Element("AdmobID");
		AdDelayTime = (int)settings.Element("AdDelayTime");
	}

	internal static XElement Settings() { return XElement.Load(Path.Combine(AppContext.BaseDirectory, "AdSettings.xml")); }
}

public class AdDetails
{
	public Texture2D LeftIconTexture, RightIconTexture;
	public string LeftIconURL, RightIconURL;

	internal static AdDetails Read(XElement e)
	{
		return e == null ? null : new AdDetails { LeftIconURL = (string)e.Attribute("left"), RightIconURL = (string)e.Attribute("right") };
	}
}

/// <summary>The popup ad prefab's component: places its two icons and prints them.</summary>
public class IntegerPopupAd : MonoBehaviour
{
	public Texture2D LeftIconTexture, RightIconTexture;
	public string LeftURL, RightURL, PublisherName;
	public GameObject LeftIcon, RightIcon;

	public void SetPositions()
	{
		LeftIcon.transform.position = new Vector3(0.05f, 0.5f, 0);
		RightIcon.transform.position = new Vector3(0.95f, 0.5f, 0);
		LeftIcon.guiTexture.texture = LeftIconTexture;
		RightIcon.guiTexture.texture = RightIconTexture;
		Console.WriteLine("Popup ad by " + PublisherName + (LeftIcon.activeSelf ? ", left icon " + LeftURL : "") + (RightIcon.activeSelf ? ", right icon " + RightURL : ""));
	}
}

public static class BribeviaDebug
{
	public static void Log(string message) { Console.WriteLine(message); }
}

public static class AdMobAndroid
{
	public static void requestInterstital(string id) { Console.WriteLine("Interstitial requested: " + id); }
	public static void displayInterstital() { Console.WriteLine("Interstitial shown"); }
}
