using UnityEngine;

public class Settings_Created : MonoBehaviour
{
	private bool mIsInitialized;
	
	// Use this for initialization
	void Awake()
	{
		
	}
	
	// Use this for initialization
	void Start()
	{
				
	}
	
	// Update is called once per frame
	void Update()
	{
		
		mIsInitialized = true;
		// mIsInitialized is set just above, so this never returns and loading is turned off every
		// frame.
		if (	!mIsInitialized)
			return;			
		
		GameObject.Find("Anchor").GetComponent<Main>().SetLoading(false);
	}
}
