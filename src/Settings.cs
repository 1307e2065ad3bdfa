/*
 * Runs the settings panel. Start caches the panel's objects by name and stores this instance in
 * the static mee. Settingsup and Settingsdown tween those objects in and out, and Update handles
 * taps on the sound button. The tweens read the cached fields, so Start must run before either is
 * called.
 */
using UnityEngine;

public class Settings : MonoBehaviour {	
	
	public Texture2D soundOn, soundOff;
	GameObject Bribevia,Footerup,Footerdown,Sound,Setmoregames,Sethome,Facebook,Title;
	
	public static Settings mee;
	void Start ()
	{
		mee = this;
		Bribevia = GameObject.Find("Bribevia");
		
			Footerdown=GameObject.Find("Footerdown");
	Sound=GameObject.Find("Sound");
	Setmoregames=GameObject.Find("Setmoregames");
	Sethome=GameObject.Find("Sethome");
	Facebook=GameObject.Find("Facebook");
	
	Title=GameObject.Find("Settingstitle");
		
	}
	
	
	void Update ()
	{
		if(Input.GetMouseButtonDown(0))
		{
		clickControl(Input.mousePosition);
		}
	}
	
	void clickControl(Vector2 pos){
		
		// Volume flips only between exactly 0 and 1, with the icon swapped to match; any other
		// volume is left unchanged.
		if(Sound.guiTexture.GetScreenRect().Contains(pos))
		{
			if(AudioListener.volume == 0){
				AudioListener.volume=1;
					Sound.guiTexture.texture =soundOn;
			} else if(AudioListener.volume == 1){
				AudioListener.volume=0;
				Sound.guiTexture.texture =soundOff;
			}
		}
		
		
	}
	
	public void Settingsup()
	{
		
		// Delays stagger the entrance between 1.5 and 3 seconds. The y targets are fractions of
		// the screen, as GUI elements use 0 to 1 coordinates.
		iTween.FadeTo(Bribevia,iTween.Hash("alpha",0.5,"time",1,"delay",1.5,"easetype","easeOutExpo"));
		iTween.MoveTo(Footerdown,iTween.Hash("y",0.005,"time",0.25,"delay",1.75,"easetype","easeOutExpo"));
		iTween.MoveTo(Sound,iTween.Hash("y",0.11,"time",0.25,"delay",2.3,"easetype","easeOutExpo"));
		
		iTween.MoveTo(Setmoregames.gameObject,iTween.Hash("y",0.11,"time",0.25,"delay",2.4,"easetype","easeOutExpo"));
		iTween.MoveTo(Sethome,iTween.Hash("y",0.11,"time",0.25,"delay",2.2,"easetype","easeOutExpo"));
		iTween.MoveTo(Facebook,iTween.Hash("y",0.11,"time",0.25,"delay",2.25,"easetype","easeOutExpo"));
		
		iTween.MoveTo(Footerdown,iTween.Hash("y",0.11,"time",0.75,"delay",1.8,"easetype","easeOutExpo"));
		iTween.MoveTo(GameObject.Find("PromoCode").gameObject,iTween.Hash("y",0.24,"time",0.75,"delay",1.8,"easetype","easeOutExpo"));
		iTween.MoveTo(Title,iTween.Hash("y",0.88,"time",1,"delay",1.5,"easetype","easeOutExpo"));
		
		
		// This fade starts at 3 seconds, after Facebook's slide has ended at 2.5 seconds.
		iTween.FadeTo(Facebook,iTween.Hash("alpha",1f,"time",0.25,"delay",3,"easetype","easeOutExpo"));
		
	}
	public void Settingsdown()
	{
		
		// Elements leave to y -1 below the screen and the title to 1.5 above it. The last move,
		// Bribevia's, ends at about 0.8 seconds.
		iTween.MoveTo(Bribevia,iTween.Hash("y",-1,"time",0.29f,"delay",0.5,"easetype","easeInExpo"));
		iTween.FadeTo(Bribevia,iTween.Hash("alpha",0,"time",0.2,"delay",0.3,"easetype","easeInExpo"));
		iTween.MoveTo(Footerdown,iTween.Hash("y",-1,"time",0.2f,"delay",0.3,"easetype","easeInExpo"));
		iTween.MoveTo(Sound,iTween.Hash("y",-1,"time",0.3f,"delay",0.15,"easetype","easeInExpo"));
		iTween.MoveTo(Setmoregames,iTween.Hash("y",-1,"time",0.29f,"delay",0.2,"easetype","easeInExpo"));
		iTween.MoveTo(Sethome,iTween.Hash("y",-1,"time",0.3f,"delay",0.1,"easetype","easeInExpo"));
		iTween.MoveTo(Facebook,iTween.Hash("y",-1,"time",0.3f,"delay",0.5,"easetype","easeInExpo"));
		iTween.MoveTo(GameObject.Find("PromoCode").gameObject,iTween.Hash("y",-0.17,"time",0.75,"delay",0.4f,"easetype","easeOutExpo"));
		iTween.MoveTo(Title,iTween.Hash("y",1.5,"time",0.25,"delay",0.25,"easetype","easeInExpo"));
		
	}
	
}
