/*
 * Shows the in-app purchase buttons. Start hides each button whose purchase is already recorded in
 * PlayerPrefs. A tap inside a still-active button starts the matching purchase through the billing
 * plugin.
 */
using UnityEngine;

public class Store_RS : MonoBehaviour {


	public GUITexture Btn_Buy_NoAds,Btn_Buy_UnLckAllLevels,Btn_Buy_UnLckAllTrains;
	
	
	void Start () {
	
		checkLocks();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Input.GetMouseButtonDown(0))
		{
		clickControl(Input.mousePosition);
		}
	}
	
	void clickControl(Vector2 position){
		// The activeInHierarchy check stops hidden buttons, whose screen rect can still contain
		// the tap, from starting a purchase.
		if(Btn_Buy_NoAds.GetScreenRect().Contains(position) && Btn_Buy_NoAds.gameObject.activeInHierarchy){
			GoogleIAB.purchaseProduct("com.integer.traindriversimulatorpro.noads");
			print("Btn_Buy_NoAdds Is Released");
		}
		
		if(Btn_Buy_UnLckAllLevels.GetScreenRect().Contains(position) && Btn_Buy_UnLckAllLevels.gameObject.activeInHierarchy)
		{
			print("Btn_Buy_UnLckAllLevels Is Released");
			GoogleIAB.purchaseProduct("com.integer.traindriversimulatorpro.unlockalllevels");
		
		}
		
		if(Btn_Buy_UnLckAllTrains.GetScreenRect().Contains(position) && Btn_Buy_UnLckAllTrains.gameObject.activeInHierarchy)
		{
			print("Btn_Buy_UnLckAllTrains Is Released");
			GoogleIAB.purchaseProduct("com.integer.traindriversimulatorpro.unlockalltrains");
			
		}
	}
	
	void checkLocks(){
		if(PlayerPrefs.GetString(gameEnum.NoAdsDone)=="true"){Btn_Buy_NoAds.gameObject.SetActive(false);}
		// The levels button hides once 10 or more levels are unlocked. The trains button hides
		// only when all of trains 2 to 5 read "true".
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=10){Btn_Buy_UnLckAllLevels.gameObject.SetActive(false);}
		if(PlayerPrefs.GetString(gameEnum.Train2unlocked)=="true" && PlayerPrefs.GetString(gameEnum.Train3unlocked)=="true" && PlayerPrefs.GetString(gameEnum.Train4unlocked)=="true" && PlayerPrefs.GetString(gameEnum.Train5unlocked)=="true"){Btn_Buy_UnLckAllTrains.gameObject.SetActive(false);}
	
	}

}
