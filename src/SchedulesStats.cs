using UnityEngine;

public class SchedulesStats : MonoBehaviour 
{
	GameObject test1;

	// Use this for initialization
	void Start ()
	{
		// Creates one empty GameObject for each instance when the scene starts.
		test1 = new GameObject("asdf");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
