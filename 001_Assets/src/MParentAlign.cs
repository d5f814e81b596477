using UnityEngine;
using Assets.Scripts.MManager;

public class MParentAlign : MonoBehaviour {
   

	// Use this for initialization
	void Start () {
	  
	}
	
	// Update is called once per frame
	void Update () {
		// Only position follows the parent; rotation stays this object's own.
		if (transform.parent != null)
		{
			transform.position = transform.parent.position;
		}
	}

}
