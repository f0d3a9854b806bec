/*
 * Each frame, Update tells the Main on the Anchor object to turn loading off.
 */
using UnityEngine;

public class Teams_Created : MonoBehaviour {

	#region vars

	bool mIsInitialized;

	#endregion

	void Awake()
	{
	}

	void Start () {
	
	}
	
	void Update () {
		
		mIsInitialized = true;
		if(!mIsInitialized)
		{
			return;
		}
		
		GameObject.Find ("Anchor").GetComponent<Main>().SetLoading(false);
		
	}
}
