using UnityEngine;

public class MSubmarine : MonoBehaviour {
    private float time;
	// Use this for initialization
    void Start()
    {
	
	}
	
	// Update is called once per frame
	void Update () {
        time += Time.deltaTime;

        transform.localPosition = submarineBob();


	}

    Vector3 submarineBob()
    {
        // Local Y swings ±0.2 with a period of π seconds; X and Z stay 0.
        return Mathf.Sin(time * 2) * Vector3.up * 0.2f;
    }
}
