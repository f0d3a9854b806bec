using UnityEngine;

/// <summary>
/// Every callback is empty, so attaching this component changes nothing.
/// </summary>
public class CameraResolution : MonoBehaviour {

	void Awake () {

	}

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}
}
