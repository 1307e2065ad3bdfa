/*
 * Handles the player object's physical contacts and tutorial triggers. Collisions with objects
 * tagged Obstacle, Crash or Traincrash spawn a short-lived Explosion resource. The first such
 * collision in a run, guarded by the static iscrashed, reports to Leveltarget.Checkcrash and
 * switches the audio. Named triggers deactivate themselves, show a hint and then slow or freeze
 * time through Invoke.
 */
using UnityEngine;

public class crashcheck : MonoBehaviour {

	public static bool iscrashed;
	// Use this for initialization
	void Start () {
		// Resets the shared crash flag on each start, so one crash does not block reporting in the
		// next run.
		iscrashed = false;
	}

	void OnCollisionEnter (Collision col) {
			if(col.gameObject.tag == "Obstacle" )
			{
			if(!iscrashed)
			{
				iscrashed =true;
				Leveltarget.mee.Checkcrash();
				print ("Hit a fukin " + col.gameObject.name); // shows name
				Audiomanager.mee.Crashsound();
				Audiomanager.mee.Stopsound();
			}
			// The explosion is placed 5 units back on z from the player; every obstacle hit spawns
			// one, even after the first.
			Vector3 pos = new Vector3(transform.position.x,transform.position.y,transform.position.z -5);
			GameObject expl = (GameObject)Instantiate(Resources.Load("Explosion"), pos, Quaternion.identity);
			Destroy ( expl, 2 );
			print("Crshhhhhhhhhhhhh");
			}
			if ( col.gameObject.tag == "Crash" ||col.gameObject.tag == "Traincrash") {
						GameObject expl = ( GameObject )Instantiate ( Resources.Load ( "Explosion" ), col.gameObject.transform.position, Quaternion.identity );
						Destroy ( expl, 2 );
				if(!iscrashed)
				{
					iscrashed =true;
					Leveltarget.mee.Checkcrash();
					Audiomanager.mee.Crashsound();
					Audiomanager.mee.Stopsound();
				}
			if(col.gameObject.tag == "Traincrash")
			{
				// Adds a Rigidbody when missing; mass 0.1 lets an explosion force of 30 with
				// radius 100 and upward modifier 5, centred on the train itself, fling it clearly.
				col.gameObject.layer=8;
				if ( !col.gameObject.rigidbody ) {
								col.gameObject.AddComponent < Rigidbody > ( );
						}
						col.gameObject.rigidbody.mass = .1f;
						col.gameObject.rigidbody.AddExplosionForce ( 30, col.gameObject.transform.position, 100, 5 );
						col.gameObject.GetComponent < Rigidbody > ().interpolation = RigidbodyInterpolation.Interpolate;
			}
		}
		}
	
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.name == "Helptrigger")
		{
			// Each help trigger turns itself off, so its hint and time change run only once.
			col.gameObject.SetActive(false);
			iTween.MoveTo(GameObject.Find("Turntrack"),iTween.Hash("x",.5f,"time", 0.01f,"delay",0.01f, "easeType","easeOutExpo" ));
			iTween.FadeTo(GameObject.Find("Turntrack"),iTween.Hash("alpha",.5f,"time",0.5f,"delay",.5f,"easeType","easeOutExpo"));
			Invoke ("Pauseit1" ,1.0f);
			tweentexture1.mee.tweenagain();
		}
		if(col.gameObject.name =="Traintrigger")
		{
			col.gameObject.SetActive(false);
			iTween.FadeTo(GameObject.Find("Traintrack"),iTween.Hash("alpha",.5f,"time",0.5f,"delay",.5f,"easeType","easeOutExpo"));
			Invoke ("Pauseit" ,1.0f);
		}
		if(col.gameObject.name == "Braketrigger")
		{
			col.gameObject.SetActive(false);
			iTween.MoveTo(GameObject.Find("Brake"),iTween.Hash("x",.5f, "time", 0.01f,"delay",0.01f, "easeType","easeOutExpo" ));
			iTween.FadeTo(GameObject.Find("Brake"),iTween.Hash("alpha",.5f,"time",0.5f,"delay",0,"easeType","easeOutExpo"));
			iTween.FadeTo(GameObject.Find("Finger1"),iTween.Hash("alpha",.5f,"time",0.5f,"delay",0,"easeType","easeOutExpo"));
			Invoke("Pauseit", .5f);
		}
		// This trigger path reports a crash without setting iscrashed.
		if(col.gameObject.tag == "Obstacle") {
			Leveltarget.mee.Checkcrash();
		}
	}
	void Pauseit1 () {
		// Time runs at one twentieth of normal speed rather than stopping.
		Time.timeScale = .05f;
	}
	void Pauseit () {
		Time.timeScale = 0;
	}
}
