/*
 * Spawns the selected train's resource, defaulting to train 4, at this transform.
 */
using UnityEngine;

public class Traininstantiation : MonoBehaviour {

	void Awake(){
		if(Menu.Trainnumber==0){
			Menu.Trainnumber=4;
		}
		Instantiate(Resources.Load ("Trainupgrade/Train"+Menu.Trainnumber), transform.position, transform.rotation);
	
}
}
