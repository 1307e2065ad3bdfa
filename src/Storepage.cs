/*
 * Handles the store panel. Start caches its elements by name and stores this instance in mee, and
 * Storeup and Storedown slide those elements on and off screen. Update checks taps on the unlock
 * buttons. The tweens use the cached fields, so Start must run before either is called.
 */
using UnityEngine;

public class Storepage : MonoBehaviour
{
	GameObject Storebar,Storetitle,Noads,Unlockalllevels,Unlockalltrains,Storemoregames,Storehome;
	bool onTimeclick;

	public static Storepage mee;

	static string[] skus = new string[]{"com.timuzsolutions.stuntman3d.noads", "com.timuzsolutions.stuntman3d.40kcash", "com.timuzsolutions.stuntman3d.80kcash", "com.timuzsolutions.stuntman3d.300kcash", "com.timuzsolutions.stuntman3d.650kcash"};
void Start ()
{	mee = this;
	Storebar=GameObject.Find("Storebar");
	
	Storetitle =GameObject.Find("Storetitle");
	Noads=GameObject.Find("Noads");
	Unlockalllevels =GameObject.Find("Unlockalllevels");
	Unlockalltrains=GameObject.Find("Unlockalltrains");
	Storemoregames=GameObject.Find("Storemoregames");
	Storehome=GameObject.Find("Storehome");
	
	}
	
	void Update ()
	{
		if(Input.GetMouseButtonDown(0))
		{
		Clickcontrol(Input.mousePosition);
		}
	}
	
	void Clickcontrol(Vector2 pos){
		// onTimeclick is set only when the unlock would still change something: fewer than 10
		// levels unlocked, or any of trains 2 to 5 not yet "true".
		if(Unlockalllevels.guiTexture.GetScreenRect().Contains(pos))
		{
			if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)<10){
				onTimeclick = true;
			
			}
		}
		if(Unlockalltrains.guiTexture.GetScreenRect().Contains(pos))
		{
			if((PlayerPrefs.GetString(gameEnum.Train2unlocked)!="true") || (PlayerPrefs.GetString(gameEnum.Train3unlocked)!="true") || (PlayerPrefs.GetString(gameEnum.Train4unlocked)!="true") || (PlayerPrefs.GetString(gameEnum.Train5unlocked)!="true")){
				onTimeclick = true;
			
			}
		}
		
		
	}
	
public void Storeup()
	{
		
		// Most elements start moving at 1.25 seconds and the two footer buttons at 1.35, so the
		// panel settles by 1.85 seconds.
		iTween.MoveTo(Storebar,iTween.Hash("y",0.11,"time",0.5,"delay",1.25,"easetype","easeOutExpo"));
		iTween.MoveTo(Storetitle,iTween.Hash("y",0.85,"time",0.5,"delay",1.25,"easetype","easeOutExpo"));
		
		iTween.MoveTo(Noads,iTween.Hash("y",0.53,"time",0.5,"delay",1.25,"easetype","easeOutExpo"));
		iTween.MoveTo(Unlockalllevels,iTween.Hash("y",0.53,"time",0.5,"delay",1.25,"easetype","easeOutExpo"));
		iTween.MoveTo(Unlockalltrains,iTween.Hash("y",0.53,"time",0.5,"delay",1.25,"easetype","easeOutExpo"));
		iTween.MoveTo(Storemoregames,iTween.Hash("y",0.112,"time",0.5,"delay",1.35,"easetype","easeOutExpo"));
		iTween.MoveTo(Storehome,iTween.Hash("y",0.112,"time",0.5,"delay",1.35,"easetype","easeOutExpo"));
		
	}
	
public	void Storedown()
	{
		// Everything leaves to 1.5 past a screen edge, the title upward and the rest downward. All
		// moves start at 0.25 seconds and end at 0.5.
		iTween.MoveTo(Storebar,iTween.Hash("y",-1.5,"time",0.25f,"delay",0.25,"easetype","easeInExpo"));
		iTween.MoveTo(Storetitle,iTween.Hash("y",1.5,"time",0.25f,"delay",0.25,"easetype","easeInExpo"));
		
		iTween.MoveTo(Noads,iTween.Hash("y",-1.5,"time",0.25,"delay",0.25,"easetype","easeInExpo"));
		iTween.MoveTo(Unlockalllevels,iTween.Hash("y",-1.5,"time",0.25,"delay",0.25,"easetype","easeInExpo"));
		iTween.MoveTo(Unlockalltrains,iTween.Hash("y",-1.5,"time",0.25,"delay",0.25,"easetype","easeInExpo"));
		iTween.MoveTo(Storemoregames.gameObject,iTween.Hash("y",-1.5,"time",0.25,"delay",0.25,"easetype","easeInExpo"));
		iTween.MoveTo(Storehome,iTween.Hash("y",-1.5,"time",0.25,"delay",0.25,"easetype","easeInExpo"));
	}
}
