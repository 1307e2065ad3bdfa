using UnityEngine;

public class SelectiveCulling : MonoBehaviour
{
	void Start()
	{
		print("start");
		
		Camera cam = GetComponent<Camera>();
		
		// Different culling distances, by layer index.
		// You know, in case you want to cull your table contents
		// before you cull, say, your hills and trees.
		float[] distances = new float[32];
		
		distances[10] = 200;
		distances[11] = 800;
		cam.layerCullDistances = distances;
	}
}
