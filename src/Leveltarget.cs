using UnityEngine;

/// <summary>
/// Level controller: counts down the level's time and shows the level-complete or level-fail page,
/// whichever comes first.
/// </summary>
public class Leveltarget : MonoBehaviour {

	public static Leveltarget mee;
	public static int currentlevel;
	public int Timeseconds;
	public float Finishedtime;
	public int Levelscore;
	public GameObject Levelcompletepage;
	public GameObject Levelfailpage;

	void Awake () {
		mee = this;
		currentlevel = Menu.Levelnumber;
		Finishedtime = Timeseconds;
	}

	void Update () {
		Finishedtime = Finishedtime - Time.deltaTime;
		if(Finishedtime < 0){
			Finishedtime = 0;
		}
	}

	public void Checkcrash () {
		if((Move.iscrashed || crashcheck.iscrashed) && !Resultshown()){
			Levelfailpage.SetActive(true);
		}
	}

	/// <summary>
	/// Runs 3.25 s after the front entered a finish zone; pays 100 points for each whole second left.
	/// </summary>
	public void Checklevelcomplete () {
		if(Move.isfrontcheck && !Resultshown()){
			Levelscore = (int)Finishedtime * 100;
			Levelcompletepage.SetActive(true);
		}
	}

	bool Resultshown () {
		return Levelcompletepage.activeSelf || Levelfailpage.activeSelf;
	}
}
