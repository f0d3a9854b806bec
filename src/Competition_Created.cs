using UnityEngine;

/// <summary>
/// Holds an initialized flag for the competition screen and no other state.
/// </summary>
public class Competition_Created : MonoBehaviour {
	private bool mIsInitialized;
	
	void Awake(){		
	} 

	
	//---------------------------------------------------------------------
	//callbacks
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
			mIsInitialized = true;
			if(!(mIsInitialized)) return;
	}
}
