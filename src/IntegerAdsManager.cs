/*
 * Shows interstitial and popup ads depending on the game state, and handles promo code unlocks.
 * One instance persists across scenes. Awake loads the ad IDs before Start requests the first
 * interstitial. ShowAd limits interstitials with the adShownTime timestamp and AdIDs.AdDelayTime,
 * and schedules the next request shortly before that window ends. Popup ads are built from a
 * Resources prefab and later hidden or shown by toggling their renderers and colliders. Promo
 * codes unlock content through PlayerPrefs keys.
 */
using UnityEngine;
using System;
using System.Collections;

public class IntegerAdsManager : IntegerReadXML
{
		public static bool IsAdmobReadyToDisplay;
	
		static IntegerAdsManager _instance;

		DateTime adShownTime;

		/// <summary>
		/// Looks up the scene instance on first access and caches it; returns null if none exists.
		/// </summary>
		public static IntegerAdsManager Instance {
				get {
						if (_instance == null) {
								_instance = FindObjectOfType<IntegerAdsManager> ();
						}

						return _instance;
				}
		}

		void Awake ()
		{
				DontDestroyOnLoad (this);

				this.GameObjName = this.name;

				// Must run before Start, which requests ads with AdIDs.Admob_ID.
				AdIDs.GetAllIDs ();

				Debug.Log ("Admob id : " + AdIDs.Admob_ID + " :: GameObj name :: " + this.GameObjName);
		}

		void Start ()
		{
				BribeviaDebug.Log ("Authenticating play game services ");
				// XML loading runs as a coroutine, so RequestAds runs without waiting for it to
				// finish.
				StartCoroutine ( LoadXMLData ());
				RequestAds ();
		}

		public void ShowAd (GameState currentState)
		{
				if (currentState == GameState.LEVEL_COMPLETE || currentState == GameState.LEVEL_FAIL) {
						if (IsInternetAvailable ()) {
								ShowGplus ();
						}
				} else {
						HideGplus ();
				}

				// The G+ toggle above runs even when ads are disabled.
				if (PlayerPrefs.GetString ("NoAds", "false") == "true") {
						return;
				}
		
				// adShownTime starts at DateTime.MinValue, so the first call passes; with
				// AdDelayTime 60 and the last ad 40 s ago, this returns.
				if (DateTime.Now.Subtract (adShownTime).TotalSeconds < AdIDs.AdDelayTime) {
						return;
				}

				// The state's number as text is searched for in each configured list; a match here
				// only restarts the delay window.
				if (AppodealData.Contains (((int)currentState).ToString ())) {
						adShownTime = DateTime.Now;//set ad shown time
				}

				if (AdmobXmlData.Contains (((int)currentState).ToString ())) {
						adShownTime = DateTime.Now;//set ad shown time
						// Requests a fresh interstitial 15 s before the window closes: delay 60
						// means a request after 45 s.
						Invoke ("nextAdRequestTime", AdIDs.AdDelayTime - 15);
						AdMobAndroid.displayInterstital ();
				} else if (currentState == GameState.MENU && IsMenuAdOn) {
						IsMenuAdOn = false;
				}
		}

		/// <summary>
		/// Called by name through Invoke, so renaming it breaks the scheduled request.
		/// </summary>
		void nextAdRequestTime ()
		{
				IsAdmobReadyToDisplay = false;
				AdMobAndroid.requestInterstital (AdIDs.Admob_ID);
		}
	
		public void ShowAppodeal ()
		{
		}
	
		public void ShowPopupAd (GameState currentState)
		{
				if (!CurrentIDPopupInfo.Contains (((int)currentState).ToString ())) {
						return;
				}

				switch (currentState) {
				case GameState.MENU:
						InstantiatePopupAd (MenuPopup, CurrentIDLeftPopupInfo.Contains (((int)currentState).ToString ()), CurrentIDRightPopupInfo.Contains (((int)currentState).ToString ()));
						break;
				case GameState.LEVEL_COMPLETE:
						InstantiatePopupAd (LevelCompletePopup, CurrentIDLeftPopupInfo.Contains (((int)currentState).ToString ()), CurrentIDRightPopupInfo.Contains (((int)currentState).ToString ()));
						break;
				case GameState.LEVEL_FAIL:
						InstantiatePopupAd (LevelFailPopup, CurrentIDLeftPopupInfo.Contains (((int)currentState).ToString ()), CurrentIDRightPopupInfo.Contains (((int)currentState).ToString ()));
						break;
				default:
						break;
				}
		}

		/// <summary>
		/// Each call instantiates a new popup; with null adDetails the prefab's own textures and
		/// URLs stay.
		/// </summary>
		public void InstantiatePopupAd (AdDetails adDetails, bool isLeftOn, bool isRightOn)
		{
				GameObject popUp= Instantiate(Resources.Load( "Prefabs/PopupAd")) as GameObject;

				IntegerPopupAd popUpAd = popUp.GetComponent<IntegerPopupAd> ();

				if (adDetails != null && adDetails.LeftIconTexture != null) {
						popUpAd.LeftIconTexture = adDetails.LeftIconTexture;
				}
				if (adDetails != null && adDetails.RightIconTexture != null) {
						popUpAd.RightIconTexture = adDetails.RightIconTexture;
				}
				if (adDetails != null) {
						popUpAd.LeftURL = adDetails.LeftIconURL;
				}
				if (adDetails != null) {
						popUpAd.RightURL = adDetails.RightIconURL;
				}
				if (!isLeftOn) {
						popUpAd.LeftIcon.SetActive (false);
				}
				if (!isRightOn) {
						popUpAd.RightIcon.SetActive (false);
				}
				popUpAd.PublisherName = this.MoreGamesPackageName;
				popUpAd.SetPositions ();
		}
		public void ShowPopupAd ()
		{
				IntegerPopupAd popUp = FindObjectOfType<IntegerPopupAd> ();
				if (popUp) {
						Renderer[] popUpRenderer = popUp.GetComponentsInChildren<Renderer> ();
						foreach (Renderer render in popUpRenderer) {
								render.enabled = true;
						}
						BoxCollider[] popUpCollider = popUp.GetComponentsInChildren<BoxCollider> ();
						foreach (BoxCollider collider in popUpCollider) {
								collider.enabled = true;
						}
				}
		}

		public void HidePopupAd ()
		{
				IntegerPopupAd popUp = FindObjectOfType<IntegerPopupAd> ();
				if (popUp) {
						Renderer[] popUpRenderer = popUp.GetComponentsInChildren<Renderer> ();
						foreach (Renderer render in popUpRenderer) {
								// The root's renderer stays on while children are hidden; every
								// collider is disabled so nothing can be clicked.
								if (render.gameObject != popUp.gameObject) {
										render.enabled = false;
								}
						}
						BoxCollider[] popUpCollider = popUp.GetComponentsInChildren<BoxCollider> ();
						foreach (BoxCollider collider in popUpCollider) {
								collider.enabled = false;
						}
				}
		}

		IEnumerator NextAdDelay (float waitTime)
		{
				CanShowAd = false;
				yield return new WaitForSeconds (waitTime);
				CanShowAd = true;
		}

		void RequestAds ()
		{			
				AdMobAndroid.requestInterstital (AdIDs.Admob_ID);
		}

		void PromoCallBack (string enteredCode)
		{
				// Comparison ignores case; a PlayerPrefs key named after the code marks it used.
				if (enteredCode.ToLower () == PromoCode.ToLower ()) {
						if (PlayerPrefs.HasKey (PromoCode)) {
								ShowToast ("PromoCode used already");
						} else {
								PromoCodeSuccess ();
						}

				} else {
						ShowToast ("PromoCode is incorrect..");
				}
		}

	    /// <summary>
	    /// Sets the unlocked level count to 11 and unlocks trains 2 to 5, then writes the key
	    /// PromoCallBack checks.
	    /// </summary>
	    public void PromoCodeSuccess() {
	        // Achivement to unlock all levels
	        PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 11);
	        //Train2
	        PlayerPrefs.SetString(gameEnum.Train2unlocked, "true");
	        //Train3
	        PlayerPrefs.SetString(gameEnum.Train3unlocked, "true");
	        //Train4
	        PlayerPrefs.SetString(gameEnum.Train4unlocked, "true");
	        //Train5
	        PlayerPrefs.SetString(gameEnum.Train5unlocked, "true");

	        PlayerPrefs.SetString(PromoCode, "UsedPromo");

	        ShowToast("PromoCode is correct..");
	        Debug.Log("Promocode used successfully");
	    }

		void OnGUI ()
		{
		}
}
