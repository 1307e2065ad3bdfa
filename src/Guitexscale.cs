using UnityEngine;

/// <summary>
/// Scales a GUI texture from a reference resolution: Screen.width/ydashval by Screen.width/zval is
/// its size on this screen.
/// </summary>
public class Guitexscale {

	public static float ydashval;
	public static float zval;

	public static void buttoncalculations (float width, float height, float refwidth, float refheight) {
		ydashval = refwidth / width;
		zval = Screen.width * refheight / (height * Screen.height);
	}
}
