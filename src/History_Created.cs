using UnityEngine;

/// <summary>
/// Hides the loading indicator once this object is in the scene.
/// </summary>
public class History_Created : MonoBehaviour {

    private bool mIsInitialized;

    void Start() {

    }

    void Update() {
        // Runs once: loading is turned off on the first frame, and later shows are left alone.
        if (mIsInitialized) {
            return;
        }
        mIsInitialized = true;

        GameObject.Find("Anchor").GetComponent<Main>().SetLoading(false);
    }
}
