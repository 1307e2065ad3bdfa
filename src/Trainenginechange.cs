/*
 * Shows the chosen train on the garage screen. changeengine activates the child model that matches
 * Menu.Trainnumber. In the Menu scene, checktrainlocks then fills in that train's name art, stats,
 * price and buy or select state. Awake looks up the shared UI objects by name before Start calls
 * changeengine, so later calls find them ready. The speed and control bars grow through iTween
 * scale tweens, whose update callbacks re-anchor each bar's bottom edge.
 */
using UnityEngine;

public class Trainenginechange : MonoBehaviour
{
	Transform parent;
	GameObject Traindetails,Trainname,Speed,Control,Price;
	public ParticleSystem changeEffect;	
	public GUIText weight, capacity;
	void Awake()
	{
		Traindetails=GameObject.Find("Upgradedetails");
		Trainname=GameObject.Find("Trainname");
		Speed=GameObject.Find("Speed");
		Control=GameObject.Find("Control");
		Price=GameObject.Find("Price");
	}

	void Start () 
	{
		parent=transform;
		// In the Menu scene, train 1 gets its Select texture set here and again when changeengine
		// runs checktrainlocks.
		if(Application.loadedLevelName=="Menu" && Menu.Trainnumber ==1){
			GameObject.Find("Select").guiTexture.texture = Resources.Load(string.Empty) as Texture2D;
		}
		
		// Font size follows screen width: a screen 800 pixels wide gives 20.
		Price.guiText.fontSize = Screen.width/40;
		
		changeengine();
	}
	
	void Update ()
	{
	}
	
	public void changeengine()
	{
	
	 	// Only the direct child named "Train " plus the number, such as "Train 3", stays active.
	 	// Every other child is turned off, and all of them are if no name matches.
	 	foreach(Transform item in transform)
	{
		 if(item.name == ("Train "+ Menu.Trainnumber))
		{
		item.gameObject.SetActive(true);
		}
	    else
		{
		item.gameObject.SetActive(false);
		}
	}
		
		if(Application.loadedLevelName=="Menu"){
			checktrainlocks();
		}
	
	}
	
	
	/// <summary>
	/// Keeps the bar's bottom at 0.094 while iTween changes its y scale. y is set to 0.094 plus
	/// half the scale, so a scale of 0.1 gives y 0.144 with the bottom edge still at 0.094. iTween
	/// calls this on each update of the scale tween.
	/// </summary>
	void Speedbarposition(){
		
		Speed.transform.position = new Vector3(Speed.transform.position.x,0.094f + Speed.transform.localScale.y/2,1);
		
	}
	void Controlbarposition(){
		
		Control.transform.position = new Vector3(Control.transform.position.x,0.094f + Control.transform.localScale.y/2,1);
		
	}
	
	void checktrainlocks(){
		
		// Price is cleared first, so an unlocked train and train 1 show no price. A Trainnumber
		// outside 1 to 5 matches no branch below and only clears this text.
		Price.guiText.text = string.Empty;
		
		
		if(Menu.Trainnumber == 1){
			if(PlayerPrefs.GetString(gameEnum.Train1unlocked)=="true"){
				GameObject.Find("Select").guiTexture.texture = Resources.Load("Unlock") as Texture2D;
				
				// An unlocked train moves Upgradebuy to x about 1.86, while a locked one gets
				// 0.8565.
				iTween.MoveTo(GameObject.Find("Upgradebuy"),iTween.Hash("x",1.8565,"time",0.1f,"delay",0,"easetype","easeOutExpo"));
				
			}
			else{
				GameObject.Find("Select").guiTexture.texture = Resources.Load(string.Empty) as Texture2D;
				
				iTween.MoveTo(GameObject.Find("Upgradebuy"),iTween.Hash("x",0.8565,"time",0.1f,"delay",0,"easetype","easeOutExpo"));
			}
			
			weight.text = "1350cc";
			capacity.text = "550cc";
			
			// Bar targets rise with the train number across trains 1 to 5: speed from 0.1 to 0.24
			// and control from 0.07 to 0.18. Each tween takes 2.5 seconds.
			iTween.ScaleTo(Speed,iTween.Hash("y",0.1,"time",2.5,"onupdate","Speedbarposition","onupdatetarget",gameObject));
			iTween.ScaleTo(Control,iTween.Hash("y",0.07,"time",2.5,"onupdate","Controlbarposition","onupdatetarget",gameObject));
			
			Trainname.guiTexture.texture = Resources.Load("Trainnames/Train1") as Texture2D;
		}
			
		if(Menu.Trainnumber == 2){
			
			if(PlayerPrefs.GetString(gameEnum.Train2unlocked)=="true"){
				GameObject.Find("Select").guiTexture.texture = Resources.Load("Unlock") as Texture2D;
				
				iTween.MoveTo(GameObject.Find("Upgradebuy"),iTween.Hash("x",1.855,"time",0.01f,"delay",0,"easetype","easeOutExpo"));
				
			}
			else{
				// Price text is set only in the locked branch, for trains 2 to 5.
				Price.guiText.text = "25,000";
				
				
				GameObject.Find("Select").guiTexture.texture = Resources.Load(string.Empty) as Texture2D;
				
				iTween.MoveTo(GameObject.Find("Upgradebuy"),iTween.Hash("x",0.8565,"time",0.1f,"delay",0,"easetype","easeOutExpo"));
			}
			
			iTween.ScaleTo(Speed,iTween.Hash("y",0.13,"time",2.5,"onupdate","Speedbarposition","onupdatetarget",gameObject));
			iTween.ScaleTo(Control,iTween.Hash("y",0.09,"time",2.5,"onupdate","Controlbarposition","onupdatetarget",gameObject));
			
			weight.text = "1450cc";
			capacity.text = "1000cc";
			
			Trainname.guiTexture.texture = Resources.Load("Trainnames/Train2") as Texture2D;
		}
		
		if(Menu.Trainnumber == 3){
			
			if( PlayerPrefs.GetString(gameEnum.Train3unlocked)=="true"){
				GameObject.Find("Select").guiTexture.texture = Resources.Load("Unlock") as Texture2D;
				iTween.MoveTo(GameObject.Find("Upgradebuy"),iTween.Hash("x",1.855,"time",0.1f,"delay",0,"easetype","easeOutExpo"));
				
			}
			else{
				Price.guiText.text = "50,000";
				GameObject.Find("Select").guiTexture.texture = Resources.Load(string.Empty) as Texture2D;
				
				iTween.MoveTo(GameObject.Find("Upgradebuy"),iTween.Hash("x",0.8565,"time",0.1f,"delay",0,"easetype","easeOutExpo"));
				
			}
			
			iTween.ScaleTo(Speed,iTween.Hash("y",0.16,"time",2.5,"onupdate","Speedbarposition","onupdatetarget",gameObject));
			iTween.ScaleTo(Control,iTween.Hash("y",0.11,"time",2.5,"onupdate","Controlbarposition","onupdatetarget",gameObject));
			
			
			weight.text = "1550cc";
			capacity.text = "1150cc";
			
			Trainname.guiTexture.texture = Resources.Load("Trainnames/Train3") as Texture2D;
		}
		
		if(Menu.Trainnumber == 4){
			print("Menu.Trainnumber==4");
			if(PlayerPrefs.GetString(gameEnum.Train4unlocked)=="true"){
				GameObject.Find("Select").guiTexture.texture = Resources.Load("Unlock") as Texture2D;
				
				iTween.MoveTo(GameObject.Find("Upgradebuy"),iTween.Hash("x",1.855,"time",0.01f,"delay",0,"easetype","easeOutExpo"));
				
			}
			else{
				Price.guiText.text = "75,000";
				
				GameObject.Find("Select").guiTexture.texture = Resources.Load(string.Empty) as Texture2D;
				
				iTween.MoveTo(GameObject.Find("Upgradebuy"),iTween.Hash("x",0.8565,"time",0.1f,"delay",0,"easetype","easeOutExpo"));	
			}
			
			iTween.ScaleTo(Speed,iTween.Hash("y",0.2,"time",2.5,"onupdate","Speedbarposition","onupdatetarget",gameObject));
			iTween.ScaleTo(Control,iTween.Hash("y",0.14,"time",2.5,"onupdate","Controlbarposition","onupdatetarget",gameObject));
			
			weight.text = "1750cc";
			capacity.text = "1200cc";
			
			Trainname.guiTexture.texture = Resources.Load("Trainnames/Train4") as Texture2D;
		}
		
		if(Menu.Trainnumber == 5){
			print("Menu.Trainnumber==5");
			
			if(PlayerPrefs.GetString(gameEnum.Train5unlocked)=="true"){
				GameObject.Find("Select").guiTexture.texture = Resources.Load("Unlock") as Texture2D;
				
				iTween.MoveTo(GameObject.Find("Upgradebuy"),iTween.Hash("x",1.855,"time",0.01f,"delay",0,"easetype","easeOutExpo"));
				
			}else{
				Price.guiText.text = "1,00,000";
				
				GameObject.Find("Select").guiTexture.texture = Resources.Load(string.Empty) as Texture2D;
				
				iTween.MoveTo(GameObject.Find("Upgradebuy"),iTween.Hash("x",0.8565,"time",0.1f,"delay",0,"easetype","easeOutExpo"));
			}
			
			iTween.ScaleTo(Speed,iTween.Hash("y",0.24,"time",2.5,"onupdate","Speedbarposition","onupdatetarget",gameObject));
			iTween.ScaleTo(Control,iTween.Hash("y",0.18,"time",2.5,"onupdate","Controlbarposition","onupdatetarget",gameObject));
			
			weight.text = "1850cc";
			capacity.text = "1400cc";
			
			Trainname.guiTexture.texture = Resources.Load("Trainnames/Train5") as Texture2D;
		}
		
	}
}
