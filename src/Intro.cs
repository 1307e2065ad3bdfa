/*
 * Moves the camera through Campoint1 to Campoint3, one a second, facing the player body, then
 * switches to camfollow and hides two body objects.
 */
using UnityEngine;

public class Intro : MonoBehaviour {

	GameObject bog3,bog4;
	void Start () {

		transform.position  = GameObject.Find("Campoint1").transform.position;
		transform.LookAt(GameObject.FindWithTag("Playerbody").transform);

		InvokeRepeating("Changecam",1f,1f);
		bog3 = GameObject.Find("Body_Main_04");
		bog4 = GameObject.Find("Body_Main_05");
	}
	int i = 1;
	/// <summary>
	/// i counts ticks: 2 and 3 move the camera, 4 switches to camfollow, and later ticks match
	/// neither branch.
	/// </summary>
	void Changecam () {
		i++;
		if(i<4){
			transform.position = GameObject.Find("Campoint"+i).transform.position;
			transform.LookAt(GameObject.FindWithTag("Playerbody").transform);
		}
		if(i==4){
			GetComponent<camfollow>().enabled = true;
			GetComponent<Intro>().enabled = false;
			bog3.SetActive(false);
			bog4.SetActive(false);
		}
	}
}
