using UnityEngine;

/// <summary>
/// Hides the loading indicator once this object is in the scene.
/// </summary>
public class History_Created : MonoBehaviour {

    private bool mIsInitialized;

    void Start() {

    }

    void Update() {
        // The flag is set just before it is tested, so the early return never runs and
        // SetLoading(false) is called every frame.
        mIsInitialized = true;
        if (mIsInitialized == false) {
            return;
        }

        Main MainScript = GameObject.Find("Anchor").GetComponent<Main>();
        MainScript.SetLoading(false);
    }
}
