using UnityEngine;

public class Sidebar_Settings : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}	
	
	  /// <summary>
	  /// Switches Main to the settings scene.
	  /// </summary>
	  private void SwitchToSettings() {
        GameObject.Find("Anchor").GetComponent<Main>().SwitchScene(SceneName.SCENE_SETTINGS);        
    	
	}
	
}
