/*
 * Builds the level-complete screen. It slides its GUI elements in with iTween and shows the level
 * score, a total score and the saved money. It unlocks the next level when the current one is the
 * highest unlocked. Each time Start runs, the total is added to Money in PlayerPrefs. An ad call
 * is scheduled 1.6 seconds later, and Update tests each mouse press against the buttons'
 * GUITexture screen rects.
 */
using UnityEngine;

public class Levelcomplete : MonoBehaviour {

	 public Transform Levelgroup;
    public GameObject whatsapp;
    GameObject Levelscore, Totalscore, Cash;
    public GameObject rank;
	void Start () {
		print ("now levelcomplete Animation is playing");
		audio.Play ();
        Levelscore = GameObject.Find("Levelscore");
        Totalscore = GameObject.Find("Totalscore");
        Cash = GameObject.Find("Cash");
        // The rank picture is loaded from Resources under rank/ with the level number as the file
        // name; Resources.Load returns null when no such asset exists.
        rank.guiTexture.texture = Resources.Load("rank/" + Leveltarget.currentlevel) as Texture2D;
		iTween.MoveTo (GameObject.Find ("Footerdown").gameObject, iTween.Hash ("y", 0.11, "time", 0.5, "delay", 0, "easetype", "easeOutExpo"));
		iTween.MoveTo (GameObject.Find ("Next").gameObject, iTween.Hash ("y", 0.11, "time", 0.5, "delay", 0.5, "easetype", "easeOutExpo"));
		iTween.MoveTo (GameObject.Find ("twitter").gameObject, iTween.Hash ("y", 0.11, "time", 0.5, "delay", 0.5, "easetype", "easeOutExpo"));
		iTween.MoveTo (GameObject.Find ("Moregames").gameObject, iTween.Hash ("x", 0.958, "time", 0.5, "delay", 0.5, "easetype", "easeOutExpo"));
		iTween.MoveTo (GameObject.Find ("Restart").gameObject, iTween.Hash ("y", 0.233, "time", 0.5, "delay", 0.5, "easetype", "easeOutExpo"));
		iTween.MoveTo (GameObject.Find ("faceBookMess").gameObject, iTween.Hash ("y", 0.11, "time", 0.5, "delay", 0.5, "easetype", "easeOutExpo"));
        iTween.MoveTo(GameObject.Find("Scorepopup").gameObject, iTween.Hash("x", 0.868, "time", 0.5, "delay", 0.25, "easetype", "easeOutExpo"));
		iTween.MoveTo (GameObject.Find ("Facebook").gameObject, iTween.Hash ("y", 0.11, "time", 0.5, "delay", 0.5, "easetype", "easeOutExpo"));
		iTween.MoveTo (whatsapp, iTween.Hash ( "y", 0.11, "time", 0.5, "delay", 0.5, "easetype", "easeOutExpo"));
        iTween.MoveTo(Levelscore, iTween.Hash("x", 0.86, "time", 0.5, "delay", 0.5, "easetype", "easeOutExpo"));
        iTween.MoveTo(Totalscore, iTween.Hash("x", 0.86, "time", 0.5, "delay", 0.5, "easetype", "easeOutExpo"));
        iTween.MoveTo(Cash, iTween.Hash("x", 0.86, "time", 0.5, "delay", 0.5, "easetype", "easeOutExpo"));
		// Font size follows screen width: on an 800-pixel-wide screen, 800/40 gives 20.
		Levelscore.guiText.fontSize=Screen.width/40;
		Totalscore.guiText.fontSize=Screen.width/40;
		Cash.guiText.fontSize=Screen.width/40;
        Levelscore.guiText.text = "" + Leveltarget.mee.Levelscore;
		
		// Unlocking happens only when the finished level equals the stored unlocked count, so
		// replaying an earlier level leaves the count unchanged; a count of 3 with level 3 becomes
		// 4.
		if(Leveltarget.currentlevel==PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)){
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)+1);
		}

        float totalscore = 0;
        // When Finishedtime is more than half of Timeseconds the score is multiplied by 2.5,
        // otherwise by 2: a Levelscore of 100 gives 250 or 200.
        if (Leveltarget.mee.Finishedtime > Leveltarget.mee.Timeseconds / 2) {
            totalscore = Leveltarget.mee.Levelscore * 2.5f;
		}
		else{
            totalscore = Leveltarget.mee.Levelscore * 2;
		}
        Totalscore.guiText.text = "" + totalscore;

        // The total is truncated to int before it is added: a Levelscore of 101 times 2.5 gives
        // 252.5, stored as 252.
        PlayerPrefs.SetInt(gameEnum.Money, PlayerPrefs.GetInt(gameEnum.Money) + (int)totalscore);
        Cash.guiText.text = "" + PlayerPrefs.GetInt(gameEnum.Money);
		
#region integeradd
 Invoke ("Showad", 1.6f);
#endregion

	}
	
#region INTEGER_ADD
void Showad()
    {
        print("level complete add Shown");
        if (Application.platform == RuntimePlatform.Android)
        {
                IntegerAdsManager.Instance.ShowPopupAd(GameState.LEVEL_COMPLETE);
        IntegerAdsManager.Instance.ShowAd(GameState.LEVEL_COMPLETE);
        }
        else 
        {
            print("Add is Calling In PC");
        }
        // The rate popup is requested after levels 3, 6 and 8 on every platform, because this
        // check sits outside the Android branch.
        if (Leveltarget.currentlevel == 3 || Leveltarget.currentlevel == 6 || Leveltarget.currentlevel == 8)
        { IntegerAdsManager.Instance.ShowRatePopup(); }
    }
#endregion
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown(0)){
			clickcontrol (Input.mousePosition);
		}
	}
	
	/// <summary>
	/// Each test runs on its own, so one press can match several overlapping buttons, and Find runs
	/// again on every press.
	/// </summary>
	void clickcontrol(Vector2 pos){
		      


        if (GameObject.Find("Next").guiTexture.GetScreenRect().Contains(pos))
        {
            // Menu.islevelcomplete is set false after level 10 and true otherwise, before the menu
            // scene loads.
            if (Leveltarget.currentlevel != 10)
                Menu.islevelcomplete = true;
            else
                Menu.islevelcomplete = false;
            Application.LoadLevel("Menu");
         }
            if (GameObject.Find("Restart").guiTexture.GetScreenRect().Contains(pos)) { Application.LoadLevel("LEVEL" + Leveltarget.currentlevel); }
            // Facebook is tested with HitTest, while the other buttons use
            // GetScreenRect().Contains.
            if (GameObject.Find("Facebook").guiTexture.HitTest(pos))
            {
                print("this is facebook Button");
                IntegerAdsManager.Instance.Share();
            }
            // The Whatsapp, faceBookMess and twitter buttons only print a message.
            if (GameObject.Find("Whatsapp").guiTexture.GetScreenRect().Contains(pos))
            {
                print("this is whats app button");
            }
            if (GameObject.Find("faceBookMess").guiTexture.GetScreenRect().Contains(pos))
            {
                print("this is facebookMess button");
            }
            if (GameObject.Find("twitter").guiTexture.GetScreenRect().Contains(pos))
            {
                print("this is twitter button");
            }

              

	}
	
}
