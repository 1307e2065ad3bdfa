/*
 * Once a zero-second coroutine wait has passed, spins the rigidbody every frame with constant
 * torque about its local x axis. Start also sets layer 8 to ignore layer 0 but still collide with
 * itself.
 */
using UnityEngine;
using System.Collections;

public class Menumove : MonoBehaviour
{
	bool isstart;
	void Start ()
	{
	
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	StartCoroutine(waitforstart());
		
		rigidbody.maxAngularVelocity=50.0f;
		Physics.IgnoreLayerCollision(0,8,true);
		Physics.IgnoreLayerCollision(8,8,false);
		
	}
	
	
	void Update ()
	{
		if(isstart)
		{
			rigidbody.AddRelativeTorque(5000,0,0);
		}
		
	}
	
	IEnumerator waitforstart()
	{
		isstart=false;
		yield return new WaitForSeconds(0.0f);
		 isstart=true;
	}
}
