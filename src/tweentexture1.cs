/*
 * Jiggles this object sideways in an endless loop once tweenagain is called through the static
 * mee.
 */
using UnityEngine;

public class tweentexture1 : MonoBehaviour {
	
	public static tweentexture1 mee;
	
	// Use this for initialization
	void Start () {
		mee=this;
	}
	
	public void tweenagain(){
		
		// Each cycle also asks for a fade to 40% alpha after 1 second.
		iTween.FadeTo(gameObject,iTween.Hash("alpha",0.40,"time",0.001,"delay",1));
		
		iTween.MoveTo(gameObject,iTween.Hash("x",transform.position.x+0.18f,"time",0.04f,"delay",0.001,"easetype","easeOutExpo","OnComplete","tweenagain2"));
		
		
	}
	
	void tweenagain2(){
		iTween.MoveTo(gameObject,iTween.Hash("x",transform.position.x-0.18f,"time",0.02f,"delay",0.001,"easetype","easeOutExpo","OnComplete","tweenagain"));
	}
}
