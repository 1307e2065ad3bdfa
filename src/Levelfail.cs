/*
 * Shows the level-fail screen. It moves the driving controls to x=10, animates the title and
 * buttons in with iTween, and fades the background over five seconds before freezing time. An ad
 * call follows after two seconds, and each mouse press is tested against the Home and Restart
 * rects.
 */
using UnityEngine;

public class Levelfail : MonoBehaviour {

	// Use this for initialization
	void Start () {
			// Placing Left, Accel, Right and Basetexture at x=10 puts them beyond the 0 to 1
			// viewport range that GUI elements are drawn in, which hides them.
			GameObject.Find("Left").transform.position = new Vector3(10,0,0);
			GameObject.Find("Accel").transform.position = new Vector3(10,0,0);
			GameObject.Find("Right").transform.position = new Vector3(10,0,0);
			GameObject.Find("Basetexture").transform.position = new Vector3(10,0,0);
			iTween.MoveTo (GameObject.Find ("Title").gameObject, iTween.Hash ("y", 0.81, "time", 1, "delay", 0, "easetype", "easeOutExpo"));
			iTween.ScaleTo (GameObject.Find ("Title").gameObject, iTween.Hash ("y", -0.09, "time",0.3, "delay", 0, "easetype", "linear"));
			iTween.ScaleTo (GameObject.Find ("Title").gameObject, iTween.Hash ("y", +0.09, "time",0.3, "delay", 0.3, "easetype", "linear"));

			iTween.MoveTo (GameObject.Find ("Home").gameObject, iTween.Hash ("y", 0.62, "time", 0.5, "delay", 0.5, "easetype", "easeOutExpo"));
			iTween.MoveTo (GameObject.Find ("Moregames").gameObject, iTween.Hash ("y", 0.47, "time", 0.5, "delay", 0.5, "easetype", "easeOutExpo"));
			iTween.MoveTo (GameObject.Find ("Restart").gameObject, iTween.Hash ("y", 0.47,"time",1f, "delay", 0.5, "easetype", "easeOutExpo"));
			iTween.FadeTo (GameObject.Find ("Box").gameObject, iTween.Hash ("alpha", 0.5, "time", 0.5, "delay", 0.5, "easetype", "easeOutExpo"));
			// When this fade ends, oncomplete calls StopTime on this object, which sets timeScale
			// to 0 and pauses time-driven updates.
			iTween.FadeTo (GameObject.Find ("Bg").gameObject, iTween.Hash ("alpha", 0.5, "time", 5, "delay", 0,"oncomplete","StopTime","oncompletetarget",gameObject));
		
		#region INTEGER_ADD
        
        // The 2-second delay is shorter than the 5-second fade, so the ad call fires before
        // StopTime sets timeScale to 0.
        Invoke("Showad",2f);
		
		#endregion
	}
	void StopTime(){
		Time.timeScale = 0;
	}
	#region INTEGER_ADD
    void Showad()
    {
        print("level fail add Shown");
        if (Application.platform == RuntimePlatform.Android)
        {
         IntegerAdsManager.Instance.ShowPopupAd(GameState.LEVEL_FAIL);
        IntegerAdsManager.Instance.ShowAd(GameState.LEVEL_FAIL);
        }
        else 
        {
            print("Add is Calling In PC");
        }
    }
#endregion
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown(0)){
			clickcontrol (Input.mousePosition);
		}
	}
	
	void clickcontrol(Vector2 pos){
		if(GameObject.Find("Home").guiTexture.GetScreenRect().Contains(pos)){Application.LoadLevel("Menu");}
		// timeScale is set back to 1 before the current scene reloads, because the value persists
		// across scene loads.
		if(GameObject.Find("Restart").guiTexture.GetScreenRect().Contains(pos)){Time.timeScale=1;Application.LoadLevel(Application.loadedLevelName);}
		
	}
	
}
