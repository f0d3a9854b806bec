using UnityEngine;

public class Sidebar_Friend : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	  /// <summary>
	  /// Switches Main to the friends scene.
	  /// </summary>
	  private void SwitchToFriends() {
        GameObject.Find("Anchor").GetComponent<Main>().SwitchScene(SceneName.SCENE_FRIENDS);        
    	
	}
	
}
