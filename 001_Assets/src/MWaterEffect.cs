using UnityEngine;

public class MWaterEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// World height is held at 2 each frame while X and Z follow the object.
		transform.position = new Vector3(transform.position.x, 2, transform.position.z);
	}
}
