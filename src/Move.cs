using UnityEngine;

/// <summary>
/// The train's component. frontcheck sets these flags when the front enters a finish zone or a
/// border; they are static so Leveltarget can read them, and cleared in Start for each level.
/// </summary>
public class Move : MonoBehaviour {

	public static bool isfrontcheck;
	public static bool iscrashed;

	void Start () {
		isfrontcheck = false;
		iscrashed = false;
	}
}
