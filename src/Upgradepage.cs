/*
 * Slides the upgrade screen's interface objects onto and off the screen with iTween tweens. Awake
 * publishes the instance through the static mee and looks up each object by name. Upgradeup sets
 * Menu.isupgrade and eases every piece to its shown position with staggered delays. Upgradedown
 * clears the flag and sends the same pieces to targets such as 1.5, -1.5 or x plus 1, beyond the 0
 * to 1 span used when shown. Start sizes the two public text labels from the screen width.
 */
using UnityEngine;

public class Upgradepage : MonoBehaviour {
	/// <summary>
	/// Set in Awake, so other scripts can reach the live page without a lookup; a later instance's
	/// Awake overwrites it.
	/// </summary>
	public static Upgradepage mee;
	GameObject Upgradetitle;
	GameObject Upgradehome;
	GameObject Upgrademoregames;
	GameObject Footerup;
	GameObject Footerdown;
	GameObject Upgradedetails;
	GameObject Upgradebuy;
	GameObject Select;
	GameObject Status;
	GameObject Next;
	GameObject Previous;
	GameObject Trainname;
	GameObject Money;
	GameObject Base;
	GameObject Bar;
	GameObject Speed;
	GameObject Control;
	public GUIText weight;
	public GUIText capacity;
	GameObject Cash;
	GameObject Price;
	
	void Awake () {
		// GameObject.Find returns only active objects, so every named object must be active when
		// Awake runs, or its field stays null and the tweens below have no target.
		mee = this;
		Cash = GameObject.Find ("Cash");
Price = GameObject.Find ("Price");
		Upgradetitle = GameObject.Find ("Upgradetitle");
		Upgradehome = GameObject.Find ("Upgradehome");
		Upgrademoregames = GameObject.Find ("Upgrademoregames");
		Upgradedetails = GameObject.Find("Upgradedetails");
		Upgradebuy = GameObject.Find ("Upgradebuy");
		Select = GameObject.Find ("Select");
		Next = GameObject.Find ("Next");
		Previous = GameObject.Find ("Previous");
		Trainname = GameObject.Find ("Trainname");
		Money = GameObject.Find("Money");
		Base = GameObject.Find ("BASE");
		Bar = GameObject.Find ("BAR");
		Speed = GameObject.Find ("Speed");
		Control = GameObject.Find ("Control");
	}
	void Start () {
		// Integer division scales the font with screen width; a 1260-pixel-wide screen gives
		// 1260/42 = 30, and widths under 42 give 0.
		weight.fontSize = Screen.width/42;
		capacity.fontSize = Screen.width/42; 
	}
	
	public void Upgradeup() {
		// The flag flips at once, while the visuals arrive over about the next 2.5 seconds.
		Menu.isupgrade = true;
		// Delays stagger the entry: details, Price and the two labels start at 0.5 s, the title at
		// 1.25 s, home, more games, Base and Bar at 1.5 s, Trainname and Money at 1.75 s, Cash at
		// 1.85 s, and Speed and Control last at 2 s.
		iTween.MoveTo(Upgradetitle, iTween.Hash("y",0.9f,"time",0.5f, "delay", 1.25f, "easetype","easeOutExpo"));
		iTween.MoveTo(Upgradehome, iTween.Hash("x",0.07f,"time",0.5f, "delay",1.5f, "easetype","easeOutExpo"));
		iTween.MoveTo(Upgrademoregames, iTween.Hash("x",0.07f,"time",0.5f, "delay",1.5f, "easetype","easeOutExpo"));
		iTween.MoveTo(Upgradedetails, iTween.Hash("x",0.86f, "time", 0.5f, "delay" ,0.5f,"easetype","easeOutExpo"));
		// A time of 0.01 snaps these four controls into place after 0.5 s; the FadeTo calls that
		// follow then reveal them gradually to full alpha.
		iTween.MoveTo(Select, iTween.Hash("y",0.242f, "time", 0.01f, "delay", 0.5f, "easetype", "easeOutExpo"));
		iTween.MoveTo(Next, iTween.Hash("y",0.16f,"time", 0.01f, "delay", 0.5f , "easetype", "easeOutExpo"));
		iTween.MoveTo(Previous, iTween.Hash("y", 0.16f, "time", 0.01f, "delay", 0.5f, "easetype", "easeOutExpo"));
		iTween.MoveTo(Trainname, iTween.Hash("y", 0.163f, "time", 0.01f, "delay", 0.5f, "easetype", "easeOutExpo"));
		iTween.FadeTo(Select, iTween.Hash("alpha", 1f, "time", 0.5f, "delay", 1.25f, "easetype", "easeOutExpo"));
		iTween.FadeTo(Next, iTween.Hash("alpha", 1f, "time", 0.5f, "delay", 1.25f, "easetype", "easeOutExpo"));
		iTween.FadeTo(Previous, iTween.Hash("alpha", 1f, "time", 0.5f, "delay", 1.5f, "easetype", "easeOutExpo"));
		iTween.FadeTo(Trainname, iTween.Hash("alpha", 1f, "time", 1.5f, "delay", 1.75f, "easetype", "easeOutExpo"));
		iTween.MoveTo(Money, iTween.Hash("y", 0.935f, "time", 0.75f, "delay", 1.75f, "easetype", "easeOutExpo")); 
		iTween.MoveTo(Base, iTween.Hash("y", 0.164f,"time",0.5f,"delay", 1.5f, "easetype", "easeOutExpo"));
		iTween.MoveTo(Bar, iTween.Hash("x", 0.5f,"time",0.5f,"delay", 1.5f, "easetype", "easeOutExpo"));
		iTween.MoveTo(Cash, iTween.Hash("y", 0.93f,"time",0.5f,"delay", 1.85f, "easetype", "easeOutExpo"));
		iTween.MoveTo(Speed, iTween.Hash("x", 0.796f,"time",0.01f,"delay", 2, "easetype", "easeOutExpo"));
		iTween.MoveTo(Control, iTween.Hash("x", 0.925f,"time",0.01f,"delay", 2, "easetype", "easeOutExpo"));
		iTween.MoveTo(Price, iTween.Hash("x", 0.855f,"time",0.5f,"delay", 0.5f, "easetype", "easeOutExpo"));
		iTween.MoveTo(weight.gameObject, iTween.Hash("x", 0.86f,"time",0.5f,"delay", 0.5f, "easetype", "easeOutExpo"));
		iTween.MoveTo(capacity.gameObject, iTween.Hash("x", 0.86f,"time",0.5f,"delay", 0.5f, "easetype", "easeOutExpo"));
	}
	
	public void Upgradedown() {
		Menu.isupgrade = false;
		// The title, home, more games, Money and Cash leave after 0.5 s, while the right-hand
		// pieces leave at 0 s, so the right side clears first.
		iTween.MoveTo(Upgradetitle, iTween.Hash("y",1.5f,"time", 0.25f, "delay", 0.5f, "easetype","easeInExpo"));
		iTween.MoveTo(Upgradehome, iTween.Hash("x",-1.5f,"time", 0.25f, "delay", 0.5f, "easetype","easeInExpo"));
		iTween.MoveTo(Upgrademoregames, iTween.Hash("x",-1.5f, "time", 0.25f, "delay", 0.5f, "easetype","easeInExpo"));
		iTween.MoveTo(Upgradedetails, iTween.Hash("x",1.5f,"time",0.5f, "delay", 0f, "easetype", "easeInExpo"));
		iTween.MoveTo(Select, iTween.Hash("y",-1.5f, "time", 0.01f, "delay", 0.51f, "easetype", "easeInExpo"));
		// Upgradebuy appears only in this method, snapped out to x 1.855.
		iTween.MoveTo(Upgradebuy, iTween.Hash("x", 1.855f, "time", 0.01f, "delay", 0f , "easetype", "easeOutExpo"));
		iTween.MoveTo(Next, iTween.Hash("y",-1.5f,"time", 0.01f, "delay", 0.35f, "easetype", "easeInExpo"));
		iTween.MoveTo(Previous, iTween.Hash("y",-1.5f,"time", 0.01f, "delay", 0.35f, "easetype", "easeInExpo"));
		iTween.MoveTo(Trainname, iTween.Hash("y", -1.5f, "time", 0.01f, "delay", 0.5f, "easetype", "easeInExpo"));
		// Alpha drops to 0 at 0.35 s, so these controls vanish before their position snap at 0.35
		// to 0.51 s.
		iTween.FadeTo(Select, iTween.Hash("alpha", 0f, "time", 0.01f, "delay", 0.35f, "easetype", "easeInExpo"));
		iTween.FadeTo(Next, iTween.Hash("alpha", 0f, "time", 0.01f, "delay", 0.35f, "easetype", "easeInExpo"));
		iTween.FadeTo(Previous, iTween.Hash("alpha", 0f, "time", 0.01f, "delay", 0.35f, "easetype", "easeInExpo"));
		iTween.FadeTo(Trainname, iTween.Hash("alpha", 0f, "time", 0.01f, "delay", 0.35f, "easetype", "easeInExpo"));
		iTween.MoveTo(Money, iTween.Hash("y", 1.5f, "time", 0.25f, "delay", 0.5f, "easetype", "easeInExpo")); 
		// Base returns to 1.164, exactly 1 above its shown y of 0.164; Price, Speed, Control and
		// the labels follow the same pattern on x.
		iTween.MoveTo(Base, iTween.Hash("y",1.164f,"time",0.5f,"delay", 0.5f,"easetype", "easeOutExpo"));
		iTween.MoveTo(Cash, iTween.Hash("y", 1.5f, "time", 0.25f, "delay", 0.5f, "easetype", "easeInExpo"));
		// No easetype is given, so iTween's default easing applies to Bar.
		iTween.MoveTo(Bar, iTween.Hash("x", -1.5f, "time", 1f, "delay", 0.5f ));
		iTween.MoveTo(Price, iTween.Hash("x", 1.855f, "time",0.5f, "delay", 0f , "easetype", "easeOutExpo"));
		iTween.MoveTo(Speed, iTween.Hash("x", 1.796f, "time", 0.01f, "delay", 0f, "easetype", "easeOutExpo"));
		iTween.MoveTo(Control, iTween.Hash("x", 1.925f, "time", 0.01f, "delay", 0f, "easetype", "easeOutExpo"));
		iTween.MoveTo(weight.gameObject, iTween.Hash("x", 1.86f, "time", 0.5f, "delay", 0f, "easetype", "easeOutExpo"));
		iTween.MoveTo(capacity.gameObject, iTween.Hash("x", 1.86f, "time", 0.5f, "delay", 0f, "easetype", "easeOutExpo"));
	}

}
