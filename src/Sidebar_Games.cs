using UnityEngine;

public class Sidebar_Games : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}	

	  /// <summary>
	  /// Switches Main to the games scene.
	  /// </summary>
	  private void SwitchToGames() {
        GameObject.Find("Anchor").GetComponent<Main>().SwitchScene(SceneName.SCENE_GAMES);        
    	
	}
	
}
