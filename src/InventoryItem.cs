using UnityEngine;

/// <summary>
/// Every callback is empty; it only tags an object.
/// </summary>
public class InventoryItem : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
