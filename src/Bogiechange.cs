using UnityEngine;

/// <summary>
/// Shows the bogies of the chosen train: the child "Train N" for Menu.Trainnumber.
/// </summary>
public class Bogiechange : MonoBehaviour {

	public static Bogiechange mee;

	void Awake () {
		mee = this;
	}

	void Start () {
		Changebogies();
	}

	public void Changebogies () {
		foreach(Transform item in transform)
		{
			item.gameObject.SetActive(item.name == ("Train " + Menu.Trainnumber));
		}
	}
}
