using UnityEngine;

/// <summary>
/// Clears the loading indicator for the games screen.
/// </summary>
public class Games_Created : MonoBehaviour 
{
	bool mIsInitialized;
	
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
        // The flag is set right before the check, so the return is never taken and
        // SetLoading(false) is called every frame.
        mIsInitialized = true;
        if (!mIsInitialized)
        {
            return;
        }
       GameObject.Find("Anchor").GetComponent<Main>().SetLoading(false);
	}

}
