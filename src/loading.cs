/*
 * Stretches the loading background to fill the screen, then loads the level for Menu.Levelnumber
 * after a delay.
 */
using UnityEngine;
using System.Collections;

public class loading : MonoBehaviour
{
	public static string levelname;
	public static int levelnumber;

	private GUITexture bg;

	private void Awake(){
	}

	// Use this for initialization
	private void Start () 
	{
		GameObject.Find("Loadingbg").guiTexture.pixelInset=new Rect(0,0,Screen.width,Screen.height);
	}
	
	// Update is called once per frame
	private void Update () 
	{
		// Stream progress, from 0 to 1, is used as the wait in seconds.
		float wt=Application.GetStreamProgressForLevel(""+levelname);
		StartCoroutine(waittoload(wt));
	}

	private IEnumerator waittoload(float sec){    
		yield return new WaitForSeconds(sec);
		Application.LoadLevel("Level"+ Menu.Levelnumber);
	}
}
