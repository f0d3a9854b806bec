using UnityEngine;

public class SubNews_Created : MonoBehaviour {
	private bool mIsInitialized;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
        // Clears Main's loading state every frame while this object is active.
        mIsInitialized = true;
        if (!mIsInitialized)
            return;

		GameObject.Find("Anchor").GetComponent<Main>().SetLoading(false);
	}
}
