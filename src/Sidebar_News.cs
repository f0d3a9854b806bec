using UnityEngine;

public class Sidebar_News : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}	
	
  /// <summary>
  /// Switches Main to the news scene.
  /// </summary>
  private void SwitchToNews() {
        GameObject.Find("Anchor").GetComponent<Main>().SwitchScene(SceneName.SCENE_NEWS);        
    	
	}
	
}
