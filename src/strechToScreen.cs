using UnityEngine;

public class strechToScreen : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Stretches the Loadingbg texture in pixels to cover the whole screen.
		GameObject.Find("Loadingbg").guiTexture.pixelInset=new Rect(0,0,Screen.width,Screen.height);
}
	
	// Update is called once per frame
	void Update () {
	}
}
