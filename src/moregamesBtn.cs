using UnityEngine;
public class moregamesBtn : MonoBehaviour {

private GameObject count;
private GUIText countext;
private GUITexture notification;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

		if(Input.GetMouseButtonDown(0)) {
			downFun();
		}
	}

	private void downFun(){
		// Only clicks that land on this button's texture open the more-games page.
		if (guiTexture.HitTest (Input.mousePosition)) {
			
			print("moregames Button");
			
			IntegerAdsManager.Instance.ShowMoreGames ();
		}
	}

}
