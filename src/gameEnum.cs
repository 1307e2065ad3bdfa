/*
 * Holds shared static strings used as storage key names for score, unlocked levels and trains, ad
 * removal and collected coins; they are mutable fields, not constants.
 */
using UnityEngine;

public class gameEnum : MonoBehaviour {
	


	public static string Score = "Score";
	public static string LevelsUnlocked = "LevelsUnlocked";
	public static string Train1unlocked="Train1";
	public static string Train2unlocked ="Train2";
	public static string Train3unlocked= "Train3";
	public static string Train4unlocked= "Train4";
	public static string Train5unlocked="Train5";
	public static string NoAdsDone="NoAds";
	public static string gplusclicked ="false";
	/// <summary>
	/// The stored key text, coinscollected, differs from the field name Money.
	/// </summary>
	public static string Money ="coinscollected";

	// Use this for initialization
	void Start () {
	
	}

}
