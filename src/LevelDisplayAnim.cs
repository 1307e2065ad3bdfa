/*
 * Slides a GUIText through three timed vertical moves, then shrinks its font.
 */
using UnityEngine;

public class LevelDisplayAnim : MonoBehaviour
{
		bool startResize;
		// Use this for initialization
		void Start ()
		{
				guiText.fontSize = Screen.width / 15;
				// Delays and durations chain the moves: 1–1.5 s, 1.5–3 s, 3–3.5 s.
				iTween.MoveTo (gameObject, iTween.Hash ("y", 0.5, "time", 0.5, "delay", 1, "easetype", "easeoutcubic"));
				iTween.MoveTo (gameObject, iTween.Hash ("y", 0.55, "time", 1.5, "delay", 1.5, "easetype", "linear"));
				iTween.MoveTo (gameObject, iTween.Hash ("y", 0.935, "time", 0.5, "delay", 3, "easetype", "easeincubic", "oncomplete", "SetFont"));
		}

		void SetFont ()
		{
				startResize = true;
		}
	
		// Update is called once per frame
		void Update ()
		{
				// Drops 2 per frame until at most 40, e.g. 64 reaches 40 in 12 frames.
				if (startResize && guiText.fontSize > 40) {
						guiText.fontSize -= 2;
				}
		}
}
