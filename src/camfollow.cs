using UnityEngine;

/// <summary>
/// Level camera after the intro: stays behind and above the train, looking at it.
/// </summary>
public class camfollow : MonoBehaviour {

	public float distance = 12;
	public float height = 5;
	Transform target;

	void Start () {
		target = GameObject.FindWithTag("Playerbody").transform;
	}

	void Update () {
		transform.position = target.position - target.rotation * Vector3.forward * distance + new Vector3(0, height, 0);
		transform.LookAt(target);
	}
}
