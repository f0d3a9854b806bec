/*
 * Per-frame component whose Update only sets its initialized flag, building nothing.
 */
using UnityEngine;

public class AddTeams_Created : MonoBehaviour {

	#region vars

	bool mIsInitialized;
	
	#endregion

	void Start () {
	
	}
	
	void Update () {
		
		mIsInitialized = true;
		if(!mIsInitialized)
		{
			return;
		}

	}
}
