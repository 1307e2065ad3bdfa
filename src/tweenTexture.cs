/*
 * Bobs this object up and down in an endless loop after Fistlevel; other code reaches it through
 * mee.
 */
using UnityEngine;

public class tweenTexture : MonoBehaviour {
	
	public static tweenTexture mee;
	private float yLimit = 0.040f;
	
	private float moveto;
	private bool moveUp;

	private void Awake(){
		mee=this;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void Relocate(){
		transform.position = new Vector3 (100, 0, 0);
	}

	public void Fistlevel(){
		// Bouncing starts after 5 seconds.
		Invoke("tweenY",5f);
		if(name=="Finger"){
			iTween.FadeTo(gameObject,iTween.Hash("alpha",0.40,"time",0.001,"delay",5));
		}
	}
	
	/// <summary>
	/// Rises 0.2, then OnComplete hands off to tweenY2, which drops back and restarts this.
	/// </summary>
	void tweenY(){
		iTween.MoveTo(gameObject,iTween.Hash("y",transform.position.y+0.2f,"time",0.06f,"delay",0,"easetype","easeOutExpo","OnComplete","tweenY2"));
	}
	
	void tweenY2(){
		iTween.MoveTo(gameObject,iTween.Hash("y",transform.position.y-0.2f,"time",0.03f,"delay",0,"easetype","easeOutExpo","OnComplete","tweenY"));
	}
}
