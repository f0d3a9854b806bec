using UnityEngine;

/// <summary>
/// Component with empty Start and Update; it does nothing on its own.
/// </summary>
public class Sidebar_Movement : MonoBehaviour {
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}	

}
