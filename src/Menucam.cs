/*
 * Drives the menu camera. Each frame, Update picks a view from the static Menu flags: the upgrade
 * screen wins over the level screen, and both win over the idle views. It then eases the camera
 * toward named scene markers. For the idle views, Start and the invoked timers set a camview
 * number, and Update reads it to choose the markers. Several views move camSlowLook toward a
 * marker and aim at it, so turns blend instead of snapping.
 */
using UnityEngine;
using System.Collections;

public class Menucam : MonoBehaviour
	{
		
	public static float height=6;
	Transform Player1;
		/// <summary>
		/// Idle view selector read by Update. When the level is complete it stays 0 until changecam
		/// first fires, and no idle branch matches 0, so the camera holds still until then.
		/// </summary>
		int camview;
	public Transform camSlowLook;
	public static float angle;
	float speed;
	
	float distance=10;
	public float heightDamping=2;
	public float rotationDamping=3;
	void Start ()
	{
	Player1 = GameObject.FindWithTag("Playerbody").transform;
	
		if(!Menu.islevelcomplete)
		{
		
	camview=1;
	Invoke("Setcam2",10);
		}
		else
		{
			InvokeRepeating("changecam",6,7);
		}
		
		print("level menu add Shown");
		
		if(Application.platform==RuntimePlatform.Android)
		{
			IntegerAdsManager.Instance.ShowPopupAd(GameState.MENU);
			IntegerAdsManager.Instance.ShowAd(GameState.MENU);

		}
		else
		{
			print("Add is Calling In PC");
		}
		
		
	}
	
	
	
	void Setcam2()
	{
		camview=2;

	// changecam first fires 6 seconds after this call and then every 7 seconds.
	InvokeRepeating("changecam",6,7);
	}
	void changecam()
	{
		// The integer Range excludes its upper bound, so this yields 2, 3, 4 or 5.
		camview=Random.Range(2,6);
		
		
	}
	
	void Update ()
	{
		// The level view's slow start plays again each time the view is entered.
		if(!Menu.inlevel)
			speed=0;
		if(Menu.isupgrade)
		{
		
		transform.position=Vector3.Lerp(transform.position,GameObject.Find("camview5").transform.position, 1.5f*Time.deltaTime);
		transform.LookAt(GameObject.Find("Trainselectcamlook").transform);
		}
		else if(Menu.inlevel)
		{
			// waitforspeed sets speed to 0.5 at once, so this check starts it only once per entry
			// into the level view.
			if(speed==0)
				StartCoroutine(waitforspeed());
			// A factor of speed*deltaTime gives an exponential ease: at 60 fps with speed 2, each
			// frame closes about 3.3% of the remaining gap.
			transform.position=Vector3.Lerp(transform.position,GameObject.Find("camviewtop").transform.position, speed*Time.deltaTime);
			camSlowLook.transform.position=Vector3.Lerp(camSlowLook.transform.position,GameObject.Find("Lvlselectcamlook").transform.position, 0.5f*Time.deltaTime);
			transform.LookAt(camSlowLook);
		}
		else{
		if(camview==1)
		{
		transform.position=Vector3.Lerp(transform.position,GameObject.Find("Intro").transform.position,0.5f*Time.deltaTime);
			camSlowLook.transform.position=Vector3.Lerp(camSlowLook.transform.position,GameObject.Find("Body_Main01").transform.position, 0.5f*Time.deltaTime);		
			transform.LookAt(camSlowLook);
		}
		if(camview==2)
		{
			
			transform.position=Vector3.Lerp(transform.position,GameObject.Find("camview2").transform.position,1.5f*Time.deltaTime);
			camSlowLook.transform.position=Vector3.Lerp(camSlowLook.transform.position,GameObject.Find("CamView2Looker").transform.position, 2.0f*Time.deltaTime);

			transform.LookAt(camSlowLook); 
			
		}
		if(camview==3)
		{
		
			transform.position=Vector3.Lerp(transform.position,GameObject.Find("camview3").transform.position,1.0f*Time.deltaTime);
			transform.LookAt(Player1.transform);
			
			
		}
		if(camview==4)
		{
		
			transform.position=Vector3.Lerp(transform.position,GameObject.Find("camview4").transform.position,1.5f*Time.deltaTime);
		transform.LookAt(GameObject.Find("CamView4Looker").transform);
	}
		
		if(camview==6)
		{
		
			transform.position=Vector3.Lerp(transform.position,GameObject.Find("camview5").transform.position,1.5f*Time.deltaTime);
			transform.LookAt(GameObject.Find("Driverposition").transform);
		}
		if(camview==5)
		{
			transform.position=Vector3.Lerp(transform.position,GameObject.Find("camview6").transform.position,1.5f*Time.deltaTime);
			transform.rotation =GameObject.Find("camview6").transform.rotation;
		}	
		
		if(camview==7)//Behind driver
		{	
			
			Cam();
			
			// angle grows 0.5 each frame, so Cam's target yaw keeps shifting and the camera
			// circles the player.
			angle+=0.5f;
		}
		
		}
		
	}
		
	IEnumerator waitforspeed()
	{
		speed=0.5f;
		yield return new WaitForSeconds(0.5f);
		speed=2.0f;
	}
	
	/// <summary>
	/// Damps yaw toward the player's yaw minus angle, and height toward the player's height plus
	/// height. It then places the camera distance units behind that yaw. Example: player yaw 90 and
	/// angle 0 give a forward of +x, so the camera sits 10 units along -x from the player.
	/// </summary>
	void Cam ()
	{
		// Early out if we don't have a target
		if (!Player1)
			return;
		
		
		
		// Calculate the current rotation angles
		float wantedRotationAngle = (Player1.eulerAngles.y-angle);
		float wantedHeight = Player1.position.y + height;
		
		
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;

		
		// Damp the rotation around the y-axis
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		

		// Damp the height
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		// Convert the angle into a rotation
		Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);

		// Set the position of the camera on the x-z plane to:
		// distance meters behind the target
		transform.position = Player1.position;
		transform.position -= currentRotation * Vector3.forward * distance;

		// Set the height of the camera
		transform.position = new Vector3(transform.position.x,currentHeight,transform.position.z);

		
		// Always look at the target
		transform.LookAt (Player1);
		
	}
		
	}
