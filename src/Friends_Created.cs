using UnityEngine;

/// <summary>
/// Clears the loading indicator once this screen is running.
/// </summary>
public class Friends_Created : MonoBehaviour 
{
	bool mIsInitialized;
	
    // Use this for initialization
    void Start() 
	{
		
	}

    // Update is called once per frame
    void Update() 
	{
        // The flag is set just before it is tested, so the guard never returns and
        // SetLoading(false) runs every frame.
        mIsInitialized = true;
        if (!mIsInitialized)
        {
            return;
        }
       GameObject.Find("Anchor").GetComponent<Main>().SetLoading(false);
    }
}
