using UnityEngine;

public class Sidebar_More : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}	

	  /// <summary>
	  /// Switches Main to the more scene.
	  /// </summary>
	  private void SwitchToMore() {
        GameObject.Find("Anchor").GetComponent<Main>().SwitchScene(SceneName.SCENE_MORE);        
    	
	}
	
}
