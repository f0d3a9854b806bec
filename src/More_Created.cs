/*
 * Every frame, tells the Main component on the Anchor object to stop loading.
 */
using UnityEngine;

public class More_Created : MonoBehaviour {
	
	bool		mIsInitialized = false;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		mIsInitialized = true;
		
		// Never returns, because the flag was set true just above.
		if(!mIsInitialized)
			return;
	
		GameObject.Find("Anchor").GetComponent<Main>().SetLoading(false);
	}
}
