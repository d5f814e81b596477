using UnityEngine;

/// <summary>
/// Both Unity callbacks below are empty, so attaching this component changes nothing.
/// </summary>
public class LevelController : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	    	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
