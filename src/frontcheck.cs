/*
 * Tracks the front sensor. Entering a Frontcheck1 to Frontcheck3 zone sets Move.isfrontcheck,
 * stores the zone name and asks Leveltarget for a completion check 3.25 seconds later. Leaving
 * clears both. Entering Frontborder1 to Frontborder3 sets Move.iscrashed and reports a crash.
 */
using UnityEngine;
using System.Collections;
public class frontcheck : MonoBehaviour {

	public static string Frontname;
	public static string crashname;
	int count;
	 
	// Update is called once per frame
	void Update () {
	}

	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.name =="Frontcheck1"||col.gameObject.name =="Frontcheck2"||col.gameObject.name =="Frontcheck3" )
		{
			Move.isfrontcheck=true;
			Frontname = col.gameObject.name;  
			// The delayed check still runs if the zone is left before 3.25 s.
			Invoke("Checkfinish",3.25f);
		}

		if(col.gameObject.name=="Frontborder1" || col.gameObject.name =="Frontborder2" || col.gameObject.name =="Frontborder3" )
		{
			Move.iscrashed=true;
			crashname = col.gameObject.name;
			Leveltarget.mee.Checkcrash();
		}
	}

	IEnumerator waitforlevelfail()
	{
		yield return new WaitForSeconds(0);
		GameObject.Find("Levelfail").SetActive(true);
	}
	IEnumerator waitforbordercheck()
	{
		yield return new WaitForSeconds(3f);
		// Substring(10) cuts the 10-letter prefix Frontcheck, so Frontcheck2 maps to Frontborder2.
		GameObject.Find("Frontborder"+Frontname.Substring(10)).gameObject.SetActive(false);
		count=0;
	}
	void OnTriggerExit(Collider col)
	{
		if(col.gameObject.name =="Frontcheck1"||col.gameObject.name =="Frontcheck2"||col.gameObject.name =="Frontcheck3" )
		{
			Move.isfrontcheck=false;
			Frontname = string.Empty;
		}
	}
	void Checkfinish()
	{
		Leveltarget.mee.Checklevelcomplete();
	}
}
