using UnityEngine;

public class SubHeadline_Created : MonoBehaviour {
	
	private bool	mIsInitialized;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// The flag is set to true just before it is checked, so the loading indicator is turned
		// off on every frame.
		mIsInitialized = true;
		
		if(!mIsInitialized)
			return;
		else 
			GameObject.Find("Anchor").GetComponent<Main>().SetLoading(false);
	}	
	
}
