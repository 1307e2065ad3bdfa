/*
 * Drives the main-menu scene. It animates menu buttons in and out with iTween and hit-tests each
 * click against named GUITexture objects. Clicks switch between the menu, settings, level-select,
 * upgrade and store pages by calling up/down methods on those pages' singletons. Progress (money,
 * unlocked level count, per-train unlock flags) lives in PlayerPrefs and is seeded by
 * Initiateplayerpref during Start before anything reads it. Static fields carry state across
 * scenes, and each click passes from Update to clickcontrol, where the justClicked flag debounces
 * input until AllowTap clears it.
 */
using UnityEngine;

public class Menu : MonoBehaviour
{		
	public Transform Menugroup;
	public Transform Settingsgroup;
	public Transform Levelgroup;
	public Transform Levelsparent;
	public Transform Upgradegroup;
	public Transform Storegroup;
	/// <summary>
	/// Checked in Start. When true, the menu intro is skipped, the upgrade page opens with the
	/// level after Leveltarget.currentlevel preselected, and the flag is cleared.
	/// </summary>
	public static bool islevelcomplete;
	public static bool inupgrade;
	public static bool inlevel;
	/// <summary>
	/// The currently shown train. The Next and Previous handlers keep it between 1 and 5, and every
	/// Awake resets it to 1.
	/// </summary>
	public static int Trainnumber;
	/// <summary>
	/// The level chosen on the level page (1 to 10). Select uses it to build the scene name handed
	/// to the loading scene.
	/// </summary>
	public static int Levelnumber;
	/// <summary>
	/// True while the main menu buttons are on screen. It decides whether the money/store button
	/// hides the menu.
	/// </summary>
	bool ismenu;
	/// <summary>
	/// While true, clickcontrol ignores every click. Start sets it and clears it after 2 seconds,
	/// so taps during the intro animation are dropped.
	/// </summary>
	bool justClicked;
	public static bool isupgrade;
	/// <summary>
	/// Records which page was hidden when the store opened ("Menudown" or "Upgradedown") so
	/// Storehome can restore it. An empty value means there is nothing to restore.
	/// </summary>
	string Lastfunction;
	public GameObject Cash;
	public GameObject settingsMoreGames;
	public GameObject upgradeMoreGames;
	public GameObject menuMoreGames;
	public GameObject lvlselectMoreGames;
	public GameObject storeMoreGames;
	public AudioClip ButtonSound;
	/// <summary>
	/// Gates the Level1 to Level10 hit tests, so level buttons respond only while the level page is
	/// meant to be showing.
	/// </summary>
	public bool NowShowingLevelsPage = false;
	
	void OnGUI ()
	{
	}
	
	void Awake()
	{
		Trainnumber = 1;
	}

	void Start()
	{
	
		justClicked = true;
		Invoke("AllowTap",2f);
		// Invoke and iTween delays run on scaled time, so a timeScale of 0 left by an earlier
		// scene would stall them all.
		Time.timeScale=1f;
		// Must run before the Money read at the end of Start and before any click reads
		// LevelsUnlocked.
		Initiateplayerpref();
		// The font size follows screen width; for example, a 1280 px wide screen gives 32.
		Cash.guiText.fontSize = Screen.width/40;
		Lastfunction = string.Empty;
		inupgrade = false;
		inlevel = false;
		GameObject.Find ("Menubg").guiTexture.pixelInset = new Rect (0f, 0f, Screen.width, Screen.height);
		
		// On a fresh entry, menu buttons slide in with staggered delays. Their y values are
		// viewport fractions, because GUITexture objects are placed in 0..1 screen coordinates.
		if(islevelcomplete == false)
		{
			print("menu Tween");
			iTween.MoveTo (GameObject.Find ("Play").gameObject, iTween.Hash ("y", 0.065, "time", 0.5, "delay", 0.5, "easetype", "spring"));
			iTween.ScaleFrom (GameObject.Find ("Play").gameObject, iTween.Hash ("y", 0, "time", 0.5, "delay", 0.5, "easetype", "easeOutExpo"));
			iTween.MoveTo (GameObject.Find ("Settings").gameObject, iTween.Hash ("y", 0.06, "time", 0.4, "delay", 1.75, "easetype", "easeOutExpo"));
			iTween.MoveTo (GameObject.Find ("Achievements").gameObject, iTween.Hash ("y", 0.131, "time", 0, "delay", 2, "easetype", "easeOutExpo"));
			iTween.ScaleFrom (GameObject.Find ("Achievements").gameObject, iTween.Hash ("y", 0, "x", 0, "time", 0.25, "delay", 2, "easetype", "spring"));
			iTween.MoveTo (GameObject.Find ("Leaderboard").gameObject, iTween.Hash ("y", 0.131, "time", 0, "delay", 2.1, "easetype", "easeOutExpo"));
			iTween.ScaleFrom (GameObject.Find ("Leaderboard").gameObject, iTween.Hash ("y", 0, "x", 0, "time", 0.25, "delay", 2.1, "easetype", "spring"));
			iTween.MoveTo (GameObject.Find ("Moregames").gameObject, iTween.Hash ("y", 0.06, "time", 0.4, "delay", 1.85, "easetype", "easeOutExpo"));
			iTween.MoveTo (GameObject.Find ("storeBtnNew").gameObject, iTween.Hash ("y", 0.868, "time", 0.4, "delay", 1.85, "easetype", "easeOutExpo"));
			
			iTween.MoveTo (GameObject.Find ("Footerup").gameObject, iTween.Hash ("y", 0.61, "time", 0.75, "delay", 1.75, "easetype", "easeOutExpo"));
			iTween.MoveTo (GameObject.Find ("Footerdown").gameObject, iTween.Hash ("y", 0.13, "time", 0.5, "delay", 0.5, "easetype", "easeOutExpo"));
			
			iTween.ScaleTo (GameObject.Find ("Footerdown").gameObject, iTween.Hash ("x", 0.91, "time", 0.5, "delay", 1.5, "easetype", "easeOutExpo"));
			
			ismenu = true;
			isupgrade = false;
		}
		else
		{
			// When returning after a completed level, the code goes straight to the upgrade page.
			// ismenu stays false here, so the store button does not treat the menu as open.
			Upgradepage.mee.Upgradeup();

			Levelnumber = Leveltarget.currentlevel+1;
			islevelcomplete = false;
		}
		Fadein();
		Cash.guiText.text = ""+PlayerPrefs.GetInt(gameEnum.Money);
	}
	
	void  Update ()
	{
		// Handle native touch events
		if(Input.GetMouseButtonDown(0))
		{
			// Handles each press once, on the frame it starts, passing the screen-space position
			// to the hit tests.
			clickcontrol(Input.mousePosition);
		}
	}
	
	void AllowTap()
	{
		justClicked = false;
	}
	
	/// <summary>
	/// Each button check below is an independent if, so a click on overlapping rectangles can
	/// trigger more than one handler. Later handlers also see state already changed by earlier
	/// ones. Every GameObject.Find requires the named object to exist in the scene.
	/// </summary>
	void clickcontrol (Vector2 pos)
	{
		if(!justClicked)
		{
			justClicked = true;
			// While isupgrade is set, the lock is released at once; otherwise input reopens after
			// 1 second.
			if(isupgrade)
				AllowTap ();
			else
				Invoke("AllowTap",1f);

			if(GameObject.Find("Money").guiTexture.GetScreenRect().Contains(pos) ||GameObject.Find("storeBtnNew").guiTexture.GetScreenRect().Contains(pos))			
				{
					
					print("moneyu" + ismenu);
					// If ismenu and isupgrade are both true, both branches run and Lastfunction
					// ends as "Upgradedown".
					if(ismenu)
					{
						Menudown();
						Storepage.mee.Storeup();
						 
						ismenu=false;
						Lastfunction = "Menudown";
					}
					if(isupgrade)
					{
						Upgradepage.mee.Upgradedown();
						Storepage.mee.Storeup();
						
						Lastfunction = "Upgradedown";
					}
				
			}
			
			// Restores whichever page Lastfunction recorded. When it is empty, the store stays up.
			if(GameObject.Find("Storehome").guiTexture.GetScreenRect().Contains(pos))			
			{
				if(Lastfunction == "Upgradedown")
				{
					Upgradepage.mee.Upgradeup();
					Storepage.mee.Storedown();
					Lastfunction = string.Empty;
				}
				
				if(Lastfunction == "Menudown")
				{
					Menuup();
					Storepage.mee.Storedown();
					Lastfunction = string.Empty;
				}
			}

			if(GameObject.Find("Settings").guiTexture.GetScreenRect().Contains(pos))			
			{	Menudown();
				Settings.mee.Settingsup();
				print("............");
			}
			
			if (settingsMoreGames.guiTexture.GetScreenRect ().Contains (pos)) {
				// Squashes the button to 0.08 x 0.12 for 0.1 s, then restores 0.1 x 0.16, as press
				// feedback.
				iTween.ScaleTo(settingsMoreGames, iTween.Hash ("y", 0.12, "x", 0.08, "time", 0.1));
				
				iTween.ScaleTo(settingsMoreGames, iTween.Hash ("y", 0.16, "x", 0.1, "time", 0.1, "delay", 0.1));
			}
			
			
			
			if(GameObject.Find("Sethome").guiTexture.GetScreenRect().Contains(pos))			
			{	Menuup();
				Settings.mee.Settingsdown();
				
			}
			
			if(GameObject.Find("PromoCode").guiTexture.GetScreenRect().Contains(pos))			
			{
				IntegerAdsManager.Instance.ShowPromoPopup("Enter Promo Code to unlock all Levels and Trains, worth $5.99");
			}
					
			if(GameObject.Find("Play").guiTexture.GetScreenRect().Contains(pos))			
			{
				print("menu page play button");
				NowShowingLevelsPage = true; 
				Menudown();
				Levels.mee.Levelsup();
			}
			
			if(GameObject.Find("Levelhome").guiTexture.GetScreenRect().Contains(pos))			
			{Menuup();
				
				Levels.mee.Levelsdown();
				
			}
			
			for(int i=1;i<=10;i++)
			{
				// Level i responds only if i is at most the LevelsUnlocked count. For example,
				// with 3 unlocked, Level4 to Level10 are ignored. A match clears
				// NowShowingLevelsPage, so no later level in the same loop can also fire.
				if(GameObject.Find("Level" + i).guiTexture.GetScreenRect().Contains(pos) && i<=PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) && NowShowingLevelsPage)
				{
					Levelnumber = i;
					print ("Help Test.......... : " + i);
					inupgrade = true;
					
					Levels.mee.Levelsdown();					
					
					Upgradepage.mee.Upgradeup();
					GameObject.Find ("Trainengines").GetComponent<Trainenginechange>().changeengine();

					NowShowingLevelsPage = false;
				}
			}
		
			// Next stops at 5 and Previous stops at 1, keeping Trainnumber in 1..5. Engine and
			// bogie visuals refresh after each step.
			if(GameObject.Find("Next").guiTexture.GetScreenRect().Contains(pos)&&Trainnumber < 5)
			{
				Trainnumber = Trainnumber + 1;
				GameObject.Find ("Trainengines").GetComponent<Trainenginechange>().changeengine();
				Bogiechange.mee.Changebogies();
			}
			
			if(GameObject.Find("Previous").guiTexture.GetScreenRect().Contains(pos)&&Trainnumber > 1)
			{
				Trainnumber = Trainnumber - 1;
				GameObject.Find ("Trainengines").GetComponent<Trainenginechange>().changeengine();
				Bogiechange.mee.Changebogies();
			}
			
			// Goes back from the upgrade page to the level page and re-enables the level buttons.
			if(GameObject.Find("Upgradehome").guiTexture.HitTest(pos))			
			{
				Upgradepage.mee.Upgradedown();
				Levels.mee.Levelsup();
				NowShowingLevelsPage = true;
			}
			
			// Select starts a level only when its texture is named "Unlock". The scene name is
			// "LEVEL" plus the number; for example, Levelnumber 7 gives "LEVEL7", passed to the
			// Loading scene through a static.
			if(GameObject.Find("Select").guiTexture.GetScreenRect().Contains(pos)&&GameObject.Find("Select").guiTexture.texture.name == "Unlock")
			{
				loading.levelname = "LEVEL" + Levelnumber;
				Application.LoadLevel("Loading");
			}
			
			if(GameObject.Find("Levelnext").guiTexture.GetScreenRect().Contains(pos))			
			{								
				// Slides LevelsDrag one screen left (x = -1) to reveal the next set of levels.
				// Levelnext dims to 0.2 and Levelprevious rises to 0.5; the Levelprevious handler
				// below reverses this.
				iTween.MoveTo(GameObject.Find ("LevelsDrag").gameObject, iTween.Hash("x",-1,"time",1f,"delay",0.1f,"easetype","easeOutExpo"));
				
				iTween.FadeTo (GameObject.Find("Levelprevious"),iTween.Hash("alpha",0.5,"time",0.2,"delay",0.2,"easetype","easeOutExpo"));
				iTween.FadeTo (GameObject.Find("Levelnext"),iTween.Hash("alpha",0.2,"time",0.2,"delay",0.2,"easetype","easeOutExpo"));
			}
			if(GameObject.Find("Levelprevious").guiTexture.GetScreenRect().Contains(pos))			
			{								
				iTween.MoveTo(GameObject.Find ("LevelsDrag").gameObject, iTween.Hash("x",0,"time",1,"delay",0.1f,"easetype","easeOutExpo"));
				iTween.FadeTo (GameObject.Find("Levelprevious"),iTween.Hash("alpha",0.2,"time",0.2,"delay",0.2,"easetype","easeOutExpo"));
				iTween.FadeTo (GameObject.Find("Levelnext"),iTween.Hash("alpha",0.5,"time",0.2,"delay",0.2,"easetype","easeOutExpo"));
			}
			
			
			
			if(GameObject.Find("Upgradebuy").guiTexture.GetScreenRect().Contains(pos))			
			{
				
				
				
				print("In buy" + PlayerPrefs.GetInt(gameEnum.Money) +" train 2" + PlayerPrefs.GetString(gameEnum.Train2unlocked));
				// Prices rise by 25000 per train, from 25000 for train 2 to 100000 for train 5.
				// Money must be strictly above the price, so exactly 25000 does not buy train 2.
				// For example, 60000 spent on train 3 leaves 10000. Train 1 has no purchase
				// branch.
				if(Trainnumber == 2 && PlayerPrefs.GetInt(gameEnum.Money) > 25000)
				{
					print("In if");
					PlayerPrefs.SetInt(gameEnum.Money, PlayerPrefs.GetInt(gameEnum.Money) - 25000);
					// The unlock flag is stored as the string "true". The engine display and cash
					// label are refreshed right after.
					PlayerPrefs.SetString(gameEnum.Train2unlocked,"true");
					GameObject.Find ("Trainengines").GetComponent<Trainenginechange>().changeengine();
					Cash.guiText.text = "" + PlayerPrefs.GetInt(gameEnum.Money);
				}
				
				if(Trainnumber == 3 && PlayerPrefs.GetInt(gameEnum.Money) > 50000)
				{
					PlayerPrefs.SetInt(gameEnum.Money, PlayerPrefs.GetInt(gameEnum.Money) - 50000);
					PlayerPrefs.SetString(gameEnum.Train3unlocked,"true");
					GameObject.Find ("Trainengines").GetComponent<Trainenginechange>().changeengine();
					Cash.guiText.text = "" + PlayerPrefs.GetInt(gameEnum.Money);
				}
				if(Trainnumber == 4 && PlayerPrefs.GetInt(gameEnum.Money) > 75000)
				{
					PlayerPrefs.SetInt(gameEnum.Money, PlayerPrefs.GetInt(gameEnum.Money) - 75000);
					PlayerPrefs.SetString(gameEnum.Train4unlocked,"true");
					GameObject.Find ("Trainengines").GetComponent<Trainenginechange>().changeengine();
					Cash.guiText.text = "" + PlayerPrefs.GetInt(gameEnum.Money);
				}
				if(Trainnumber == 5 && PlayerPrefs.GetInt(gameEnum.Money) > 100000)
				{
					PlayerPrefs.SetInt(gameEnum.Money, PlayerPrefs.GetInt(gameEnum.Money) - 100000);
					PlayerPrefs.SetString(gameEnum.Train5unlocked,"true");
					GameObject.Find ("Trainengines").GetComponent<Trainenginechange>().changeengine();
					Cash.guiText.text = "" + PlayerPrefs.GetInt(gameEnum.Money);
				}
			}
		}
	}

	/// <summary>
	/// Brings the menu buttons back with staggered delays. It also clears NowShowingLevelsPage, so
	/// the hidden level buttons stop responding, and clears islevelcomplete.
	/// </summary>
	void Menuup()
	{
		print ("one..........");
		ismenu = true;
		iTween.MoveTo (GameObject.Find ("Play").gameObject, iTween.Hash ("y", 0.065, "time", 0.5, "delay", 0.5, "easetype", "spring"));
		iTween.ScaleFrom (GameObject.Find ("Play").gameObject, iTween.Hash ("y", 0, "time", 0.5, "delay", 0.5, "easetype", "easeOutExpo"));
		
		iTween.MoveTo (GameObject.Find ("Settings").gameObject, iTween.Hash ("y", 0.06, "time", 0, "delay", 1, "easetype", "easeOutExpo"));
		iTween.ScaleFrom (GameObject.Find ("Settings").gameObject, iTween.Hash ("y", 0, "x", 0, "time", 0.25, "delay", 1, "easetype", "spring"));
		
		iTween.MoveTo (GameObject.Find ("Achievements").gameObject, iTween.Hash ("y", 0.131, "time", 0, "delay", 2, "easetype", "easeOutExpo"));
		iTween.ScaleFrom (GameObject.Find ("Achievements").gameObject, iTween.Hash ("y", 0, "x", 0, "time", 0.25, "delay", 2, "easetype", "spring"));
		
		iTween.MoveTo (GameObject.Find ("Leaderboard").gameObject, iTween.Hash ("y", 0.131, "time", 0, "delay", 2.1, "easetype", "easeOutExpo"));
		iTween.ScaleFrom (GameObject.Find ("Leaderboard").gameObject, iTween.Hash ("y", 0, "x", 0, "time", 0.25, "delay", 2.1, "easetype", "spring"));
		
		iTween.MoveTo (GameObject.Find ("Moregames").gameObject, iTween.Hash ("y", 0.06, "time", 0, "delay", 1.1, "easetype", "easeOutExpo"));
		iTween.MoveTo (GameObject.Find ("storeBtnNew").gameObject, iTween.Hash ("y", 0.868, "time", 0.4, "delay", 0.5, "easetype", "easeOutExpo"));
		iTween.ScaleFrom (GameObject.Find ("Moregames").gameObject, iTween.Hash ("y", 0, "x", 0, "time", 0.25, "delay", 1.1, "easetype", "spring"));
		
		iTween.MoveTo (GameObject.Find ("Footerup").gameObject, iTween.Hash ("y", 0.61, "time", 0.75, "delay", 1.75, "easetype", "easeOutExpo"));
		iTween.MoveTo (GameObject.Find ("Footerdown").gameObject, iTween.Hash ("y", 0.13, "time", 0.5, "delay", 0.5, "easetype", "easeOutExpo"));

		iTween.ScaleTo (GameObject.Find ("Footerdown").gameObject, iTween.Hash("x",0.91,"time",0.5,"delay",1,"easetype","easeOutExpo"));
		NowShowingLevelsPage = false;
		islevelcomplete=false;
	}
	
	/// <summary>
	/// Moves the menu buttons off screen: play and the others go to y -1.5, while the upper footer
	/// and the store button go above the top. It clears ismenu but leaves NowShowingLevelsPage and
	/// Lastfunction to callers.
	/// </summary>
	void Menudown()
	{
		print ("Two..........");
		ismenu = false;
		iTween.MoveTo(GameObject.Find ("Play").gameObject,iTween.Hash("y",-1.5,"time",0.25f,"delay",0.5,"easetype","easeInExpo"));
		iTween.MoveTo(GameObject.Find ("Settings").gameObject,iTween.Hash("y",-1.5,"time",0.25f,"delay",0.3,"easetype","easeInExpo"));
		iTween.MoveTo(GameObject.Find ("Achievements").gameObject,iTween.Hash("y",-1.5,"time",0.25f,"delay",0.6,"easetype","easeInExpo"));
		iTween.MoveTo(GameObject.Find ("Leaderboard").gameObject,iTween.Hash("y",-1.5,"time",0.25f,"delay",0.8,"easetype","easeInExpo"));
		iTween.MoveTo(GameObject.Find ("Moregames").gameObject,iTween.Hash("y",-1.5,"time",0.25f,"delay",0.6,"easetype","easeInExpo"));
		iTween.MoveTo (GameObject.Find ("storeBtnNew").gameObject, iTween.Hash ("y", 1.26, "time", 0.4, "delay", 0.5, "easetype", "easeOutExpo"));
		iTween.MoveTo(GameObject.Find ("Footerup").gameObject,iTween.Hash("y",1.5,"time",0.25f,"delay",0.4,"easetype","easeInExpo"));
		iTween.MoveTo(GameObject.Find ("Footerdown").gameObject,iTween.Hash("y",-1,"time",0.25f,"delay",0.8,"easetype","easeInExpo"));

	}
	
	/// <summary>
	/// Sets the level-page and upgrade-page elements to alpha 0 at scene start, and the first
	/// object to 0.5. GetScreenRect ignores alpha, so invisible level buttons still occupy their
	/// rectangles, which is why level clicks are gated by NowShowingLevelsPage.
	/// </summary>
	void  Fadein()
	{
		iTween.FadeTo (GameObject.Find("Facebook"),iTween.Hash("alpha",0.5f,"time",1f,"delay",0.01f,"easetype","easeOutExpo"));
		iTween.FadeTo (GameObject.Find("Levelplay"),iTween.Hash("alpha",0,"time",0.1f,"delay",0.25,"easetype","easeOutExpo"));
			iTween.FadeTo (GameObject.Find("Level1"),iTween.Hash("alpha",0,"time",0.1f,"delay",0.1f,"easetype","easeOutExpo"));
		iTween.FadeTo (GameObject.Find("Level2"),iTween.Hash("alpha",0,"time",0.1f,"delay",0.1f,"easetype","easeOutExpo"));
		iTween.FadeTo (GameObject.Find("Level3"),iTween.Hash("alpha",0,"time",0.1f,"delay",0.1f,"easetype","easeOutExpo"));
		iTween.FadeTo (GameObject.Find("Level4"),iTween.Hash("alpha",0,"time",0.1f,"delay",0.1f,"easetype","easeOutExpo"));
		iTween.FadeTo (GameObject.Find("Level5"),iTween.Hash("alpha",0,"time",0.1f,"delay",0.1f,"easetype","easeOutExpo"));
		iTween.FadeTo (GameObject.Find("Level6"),iTween.Hash("alpha",0,"time",0.1f,"delay",0.1f,"easetype","easeOutExpo"));
		iTween.FadeTo (GameObject.Find("Level7"),iTween.Hash("alpha",0,"time",0.1f,"delay",0.1f,"easetype","easeOutExpo"));
		iTween.FadeTo (GameObject.Find("Level8"),iTween.Hash("alpha",0,"time",0.1f,"delay",0.1f,"easetype","easeOutExpo"));
		iTween.FadeTo (GameObject.Find("Level9"),iTween.Hash("alpha",0,"time",0.1f,"delay",0.1f,"easetype","easeOutExpo"));
		iTween.FadeTo (GameObject.Find("Level10"),iTween.Hash("alpha",0,"time",0.1f,"delay",0.1f,"easetype","easeOutExpo"));
		iTween.FadeTo (GameObject.Find("Levelbg"),iTween.Hash("alpha",0,"time",0.1f,"delay",0.1f,"easetype","easeOutExpo"));		
		
		iTween.FadeTo (GameObject.Find("Select").gameObject,iTween.Hash("alpha",0,"time",0.1f,"delay",0.1,"easetype","easeOutExpo"));
		iTween.FadeTo (GameObject.Find("Next").gameObject,iTween.Hash("alpha",0,"time",0.1f,"delay",0.1,"easetype","easeOutExpo"));
		iTween.FadeTo (GameObject.Find("Previous").gameObject,iTween.Hash("alpha",0,"time",0.1f,"delay",0.1,"easetype","easeOutExpo"));
		iTween.FadeTo (GameObject.Find("Trainname").gameObject,iTween.Hash("alpha",0,"time",0.1,"delay",0.1,"easetype","easeOutExpo"));
		
		
		
		
		
	}
	
	/// <summary>
	/// Writes a default only for keys that do not exist yet, so saved progress is kept. The
	/// defaults are one level unlocked, train 1 unlocked, trains 2 to 5 locked, and a money entry.
	/// </summary>
	void Initiateplayerpref()
	{
		if(!PlayerPrefs.HasKey(gameEnum.LevelsUnlocked))
		{
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,1);
		}
		if(!PlayerPrefs.HasKey(gameEnum.Train1unlocked))
		{
			PlayerPrefs.SetString(gameEnum.Train1unlocked,"true");
		}
		if(!PlayerPrefs.HasKey(gameEnum.Train2unlocked))
		{
			PlayerPrefs.SetString(gameEnum.Train2unlocked,"false");
		}
		if(!PlayerPrefs.HasKey(gameEnum.Train3unlocked))
		{
			PlayerPrefs.SetString(gameEnum.Train3unlocked,"false");
		}
		if(!PlayerPrefs.HasKey(gameEnum.Train4unlocked))
		{
			PlayerPrefs.SetString(gameEnum.Train4unlocked,"false");
		}
		if(!PlayerPrefs.HasKey(gameEnum.Train5unlocked))
		{
			PlayerPrefs.SetString(gameEnum.Train5unlocked,"false");
		}
		if(!PlayerPrefs.HasKey(gameEnum.Money))
		{
			PlayerPrefs.SetString(gameEnum.Money,"0");
		}
		
	}
	
	/// <summary>
	/// For each child of the six group transforms, this passes the child's current pixel size and a
	/// 1280x720 reference to Guitexscale.buttoncalculations. It then sets pixelInset at 0,0, with
	/// width and height equal to Screen.width divided by the resulting ydashval and zval.
	/// </summary>
	void Scaleguitextures()
	{
		foreach(Transform t in Menugroup)
		{
			Guitexscale.buttoncalculations(t.guiTexture.pixelInset.width,t.guiTexture.pixelInset.height,1280f,720f);
			t.guiTexture.pixelInset = new Rect(0f,0f,Screen.width/Guitexscale.ydashval,Screen.width/Guitexscale.zval);
		}
		
		foreach(Transform t in Settingsgroup)
		{	Guitexscale.buttoncalculations(t.guiTexture.pixelInset.width,t.guiTexture.pixelInset.height,1280f,720f);
			t.guiTexture.pixelInset = new Rect(0f,0f,Screen.width/Guitexscale.ydashval,Screen.width/Guitexscale.zval);
		}
		
		foreach(Transform t in Levelgroup)
		{	Guitexscale.buttoncalculations(t.guiTexture.pixelInset.width,t.guiTexture.pixelInset.height,1280f,720f);
			t.guiTexture.pixelInset = new Rect(0f,0f,Screen.width/Guitexscale.ydashval,Screen.width/Guitexscale.zval);
		}
		
		foreach(Transform t in Upgradegroup)
		{	Guitexscale.buttoncalculations(t.guiTexture.pixelInset.width,t.guiTexture.pixelInset.height,1280f,720f);
			t.guiTexture.pixelInset = new Rect(0f,0f,Screen.width/Guitexscale.ydashval,Screen.width/Guitexscale.zval);
		}
		
		foreach(Transform t in Levelsparent)
		{	Guitexscale.buttoncalculations(t.guiTexture.pixelInset.width,t.guiTexture.pixelInset.height,1280f,720f);
			t.guiTexture.pixelInset = new Rect(0f,0f,Screen.width/Guitexscale.ydashval,Screen.width/Guitexscale.zval);
		}
		foreach(Transform t in Storegroup)
		{	Guitexscale.buttoncalculations(t.guiTexture.pixelInset.width,t.guiTexture.pixelInset.height,1280f,720f);
			t.guiTexture.pixelInset = new Rect(0f,0f,Screen.width/Guitexscale.ydashval,Screen.width/Guitexscale.zval);
		}
	}

}
