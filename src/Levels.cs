/*
 * Shows and hides a level-select screen by tweening its scene objects with iTween. Start caches
 * the objects by name and stores this instance in the static mee. Levelsup slides and fades the
 * pieces in on staggered delays, sets Menu.inlevel to true, and dims each level by the unlocked
 * count saved in PlayerPrefs. Levelsdown sends the pieces to y -1.5, fades the levels out and sets
 * Menu.inlevel back to false. Start must run before either method, because both use the cached
 * fields.
 */
using UnityEngine;

public class Levels : MonoBehaviour {
	
	//Gameobjects
	public static Levels mee;
	
	//Levels
	GameObject Level1;
	GameObject Level2;
	GameObject Level3;
	GameObject Level4;
	GameObject Level5;
	GameObject Level6;
	GameObject Level7;
	GameObject Level8;
	GameObject Level9;
	GameObject Level10;
	
	//Images
	GameObject Levelbg;
	GameObject Menubg;
	
	//Text
	GameObject Leveltitle;
	
	//Buttons
	GameObject Levelhome;
	GameObject Levelmoregames;
	GameObject Levelbox;
	GameObject Levelnext;
	GameObject Levelprevious;
	GameObject Levelplay;
	
	
	//Footer
	GameObject Footerdown;

	// Use this for initialization
	void Start () {
		
		// Other scripts reach this instance through Levels.mee; it stays null until Start runs and
		// points to whichever instance ran Start last.
		mee = this;
		
		//Images
		Levelbg = GameObject.Find ("Levelbg");
		// GameObject.Find only finds active objects, so any object that is inactive or misnamed
		// when Start runs leaves its field null.
		Menubg = GameObject.Find ("Menubg");
		
		//Text
		Leveltitle = GameObject.Find ("Leveltitle");
		
		//Box
		Levelhome = GameObject.Find ("Levelhome");
		Levelmoregames = GameObject.Find ("Levelmoregames");
		Levelbox = GameObject.Find ("Levelbox");
		Levelnext = GameObject.Find ("Levelnext");
		Levelprevious = GameObject.Find ("Levelprevious");
		Levelplay = GameObject.Find ("Levelplay");
		
		//Footer
		Footerdown = GameObject.Find ("Footerdown");
		
		//Levels
		Level1 = GameObject.Find ("Level1");
		// These exact names must match the "Level"+i names built in the loop at the end of
		// Levelsup.
		Level2 = GameObject.Find ("Level2");
		Level3 = GameObject.Find ("Level3");
		Level4 = GameObject.Find ("Level4");
		Level5 = GameObject.Find ("Level5");
		Level6 = GameObject.Find ("Level6");
		Level7 = GameObject.Find ("Level7");
		Level8 = GameObject.Find ("Level8");
		Level9 = GameObject.Find ("Level9");
		Level10 = GameObject.Find ("Level10");
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void Levelsup(){
		
		Menu.inlevel = true;
		
		//Images
		iTween.MoveTo (Levelbg, iTween.Hash("y", 0, "time", 0.01f, "delay", 0.25, "easetype","easeOutExpo"));
		// Levelbg is snapped to y 0 and alpha 0 in 0.01 s after 0.25 s, then Menubg fades out over
		// 1 s.
		iTween.FadeTo (Levelbg, iTween.Hash("alpha", 0, "time", 0.01f, "delay", 0.25, "easetype","easeOutExpo"));
		iTween.FadeTo (Menubg, iTween.Hash("alpha", 0, "time", 1f, "delay", 0.25, "easetype","easeOutExpo"));
		
		//Text
		iTween.MoveTo (Leveltitle, iTween.Hash("y", 0.88, "time", 1f, "delay", 1, "easetype","easeOutExpo"));
		
		//Button
		iTween.MoveTo (Levelhome, iTween.Hash("y", 0.13, "time", 1f, "delay", 1.75, "easetype","easeOutExpo"));
		iTween.MoveTo (Levelmoregames, iTween.Hash("y", 0.13, "time", 1f, "delay", 1.75, "easetype","easeOutExpo"));
		iTween.MoveTo (Levelbox, iTween.Hash("y", 0.3, "time", 1f, "delay", 1.85, "easetype","easeOutExpo"));
		iTween.MoveTo (Levelnext, iTween.Hash("y", 0.25, "time", 0.01f, "delay", 1.95, "easetype","easeOutExpo"));
		iTween.MoveTo (Levelprevious, iTween.Hash("y", 0.25, "time", 0.01f, "delay", 1.95, "easetype","easeOutExpo"));
		iTween.MoveTo (Levelplay, iTween.Hash("y", 0.25, "time", 0.01f, "delay", 1.95, "easetype","easeOutExpo"));
		iTween.FadeTo (Levelplay, iTween.Hash("alpha", 1, "time", 0.1f, "delay", 1.95, "easetype","easeOutExpo"));
		
		//Footer
		iTween.FadeTo (Level1, iTween.Hash("alpha", 1, "time", 0.4, "delay", 1.25, "easetype", "easeOutExpo"));
		iTween.FadeTo (Level2, iTween.Hash("alpha", 1, "time", 0.5, "delay", 1.25, "easetype", "easeOutExpo"));
		iTween.FadeTo (Level3, iTween.Hash("alpha", 1, "time", 0.55, "delay", 1.25, "easetype", "easeOutExpo"));
		iTween.FadeTo (Level4, iTween.Hash("alpha", 1, "time", 0.6, "delay", 1.25, "easetype", "easeOutExpo"));
		iTween.FadeTo (Level5, iTween.Hash("alpha", 1, "time", 0.65, "delay", 1.25, "easetype", "easeOutExpo"));
		iTween.FadeTo (Level6, iTween.Hash("alpha", 1, "time", 0.5, "delay", 1.25, "easetype", "easeOutExpo"));
		iTween.FadeTo (Level7, iTween.Hash("alpha", 1, "time", 0.5, "delay", 1.25, "easetype", "easeOutExpo"));
		iTween.FadeTo (Level8, iTween.Hash("alpha", 1, "time", 0.5, "delay", 1.25, "easetype", "easeOutExpo"));
		iTween.FadeTo (Level9, iTween.Hash("alpha", 1, "time", 0.5, "delay", 1.25, "easetype", "easeOutExpo"));
		iTween.FadeTo (Level10, iTween.Hash("alpha", 1, "time", 0.5, "delay", 1.25, "easetype", "easeOutExpo"));
		
		iTween.MoveTo(Footerdown, iTween.Hash("y", 0.13, "time", 0.5, "delay", 1.25, "easetype", "easeOutExpo"));
		
		// Levelbox starts fading to 0 at 1 s, before its move to y 0.3 begins at 1.85 s.
		iTween.FadeTo (Levelbox, iTween.Hash("alpha", 0.0f, "time", 0.5, "delay", 1, "easetype","easeOutExpo"));
		
		// This is an exact float comparison, so Levelprevious is dimmed to 0.2 only when
		// LevelsDrag sits at exactly x 0. Any other x leaves its alpha unchanged.
		if (GameObject.Find ("LevelsDrag").transform.position.x == 0){
			iTween.FadeTo (Levelprevious, iTween.Hash("alpha", 0.2, "time", 0.3, "delay", 0.3, "easetype", "easeOutExpo"));
		}
		
		// MoveFrom starts LevelsDrag at x -1.5 and eases it back to its current x over 2 s.
		iTween.MoveFrom(GameObject.Find ("LevelsDrag").gameObject, iTween.Hash("x", -1.5, "time", 2, "delay", 0.3, "easetype", "easeInQuart"));
		
		// For i from 1 to 10: with LevelsUnlocked at 3, Level1 to Level3 fade to 0.5 over 0.5 s,
		// and Level4 to Level10 fade to 0.3 over 5 s. If the key was never saved, GetInt returns 0
		// and every level takes the 0.3 branch.
		for ( var i  = 1; i  < 11 ; i ++){
			if(i <= PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)){
				iTween.FadeTo(GameObject.Find("Level"+i), iTween.Hash("alpha", 0.5, "time", 0.5, "delay", 1.5, "easeType", "easeOutExpo"));
			}else{
				iTween.FadeTo(GameObject.Find("Level"+i), iTween.Hash("alpha", 0.3, "time", 5, "delay", 1.5, "easeType", "easeOutExpo"));
			}
		}
	}
	
	public void Levelsdown(){	
		// The reverse of Levelsup, with shorter times. Most pieces finish by about 0.75 s.
		Menu.inlevel = false;
		
		//Images
		iTween.MoveTo (Levelbg, iTween.Hash("y", -1.5, "time", 0.25f, "delay", 0.25, "easetype","easeInExpo"));
		// Levelbg ends its slide at 0.5 s but only fades at 2.25 s, so it is still visible while
		// it moves.
		iTween.FadeTo (Levelbg, iTween.Hash("alpha", 0, "time", 0.25f, "delay", 2.25, "easetype","easeInExpo"));
		// Menubg comes back to 0.4 almost at once, leaving no gap between the two backgrounds.
		iTween.FadeTo (Menubg, iTween.Hash("alpha", 0.4f, "time", 0.01f, "delay", 0.05, "easetype","easeInExpo"));
		
		//Text
		iTween.MoveTo (Leveltitle, iTween.Hash("y", 1.5, "time", 0.25f, "delay", 0.5, "easetype","easeInExpo"));
		
		//Buttons
		iTween.MoveTo (Levelhome, iTween.Hash("y", -1.5, "time", 0.25f, "delay", 0, "easetype","easeInExpo"));
		iTween.MoveTo (Levelmoregames, iTween.Hash("y", -1.5, "time", 0.25f, "delay", 0, "easetype","easeInExpo"));
		iTween.MoveTo (Levelplay, iTween.Hash("y", -1.5, "time", 0.25f, "delay", 0.5, "easetype","easeInExpo"));
		iTween.MoveTo (Levelbox, iTween.Hash("y", -1.5, "time", 0.25f, "delay", 0.25, "easetype","easeInExpo"));
		// Levelnext and Levelprevious get no fade here, so Levelprevious keeps any 0.2 alpha it
		// was given in Levelsup.
		iTween.MoveTo (Levelnext, iTween.Hash("y", -1.5, "time", 0.1f, "delay", 0, "easetype","easeOutExpo"));
		iTween.MoveTo (Levelprevious, iTween.Hash("y", -1.5, "time", 0.1f, "delay", 0, "easetype","easeOutExpo"));
		
		//Footer
		iTween.MoveTo(Footerdown, iTween.Hash("y", -1.5, "time", 0.25f, "delay", 0, "easetype","easeInExpo"));
		
		// Level1 to Level5 and Level6 to Level10 use the same delay steps, 0.05 to 0.25 s, so the
		// two groups fade out in parallel.
		iTween.FadeTo (Level1, iTween.Hash("alpha", 0, "time", 0.1f, "delay", 0.05, "easetype", "easeOutExpo"));
		iTween.FadeTo (Level2, iTween.Hash("alpha", 0, "time", 0.1f, "delay", 0.1, "easetype", "easeOutExpo"));
		iTween.FadeTo (Level3, iTween.Hash("alpha", 0, "time", 0.1f, "delay", 0.15, "easetype", "easeOutExpo"));
		iTween.FadeTo (Level4, iTween.Hash("alpha", 0, "time", 0.1f, "delay", 0.2, "easetype", "easeOutExpo"));
		iTween.FadeTo (Level5, iTween.Hash("alpha", 0, "time", 0.1f, "delay", 0.25, "easetype", "easeOutExpo"));
		
		iTween.FadeTo (Level6, iTween.Hash("alpha", 0, "time", 0.1f, "delay", 0.05, "easetype", "easeOutExpo"));
		iTween.FadeTo (Level7, iTween.Hash("alpha", 0, "time", 0.1f, "delay", 0.1, "easetype", "easeOutExpo"));
		iTween.FadeTo (Level8, iTween.Hash("alpha", 0, "time", 0.1f, "delay", 0.15, "easetype", "easeOutExpo"));
		iTween.FadeTo (Level9, iTween.Hash("alpha", 0, "time", 0.1f, "delay", 0.2, "easetype", "easeOutExpo"));
		iTween.FadeTo (Level10, iTween.Hash("alpha", 0, "time", 0.1f, "delay", 0.25, "easetype", "easeOutExpo"));
		
		// Levelplay fades at 0.25 s, before its slide down starts at 0.5 s.
		iTween.FadeTo(Levelplay, iTween.Hash("alpha", 0, "time", 0.1f, "delay", 0.25, "easetype","easeOutExpo"));
		
	}
	
}
