using UnityEngine;

/// <summary>
/// The level's sounds: the crash and the train's running sound.
/// </summary>
public class Audiomanager : MonoBehaviour {

	public static Audiomanager mee;
	public AudioSource crash;
	public AudioSource trainsound;

	void Awake () {
		mee = this;
	}

	public void Crashsound () {
		crash.Play();
	}

	public void Stopsound () {
		trainsound.Stop();
	}
}
