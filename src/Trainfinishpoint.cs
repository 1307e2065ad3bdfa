/*
 * Activates only the child whose name from its sixth character on parses to the selected train
 * number.
 */
using UnityEngine;

public class Trainfinishpoint : MonoBehaviour {

	// Use this for initialization
	void Start () {

		foreach(Transform Child in transform)
		{
			// Zero falls back to train 4.
			if(Menu.Trainnumber==0){
				Menu.Trainnumber=4;
			}
			
			if(int.Parse( Child.name.Substring(5))==Menu.Trainnumber){
				Child.gameObject.SetActive(true);
			}else{
				Child.gameObject.SetActive(false);
			}


		}

	}
}
